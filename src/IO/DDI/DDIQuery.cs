/*
 * Sends requests to a DDI server over TCP and turns each reply into a parsed Content. Every public
 * Run method asks DDIBuilder for an XML request, stores it in CurrentRequest, then passes it to
 * SendRequest and stores the result in CurrentResponse. SendRequest opens a fresh connection to
 * HOSTNAME:PORT for each call, writes the request, polls until reply data arrives or the wait
 * limit passes, then reads until the stream ends and parses the text. The host, port, both AE
 * names, the dump file paths and the request id counter are all static, so every instance shares
 * them. A failed or skipped send leaves CurrentResponse null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Net.Sockets;
using System.Threading;
using System.IO;
using ACL.Data;
using ACL.Sys;
using BRARETIA.IO.DOX;
using BRARETIA.IO.Log;

namespace BRARETIA.IO.DDI
{
  public class DDIQuery
  {
    /// <summary>
    /// Read on every send, so a change takes effect with the next request. If it is null or empty,
    /// SendRequest does not connect and returns null without calling validation.Fail.
    /// </summary>
    public static string HOSTNAME = "localhost";
    /// <summary>
    /// Port used with HOSTNAME for every TcpClient connection. Like the other static settings, it
    /// applies to all instances at once.
    /// </summary>
    public static int PORT = 105;
    /// <summary>
    /// Passed to every builder call as the called AE. Note that the builder argument order is
    /// CALLINGAE first, then CALLEDAE.
    /// </summary>
    public static string CALLEDAE = "D-Icom";
    /// <summary>
    /// Passed to every builder call as the calling AE, just before CALLEDAE.
    /// </summary>
    public static string CALLINGAE = "JPView";
    /// <summary>
    /// When non-empty, each request is also written to this path through request.GenXml(path) after
    /// it has been sent. A relative path is resolved against the current working directory by
    /// Path.GetFullPath. Any error while writing is swallowed, so the query still goes on.
    /// </summary>
    public static string RequestOutputFilename = null;
    /// <summary>
    /// When non-empty, each raw response text is written to this path as UTF-8 before it is parsed.
    /// Write errors are swallowed, just as for the request file.
    /// </summary>
    public static string ResponseOutputFilename = null;

    /// <summary>
    /// Set before the send, so after a timeout or exception it still holds the request that failed.
    /// Only the Run methods assign it.
    /// </summary>
    public Content CurrentRequest
    {
      get;
      private set;
    }

    /// <summary>
    /// Replaced on every Run call. It becomes null when HOSTNAME is empty, when no reply arrives in
    /// time, or when any exception occurs, so callers must check for null before using it.
    /// </summary>
    public Content CurrentResponse
    {
      get;
      private set;
    }

    /// <summary>
    /// Static request id shared by all instances, starting at 1. The single-request builders get
    /// the current value through post-increment: the first RunPing gets id 1 and leaves the counter
    /// at 2. The management builders take it by ref, so how far it moves is decided inside
    /// DDIBuilder. The id is used up even when the request is never sent because HOSTNAME is empty.
    /// </summary>
    static uint _IdCounter = 1;

    /// <summary>
    /// Holds no state of its own; all connection settings and the id counter are static fields.
    /// </summary>
    public DDIQuery()
    {
    }

    /// <summary>
    /// The overloads without a verbose flag forward verbose as true; the full overload hands it to
    /// the builder.
    /// </summary>
    public void RunVerification(int maxtimeout, IValidation validation)
    {
      RunVerification(true, maxtimeout, validation);
    }

    /// <summary>
    /// The verbose flag only reaches the builder; SendRequest logs the request and response the
    /// same way either way.
    /// </summary>
    public void RunVerification(bool verbose, int maxtimeout, IValidation validation)
    {
      // Post-increment hands the builder the current id, and the field is advanced before the
      // request is built.
      Content request = DDIBuilder.CreateRequest_Verification(_IdCounter++, verbose, CALLINGAE, CALLEDAE);
      // Assigned before sending so the request stays inspectable if SendRequest fails and returns
      // null.
      CurrentRequest = request;
      // Overwrites any earlier response, including with null, so a stale response never survives a
      // failed call.
      CurrentResponse = SendRequest(request, maxtimeout, validation);
    }

    public void RunPing(int maxtimeout, IValidation validation)
    {
      RunPing(true, maxtimeout, validation);
    }

    public void RunPing(bool verbose, int maxtimeout, IValidation validation)
    {
      // Same build, store and send sequence as RunVerification; only the builder method differs.
      Content request = DDIBuilder.CreateRequest_Ping(_IdCounter++, verbose, CALLINGAE, CALLEDAE);
      CurrentRequest = request;
      CurrentResponse = SendRequest(request, maxtimeout, validation);
    }

    /// <summary>
    /// Unlike several other Find methods, the container name comes before maxtimeout here.
    /// </summary>
    public void RunStorageInformation_Find(string containername, int maxtimeout, IValidation validation)
    {
      RunStorageInformation_Find(containername, true, maxtimeout, validation);
    }

    public void RunStorageInformation_Find(string containername, bool verbose, int maxtimeout, IValidation validation)
    {
      // The container name goes to the builder first, then the id, verbose flag and AE names, the
      // same tail that every builder call shares.
      Content request = DDIBuilder.CreateRequest_StorageInformation_Find(containername, _IdCounter++, verbose, CALLINGAE, CALLEDAE);
      CurrentRequest = request;
      CurrentResponse = SendRequest(request, maxtimeout, validation);
    }

    public void RunStorageInformation_Set(DDIContainer container, int maxtimeout, IValidation validation)
    {
      RunStorageInformation_Set(container, true, maxtimeout, validation);
    }

    /// <summary>
    /// The whole DDIContainer object is handed to the builder, which decides what goes into the
    /// request.
    /// </summary>
    public void RunStorageInformation_Set(DDIContainer container, bool verbose, int maxtimeout, IValidation validation)
    {
      Content request = DDIBuilder.CreateRequest_StorageInformation_Set(container, _IdCounter++, verbose, CALLINGAE, CALLEDAE);
      CurrentRequest = request;
      CurrentResponse = SendRequest(request, maxtimeout, validation);
    }

    /// <summary>
    /// Parameter order here is maxtimeout, then containername, the reverse of
    /// RunStorageInformation_Find.
    /// </summary>
    public void RunSystemInformation_Find(int maxtimeout, string containername, IValidation validation)
    {
      RunSystemInformation_Find(true, maxtimeout, containername, validation);
    }

    public void RunSystemInformation_Find(bool verbose, int maxtimeout, string containername, IValidation validation)
    {
      // Even though the Run method takes maxtimeout first, the builder receives the container name
      // as its first argument.
      Content request = DDIBuilder.CreateRequest_SystemInformation_Find(containername, _IdCounter++, verbose, CALLINGAE, CALLEDAE);
      CurrentRequest = request;
      CurrentResponse = SendRequest(request, maxtimeout, validation);
    }

    public void RunPatientDocument_Find(int maxtimeout, DOXPatient patient, IValidation validation)
    {
      RunPatientDocument_Find(true, maxtimeout, patient, validation);
    }

    public void RunPatientDocument_Find(bool verbose, int maxtimeout, DOXPatient patient, IValidation validation)
    {
      // The builder method name carries a "Run" infix, unlike the other Find builders; the patient
      // object is its only data argument.
      Content request = DDIBuilder.CreateRequest_RunPatientDocument_Find(patient, _IdCounter++, verbose, CALLINGAE, CALLEDAE);
      CurrentRequest = request;
      CurrentResponse = SendRequest(request, maxtimeout, validation);
    }

    public void RunStudyDocument_Find(int maxtimeout, DOXStudy study, IValidation validation)
    {
      RunStudyDocument_Find(true, maxtimeout, study, validation);
    }

    public void RunStudyDocument_Find(bool verbose, int maxtimeout, DOXStudy study, IValidation validation)
    {
      // Same pattern with a DOXStudy as the search object.
      Content request = DDIBuilder.CreateRequest_RunStudyDocument_Find(study, _IdCounter++, verbose, CALLINGAE, CALLEDAE);
      CurrentRequest = request;
      CurrentResponse = SendRequest(request, maxtimeout, validation);
    }

    public void RunSeriesDocument_Find(int maxtimeout, DOXSeries series, IValidation validation)
    {
      RunSeriesDocument_Find(true, maxtimeout, series, validation);
    }

    public void RunSeriesDocument_Find(bool verbose, int maxtimeout, DOXSeries series, IValidation validation)
    {
      // Same pattern with a DOXSeries as the search object.
      Content request = DDIBuilder.CreateRequest_RunSeriesDocument_Find(series, _IdCounter++, verbose, CALLINGAE, CALLEDAE);
      CurrentRequest = request;
      CurrentResponse = SendRequest(request, maxtimeout, validation);
    }

    public void RunTaskManagement_Find(string taskuid, int maxtimeout, IValidation validation)
    {
      RunTaskManagement_Find(taskuid, true, maxtimeout, validation);
    }

    public void RunTaskManagement_Find(string taskuid, bool verbose, int maxtimeout, IValidation validation)
    {
      // Task lookups are keyed only by the task UID string.
      Content request = DDIBuilder.CreateRequest_TaskManagement_Find(taskuid, _IdCounter++, verbose, CALLINGAE, CALLEDAE);
      CurrentRequest = request;
      CurrentResponse = SendRequest(request, maxtimeout, validation);
    }

    public void RunTaskManagement_Remove(string taskuid, int maxtimeout, IValidation validation)
    {
      RunTaskManagement_Remove(taskuid, true, maxtimeout, validation);
    }

    public void RunTaskManagement_Remove(string taskuid, bool verbose, int maxtimeout, IValidation validation)
    {
      // Removal is also keyed by task UID alone; the server's reply ends up in CurrentResponse
      // like any other request.
      Content request = DDIBuilder.CreateRequest_TaskManagement_Remove(taskuid, _IdCounter++, verbose, CALLINGAE, CALLEDAE);
      CurrentRequest = request;
      CurrentResponse = SendRequest(request, maxtimeout, validation);
    }

    public void RunTaskManagement_Set(DDITask task, DDISet.ActiveStates active, int maxtimeout, IValidation validation)
    {
      RunTaskManagement_Set(task, active, true, maxtimeout, validation);
    }

    public void RunTaskManagement_Set(DDITask task, DDISet.ActiveStates active, bool verbose, int maxtimeout, IValidation validation)
    {
      // The active state is passed next to the task object, so one builder call covers both the
      // task data and its activation.
      Content request = DDIBuilder.CreateRequest_TaskManagement_Set(task, active, _IdCounter++, verbose, CALLINGAE, CALLEDAE);
      CurrentRequest = request;
      CurrentResponse = SendRequest(request, maxtimeout, validation);
    }

    public void RunSystemProtocol_Find(int maxtimeout, string containername, IValidation validation)
    {
      RunSystemProtocol_Find(true, maxtimeout, containername, validation);
    }

    public void RunSystemProtocol_Find(bool verbose, int maxtimeout, string containername, IValidation validation)
    {
      // Same containername-then-id order as the other container lookups.
      Content request = DDIBuilder.CreateRequest_SystemProtocol_Find(containername, _IdCounter++, verbose, CALLINGAE, CALLEDAE);
      CurrentRequest = request;
      CurrentResponse = SendRequest(request, maxtimeout, validation);
    }

    public void RunManagementPatient_Move(DOXPatient source, DOXPatient destination, int maxtimeout, IValidation validation)
    {
      RunManagementPatient_Move(source, destination, true, maxtimeout, validation);
    }

    public void RunManagementPatient_Move(DOXPatient source, DOXPatient destination, bool verbose, int maxtimeout, IValidation validation)
    {
      // From here on, every management request passes _IdCounter by ref instead of
      // post-incrementing it, so the builder both reads the id and updates the shared counter.
      Content request = DDIBuilder.CreateRequest_ManagementPatient_Move(source, destination, ref _IdCounter, verbose, CALLINGAE, CALLEDAE);
      CurrentRequest = request;
      CurrentResponse = SendRequest(request, maxtimeout, validation);
    }

    public void RunManagementPatient_Update(DOXPatient patient, int maxtimeout, IValidation validation)
    {
      RunManagementPatient_Update(patient, true, maxtimeout, validation);
    }

    public void RunManagementPatient_Update(DOXPatient patient, bool verbose, int maxtimeout, IValidation validation)
    {
      // A single patient update also passes the counter by ref, so the next id depends on what the
      // builder did with it.
      Content request = DDIBuilder.CreateRequest_ManagementPatient_Update(patient, ref _IdCounter, verbose, CALLINGAE, CALLEDAE);
      CurrentRequest = request;
      CurrentResponse = SendRequest(request, maxtimeout, validation);
    }

    public void RunManagementPatient_Delete(List<DOXPatient> patientlist, int maxtimeout, IValidation validation)
    {
      RunManagementPatient_Delete(patientlist, true, maxtimeout, validation);
    }

    public void RunManagementPatient_Delete(List<DOXPatient> patientlist, bool verbose, int maxtimeout, IValidation validation)
    {
      // Takes a list of patients; how an empty or null list is handled is left to the builder.
      Content request = DDIBuilder.CreateRequest_ManagementPatient_Delete(patientlist, ref _IdCounter, verbose, CALLINGAE, CALLEDAE);
      CurrentRequest = request;
      CurrentResponse = SendRequest(request, maxtimeout, validation);
    }

    public void RunManagementPatient_Outdate(List<DOXPatient> patientList, int maxtimeout, IValidation validation)
    {
      RunManagementPatient_Outdate(patientList, true, maxtimeout, validation);
    }

    public void RunManagementPatient_Outdate(List<DOXPatient> patientList, bool verbose, int maxtimeout, IValidation validation)
    {
      Content request = DDIBuilder.CreateRequest_ManagementPatient_Outdate(patientList, ref _IdCounter, verbose, CALLINGAE, CALLEDAE);
      CurrentRequest = request;
      CurrentResponse = SendRequest(request, maxtimeout, validation);
    }

    public void RunManagementPatient_Remove(List<DOXPatient> patientList, int maxtimeout, IValidation validation)
    {
      RunManagementPatient_Remove(patientList, true, maxtimeout, validation);
    }

    public void RunManagementPatient_Remove(List<DOXPatient> patientList, bool verbose, int maxtimeout, IValidation validation)
    {
      Content request = DDIBuilder.CreateRequest_ManagementPatient_Remove(patientList, ref _IdCounter, verbose, CALLINGAE, CALLEDAE);
      CurrentRequest = request;
      CurrentResponse = SendRequest(request, maxtimeout, validation);
    }

    public void RunManagementPatient_Restore(List<DOXPatient> patientList, int maxtimeout, IValidation validation)
    {
      RunManagementPatient_Restore(patientList, true, maxtimeout, validation);
    }

    public void RunManagementPatient_Restore(List<DOXPatient> patientList, bool verbose, int maxtimeout, IValidation validation)
    {
      Content request = DDIBuilder.CreateRequest_ManagementPatient_Restore(patientList, ref _IdCounter, verbose, CALLINGAE, CALLEDAE);
      CurrentRequest = request;
      CurrentResponse = SendRequest(request, maxtimeout, validation);
    }

    public void RunManagementPatient_Send(string destination, List<DOXPatient> patientList, int maxtimeout, IValidation validation)
    {
      RunManagementPatient_Send(destination, patientList, true, maxtimeout, validation);
    }

    public void RunManagementPatient_Send(string destination, List<DOXPatient> patientList, bool verbose, int maxtimeout, IValidation validation)
    {
      // The destination is a plain string passed through unchanged together with the patient list.
      Content request = DDIBuilder.CreateRequest_ManagementPatient_Send(destination, patientList, ref _IdCounter, verbose, CALLINGAE, CALLEDAE);
      CurrentRequest = request;
      CurrentResponse = SendRequest(request, maxtimeout, validation);
    }

    public void RunManagementPatient_State(DDISLMStatusStatus slmstatus, List<DOXPatient> patientList, int maxtimeout, IValidation validation)
    {
      RunManagementPatient_State(slmstatus, patientList, true, maxtimeout, validation);
    }

    public void RunManagementPatient_State(DDISLMStatusStatus slmstatus, List<DOXPatient> patientList, bool verbose, int maxtimeout, IValidation validation)
    {
      // The requested status value goes to the builder as its first argument.
      Content request = DDIBuilder.CreateRequest_ManagementPatient_State(slmstatus, patientList, ref _IdCounter, verbose, CALLINGAE, CALLEDAE);
      CurrentRequest = request;
      CurrentResponse = SendRequest(request, maxtimeout, validation);
    }

    public void RunManagementPatient_Copy(string destination, List<DOXPatient> patientList, int maxtimeout, IValidation validation)
    {
      RunManagementPatient_Copy(destination, patientList, true, maxtimeout, validation);
    }

    public void RunManagementPatient_Copy(string destination, List<DOXPatient> patientList, bool verbose, int maxtimeout, IValidation validation)
    {
      // Same argument layout as the Send variant: destination string, then list.
      Content request = DDIBuilder.CreateRequest_ManagementPatient_Copy(destination, patientList, ref _IdCounter, verbose, CALLINGAE, CALLEDAE);
      CurrentRequest = request;
      CurrentResponse = SendRequest(request, maxtimeout, validation);
    }

    public void RunManagementStudy_Update(DOXStudy study, int maxtimeout, IValidation validation)
    {
      RunManagementStudy_Update(study, true, maxtimeout, validation);
    }

    public void RunManagementStudy_Update(DOXStudy study, bool verbose, int maxtimeout, IValidation validation)
    {
      // Study-level counterpart of the patient update, again with the counter by ref.
      Content request = DDIBuilder.CreateRequest_ManagementStudy_Update(study, ref _IdCounter, verbose, CALLINGAE, CALLEDAE);
      CurrentRequest = request;
      CurrentResponse = SendRequest(request, maxtimeout, validation);
    }

    public void RunManagementStudy_Move(DOXPatient destination, List<DOXStudy> studyList, int maxtimeout, IValidation validation)
    {
      RunManagementStudy_Move(destination, studyList, true, maxtimeout, validation);
    }

    public void RunManagementStudy_Move(DOXPatient destination, List<DOXStudy> studyList, bool verbose, int maxtimeout, IValidation validation)
    {
      // The destination is a DOXPatient, so studies are moved under a target patient.
      Content request = DDIBuilder.CreateRequest_ManagementStudy_Move(destination, studyList, ref _IdCounter, verbose, CALLINGAE, CALLEDAE);
      CurrentRequest = request;
      CurrentResponse = SendRequest(request, maxtimeout, validation);
    }    

    public void RunManagementStudy_Delete(List<DOXStudy> studyList, int maxtimeout, IValidation validation)
    {
      RunManagementStudy_Delete(studyList, true, maxtimeout, validation);
    }

    public void RunManagementStudy_Delete(List<DOXStudy> studyList, bool verbose, int maxtimeout, IValidation validation)
    {
      // Study-level delete; the list and the counter by ref go to the builder.
      Content request = DDIBuilder.CreateRequest_ManagementStudy_Delete(studyList, ref _IdCounter, verbose, CALLINGAE, CALLEDAE);
      CurrentRequest = request;
      CurrentResponse = SendRequest(request, maxtimeout, validation);
    }

    public void RunManagementStudy_Outdate(List<DOXStudy> studyList, int maxtimeout, IValidation validation)
    {
      RunManagementStudy_Outdate(studyList, true, maxtimeout, validation);
    }

    public void RunManagementStudy_Outdate(List<DOXStudy> studyList, bool verbose, int maxtimeout, IValidation validation)
    {
      Content request = DDIBuilder.CreateRequest_ManagementStudy_Outdate(studyList, ref _IdCounter, verbose, CALLINGAE, CALLEDAE);
      CurrentRequest = request;
      CurrentResponse = SendRequest(request, maxtimeout, validation);
    }

    public void RunManagementStudy_Remove(List<DOXStudy> studyList, int maxtimeout, IValidation validation)
    {
      RunManagementStudy_Remove(studyList, true, maxtimeout, validation);
    }

    public void RunManagementStudy_Remove(List<DOXStudy> studyList, bool verbose, int maxtimeout, IValidation validation)
    {
      Content request = DDIBuilder.CreateRequest_ManagementStudy_Remove(studyList, ref _IdCounter, verbose, CALLINGAE, CALLEDAE);
      CurrentRequest = request;
      CurrentResponse = SendRequest(request, maxtimeout, validation);
    }

    public void RunManagementStudy_Restore(List<DOXStudy> studyList, int maxtimeout, IValidation validation)
    {
      RunManagementStudy_Restore(studyList, true, maxtimeout, validation);
    }

    public void RunManagementStudy_Restore(List<DOXStudy> studyList, bool verbose, int maxtimeout, IValidation validation)
    {
      Content request = DDIBuilder.CreateRequest_ManagementStudy_Restore(studyList, ref _IdCounter, verbose, CALLINGAE, CALLEDAE);
      CurrentRequest = request;
      CurrentResponse = SendRequest(request, maxtimeout, validation);
    }

    public void RunManagementStudy_Send(string destination, List<DOXStudy> studyList, int maxtimeout, IValidation validation)
    {
      RunManagementStudy_Send(destination, studyList, true, maxtimeout, validation);
    }

    public void RunManagementStudy_Send(string destination, List<DOXStudy> studyList, bool verbose, int maxtimeout, IValidation validation)
    {
      Content request = DDIBuilder.CreateRequest_ManagementStudy_Send(destination, studyList, ref _IdCounter, verbose, CALLINGAE, CALLEDAE);
      CurrentRequest = request;
      CurrentResponse = SendRequest(request, maxtimeout, validation);
    }

    public void RunManagementStudy_State(DDISLMStatusStatus slmstatus, List<DOXStudy> studyList, int maxtimeout, IValidation validation)
    {
      RunManagementStudy_State(slmstatus, studyList, true, maxtimeout, validation);
    }

    public void RunManagementStudy_State(DDISLMStatusStatus slmstatus, List<DOXStudy> studyList, bool verbose, int maxtimeout, IValidation validation)
    {
      // The status value and the study list go to the builder as for the patient variant.
      Content request = DDIBuilder.CreateRequest_ManagementStudy_State(slmstatus, studyList, ref _IdCounter, verbose, CALLINGAE, CALLEDAE);
      CurrentRequest = request;
      CurrentResponse = SendRequest(request, maxtimeout, validation);
    }

    public void RunManagementStudy_Copy(string destination, List<DOXStudy> studyList, int maxtimeout, IValidation validation)
    {
      RunManagementStudy_Copy(destination, studyList, true, maxtimeout, validation);
    }

    public void RunManagementStudy_Copy(string destination, List<DOXStudy> studyList, bool verbose, int maxtimeout, IValidation validation)
    {
      Content request = DDIBuilder.CreateRequest_ManagementStudy_Copy(destination, studyList, ref _IdCounter, verbose, CALLINGAE, CALLEDAE);
      CurrentRequest = request;
      CurrentResponse = SendRequest(request, maxtimeout, validation);
    }

    public void RunManagementSeries_Update(DOXSeries series, int maxtimeout, IValidation validation)
    {
      RunManagementSeries_Update(series, true, maxtimeout, validation);
    }

    public void RunManagementSeries_Update(DOXSeries series, bool verbose, int maxtimeout, IValidation validation)
    {
      // Series-level update, with the counter passed by ref.
      Content request = DDIBuilder.CreateRequest_ManagementSeries_Update(series, ref _IdCounter, verbose, CALLINGAE, CALLEDAE);
      CurrentRequest = request;
      CurrentResponse = SendRequest(request, maxtimeout, validation);
    }

    public void RunManagementSeries_Move(DOXStudy destination, List<DOXSeries> seriesList, int maxtimeout, IValidation validation)
    {
      RunManagementSeries_Move(destination, seriesList, true, maxtimeout, validation);
    }

    public void RunManagementSeries_Move(DOXStudy destination, List<DOXSeries> seriesList, bool verbose, int maxtimeout, IValidation validation)
    {
      // The destination is a DOXStudy, so series are moved under a target study.
      Content request = DDIBuilder.CreateRequest_ManagementSeries_Move(destination, seriesList, ref _IdCounter, verbose, CALLINGAE, CALLEDAE);
      CurrentRequest = request;
      CurrentResponse = SendRequest(request, maxtimeout, validation);
    }    

    public void RunManagementSeries_Delete(List<DOXSeries> seriesList, int maxtimeout, IValidation validation)
    {
      RunManagementSeries_Delete(seriesList, true, maxtimeout, validation);
    }

    public void RunManagementSeries_Delete(List<DOXSeries> seriesList, bool verbose, int maxtimeout, IValidation validation)
    {
      Content request = DDIBuilder.CreateRequest_ManagementSeries_Delete(seriesList, ref _IdCounter, verbose, CALLINGAE, CALLEDAE);
      CurrentRequest = request;
      CurrentResponse = SendRequest(request, maxtimeout, validation);
    }

    public void RunManagementSeries_Outdate(List<DOXSeries> seriesList, int maxtimeout, IValidation validation)
    {
      RunManagementSeries_Outdate(seriesList, true, maxtimeout, validation);
    }

    public void RunManagementSeries_Outdate(List<DOXSeries> seriesList, bool verbose, int maxtimeout, IValidation validation)
    {
      Content request = DDIBuilder.CreateRequest_ManagementSeries_Outdate(seriesList, ref _IdCounter, verbose, CALLINGAE, CALLEDAE);
      CurrentRequest = request;
      CurrentResponse = SendRequest(request, maxtimeout, validation);
    }

    public void RunManagementSeries_Remove(List<DOXSeries> seriesList, int maxtimeout, IValidation validation)
    {
      RunManagementSeries_Remove(seriesList, true, maxtimeout, validation);
    }

    public void RunManagementSeries_Remove(List<DOXSeries> seriesList, bool verbose, int maxtimeout, IValidation validation)
    {
      Content request = DDIBuilder.CreateRequest_ManagementSeries_Remove(seriesList, ref _IdCounter, verbose, CALLINGAE, CALLEDAE);
      CurrentRequest = request;
      CurrentResponse = SendRequest(request, maxtimeout, validation);
    }

    public void RunManagementSeries_Restore(List<DOXSeries> seriesList, int maxtimeout, IValidation validation)
    {
      RunManagementSeries_Restore(seriesList, true, maxtimeout, validation);
    }

    public void RunManagementSeries_Restore(List<DOXSeries> seriesList, bool verbose, int maxtimeout, IValidation validation)
    {
      Content request = DDIBuilder.CreateRequest_ManagementSeries_Restore(seriesList, ref _IdCounter, verbose, CALLINGAE, CALLEDAE);
      CurrentRequest = request;
      CurrentResponse = SendRequest(request, maxtimeout, validation);
    }

    public void RunManagementSeries_Send(string destination, List<DOXSeries> seriesList, int maxtimeout, IValidation validation)
    {
      RunManagementSeries_Send(destination, seriesList, true, maxtimeout, validation);
    }

    public void RunManagementSeries_Send(string destination, List<DOXSeries> seriesList, bool verbose, int maxtimeout, IValidation validation)
    {
      Content request = DDIBuilder.CreateRequest_ManagementSeries_Send(destination, seriesList, ref _IdCounter, verbose, CALLINGAE, CALLEDAE);
      CurrentRequest = request;
      CurrentResponse = SendRequest(request, maxtimeout, validation);
    }

    public void RunManagementSeries_State(DDISLMStatusStatus slmstatus, List<DOXSeries> seriesList, int maxtimeout, IValidation validation)
    {
      RunManagementSeries_State(slmstatus, seriesList, true, maxtimeout, validation);
    }

    public void RunManagementSeries_State(DDISLMStatusStatus slmstatus, List<DOXSeries> seriesList, bool verbose, int maxtimeout, IValidation validation)
    {
      // Series-level status change, with the same argument order as the patient and study
      // variants.
      Content request = DDIBuilder.CreateRequest_ManagementSeries_State(slmstatus, seriesList, ref _IdCounter, verbose, CALLINGAE, CALLEDAE);
      CurrentRequest = request;
      CurrentResponse = SendRequest(request, maxtimeout, validation);
    }

    public void RunManagementSeries_Copy(string destination, List<DOXSeries> seriesList, int maxtimeout, IValidation validation)
    {
      RunManagementSeries_Copy(destination, seriesList, true, maxtimeout, validation);
    }

    public void RunManagementSeries_Copy(string destination, List<DOXSeries> seriesList, bool verbose, int maxtimeout, IValidation validation)
    {
      Content request = DDIBuilder.CreateRequest_ManagementSeries_Copy(destination, seriesList, ref _IdCounter, verbose, CALLINGAE, CALLEDAE);
      CurrentRequest = request;
      CurrentResponse = SendRequest(request, maxtimeout, validation);
    }

    /// <summary>
    /// Returns the parsed response, or null after any failure or when HOSTNAME is empty. Failures
    /// are reported through validation?.Fail, so a null validation is allowed and failures are then
    /// only logged or silently turned into null. Any exception in connecting, writing, reading or
    /// parsing ends in the catch below. The method never throws to the Run methods.
    /// </summary>
    private Content SendRequest(Content request, int maxtimeout, IValidation validation)
    {
      // An empty host counts as "networking off": the method returns null without logging or
      // calling Fail, and the id has already been used up by the caller.
      if (!String.IsNullOrEmpty(HOSTNAME))
      {
        try
        {
          // Logged before connecting, so a connection failure appears in the log right after this
          // line.
          Log.Log.Info($"Connecting to {HOSTNAME}:{PORT}");
          // Mit DDI-Server kommunizieren
          TcpClient tcpClient = new TcpClient(HOSTNAME, PORT);
          // The request is written to the network stream in full and flushed before any waiting
          // begins, while the socket stays open for the reply.
          Stream networkStream = tcpClient.GetStream();
          // GenXml without arguments returns the XML text; it is encoded as UTF-8 for the wire.
          string xmlrequest = request.GenXml();
          byte[] buffer = Encoding.UTF8.GetBytes(xmlrequest);
          networkStream.Write(buffer, 0, buffer.Length);
          networkStream.Flush();
          // Logging and the optional request file are wrapped in their own try with an empty
          // catch, so a bad path or a logging error cannot abort a request that was already sent.
          try
          {
            Log.Log.Debug("DDIQuery-Request: " + xmlrequest);
            if (!String.IsNullOrEmpty(RequestOutputFilename))
            {
              // Resolved to an absolute path on each send, relative to the current directory at
              // that moment.
              string requestfile = Path.GetFullPath(RequestOutputFilename);
              request.GenXml(requestfile);
            }
          }
          catch
          {
          }

          // Response von DDI-Server abholen
          int timeoutcounter = 0;
          // Polls the number of received but unread bytes every 100 ms. With maxtimeout 1000 the
          // counter reaches 1100 after 11 sleeps, about 1.1 s, before the check fails. With 0 it
          // fails after one sleep, and with a negative value it fails at once without sleeping.
          while (tcpClient.Available == 0)
          {
            if (timeoutcounter > maxtimeout)
            {
              // Reports the timeout against the request, with maxtimeout in the message, and
              // returns null so CurrentResponse becomes null.
              validation?.Fail(request, $"Kein DDIQuery-Response bekommen (Maximale Wartezeit {maxtimeout}ms überschritten).");
              return null;
            }
            // The counter counts elapsed sleep time in milliseconds and is not measured against a
            // clock, so delays in scheduling are not counted.
            timeoutcounter += 100;
            Thread.Sleep(100);
          }

          string xmlresponse = null;
          // ReadToEnd keeps reading until the server closes the connection, so the reply is only
          // complete once the server has closed. Disposing the reader also closes the network
          // stream. The text is decoded with Encoding.Default.
          using (StreamReader sr = new StreamReader(networkStream, Encoding.Default))
          {
            xmlresponse = sr.ReadToEnd();
          }
          if (xmlresponse == null)
          {
            validation?.Fail(request, "Kein DDIQuery-Response vorhanden.");
            return null;
          }
          try
          {
            // Logs the raw reply before parsing, so a reply that fails to parse can still be seen
            // in the debug log.
            Log.Log.Debug("DDIQuery-Response: " + xmlresponse);
            if (!String.IsNullOrEmpty(ResponseOutputFilename))
            {
              string responsefile = Path.GetFullPath(ResponseOutputFilename);
              // Writes the raw reply as UTF-8; as with the request file, any error is swallowed.
              ACL.Sys.IO.WriteTextFile(responsefile, xmlresponse, Encoding.UTF8);
            }
          }
          catch
          {
          }
          // Closed only after the whole reply has been read and any dump file written.
          tcpClient.Close();

          // Parsing happens after the socket is closed; malformed XML throws and is reported by
          // the outer catch.
          XmlPosDocument xmldoc = new XmlPosDocument();
          xmldoc.LoadXml(xmlresponse);
          Content response = new Content();
          // Content.LoadXml gets the root element and the validation object, so it can report
          // problems found in the content itself.
          response.LoadXml(xmldoc.DocumentElement, validation);
          return response;
        }
        catch (Exception e)
        {
          // The exception message is passed to validation, and the full exception is logged as
          // critical, so both the caller's validation and the log record the failure.
          validation?.Fail(request, e.Message);
          Log.Log.Critical("SendRequest-Exception", e);
          return null;
        }
      }
      else
      {
        // No hostname for connection, so skip sending data
        return null;
      }
    }

  }
}
