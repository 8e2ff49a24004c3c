/*
 * Models a "find" query primitive (short name "f") that carries search fields such as patient
 * name, IDs, modality, and birth and study date ranges, and writes them to and reads them from
 * XML. GenXmlElements writes each field as a child element after the base elements, turning each
 * pair of dates into one "yyyyMMdd" or "yyyyMMdd-yyyyMMdd" string. LoadXmlAttributes and
 * LoadXmlElements map names, some with aliases, back onto the properties and split such ranges
 * again, passing unknown names to the base. The patient name is one '^'-separated string, and the
 * PN1 to PN5 properties read and rewrite its components in place.
 */
using System;
using System.Xml;
using ACL.Data;
using ACL.Sys;
using BRARETIA.IO.Log;

namespace BRARETIA.IO.DOX
{
    public class DOXFind : DOXPrimitive
    {
        #region -------------------------- SIMPLE ATTRIBUTES ------------------------
        public string Value { get; set; }
        public string Orderplacer { get; set; }

        public string ClinicID { get; set; }

        public string PatientName { get; set; }

        /// <summary>
        /// Each PNn accessor addresses the nth '^' component of PatientName, counting from 1;
        /// setting one rewrites the whole string.
        /// </summary>
        public string PatientNamePN1
        {
            get { return GetPNPatientName(this.PatientName, 1); }
            set { this.PatientName = SetPNPatientName(this.PatientName, 1, value); }
        }
        public string PatientNamePN2
        {
            get { return GetPNPatientName(this.PatientName, 2); }
            set { this.PatientName = SetPNPatientName(this.PatientName, 2, value); }
        }
        public string PatientNamePN3
        {
            get { return GetPNPatientName(this.PatientName, 3); }
            set { this.PatientName = SetPNPatientName(this.PatientName, 3, value); }
        }
        public string PatientNamePN4
        {
            get { return GetPNPatientName(this.PatientName, 4); }
            set { this.PatientName = SetPNPatientName(this.PatientName, 4, value); }
        }
        public string PatientNamePN5
        {
            get { return GetPNPatientName(this.PatientName, 5); }
            set { this.PatientName = SetPNPatientName(this.PatientName, 5, value); }
        }

        /// <summary>
        /// Returns null for a null or blank name and when there are fewer than pid components. A
        /// component that exists but is empty comes back as an empty string. Example: "A^B" gives
        /// "A" for 1, "B" for 2 and null for 3.
        /// </summary>
        static string GetPNPatientName(string pnvalue, int pid)
        {
            if (string.IsNullOrEmpty(pnvalue?.Trim()))
                return null;

            string[] list = pnvalue.Split('^');
            if (list.Length >= pid)
                return list[pid - 1];
            else
                return null;
        }
        /// <summary>
        /// Always rebuilds exactly five components: missing ones become empty, any beyond the fifth
        /// are dropped, and a null pidvalue formats as empty. Example: "A^B" with pid 3 and "C"
        /// gives "A^B^C^^". pid must be 1 to 5, as the PNn properties pass, or the array index
        /// throws.
        /// </summary>
        static string SetPNPatientName(string pnvalue, int pid, string pidvalue)
        {
            if (pnvalue == null)
                pnvalue = string.Empty;

            string[] pnlist = new string[5];

            string[] list = pnvalue.Split('^');
            if (list.Length >= 1)
                pnlist[0] = list[0];
            if (list.Length >= 2)
                pnlist[1] = list[1];
            if (list.Length >= 3)
                pnlist[2] = list[2];
            if (list.Length >= 4)
                pnlist[3] = list[3];
            if (list.Length >= 5)
                pnlist[4] = list[4];

            pnlist[pid - 1] = pidvalue;
            pnvalue = string.Format("{0}^{1}^{2}^{3}^{4}", pnlist[0], pnlist[1], pnlist[2], pnlist[3], pnlist[4]);

            return pnvalue;
        }

        public string CaseID { get; set; }

        public string Modality { get; set; }

        public string StudyID { get; set; }

        public string StudyUID { get; set; }

        public string SeriesDescr { get; set; }

        /// <summary>
        /// DateTime.MinValue marks an unset bound. The two values of each pair form a range in
        /// GenXmlElements and StudyDate.
        /// </summary>
        public DateTime BirthDate1 { get; set; } = DateTime.MinValue;
        public DateTime BirthDate2 { get; set; } = DateTime.MinValue;

        public DateTime StudyDate1 { get; set; } = DateTime.MinValue;
        public DateTime StudyDate2 { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Builds the study date criterion: null when neither bound is set, one "yyyyMMdd" date
        /// when only one is set, and "yyyyMMdd-yyyyMMdd" with StudyDate1 first when both are. There
        /// is no setter, so input goes through StudyDate1 and StudyDate2.
        /// </summary>
        public string StudyDate
        {
            get
            {
                string sdate = null;
                if ((this.StudyDate1 == DateTime.MinValue) && (this.StudyDate2 == DateTime.MinValue))
                    sdate = null;
                else
                if ((this.StudyDate1 != DateTime.MinValue) && (this.StudyDate2 == DateTime.MinValue))
                    sdate = this.StudyDate1.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
                else
                if ((this.StudyDate1 == DateTime.MinValue) && (this.StudyDate2 != DateTime.MinValue))
                    sdate = this.StudyDate2.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
                else
                if ((this.StudyDate1 != DateTime.MinValue) && (this.StudyDate2 != DateTime.MinValue))
                    sdate = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:yyyyMMdd}-{1:yyyyMMdd}", this.StudyDate1, this.StudyDate2);

                return sdate;
            }
        }

        #region ---------------------------------- extra ----------------------------
        public string ImgNo { get; set; }

        public string FileAs { get; set; }

        #endregion

        #endregion

        #region ------------------------------ CONSTRUCTOR --------------------------
        /// <summary>
        /// Unlike DOXData, the request constructor requires a DOXRequest, while the response
        /// constructor accepts any Response.
        /// </summary>
        public DOXFind(DOXRequest request)
        {
            _PrimitiveName = "find";
            _PrimitiveShortName = "f";
            this.Request = request;
        }
        public DOXFind(Response response)
        {
            _PrimitiveName = "find";
            _PrimitiveShortName = "f";
            this.Response = response;
        }
        #endregion
        #region ------------------------------ PARSE AND GEN XML --------------------

        /// <summary>
        /// A date of a range as GenXmlElements writes it ("yyyyMMdd"), else as Content reads dates.
        /// </summary>
        static DateTime LoadDate(string valText)
        {
            // With DateTimeStyles.None, TryParseExact rejects surrounding spaces and impossible
            // dates such as month 13, and those values go to the fallback.
            if (DateTime.TryParseExact(valText, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out DateTime date))
                return date;
            return Content.LoadDateTime(valText);
        }

        protected override void GenXmlElements(XmlPosElement xmlFind, bool verbose)
        {
            // Without an element or an owner document there is nothing to write into, so nothing
            // is emitted.
            if (xmlFind == null)
                return;

            // An owner document of another type makes the explicit cast throw; a null one passes
            // the cast and is caught by the check below.
            XmlPosDocument doc = (XmlPosDocument)xmlFind.OwnerDocument;
            if (doc == null)
                return;

            // Base elements are written before the find fields, so they come first among the
            // children.
            base.GenXmlElements(xmlFind, verbose);

            Content.GenElement(doc, xmlFind, "orderplacer", this.Orderplacer);
            Content.GenElement(doc, xmlFind, "value", this.Value);
            Content.GenElement(doc, xmlFind, "clinicid", this.ClinicID);

            Content.GenElement(doc, xmlFind, "patname", this.PatientName);

            string idate = null;
            // Birth dates are combined by the same four cases as the StudyDate property, giving
            // one date or a "yyyyMMdd-yyyyMMdd" range.
            if ((this.BirthDate1 == DateTime.MinValue) && (this.BirthDate2 == DateTime.MinValue))
                idate = null;
            else
            if ((this.BirthDate1 != DateTime.MinValue) && (this.BirthDate2 == DateTime.MinValue))
                idate = this.BirthDate1.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
            else
            if ((this.BirthDate2 != DateTime.MinValue) && (this.BirthDate1 == DateTime.MinValue))
                idate = this.BirthDate2.ToString("yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture);
            else
            if ((this.BirthDate1 != DateTime.MinValue) && (this.BirthDate2 != DateTime.MinValue))
                idate = string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0:yyyyMMdd}-{1:yyyyMMdd}", this.BirthDate1, this.BirthDate2);

            Content.GenElement(doc, xmlFind, "birthdate", idate);

            Content.GenElement(doc, xmlFind, "caseid", this.CaseID);
            Content.GenElement(doc, xmlFind, "modality", this.Modality);

            Content.GenElement(doc, xmlFind, "studyid", this.StudyID);
            Content.GenElement(doc, xmlFind, "studyuid", this.StudyUID);

            // StudyDate supplies the same combined form used for the birth date above.
            string sdate = this.StudyDate;
            Content.GenElement(doc, xmlFind, "studydate", sdate);

            Content.GenElement(doc, xmlFind, "seriesdescr", this.SeriesDescr);

            Content.GenElement(doc, xmlFind, "imgno", this.ImgNo);
            Content.GenElement(doc, xmlFind, "fileas", this.FileAs);
        }

        /// <summary>
        /// Returns true when the name is handled here. Names are compared in lower case, and a null
        /// name falls through to the base. Any exception, such as one from date parsing, is logged
        /// as critical and reported as false rather than thrown.
        /// </summary>
        protected override bool LoadXmlAttributes(string name, string val, IValidation validation)
        {
            try
            {
                switch (name?.ToLower())
                {
                    // "op" is an alias for "orderplacer", and "patientname" likewise for
                    // "patname", the name GenXmlElements writes.
                    case "op":
                    case "orderplacer": this.Orderplacer = val; return true;
                    case "value": this.Value = val; return true;

                    case "clinicid": this.ClinicID = val; return true;

                    case "patientname":
                    case "patname": this.PatientName = val; return true;
                    // The single-bound keys parse through Content.LoadDateTime only, while the
                    // range values below try "yyyyMMdd" first via LoadDate.
                    case "birthdate1": this.BirthDate1 = Content.LoadDateTime(val); return true;
                    case "birthdate2": this.BirthDate2 = Content.LoadDateTime(val); return true;
                    case "birthdate":
                    {
                        // An empty value is accepted and leaves both bounds as they were.
                        if (string.IsNullOrEmpty(val))
                            return true;

                        // A value with no '-' sets only BirthDate1 and leaves BirthDate2
                        // unchanged. With a dash, the first two parts become the bounds and any
                        // further parts are ignored. Example: "yyyyMMdd-yyyyMMdd", as
                        // GenXmlElements writes it, sets both.
                        string[] list = val.Split('-');
                        if (list.Length == 1)
                        {
                            this.BirthDate1 = LoadDate(list[0]);
                        }
                        else
                        {
                            this.BirthDate1 = LoadDate(list[0]);
                            this.BirthDate2 = LoadDate(list[1]);
                        }
                        return true;
                    }

                    case "caseid": this.CaseID = val; return true;
                    case "modality": this.Modality = val; return true;

                    case "studyid": this.StudyID = val; return true;
                    case "studyuid": this.StudyUID = val; return true;

                    case "studydate1": this.StudyDate1 = Content.LoadDateTime(val); return true;
                    case "studydate2": this.StudyDate2 = Content.LoadDateTime(val); return true;
                    case "studydate":
                    {
                        // Parsed the same way as birthdate: empty is accepted unchanged, one part
                        // sets StudyDate1 only, and two or more parts set both bounds from the
                        // first two.
                        if (string.IsNullOrEmpty(val))
                            return true;

                        string[] list = val.Split('-');
                        if (list.Length == 0)
                            return true;
                        else
                        if (list.Length == 1)
                        {
                            this.StudyDate1 = LoadDate(list[0]);
                        }
                        else
                        {
                            this.StudyDate1 = LoadDate(list[0]);
                            this.StudyDate2 = LoadDate(list[1]);
                        }
                        return true;
                    }

                    case "seriesdescr": this.SeriesDescr = val; return true;

                    case "imgno": this.ImgNo = val; return true;
                    case "fileas": this.FileAs = val; return true;

                    // Unrecognised names go to the base, whose result is returned unchanged.
                    default: return base.LoadXmlAttributes(name, val, validation);
                }
            }
            catch (Exception ex)
            {
                Log.Log.Critical("LoadXmlAttributes", ex);
                return false;
            }
        }

        /// <summary>
        /// Element counterpart of LoadXmlAttributes that reads each value from InnerText. A null
        /// element gives false, and unlike the attribute version there is no try/catch, so parse
        /// exceptions reach the caller.
        /// </summary>
        protected override bool LoadXmlElements(string name, XmlNode element, IValidation validation)
        {
            if (element == null)
                return false;

            switch (name?.ToLower())
            {
                case "op":
                case "orderplacer": this.Orderplacer = element.InnerText; return true;

                case "value": this.Value = element.InnerText; return true;

                case "clinicid": this.ClinicID = element.InnerText; return true;

                case "patientname":
                case "patname": this.PatientName = element.InnerText; return true;
                case "birthdate1": this.BirthDate1 = Content.LoadDateTime(element.InnerText); return true;
                case "birthdate2": this.BirthDate2 = Content.LoadDateTime(element.InnerText); return true;
                case "birthdate":
                    {
                        if (string.IsNullOrEmpty(element.InnerText))
                            return true;

                        // Splitting mirrors the attribute path: one part sets BirthDate1 only,
                        // otherwise the first two parts set both bounds.
                        string[] list = element.InnerText.Split('-');
                        if (list.Length == 1)
                        {
                            this.BirthDate1 = LoadDate(list[0]);
                        }
                        else
                        {
                            this.BirthDate1 = LoadDate(list[0]);
                            this.BirthDate2 = LoadDate(list[1]);
                        }
                        return true;
                    }
                case "caseid": this.CaseID = element.InnerText; return true;
                case "modality": this.Modality = element.InnerText; return true;

                case "studyid": this.StudyID = element.InnerText; return true;
                case "studyuid": this.StudyUID = element.InnerText; return true;

                // Here too the single-bound keys use Content.LoadDateTime directly.
                case "studydate1": this.StudyDate1 = Content.LoadDateTime(element.InnerText); return true;
                case "studydate2": this.StudyDate2 = Content.LoadDateTime(element.InnerText); return true;
                case "studydate":
                {
                    if (string.IsNullOrEmpty(element.InnerText))
                        return true;

                    string[] list = element.InnerText.Split('-');
                    if (list.Length == 0)
                        return true;
                    else
                    if (list.Length == 1)
                    {
                        this.StudyDate1 = LoadDate(list[0]);
                    }
                    else
                    {
                        this.StudyDate1 = LoadDate(list[0]);
                        this.StudyDate2 = LoadDate(list[1]);
                    }
                    return true;
                }

                case "seriesdescr": this.SeriesDescr = element.InnerText; return true;

                case "imgno": this.ImgNo = element.InnerText; return true;
                case "fileas": this.FileAs = element.InnerText; return true;

                // Comment nodes are accepted and ignored, so they never reach the base.
                case "#comment": return true;
                    
                default: return base.LoadXmlElements(name, element, validation);
            }
        }

        #endregion
    }
}
