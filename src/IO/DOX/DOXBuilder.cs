/*
 * Builds DOXContent objects that each carry exactly one DOXRequest whose primitive is a DOXFind.
 * Every builder follows the same sequence: it creates content with the calling and called AE
 * strings, creates a request bound to that content, sets id, class name, verbose flag and option,
 * attaches a find, and then appends the request to the content. The overloads without an id
 * forward to their full form with id 1. The _DDIIMQuery_ variants send under DOXIMStorage, name
 * the wanted root class by its code in the find value and attach every cid from
 * DOXCidOrganizer.DefaultCidList. The plain root variants send under the root class itself with an
 * empty find.
 */
using System;
using System.Collections.Generic;

namespace BRARETIA.IO.DOX
{
  /// <summary>
  /// Holds only static factory methods; being abstract, it cannot be instantiated directly.
  /// </summary>
  public abstract class DOXBuilder
  {
    /// <summary>
    /// Shorthand that fixes the request id to 1 and forwards the search string unchanged.
    /// </summary>
    public static DOXContent CreateRequest_DDIAdHocQuery(string searchstring, DOXOptions option, bool verbose, string callingAE, string calledAE)
    {
      return CreateRequest_DDIAdHocQuery(searchstring, 1, option, verbose, callingAE, calledAE);
    }

    /// <summary>
    /// Free-text ad hoc query: the whole search string goes into the find's Value and no structured
    /// field is set. For example, searchstring "Smith" with id 7 yields one DOXAdHoc request with
    /// Id 7 and find.Value "Smith".
    /// </summary>
    public static DOXContent CreateRequest_DDIAdHocQuery(string searchstring, uint id, DOXOptions option, bool verbose, string callingAE, string calledAE)
    {
      // The log entry lists every parameter; option appears through its ToString.
      Log.Log.Info("CreateRequest_DDIAdHocQuery start", "searchstring=" + searchstring + "  id=" + id + " option=" + option + " verbose=" + verbose + " callingAE=" + callingAE + " calledAE=" + calledAE);

      DOXContent content = new DOXContent { CallingAE = callingAE, CalledAE = calledAE };
      // The request is bound to the content here but only joins the content's request list at
      // AppendRequest below.
      DOXRequest request = new DOXRequest(content);
      request.Id = id;
      request.ClassName = ClassNames.DOXAdHoc;
      request.Verbose = verbose;
      request.Option = option;

      // The find is constructed with its owning request and then registered as that request's
      // primitive, so each references the other.
      DOXFind find = new DOXFind(request);
      find.Value = searchstring;
      request.Primitive = find;
      content.AppendRequest(request);

      Log.Log.Info("CreateRequest_DDIAdHocQuery done");
      return content;
    }

    /// <summary>
    /// Structured ad hoc query: each argument is stored in the DOXFind field of the matching name,
    /// with birthdate going to BirthDate1 and value to the find's Value. Free text and structured
    /// criteria can therefore travel in one request. Nothing here checks for null or empty
    /// arguments; they are stored as given.
    /// </summary>
    public static DOXContent CreateRequest_DDIAdHocQuery(string clinicID, string patientname, DateTime birthdate, string caseID, string modality, string studyID, string studyUID, string seriesDescr, string imgNo, string fileAs, string value, uint id, DOXOptions option, bool verbose, string callingAE, string calledAE)
    {
      // birthdate is logged through DateTime's default string form, which follows the current
      // culture.
      Log.Log.Info("CreateRequest_DDIAdHocQuery start", "clinicID=" + clinicID + " patientname=" + patientname + " birthdate=" + birthdate + " caseID=" + caseID + " modality=" + modality + " studyUID=" + studyUID + " studyID=" + studyID + " seriesDescr=" + seriesDescr + " imgNo=" + imgNo + " fileAs=" + fileAs + " value=" + value + " id=" + id + " option=" + option + " verbose=" + verbose + " callingAE=" + callingAE + " calledAE=" + calledAE);

      DOXContent content = new DOXContent { CallingAE = callingAE, CalledAE = calledAE };
      DOXRequest request = new DOXRequest(content);
      request.Id = id;
      request.ClassName = ClassNames.DOXAdHoc;
      request.Verbose = verbose;
      request.Option = option;

      DOXFind find = new DOXFind(request);
      find.ClinicID = clinicID;
      find.PatientName = patientname;
      find.BirthDate1 = birthdate;
      find.CaseID = caseID;
      find.Modality = modality;
      find.StudyID = studyID;
      find.StudyUID = studyUID;
      find.SeriesDescr = seriesDescr;
      find.ImgNo = imgNo;
      find.FileAs = fileAs;
      find.Value = value;
      request.Primitive = find;
      content.AppendRequest(request);

      Log.Log.Info("CreateRequest_DDIAdHocQuery done");
      return content;
    }

    /// <summary>
    /// Wraps a find built by the caller instead of filling fields here; the request is still
    /// classed DOXAdHoc.
    /// </summary>
    public static DOXContent CreateRequest_DDIOrderplacerQuery(DOXFind find, uint id, DOXOptions option, bool verbose, string callingAE, string calledAE)
    {
      Log.Log.Info("CreateRequest_DDIOrderplacerQuery start", "id=" + id + " option=" + option + " verbose=" + verbose + " callingAE=" + callingAE + " calledAE=" + calledAE);

      DOXContent content = new DOXContent { CallingAE = callingAE, CalledAE = calledAE };
      DOXRequest request = new DOXRequest(content);
      request.Id = id;
      request.ClassName = ClassNames.DOXAdHoc;
      request.Verbose = verbose;
      request.Option = option;
      // A passed find is rebound to the new request by overwriting its Request, so a find reused
      // across calls points at the last request built. A null find is replaced by an empty
      // DOXFind, so the request always gets a primitive.
      if (find != null)
      {
        find.Request = request;
        request.Primitive = find;
      }
      else
      {
        request.Primitive = new DOXFind(request);
      }
      content.AppendRequest(request);

      Log.Log.Info("CreateRequest_DDIOrderplacerQuery done");
      return content;
    }

    /// <summary>
    /// Shorthand that fixes the request id to 1.
    /// </summary>
    public static DOXContent CreateRequest_DDIIMQuery_PatientRoot(DOXOptions option, bool verbose, string callingAE, string calledAE)
    {
      return CreateRequest_DDIIMQuery_PatientRoot(1, option, verbose, callingAE, calledAE);
    }

    /// <summary>
    /// Patient-root query sent under the DOXIMStorage class. The target class appears only as the
    /// code of ClassNames.DOXPatientRoot in find.Value, next to the default cids.
    /// </summary>
    public static DOXContent CreateRequest_DDIIMQuery_PatientRoot(uint id, DOXOptions option, bool verbose, string callingAE, string calledAE)
    {
      Log.Log.Info("CreateRequest_DDIIMQuery_PatientRoot start", "id=" + id + " option=" + option + " verbose=" + verbose + " callingAE=" + callingAE + " calledAE=" + calledAE);

      DOXContent content = new DOXContent();
      content.CallingAE = callingAE;
      content.CalledAE = calledAE;
      DOXRequest request = new DOXRequest(content);
      request.Id = id;
      request.ClassName = ClassNames.DOXIMStorage;
      request.Verbose = verbose;
      request.Option = option;
      DOXFind find = new DOXFind(request);
      find.Value = ClassNames.DOXPatientRoot.Code;
      request.Primitive = find;
      // Appends the values of the default list in its enumeration order and ignores the keys. If
      // the list is empty, the find carries no cids.
      foreach (KeyValuePair<string, DOXCid> pair in DOXCidOrganizer.DefaultCidList)
      {
        find.AppendCid(pair.Value);
      }
      content.AppendRequest(request);

      Log.Log.Info("CreateRequest_DDIIMQuery_PatientRoot done");
      return content;
    }
    
    /// <summary>
    /// Shorthand that fixes the request id to 1.
    /// </summary>
    public static DOXContent CreateRequest_DDIPatientRoot(DOXOptions option, bool verbose, string callingAE, string calledAE)
    {
      return CreateRequest_DDIPatientRoot(1, option, verbose, callingAE, calledAE);
    }

    /// <summary>
    /// Unlike the IM variant, this request is classed DOXPatientRoot directly and carries no cids.
    /// </summary>
    public static DOXContent CreateRequest_DDIPatientRoot(uint id, DOXOptions option, bool verbose, string callingAE, string calledAE)
    {
      Log.Log.Info("CreateRequest_DDIPatientRoot start", "id=" + id + " option=" + option + " verbose=" + verbose + " callingAE=" + callingAE + " calledAE=" + calledAE);

      DOXContent content = new DOXContent { CallingAE = callingAE, CalledAE = calledAE };
      DOXRequest request = new DOXRequest(content);
      request.Id = id;
      request.ClassName = ClassNames.DOXPatientRoot;
      request.Verbose = verbose;
      request.Option = option;
      // Adds an empty find only if the DOXRequest constructor left Primitive unset, so a primitive
      // set by that constructor is kept.
      if (request.Primitive == null)
      {
        request.Primitive = new DOXFind(request);
      }
      content.AppendRequest(request);

      Log.Log.Info("CreateRequest_DDIPatientRoot done");
      return content;
    }

    /// <summary>
    /// Shorthand that fixes the request id to 1.
    /// </summary>
    public static DOXContent CreateRequest_DDIIMQuery_StudyRoot(DOXOptions option, bool verbose, string callingAE, string calledAE)
    {
      return CreateRequest_DDIIMQuery_StudyRoot(1, option, verbose, callingAE, calledAE);
    }

    /// <summary>
    /// Same shape as the patient-root IM query, but find.Value holds the code of
    /// ClassNames.DOXStudyRoot.
    /// </summary>
    public static DOXContent CreateRequest_DDIIMQuery_StudyRoot(uint id, DOXOptions option, bool verbose, string callingAE, string calledAE)
    {
      Log.Log.Info("CreateRequest_DDIIMQuery_StudyRoot start", "id=" + id + " option=" + option + " verbose=" + verbose + " callingAE=" + callingAE + " calledAE=" + calledAE);

      DOXContent content = new DOXContent();
      content.CallingAE = callingAE;
      content.CalledAE = calledAE;
      DOXRequest request = new DOXRequest(content);
      request.Id = id;
      request.ClassName = ClassNames.DOXIMStorage;
      request.Verbose = verbose;
      request.Option = option;
      DOXFind find = new DOXFind(request);
      find.Value = ClassNames.DOXStudyRoot.Code;
      request.Primitive = find;
      foreach (KeyValuePair<string, DOXCid> pair in DOXCidOrganizer.DefaultCidList)
      {
        find.AppendCid(pair.Value);
      }
      content.AppendRequest(request);

      Log.Log.Info("CreateRequest_DDIIMQuery_StudyRoot done");
      return content;
    }

    public static DOXContent CreateRequest_DDIStudyRoot(DOXOptions option, bool verbose, string callingAE, string calledAE)
    {
      return CreateRequest_DDIStudyRoot(1, option, verbose, callingAE, calledAE);
    }
    
    /// <summary>
    /// Classed DOXStudyRoot directly with no cids. Here an empty find is always assigned, replacing
    /// whatever the constructor may have set.
    /// </summary>
    public static DOXContent CreateRequest_DDIStudyRoot(uint id, DOXOptions option, bool verbose, string callingAE, string calledAE)
    {
      Log.Log.Info("CreateRequest_DDIStudyRoot start", "id=" + id + " option=" + option + " verbose=" + verbose + " callingAE=" + callingAE + " calledAE=" + calledAE);

      DOXContent content = new DOXContent { CallingAE = callingAE, CalledAE = calledAE };
      DOXRequest request = new DOXRequest(content);
      request.Id = id;
      request.ClassName = ClassNames.DOXStudyRoot;
      request.Verbose = verbose;
      request.Option = option;
      request.Primitive = new DOXFind(request);
      content.AppendRequest(request);

      Log.Log.Info("CreateRequest_DDIStudyRoot done");
      return content;
    }
    
    /// <summary>
    /// Shorthand that fixes the request id to 1.
    /// </summary>
    public static DOXContent CreateRequest_DDIIMQuery_HistoryQuery(DOXOptions option, bool verbose, string callingAE, string calledAE)
    {
      return CreateRequest_DDIIMQuery_HistoryQuery(1, option, verbose, callingAE, calledAE);
    }

    /// <summary>
    /// Same shape as the other IM queries, with the code of ClassNames.DOXHistoryQuery in
    /// find.Value.
    /// </summary>
    public static DOXContent CreateRequest_DDIIMQuery_HistoryQuery(uint id, DOXOptions option, bool verbose, string callingAE, string calledAE)
    {
      Log.Log.Info("CreateRequest_DDIIMQuery_HistoryQuery start", "id=" + id + " option=" + option + " verbose=" + verbose + " callingAE=" + callingAE + " calledAE=" + calledAE);

      DOXContent content = new DOXContent();
      content.CallingAE = callingAE;
      content.CalledAE = calledAE;
      DOXRequest request = new DOXRequest(content);
      request.Id = id;
      request.ClassName = ClassNames.DOXIMStorage;
      request.Verbose = verbose;
      request.Option = option;
      DOXFind find = new DOXFind(request);
      find.Value = ClassNames.DOXHistoryQuery.Code;
      request.Primitive = find;
      foreach (KeyValuePair<string, DOXCid> pair in DOXCidOrganizer.DefaultCidList)
      {
        find.AppendCid(pair.Value);
      }
      content.AppendRequest(request);

      Log.Log.Info("CreateRequest_DDIIMQuery_HistoryQuery done");
      return content;
    }

    public static DOXContent CreateRequest_DDIHistoryQuery(DOXOptions option, bool verbose, string callingAE, string calledAE)
    {
      return CreateRequest_DDIHistoryQuery(1, option, verbose, callingAE, calledAE);
    }

    /// <summary>
    /// Classed DOXHistoryQuery directly; it always gets a fresh empty find and no cids.
    /// </summary>
    public static DOXContent CreateRequest_DDIHistoryQuery(uint id, DOXOptions option, bool verbose, string callingAE, string calledAE)
    {
      Log.Log.Info("CreateRequest_DDIHistoryQuery start", "id=" + id + " option=" + option + " verbose=" + verbose + " callingAE=" + callingAE + " calledAE=" + calledAE);

      DOXContent content = new DOXContent { CallingAE = callingAE, CalledAE = calledAE };
      DOXRequest request = new DOXRequest(content);
      request.Id = id;
      request.ClassName = ClassNames.DOXHistoryQuery;
      request.Verbose = verbose;
      request.Option = option;
      request.Primitive = new DOXFind(request);
      content.AppendRequest(request);

      Log.Log.Info("CreateRequest_DDIHistoryQuery done");
      return content;
    }  
  }
}
