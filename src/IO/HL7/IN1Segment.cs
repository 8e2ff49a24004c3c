/*
 * Gives typed, named access to the fields of an HL7 IN1 segment. Each property reads one numbered
 * field through the segment indexer and writes it with AppendField. Getters return null, 0 or
 * DateTime.MinValue when the field is absent. Setters pass strings through HL7Field.CutString with
 * a per-field length limit, cap SetID at 9999, and format dates as yyyyMMdd or yyyyMMddHHmmss.
 * DateTime.MinValue works as "no value" in both directions. Field 0 holds the segment name: the
 * message constructor writes "IN1" there, while the segment constructor takes its fields from an
 * existing segment.
 */
using System;

namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// summary description for HL7 IN1 segment. Uses HL7 Ver 2.5 data structures.
    /// </summary>
    public class IN1Segment : HL7Segment
    {
        /// <summary>
        /// Field 1. An absent field reads as 0, so 0 cannot be told apart from a missing set ID.
        /// The setter caps the value before formatting it: 12345 is stored as "9999", and 42 is
        /// stored as "42" with no padding.
        /// </summary>
        public ushort SetID {
            get { HL7Field f = this[1]; if (f == null) return 0; return f.UShortValue; }
            set { ushort val = value > 9999 ? (ushort)9999 : value;
                AppendField(new HL7Field(this, 1, val.ToString())); }
        }

        /// <summary>
        /// Every string property follows the same pattern as this one. The getter returns null when
        /// the field is absent, otherwise the field's Value. The setter passes the value through
        /// CutString with that field's length limit, then appends a new HL7Field at the fixed
        /// index. Only the index and the limit change from one property to the next.
        /// </summary>
        public string InsurancePlanID {
            get { HL7Field f = this[2]; if (f == null) return null; return f.Value; }
            set { string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 2, val)); }
        }

        public string InsuranceCompanyID {
            get { HL7Field f = this[3]; if (f == null) return null; return f.Value; }
            set { string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 3, val)); }
        }

        public string InsuranceCompanyName {
            get { HL7Field f = this[4]; if (f == null) return null; return f.Value; }
            set { string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 4, val)); }
        }

        public string InsuranceCompanyAddress {
            get { HL7Field f = this[5]; if (f == null) return null; return f.Value; }
            set { string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 5, val)); }
        }

        public string InsuranceCoContactPerson {
            get { HL7Field f = this[6]; if (f == null) return null; return f.Value; }
            set { string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 6, val)); }
        }

        public string InsuranceCoPhoneNumber {
            get { HL7Field f = this[7]; if (f == null) return null; return f.Value; }
            set { string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 7, val)); }
        }

        /// <summary>
        /// Field 8 uses a limit of 12, much shorter than the 250 given to most name and address
        /// fields, so longer group numbers are shortened by CutString before storage.
        /// </summary>
        public string GroupNumber {
            get { HL7Field f = this[8]; if (f == null) return null; return f.Value; }
            set { string val = HL7Field.CutString(value, 12);
                AppendField(new HL7Field(this, 8, val)); }
        }

        public string GroupName {
            get { HL7Field f = this[9]; if (f == null) return null; return f.Value; }
            set { string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 9, val)); }
        }

        public string InsuredsGroupEmpID {
            get { HL7Field f = this[10]; if (f == null) return null; return f.Value; }
            set { string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 10, val)); }
        }

        public string InsuredsGroupEmpName {
            get { HL7Field f = this[11]; if (f == null) return null; return f.Value; }
            set { string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 11, val)); }
        }

        /// <summary>
        /// Field 12. A missing field reads back as DateTime.MinValue. Assigning DateTime.MinValue
        /// appends the field with a null string instead of a formatted date, so the sentinel
        /// round-trips as "no value".
        /// </summary>
        public DateTime PlanEffectiveDate {
            get { HL7Field f = this[12]; if (f == null) return DateTime.MinValue; return f.DateTimeValue; }
            // Only year, month and day are written, as eight digits, so any time-of-day part of
            // the assigned value is not stored.
            set { DateTime time = value;
                if (time==DateTime.MinValue)
                    AppendField(new HL7Field(this, 12, (string)null));
                else AppendField(new HL7Field(this, 12, time.ToString("yyyyMMdd"))); }
        }

        /// <summary>
        /// Field 13 uses the same sentinel and eight-digit date format as PlanEffectiveDate.
        /// </summary>
        public DateTime PlanExpirationDate {
            get { HL7Field f = this[13]; if (f == null) return DateTime.MinValue; return f.DateTimeValue; }
            set { DateTime time = value;
                if (time==DateTime.MinValue)
                    AppendField(new HL7Field(this, 13, (string)null));
                else AppendField(new HL7Field(this, 13, time.ToString("yyyyMMdd"))); }
        }

        /// <summary>
        /// Field 14 uses a limit of 239, not the 250 used for the other long text fields.
        /// </summary>
        public string AuthorizationInformation {
            get { HL7Field f = this[14]; if (f == null) return null; return f.Value; }
            set { string val = HL7Field.CutString(value, 239);
                AppendField(new HL7Field(this, 14, val)); }
        }

        /// <summary>
        /// Field 15 allows at most 3 characters, enough for a short code but not for free text.
        /// </summary>
        public string PlanType {
            get { HL7Field f = this[15]; if (f == null) return null; return f.Value; }
            set { string val = HL7Field.CutString(value, 3);
                AppendField(new HL7Field(this, 15, val)); }
        }

        public string NameOfInsured {
            get { HL7Field f = this[16]; if (f == null) return null; return f.Value; }
            set { string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 16, val)); }
        }

        public string InsuredsRelationshipToPatient {
            get { HL7Field f = this[17]; if (f == null) return null; return f.Value; }
            set { string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 17, val)); }
        }

        /// <summary>
        /// Field 18, unlike the plan dates, is written as a fourteen-digit timestamp including
        /// hours, minutes and seconds, so the time part of the assigned value is kept.
        /// </summary>
        public DateTime InsuredsDateOfBirth {
            get { HL7Field f = this[18]; if (f == null) return DateTime.MinValue; return f.DateTimeValue; }
            set { DateTime time = value;
                if (time==DateTime.MinValue)
                    AppendField(new HL7Field(this, 18, (string)null));
                else AppendField(new HL7Field(this, 18, time.ToString("yyyyMMddHHmmss"))); }
        }

        public string InsuredsAddress {
            get { HL7Field f = this[19]; if (f == null) return null; return f.Value; }
            set { string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 19, val)); }
        }

        /// <summary>
        /// Fields 20 to 22 are two-character codes, each limited to 2 by CutString.
        /// </summary>
        public string AssignmentOfBenefits {
            get { HL7Field f = this[20]; if (f == null) return null; return f.Value; }
            set { string val = HL7Field.CutString(value, 2);
                AppendField(new HL7Field(this, 20, val)); }
        }

        public string CoordinationOfBenefits {
            get { HL7Field f = this[21]; if (f == null) return null; return f.Value; }
            set { string val = HL7Field.CutString(value, 2);
                AppendField(new HL7Field(this, 21, val)); }
        }

        public string CoordOfBenPriority {
            get { HL7Field f = this[22]; if (f == null) return null; return f.Value; }
            set { string val = HL7Field.CutString(value, 2);
                AppendField(new HL7Field(this, 22, val)); }
        }

        /// <summary>
        /// Field 23 is a single-character flag, limited to 1.
        /// </summary>
        public string NoticeOfAdmissionFlag {
            get { HL7Field f = this[23]; if (f == null) return null; return f.Value; }
            set { string val = HL7Field.CutString(value, 1);
                AppendField(new HL7Field(this, 23, val)); }
        }

        /// <summary>
        /// Field 24 follows the eight-digit date pattern, with DateTime.MinValue mapped to a null
        /// field.
        /// </summary>
        public DateTime NoticeOfAdmissionDate {
            get { HL7Field f = this[24]; if (f == null) return DateTime.MinValue; return f.DateTimeValue; }
            set { DateTime time = value;
                if (time==DateTime.MinValue)
                    AppendField(new HL7Field(this, 24, (string)null));
                else AppendField(new HL7Field(this, 24, time.ToString("yyyyMMdd"))); }
        }

        /// <summary>
        /// Field 25 is another single-character flag, paired with the date in field 26.
        /// </summary>
        public string ReportOfEligibilityFlag {
            get { HL7Field f = this[25]; if (f == null) return null; return f.Value; }
            set { string val = HL7Field.CutString(value, 1);
                AppendField(new HL7Field(this, 25, val)); }
        }

        /// <summary>
        /// Field 26 uses the same eight-digit date pattern and MinValue sentinel.
        /// </summary>
        public DateTime ReportOfEligibilityDate {
            get { HL7Field f = this[26]; if (f == null) return DateTime.MinValue; return f.DateTimeValue; }
            set { DateTime time = value;
                if (time==DateTime.MinValue)
                    AppendField(new HL7Field(this, 26, (string)null));
                else AppendField(new HL7Field(this, 26, time.ToString("yyyyMMdd"))); }
        }

        public string ReleaseInformationCode {
            get { HL7Field f = this[27]; if (f == null) return null; return f.Value; }
            set { string val = HL7Field.CutString(value, 2);
                AppendField(new HL7Field(this, 27, val)); }
        }

        /// <summary>
        /// Field 28 is limited to 15 characters.
        /// </summary>
        public string PreAdmitCert {
            get { HL7Field f = this[28]; if (f == null) return null; return f.Value; }
            set { string val = HL7Field.CutString(value, 15);
                AppendField(new HL7Field(this, 28, val)); }
        }

        /// <summary>
        /// Field 29 is a full fourteen-digit timestamp like InsuredsDateOfBirth, so hours, minutes
        /// and seconds are preserved.
        /// </summary>
        public DateTime VerificationDateTime {
            get { HL7Field f = this[29]; if (f == null) return DateTime.MinValue; return f.DateTimeValue; }
            set { DateTime time = value;
                if (time==DateTime.MinValue)
                    AppendField(new HL7Field(this, 29, (string)null));
                else AppendField(new HL7Field(this, 29, time.ToString("yyyyMMddHHmmss"))); }
        }

        public string VerificationBy {
            get { HL7Field f = this[30]; if (f == null) return null; return f.Value; }
            set { string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 30, val)); }
        }

        public string TypeOfAgreementCode {
            get { HL7Field f = this[31]; if (f == null) return null; return f.Value; }
            set { string val = HL7Field.CutString(value, 2);
                AppendField(new HL7Field(this, 31, val)); }
        }

        public string BillingStatus {
            get { HL7Field f = this[32]; if (f == null) return null; return f.Value; }
            set { string val = HL7Field.CutString(value, 2);
                AppendField(new HL7Field(this, 32, val)); }
        }

        /// <summary>
        /// Day counts in fields 33 and 34 are kept as strings limited to 4 characters. Nothing here
        /// checks that they are numeric.
        /// </summary>
        public string LifetimeReserveDays {
            get { HL7Field f = this[33]; if (f == null) return null; return f.Value; }
            set { string val = HL7Field.CutString(value, 4);
                AppendField(new HL7Field(this, 33, val)); }
        }

        public string DelayBeforeLRDay {
            get { HL7Field f = this[34]; if (f == null) return null; return f.Value; }
            set { string val = HL7Field.CutString(value, 4);
                AppendField(new HL7Field(this, 34, val)); }
        }

        /// <summary>
        /// Field 35 is limited to 8 characters, the same limit as PriorInsurancePlanID in field 46.
        /// </summary>
        public string CompanyPlanCode {
            get { HL7Field f = this[35]; if (f == null) return null; return f.Value; }
            set { string val = HL7Field.CutString(value, 8);
                AppendField(new HL7Field(this, 35, val)); }
        }

        /// <summary>
        /// Field 36 allows 15 characters, the same limit as PreAdmitCert.
        /// </summary>
        public string PolicyNumber {
            get { HL7Field f = this[36]; if (f == null) return null; return f.Value; }
            set { string val = HL7Field.CutString(value, 15);
                AppendField(new HL7Field(this, 36, val)); }
        }

        /// <summary>
        /// Amount fields 37, 38, 40 and 41 are stored as strings limited to 12 characters, with no
        /// numeric parsing or formatting.
        /// </summary>
        public string PolicyDeductible {
            get { HL7Field f = this[37]; if (f == null) return null; return f.Value; }
            set { string val = HL7Field.CutString(value, 12);
                AppendField(new HL7Field(this, 37, val)); }
        }

        public string PolicyLimitAmount {
            get { HL7Field f = this[38]; if (f == null) return null; return f.Value; }
            set { string val = HL7Field.CutString(value, 12);
                AppendField(new HL7Field(this, 38, val)); }
        }

        /// <summary>
        /// Field 39 is a day count held as a string of at most 4 characters, like fields 33 and 34.
        /// </summary>
        public string PolicyLimitDays {
            get { HL7Field f = this[39]; if (f == null) return null; return f.Value; }
            set { string val = HL7Field.CutString(value, 4);
                AppendField(new HL7Field(this, 39, val)); }
        }

        public string RoomRateSemiPrivate {
            get { HL7Field f = this[40]; if (f == null) return null; return f.Value; }
            set { string val = HL7Field.CutString(value, 12);
                AppendField(new HL7Field(this, 40, val)); }
        }

        public string RoomRatePrivate {
            get { HL7Field f = this[41]; if (f == null) return null; return f.Value; }
            set { string val = HL7Field.CutString(value, 12);
                AppendField(new HL7Field(this, 41, val)); }
        }

        public string InsuredsEmploymentStatus {
            get { HL7Field f = this[42]; if (f == null) return null; return f.Value; }
            set { string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 42, val)); }
        }

        /// <summary>
        /// Field 43 is limited to a single character.
        /// </summary>
        public string InsuredAdministrativeSex {
            get { HL7Field f = this[43]; if (f == null) return null; return f.Value; }
            set { string val = HL7Field.CutString(value, 1);
                AppendField(new HL7Field(this, 43, val)); }
        }

        public string InsuredsEmployersAddress {
            get { HL7Field f = this[44]; if (f == null) return null; return f.Value; }
            set { string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 44, val)); }
        }

        /// <summary>
        /// Field 45 is a two-character code.
        /// </summary>
        public string VerificationStatus {
            get { HL7Field f = this[45]; if (f == null) return null; return f.Value; }
            set { string val = HL7Field.CutString(value, 2);
                AppendField(new HL7Field(this, 45, val)); }
        }

        public string PriorInsurancePlanID {
            get { HL7Field f = this[46]; if (f == null) return null; return f.Value; }
            set { string val = HL7Field.CutString(value, 8);
                AppendField(new HL7Field(this, 46, val)); }
        }

        /// <summary>
        /// Field 47 allows 3 characters, the same limit as PlanType.
        /// </summary>
        public string CoverageType {
            get { HL7Field f = this[47]; if (f == null) return null; return f.Value; }
            set { string val = HL7Field.CutString(value, 3);
                AppendField(new HL7Field(this, 47, val)); }
        }

        public string Handicap {
            get { HL7Field f = this[48]; if (f == null) return null; return f.Value; }
            set { string val = HL7Field.CutString(value, 2);
                AppendField(new HL7Field(this, 48, val)); }
        }

        public string InsuredsIDNumber {
            get { HL7Field f = this[49]; if (f == null) return null; return f.Value; }
            set { string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 49, val)); }
        }

        /// <summary>
        /// Field 50 is a single-character code. Its companion date is field 51.
        /// </summary>
        public string SignatureCode {
            get { HL7Field f = this[50]; if (f == null) return null; return f.Value; }
            set { string val = HL7Field.CutString(value, 1);
                AppendField(new HL7Field(this, 50, val)); }
        }

        /// <summary>
        /// Field 51 uses the eight-digit date format, and assigning DateTime.MinValue clears it to
        /// a null field.
        /// </summary>
        public DateTime SignatureCodeDate {
            get { HL7Field f = this[51]; if (f == null) return DateTime.MinValue; return f.DateTimeValue; }
            set { DateTime time = value;
                if (time==DateTime.MinValue)
                    AppendField(new HL7Field(this, 51, (string)null));
                else AppendField(new HL7Field(this, 51, time.ToString("yyyyMMdd"))); }
        }

        public string InsuredsBirthPlace {
            get { HL7Field f = this[52]; if (f == null) return null; return f.Value; }
            set { string val = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 52, val)); }
        }

        /// <summary>
        /// Field 53 is the highest index this class exposes. It is a two-character code.
        /// </summary>
        public string VIPIndicator {
            get { HL7Field f = this[53]; if (f == null) return null; return f.Value; }
            set { string val = HL7Field.CutString(value, 2);
                AppendField(new HL7Field(this, 53, val)); }
        }

        /// <summary>
        /// Builds a new segment for the given message. Writing "IN1" into field 0 first makes the
        /// segment carry its own name before any other field is set.
        /// </summary>
        public IN1Segment(HL7Message message) : base(message)
        {
            AppendField(new HL7Field(this, 0, "IN1"));
        }

        /// <summary>Create IN1 object based on any other segment</summary>
        public IN1Segment(HL7Segment segment) : base(segment.Message)
        {
            // Takes the source segment's field dictionary in place of building one, so every field
            // the source held, including field 0, is seen through this class's properties. Field 0
            // is not rewritten here, so it keeps whatever name the source segment had. A null
            // segment fails at segment.Message before this line runs.
            _FieldDictionary = segment._FieldDictionary;
        }
    }
}
