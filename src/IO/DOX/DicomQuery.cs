/*
 * Sends XML query requests to a host over TCP and keeps the replies as a tree of DicomQuery
 * objects whose levels (patient, study, series, image) are filled in step by step. Most Run
 * methods build or take a DOXContent request, give it an id from the static counter and pass it to
 * SendRequest. SendRequest writes the XML, polls for an answer until a timeout, reads the stream
 * to its end and parses the reply back into a DOXContent. The IM query methods also store a
 * template request in IMRequest, built around the first reply level. RunDDISubRootQuery later
 * copies one level of that template, fills in the keys of a chosen level and hands it to
 * RunDDISubQuery, which hangs the matching child levels under that level and records a child
 * DicomQuery. Connection settings, dump file names and the id counter are static and shared by
 * every instance.
 */
#region Usings

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;


using ACL.Data;
using ACL.Sys;

using BRARETIA.IO;
using BRARETIA.IO.Log;

using System.Net.Sockets;
using System.Net.Mail;
using System.IO;
using System.Threading;


#endregion

namespace BRARETIA.IO.DOX
{
    /// <summary>
    /// One query node: a root made with the default constructor has no Parent or Level, while nodes
    /// made by RunDDISubQuery link to their parent and to the level whose children they fetched.
    /// </summary>
    public class DicomQuery
    {
        #region Properties

        /// <summary>
        /// Null for a root node; set only through the two-argument constructor.
        /// </summary>
        public readonly DicomQuery Parent;
        /// <summary>
        /// The level this node was created to expand; null on a root, so FindSubQuery never matches
        /// a root by its own level.
        /// </summary>
        public readonly DOXLevel Level;

        /// <summary>
        /// The request last sent by this node; the IM and ad-hoc runs leave it set after sending,
        /// and RunDDICidClean resets it to null.
        /// </summary>
        public DOXContent CurrentRequest { get; private set; }
        /// <summary>
        /// Parsed reply to CurrentRequest, or null when sending, waiting or parsing failed.
        /// </summary>
        public DOXContent CurrentResponse { get; private set; }

        /// <summary>
        /// Template request built by the IM query methods around a copy of the first reply level.
        /// RunDDISubRootQuery reads it to learn which fields to ask for one level down. Ad-hoc,
        /// order-placer and clean runs set it to null, which makes RunDDISubRootQuery return
        /// without sending.
        /// </summary>
        public DOXContent IMRequest { get; private set; }

        /// <summary>
        /// Search string read only by the RunDDIAdHocQuery overload that takes options alone; the
        /// IM queries and RunDDICidClean reset it to null.
        /// </summary>
        public string AdHocQueryText { get; set; } = null;

        /// <summary>
        /// Child nodes created by RunDDISubQuery; nearly every run on this node clears it first, so
        /// only children from the latest expansion remain.
        /// </summary>
        public readonly List<DicomQuery> SubQueryList = new();

        #endregion
        #region Constructor

        /// <summary>
        /// Creates a root node with no parent and no level.
        /// </summary>
        public DicomQuery() { }
        /// <summary>
        /// Creating a child registers it in the parent's SubQueryList right away, so constructing
        /// one is enough to put it into the tree FindSubQuery walks.
        /// </summary>
        public DicomQuery(DicomQuery parent, DOXLevel level)
        {
            this.Parent = parent;
            this.Level = level;
            if (parent != null)
            {
                parent.SubQueryList.Add(this);
                // The child reuses the parent's template request, so sub-root queries run on a
                // child build from the same IM template.
                this.IMRequest = parent.IMRequest;
            }
        }

        #endregion




        #region Public Methods

        /// <summary>
        /// Sends a patient-root IM request with no options and discards the reply, then resets
        /// every request, response, template and search field to null. After this call
        /// RunDDISubRootQuery does nothing until a new IM query runs.
        /// </summary>
        public void RunDDICidClean(int maxtimeout, IValidation validation)
        {
            Log.Log.Info("RunDDICidClean start", $"maxtimeout={maxtimeout}");
            SubQueryList.Clear();
            DOXCidOrganizer.DeleteCids();
            DOXContent dicomRequest = DOXBuilder.CreateRequest_DDIIMQuery_PatientRoot(
                id: _IdCounter++, option: null, verbose: true,
                CALLINGAE, CALLEDAE
                );
            // The reply is not stored; any failure is reported only through validation.
            SendRequest(dicomRequest, maxtimeout, validation);
            this.CurrentRequest = null;
            this.IMRequest = null;
            this.AdHocQueryText = null;
            this.CurrentResponse = null;
            Log.Log.Info("RunDDICidClean done");
        }

        /// <summary>
        /// Adds up studies in a reply. Each patient level counts its child levels and each study
        /// level counts as one, while series and image levels count zero. For example, two patients
        /// with 3 and 2 children plus one bare study give 6. A null content or one without
        /// responses gives 0.
        /// </summary>
        public static int CountResponseStudies(DOXContent content)
        {
            Log.Log.Info("CountResponseStudies start");
            if (content == null || !content.HasResponses)
            {
                Log.Log.Info("CountResponseStudies done", $"studies=0");
                return 0;
            }
            int result = 0;

            foreach (DOXLevel level in content.ResponseLevelList)
            {
                // A patient with a null LevelList adds nothing; a patient level that is also
                // flagged as a study would be counted by both lines.
                if (level.IsPatient && level.LevelList != null) { result += level.LevelList.Count; }
                if (level.IsStudy) { result += 1; }
            }
            Log.Log.Info("CountResponseStudies done", $"studies={result}");

            return result;
        }


        /// <summary>
        /// Ad-hoc search driven by AdHocQueryText. The studies found are added to the caller's
        /// running studyCounter instead of replacing it, so one counter can be carried through
        /// several runs.
        /// </summary>
        public void RunDDIAdHocQuery(
                                        DOXOptions option,
                                        ref int studyCounter,
                                        int maxtimeout, IValidation validation
            )
        {
            Log.Log.Info("RunDDIAdHocQuery start", $"option={option} studyCounter={studyCounter} maxtimeout={maxtimeout}");
            SubQueryList.Clear();
            DOXContent dicomRequest = DOXBuilder.CreateRequest_DDIAdHocQuery(
                searchstring: this.AdHocQueryText,
                id: _IdCounter++, option: option, verbose: true,
                CALLINGAE, CALLEDAE
                );
            this.CurrentRequest = dicomRequest;
            // Clearing the template means a later RunDDISubRootQuery on this node stops at its
            // first check.
            this.IMRequest = null;
            this.CurrentResponse = this.SendRequest(dicomRequest, maxtimeout, validation);
            studyCounter += CountResponseStudies(this.CurrentResponse);
            Log.Log.Info("RunDDIAdHocQuery done");
        }


        /// <summary>
        /// Ad-hoc search built from separate fields and passed to the builder unchanged; unlike the
        /// other overload it neither reads nor resets AdHocQueryText.
        /// </summary>
        public void RunDDIAdHocQuery(
                                        string clinicID,
                                        string patientname,
                                        DateTime birthdate,
                                        string caseID,
                                        string modality,
                                        string studyID,
                                        string studyUID,
                                        string seriesDescr,
                                        string imgNo,
                                        string fileAs,
                                        string value,
                                        DOXOptions option,
                                        ref int studyCounter,
                                        int maxtimeout, IValidation validation
            )
        {
            Log.Log.Info("RunDDIAdHocQuery start", $"clinicID={clinicID} patientname={patientname} birthdate={birthdate} caseID={caseID} modality={modality} studyID={studyID} studyUID={studyUID} seriesDescr={seriesDescr} imgNo={imgNo} fileAs={fileAs} value={value} option={option} studyCounter={studyCounter} maxtimeout={maxtimeout}");
            SubQueryList.Clear();
            DOXContent dicomRequest = DOXBuilder.CreateRequest_DDIAdHocQuery(
                clinicID: clinicID,
                patientname: patientname,
                birthdate: birthdate,
                caseID: caseID,
                modality: modality,
                studyID: studyID,
                studyUID: studyUID,
                seriesDescr: seriesDescr,
                imgNo: imgNo,
                fileAs: fileAs,
                value: value,
                id: _IdCounter++, option: option, verbose: true,
                CALLINGAE, CALLEDAE
                );
            this.CurrentRequest = dicomRequest;
            this.IMRequest = null;
            this.CurrentResponse = this.SendRequest(dicomRequest, maxtimeout, validation);
            studyCounter += CountResponseStudies(this.CurrentResponse);
            Log.Log.Info("RunDDIAdHocQuery done");
        }

        /// <summary>
        /// Order-placer search built from a DOXFind. State and counter handling are the same as in
        /// the ad-hoc runs, including the cleared template.
        /// </summary>
        public void RunDDIOrderplacerQuery(DOXFind find,
                                        DOXOptions option,
                                        ref int studyCounter,
                                        int maxtimeout, IValidation validation
            )
        {
            Log.Log.Info("RunDDIOrderplacerQuery start", $"option={option} studyCounter={studyCounter} maxtimeout={maxtimeout}");
            SubQueryList.Clear();
            DOXContent dicomRequest = DOXBuilder.CreateRequest_DDIOrderplacerQuery(
                find: find,
                id: _IdCounter++, option: option, verbose: true,
                CALLINGAE, CALLEDAE
                );
            this.CurrentRequest = dicomRequest;
            this.IMRequest = null;
            this.CurrentResponse = this.SendRequest(dicomRequest, maxtimeout, validation);
            studyCounter += CountResponseStudies(this.CurrentResponse);
            Log.Log.Info("RunDDIOrderplacerQuery done");
        }


        /// <summary>
        /// Sends a patient-root IM query, then builds a patient-root template in IMRequest that
        /// holds a copy of the first reply level. RunDDISubRootQuery later uses that template. On a
        /// failed send IMRequest keeps its previous value.
        /// </summary>
        public void RunDDIIMQuery_PatientRoot(DOXOptions option, int maxtimeout, IValidation validation)
        {
            Log.Log.Info("RunDDIIMQuery_PatientRoot start", $"option={option} maxtimeout={maxtimeout}");
            this.SubQueryList.Clear();
            var IMPrequest = DOXBuilder.CreateRequest_DDIIMQuery_PatientRoot(
                id: _IdCounter++, option: option, verbose: true,
                CALLINGAE, CALLEDAE
                );
            this.CurrentRequest = IMPrequest;
            this.AdHocQueryText = null;
            this.CurrentResponse = this.SendRequest(IMPrequest, maxtimeout, validation);
            if (this.CurrentResponse != null)
            {
                // The template takes the current counter value without advancing it;
                // RunDDISubQuery gives the real id when a request built from it is sent.
                this.IMRequest = DOXBuilder.CreateRequest_DDIPatientRoot (
                    id: _IdCounter, option: option, verbose: true,
                    CALLINGAE, CALLEDAE
                    );
                var rootlevel = this.CurrentResponse.ResponseFirstLevel;
                var rootrequest = this.IMRequest.FirstRequest;
                // With no reply level or no first request, the template is kept without a level,
                // and RunDDISubRootQuery then returns early because the level chain it walks is
                // missing.
                if (rootrequest != null && rootlevel != null)
                {
                    // The level is copied so that later edits to the template do not touch the
                    // level held in CurrentResponse.
                    var newlevel = rootlevel.Copy();
                    rootrequest.Primitive.AppendLevel(newlevel);
                }
            }
            Log.Log.Info("RunDDIIMQuery_PatientRoot done");
        }

        /// <summary>
        /// Same flow as the patient-root variant, but both the IM request and the stored template
        /// use the study-root builders, so the template chain starts at a study level.
        /// </summary>
        public void RunDDIIMQuery_StudyRoot(DOXOptions option, int maxtimeout, IValidation validation)
        {
            Log.Log.Info("RunDDIIMQuery_StudyRoot start", $"option={option} maxtimeout={maxtimeout}");
            this.SubQueryList.Clear();
            var IMPrequest = DOXBuilder.CreateRequest_DDIIMQuery_StudyRoot(
                id: _IdCounter++, option: option, verbose: true,
                CALLINGAE, CALLEDAE
                );
            this.CurrentRequest = IMPrequest;
            this.AdHocQueryText = null;
            this.CurrentResponse = this.SendRequest(IMPrequest, maxtimeout, validation);
            if (this.CurrentResponse != null)
            {
                this.IMRequest = DOXBuilder.CreateRequest_DDIStudyRoot(
                    id: _IdCounter, option: option, verbose: true,
                    CALLINGAE, CALLEDAE
                    );
                var rootlevel = this.CurrentResponse.ResponseFirstLevel;
                var rootrequest = this.IMRequest.FirstRequest;
                if (rootrequest != null && rootlevel != null)
                {
                    var newlevel = rootlevel.Copy();
                    rootrequest.Primitive.AppendLevel(newlevel);
                }
            }
            Log.Log.Info("RunDDIIMQuery_StudyRoot done");
        }
        /// <summary>
        /// Same flow again with the history-query builders. The template's root type depends on
        /// what CreateRequest_DDIHistoryQuery builds, and RunDDISubRootQuery handles only patient-,
        /// study- or series-rooted chains.
        /// </summary>
        public void RunDDIIMQuery_HistoryQuery(DOXOptions option, int maxtimeout, IValidation validation)
        {
            Log.Log.Info("RunDDIIMQuery_HistoryQuery start", $"option={option} maxtimeout={maxtimeout}");
            this.SubQueryList.Clear();
            var IMPrequest = DOXBuilder.CreateRequest_DDIIMQuery_HistoryQuery(
                id: _IdCounter++, option: option, verbose: true,
                CALLINGAE, CALLEDAE
                );
            this.CurrentRequest = IMPrequest;
            this.AdHocQueryText = null;
            this.CurrentResponse = this.SendRequest(IMPrequest, maxtimeout, validation);
            if (this.CurrentResponse != null)
            {
                this.IMRequest = DOXBuilder.CreateRequest_DDIHistoryQuery (
                    id: _IdCounter, option: option, verbose: true,
                    CALLINGAE, CALLEDAE
                    );
                var rootlevel = this.CurrentResponse.ResponseFirstLevel;
                var rootrequest = this.IMRequest.FirstRequest;
                if (rootrequest != null && rootlevel != null)
                {
                    var newlevel = rootlevel.Copy();
                    rootrequest.Primitive.AppendLevel(newlevel);
                }
            }
            Log.Log.Info("RunDDIIMQuery_HistoryQuery done");
        }

        /// <summary>
        /// Sends a request the caller built and returns the reply's level list, or null on a null
        /// request or a failed exchange. The caller's request object gets a fresh id written into
        /// its first request before sending.
        /// </summary>
        public List<DOXLevel> RunDDIRootQuery(
            DOXContent request,
            ref int studyCounter,
            int maxtimeout, IValidation validation
            )
        {
            Log.Log.Info("RunDDIRootQuery start", $"studyCounter={studyCounter} maxtimeout={maxtimeout}");
            SubQueryList.Clear();
            if (request != null && request.FirstRequest != null) { request.FirstRequest.Id = _IdCounter++; }
            // Set before the null check, so a rejected null request still leaves CurrentRequest
            // null and CurrentResponse cleared.
            this.CurrentRequest = request;
            this.CurrentResponse = null;
            if (request == null)
            {
                string text = "Ungültiger Request";
                Log.Log.Info("RunDDIRootQuery stopped", text);
                // Failure is reported with the null request itself as the subject.
                if (validation != null) { validation.Fail(request, text); }
                return null;
            }
            this.CurrentResponse = this.SendRequest(request, maxtimeout, validation);
            studyCounter += CountResponseStudies(this.CurrentResponse);
            Log.Log.Info("RunDDIRootQuery done");
            return this.CurrentResponse?.ResponseLevelList;
        }

        /// <summary>
        /// Expands one level. It sends the request, records it in a new child DicomQuery under this
        /// node, and replaces level.LevelList with those reply levels one step below the level's
        /// type. For example, a study level keeps only series replies, and studies or images in the
        /// same reply are dropped. Unlike the other runs it does not clear SubQueryList, so
        /// repeated calls add more children.
        /// </summary>
        public void RunDDISubQuery(
            DOXContent request,
            DOXLevel level,
            ref int studyCounter,
            int maxtimeout, IValidation validation
            )
        {
            Log.Log.Info("RunDDISubQuery start", $"level={level} studyCounter={studyCounter} maxtimeout={maxtimeout}");
            // Overwrites whatever id the request was built with, which is why the template
            // builders can pass the counter without advancing it.
            if (request != null && request.FirstRequest != null) { request.FirstRequest.Id = _IdCounter++; }
            if (request == null)
            {
                string text = "Ungültiger Request";
                Log.Log.Info("RunDDISubQuery stopped", text);
                if (validation != null) { validation.Fail(request, text); }
                return;
            }
            // The constructor adds the child to this.SubQueryList, so the child is recorded even
            // if the send below fails.
            DicomQuery query = new DicomQuery(this, level);
            query.CurrentRequest = request;
            query.CurrentResponse = null;
            query.CurrentResponse = request != null ? SendRequest(request, maxtimeout, validation) : null;
            // Cleared before the reply is checked, so a failed or empty reply leaves the level
            // with no children instead of its old ones.
            level.LevelList.Clear();
            Log.Log.Info("RunDDISubQuery", $"start Information aus dem Vorlevel behalten");
            if (query.CurrentResponse != null && query.CurrentResponse.HasResponses)
            {
                if (level.IsPatient)
                {
                    foreach (DOXLevel item in query.CurrentResponse.ResponseLevelList)
                    {
                        // Reparents each accepted reply level onto the expanded level, so the tree
                        // can be walked upward from the new entries.
                        if (item.IsStudy) { item.Parent = level; level.LevelList.Add(item); }
                    }
                }
                else if (level.IsStudy)
                {
                    foreach (DOXLevel item in query.CurrentResponse.ResponseLevelList)
                    {
                        if (item.IsSeries) { item.Parent = level; level.LevelList.Add(item); }
                    }
                }
                else if (level.IsSeries)
                {
                    foreach (DOXLevel item in query.CurrentResponse.ResponseLevelList)
                    {
                        if (item.IsImage) { item.Parent = level; level.LevelList.Add(item); }
                    }
                }
            }
            Log.Log.Info("RunDDISubQuery", $"done Information aus dem Vorlevel behalten");
            // Counts from the raw reply, not from the filtered children; studies under a patient
            // count only while that patient's reply levels carry their own LevelList.
            studyCounter += CountResponseStudies(query.CurrentResponse);
            Log.Log.Info("RunDDISubQuery done");
        }


        /// <summary>
        /// Builds a query for the children of a patient, study or series level from the IMRequest
        /// template and runs it through RunDDISubQuery. It walks the template's first-level chain
        /// down to the level type one step below the given level, copies it and writes the given
        /// level's keys into it. Any missing template, level, primitive, response or key makes it
        /// return without sending.
        /// </summary>
        public void RunDDISubRootQuery(DOXLevel level, DOXOptions option,
                                    ref int studyCounter,
                                    int maxtimeout, IValidation validation)
        {
            Log.Log.Info("RunDDISubRootQuery start", $"level={level} option={option} studyCounter={studyCounter} maxtimeout={maxtimeout}");
            SubQueryList.Clear();
            if (this.IMRequest == null) { return; }
            if (level == null) { return; }
            var primitive = level.Primitive;
            if (primitive == null) { return; }
            // Only levels that came from a reply (their primitive has a Response) are expanded.
            if (primitive.Response == null) { return; }
            if (level.IsPatient)
            {
                var lvl_patient = level as DOXPatient;
                var elem_PatientID = lvl_patient.ElementPatID;
                if (elem_PatientID == null) { return; }
                var rootlevel = this.IMRequest.RequestFirstLevel;
                if (rootlevel == null || !rootlevel.IsPatient) { return; }
                // Patient expansion needs a patient-rooted template whose first child is a study;
                // that study supplies the fields to return.
                if (rootlevel.LevelList.IsNullOrEmpty()) { return; }
                var firstLevel = rootlevel.LevelList.FirstOrDefault();
                if (firstLevel == null || !firstLevel.IsStudy) { return; }
                DOXStudy newstudy = (DOXStudy)firstLevel.Copy();
                // The copy either gets the patient's ID element appended or, if it already has
                // one, only that element's value replaced.
                if (newstudy.ElementPatID == null) { newstudy.AppendElement(elem_PatientID); }
                else { newstudy.ElementPatID.Value = elem_PatientID.Value; }
                // Clearing the copied children keeps the request at study depth, so the reply
                // lists studies and not deeper levels.
                newstudy.LevelList.Clear();
                var IMPrequest = DOXBuilder.CreateRequest_DDIPatientRoot(
                     id: _IdCounter, option: option, verbose: true,
                     CALLINGAE, CALLEDAE
                     );
                IMPrequest.FirstRequest.Primitive.AppendLevel(newstudy);
                // Control leaves here after RunDDISubQuery has replaced the patient's children, so
                // the final "done" log line below is not written for this path.
                this.RunDDISubQuery(IMPrequest, level, ref studyCounter, maxtimeout, validation);
                return;
            }
            else if (level.IsStudy)
            {
                var lvl_study = level as DOXStudy;
                var elem_PatientID = lvl_study.ElementPatID;
                if (elem_PatientID == null) { return; }
                var elem_StudyUID = lvl_study.ElementStudyUID;
                if (elem_StudyUID == null) { return; }
                var rootlevel = this.IMRequest.RequestFirstLevel;
                DOXLevel firstLevel = null;
                if (rootlevel == null) { return; }
                if (rootlevel.IsPatient)
                {
                    if (rootlevel.LevelList.IsNullOrEmpty()) { return; }
                    var firstLevel1 = rootlevel.LevelList.FirstOrDefault();
                    if (firstLevel1 == null || !firstLevel1.IsStudy) { return; }
                    if (firstLevel1.LevelList.IsNullOrEmpty()) { return; }
                    firstLevel = firstLevel1.LevelList.FirstOrDefault();
                }
                else if (rootlevel.IsStudy)
                {
                    if (rootlevel.LevelList.IsNullOrEmpty()) { return; }
                    firstLevel = rootlevel.LevelList.FirstOrDefault();
                }
                if (firstLevel == null || !firstLevel.IsSeries) { return; }
                DOXSeries newseries = (DOXSeries)firstLevel.Copy();
                if (newseries.ElementPatID == null) { newseries.AppendElement(elem_PatientID); }
                else { newseries.ElementPatID.Value = elem_PatientID.Value; }
                if (newseries.ElementStudyUID == null) { newseries.AppendElement(elem_StudyUID); }
                else { newseries.ElementStudyUID.Value = elem_StudyUID.Value; }
                newseries.LevelList.Clear();
                // The request is always built by the patient-root builder, whatever the template's
                // root type, with the filled copy appended as its only level.
                var IMPrequest = DOXBuilder.CreateRequest_DDIPatientRoot(
                     id: _IdCounter, option: option, verbose: true,
                     CALLINGAE, CALLEDAE
                     );
                IMPrequest.FirstRequest.Primitive.AppendLevel(newseries);
                this.RunDDISubQuery(IMPrequest, level, ref studyCounter, maxtimeout, validation);
                return;
            }
            else if (level.IsSeries)
            {
                var lvl_series = level as DOXSeries;
                var elem_PatientID = lvl_series.ElementPatID;
                if (elem_PatientID == null) { return; }
                var elem_StudyUID = lvl_series.ElementStudyUID;
                if (elem_StudyUID == null) { return; }
                var elem_SeriesUID = lvl_series.ElementSeriesUID;
                if (elem_SeriesUID == null) { return; }
                var rootlevel = this.IMRequest.RequestFirstLevel;
                DOXLevel firstLevel = null;
                if (rootlevel == null) { return; }
                if (rootlevel.IsPatient)
                {
                    if (rootlevel.LevelList.IsNullOrEmpty()) { return; }
                    var firstLevel1 = rootlevel.LevelList.FirstOrDefault();
                    if (firstLevel1 == null || !firstLevel1.IsStudy) { return; }
                    if (firstLevel1.LevelList.IsNullOrEmpty()) { return; }
                    var firstLevel2 = firstLevel1.LevelList.FirstOrDefault();
                    if (firstLevel2 == null || !firstLevel2.IsSeries) { return; }
                    if (firstLevel2.LevelList.IsNullOrEmpty()) { return; }
                    firstLevel = firstLevel2.LevelList.FirstOrDefault();
                }
                else if (rootlevel.IsStudy)
                {
                    if (rootlevel.LevelList.IsNullOrEmpty()) { return; }
                    var firstLevel1 = rootlevel.LevelList.FirstOrDefault();
                    if (firstLevel1 == null || !firstLevel1.IsSeries) { return; }
                    if (firstLevel1.LevelList.IsNullOrEmpty()) { return; }
                    firstLevel = firstLevel1.LevelList.FirstOrDefault();
                }
                else if (rootlevel.IsSeries)
                {
                    if (rootlevel.LevelList.IsNullOrEmpty()) { return; }
                    firstLevel = rootlevel.LevelList.FirstOrDefault();
                }
                // When the chain ends above image depth or holds another type at that position,
                // nothing is sent.
                if (firstLevel == null || !firstLevel.IsImage) { return; }
                DOXImage newimage = (DOXImage)firstLevel.Copy();
                if (newimage.ElementPatID == null) { newimage.AppendElement(elem_PatientID); }
                else { newimage.ElementPatID.Value = elem_PatientID.Value; }
                if (newimage.ElementStudyUID == null) { newimage.AppendElement(elem_StudyUID); }
                else { newimage.ElementStudyUID.Value = elem_StudyUID.Value; }
                if (newimage.ElementSeriesUID == null) { newimage.AppendElement(elem_SeriesUID); }
                else { newimage.ElementSeriesUID.Value = elem_SeriesUID.Value; }
                newimage.LevelList.Clear();
                var IMPrequest = DOXBuilder.CreateRequest_DDIPatientRoot(
                     id: _IdCounter, option: option, verbose: true,
                     CALLINGAE, CALLEDAE
                     );
                IMPrequest.FirstRequest.Primitive.AppendLevel(newimage);
                this.RunDDISubQuery(IMPrequest, level, ref studyCounter, maxtimeout, validation);
                return;
            }
            // Reached only when the level is none of patient, study or series, for example an
            // image level.
            Log.Log.Info("RunDDISubRootQuery done");
        }

        /// <summary>
        /// Depth-first search that returns the deepest matching node on the first branch. Each
        /// child's subtree is searched before the child itself is tested, and the start node is
        /// tested last. Children whose Level is null are skipped together with all their
        /// descendants. Returns null when nothing matches or either argument is null.
        /// </summary>
        public static DicomQuery FindSubQuery(DOXQRLevels qrlevel, DicomQuery query)
        {
            if (query == null || qrlevel == null) { return null; }

            if (query.SubQueryList?.Any() == true)
            {
                foreach (DicomQuery querychild in query.SubQueryList)
                {
                    if (querychild.Level != null)
                    {
                        var result = FindSubQuery(qrlevel, querychild);
                        if (result != null) { return result; }
                        // QRLevel is compared with ==, so a match depends on how DOXQRLevels
                        // defines equality.
                        if (querychild.Level.QRLevel == qrlevel) { return querychild; }
                    }
                }
            }
            if (query.Level != null)
            {
                if (query.Level.QRLevel == qrlevel) return query;
            }
            return null;
        }

        /// <summary>
        /// Has the same steps as RunDDIRootQuery and differs only in its log text: it stamps a new
        /// id, sends, adds the found studies to studyCounter and returns the reply levels or null.
        /// </summary>
        public List<DOXLevel> RunDDIHistoryQuery(
            DOXContent request,
            ref int studyCounter,
            int maxtimeout, IValidation validation
            )
        {
            Log.Log.Info("RunDDIHistoryQuery start", $"studyCounter={studyCounter} maxtimeout={maxtimeout}");
            SubQueryList.Clear();
            if (request != null && request.FirstRequest != null) { request.FirstRequest.Id = _IdCounter++; }
            this.CurrentRequest = request;
            this.CurrentResponse = null;
            if (request == null)
            {
                string text = "Ungültiger Request";
                Log.Log.Info("RunDDIHistoryQuery stopped", text);
                if (validation != null) { validation.Fail(request, "Ungültiger Request"); }
                return null;
            }
            this.CurrentResponse = this.SendRequest(request, maxtimeout, validation);
            studyCounter += CountResponseStudies(this.CurrentResponse);
            Log.Log.Info("RunDDIHistoryQuery done");
            return this.CurrentResponse?.ResponseLevelList;
        }


        /// <summary>
        /// One blocking exchange on a new TCP connection: write the request XML as UTF-8, wait for
        /// data, read until the peer closes the stream, then parse. Errors from the connection
        /// onward are caught, reported to validation, logged and turned into null. An empty
        /// HOSTNAME returns null without telling validation.
        /// </summary>
        private DOXContent SendRequest(DOXContent request, int maxtimeout, IValidation validation)
        {
            Log.Log.Info("SendRequest start", $"HOSTNAME={HOSTNAME} PORT={PORT}");
            if (string.IsNullOrEmpty(HOSTNAME))
            {
                Log.Log.Info("SendRequest stopped", $"HOSTNAME Is Null or Empty");
                return null;
            }
            try
            {
                Log.Log.Info($"Connecting to {HOSTNAME}:{PORT}");
                TcpClient tcpclient = new TcpClient(HOSTNAME, PORT);
                Stream dicomStream = tcpclient.GetStream();
                String xml = request.GenXml();
                byte[] requestBytes = Encoding.UTF8.GetBytes(xml);
                Log.Log.Info("SendRequest dicomStream.Write");
                dicomStream.Write(requestBytes, 0, requestBytes.Length);
                dicomStream.Flush();
                Log.Log.Info("SendRequest dicomStream.Flushed");
                // Debug logging and the optional request dump sit in their own try, so a failure
                // there cannot stop the exchange.
                try
                {
                    Log.Log.Debug("DicomQuery-Request: " + xml);
                    if (!string.IsNullOrEmpty(RequestOutputFilename))
                    {
                        string path = System.IO.Path.GetFullPath(RequestOutputFilename);
                        request.GenXml(path);
                    }
                }
                catch { }
                Log.Log.Info("SendRequest tcpclient.Available?");
                // Polls every 100 ms until bytes arrive. A timeout is raised once the counted wait
                // exceeds maxtimeout, so maxtimeout 250 fails after three sleeps (300 > 250). A
                // maxtimeout of 0 still sleeps once, and a negative one fails at the first check
                // if no data has arrived.
                int timecounter = 0;
                while (tcpclient.Available == 0)
                {
                    if (timecounter > maxtimeout)
                    {
                        string text = $"Kein DicomQuery-Response bekommen (Maximale Wartezeit {maxtimeout} ms überschritten).";
                        Log.Log.Warning("SendRequest timeout > maxtimeout", text);
                        if (validation != null) { validation.Fail(request, text); }
                        // The client is closed on this timeout path; the same request is also
                        // reported through validation.
                        tcpclient.Close();
                        return null;
                    }
                    timecounter += 100;
                    Thread.Sleep(100);
                }
                Log.Log.Info("SendRequest dicomReader.ReadToEnd");
                string responseXmlString = null;
                // ReadToEnd keeps reading until the remote side closes the connection, so the
                // reply must end with the peer closing the socket; disposing the reader also
                // disposes the network stream.
                using (StreamReader dicomReader = new StreamReader(dicomStream, Encoding.Default))
                {
                    responseXmlString = dicomReader.ReadToEnd();
                }
                if (responseXmlString == null)
                {
                    string text = $"Kein DicomQuery-Response vorhanden.";
                    Log.Log.Warning("SendRequest timeout > maxtimeout", text);
                    if (validation != null) { validation.Fail(request, text); }
                    return null;
                }
                // Logging and dumping the reply are kept apart from parsing, so a failed file
                // write still lets the reply be parsed.
                try
                {
                    Log.Log.Debug("DicomQuery-Response: " + responseXmlString);
                    if (!string.IsNullOrEmpty(ResponseOutputFilename))
                    {
                        // GetFullPath resolves a relative dump name against the process's current
                        // directory.
                        string path = System.IO.Path.GetFullPath(ResponseOutputFilename);
                        ACL.Sys.IO.WriteTextFile(path, responseXmlString, Encoding.UTF8);
                    }
                }
                catch { }
                tcpclient.Close();

                Log.Log.Info("SendRequest tcpclient.Closed");
                Log.Log.Info("SendRequest start loading XmlPosDocument");
                var xmlDoc = new XmlPosDocument();
                xmlDoc.LoadXml(responseXmlString);
                var response = new DOXContent();
                // Validation is passed into parsing so problems in the reply are reported through
                // the same channel as network errors.
                response.LoadXml(xmlDoc.DocumentElement, validation);
                Log.Log.Info("SendRequest end loading XmlPosDocument");
                return response;
            }
            catch (Exception e)
            {
                // Connection, write, read and parse failures all end here and become a null reply.
                if (validation != null) { validation.Fail(request, e.Message); }
                Log.Log.Critical("SendRequest-Exception", e);
                return null;
            }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Static connection settings shared by every DicomQuery; changing them affects all later
        /// sends. A null or empty HOSTNAME makes every SendRequest return null without connecting.
        /// </summary>
        public static string HOSTNAME = "localhost";
        public static int PORT = 105;
        /// <summary>
        /// Passed to every request builder as the called and calling identifiers, in the reverse
        /// order of their declaration.
        /// </summary>
        public static string CALLEDAE = "D-Icom";
        public static string CALLINGAE = "JPView";
        /// <summary>
        /// When set, SendRequest writes each request or reply XML to this path, overwriting it on
        /// each exchange; null or empty turns the dump off.
        /// </summary>
        public static string RequestOutputFilename = null;
        public static string ResponseOutputFilename = null;

        #endregion
        #region private variables

        /// <summary>
        /// Shared by all instances and advanced with post-increment, so ids start at 1 and rise
        /// across every query in the process; the template builders read it without advancing it.
        /// </summary>
        private static uint _IdCounter = 1;

        #endregion
    }
}
