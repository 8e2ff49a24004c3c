/*
 * Exposes positions 1 to 72 of an IN2 segment as named properties over the field storage inherited
 * from HL7Segment. Each getter reads its position through the indexer and returns null, or
 * DateTime.MinValue for the date properties, when no field exists there. Each setter builds a new
 * HL7Field for the same position and hands it to AppendField. String setters first pass the value
 * through HL7Field.CutString with a number set for that position, and date setters write
 * eight-digit year-month-day text. One constructor stamps position 0 with the segment name; the
 * other takes over the field dictionary of an existing segment.
 */
using System;

namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// Each property uses its position number twice: in the this[...] lookup and in the HL7Field
    /// constructor. The two must match, or the property would read one position and write another.
    /// The bodies are otherwise identical, so changing a property means changing only that number,
    /// the CutString argument, or the date format.
    /// </summary>
    public class IN2Segment : HL7Segment
    {
        /// <summary>
        /// Position 1. This getter and setter pattern repeats for every string property below, so
        /// the notes here apply to all of them unless a later comment says otherwise.
        /// </summary>
        public string InsuredsEmployeeID
        {
            get
            {
                // The indexer gives null for a position that holds no field. The next line turns
                // that into a null result instead of letting field.Value throw a
                // NullReferenceException.
                HL7Field field = this[1];
                if (field == null) return null;
                // A missing field and a field whose Value is null both reach the caller as null,
                // so callers cannot tell them apart from this property alone.
                return field.Value;
            }
            set
            {
                // The value is copied to a local so CutString can reassign it; the property's
                // incoming value itself is never changed.
                string s = value;
                // 250 is the number given to CutString for most free-text positions in this class.
                // Coded positions use small numbers such as 1 or 2, and a few use widths in
                // between, such as 11, 15, 20 or 25.
                s = HL7Field.CutString(s, 250);
                // The new field is built with this segment as its owner and position 1. Nothing
                // else in the setter keeps the value, so what AppendField does with the field
                // decides what a later read of position 1 returns.
                AppendField(new HL7Field(this, 1, s));
            }
        }
        /// <summary>
        /// Position 2 passes 11 to CutString. A nine-digit number written with two hyphens is
        /// exactly 11 characters.
        /// </summary>
        public string InsuredsSocialSecurityNumber
        {
            get
            {
                HL7Field field = this[2];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                // The number here differs from the 250 used by the neighbouring text positions.
                // Copying a setter from another property without changing this argument would
                // apply the wrong bound.
                s = HL7Field.CutString(s, 11);
                AppendField(new HL7Field(this, 2, s));
            }
        }
        public string InsuredsEmployersNameAndID
        {
            get
            {
                HL7Field field = this[3];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 250);
                AppendField(new HL7Field(this, 3, s));
            }
        }
        /// <summary>
        /// The setter passes 1 to CutString. Positions 5, 18 to 21, 27, 37 and 66 to 68 do the
        /// same, so a multi-character value set on any of them goes through CutString with 1 before
        /// it is stored.
        /// </summary>
        public string EmployerInformationData
        {
            get
            {
                HL7Field field = this[4];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 1);
                AppendField(new HL7Field(this, 4, s));
            }
        }
        public string MailClaimParty
        {
            get
            {
                HL7Field field = this[5];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 1);
                AppendField(new HL7Field(this, 5, s));
            }
        }
        /// <summary>
        /// Position 6 uses 15, the same number as MedicaidCaseNumber at position 8. The case name
        /// at position 7 between them uses 250.
        /// </summary>
        public string MedicareHealthInsCardNumber
        {
            get
            {
                HL7Field field = this[6];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 15);
                AppendField(new HL7Field(this, 6, s));
            }
        }
        public string MedicaidCaseName
        {
            get
            {
                HL7Field field = this[7];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 250);
                AppendField(new HL7Field(this, 7, s));
            }
        }
        public string MedicaidCaseNumber
        {
            get
            {
                HL7Field field = this[8];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 15);
                AppendField(new HL7Field(this, 8, s));
            }
        }
        /// <summary>
        /// Positions 9 to 16 form a run of military properties whose CutString numbers vary widely:
        /// 250, 20, 250, 25, 25, 14, 2 and 3.
        /// </summary>
        public string MilitarySponsorName
        {
            get
            {
                HL7Field field = this[9];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 250);
                AppendField(new HL7Field(this, 9, s));
            }
        }
        /// <summary>
        /// Position 10 uses 20 with CutString, as JobTitle and JobCodeClass do at positions 46 and
        /// 47.
        /// </summary>
        public string MilitaryIDNumber
        {
            get
            {
                HL7Field field = this[10];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 20);
                AppendField(new HL7Field(this, 10, s));
            }
        }
        public string DependentOfMilitaryRecipient
        {
            get
            {
                HL7Field field = this[11];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 250);
                AppendField(new HL7Field(this, 11, s));
            }
        }
        public string MilitaryOrganization
        {
            get
            {
                HL7Field field = this[12];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 25);
                AppendField(new HL7Field(this, 12, s));
            }
        }
        public string MilitaryStation
        {
            get
            {
                HL7Field field = this[13];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 25);
                AppendField(new HL7Field(this, 13, s));
            }
        }
        /// <summary>
        /// Position 14 uses 14, a number no other property in this class passes to CutString.
        /// </summary>
        public string MilitaryService
        {
            get
            {
                HL7Field field = this[14];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 14);
                AppendField(new HL7Field(this, 14, s));
            }
        }
        /// <summary>
        /// Positions 15 and 16 use 2 and 3. Any longer value set on them goes through CutString
        /// with these small numbers before it reaches the field.
        /// </summary>
        public string MilitaryRankGrade
        {
            get
            {
                HL7Field field = this[15];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 2);
                AppendField(new HL7Field(this, 15, s));
            }
        }
        public string MilitaryStatus
        {
            get
            {
                HL7Field field = this[16];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 3);
                AppendField(new HL7Field(this, 16, s));
            }
        }
        /// <summary>
        /// This is the first date property. DateTime.MinValue stands for "no date" on both sides:
        /// the getter returns it when position 17 has no field, and the setter turns it into a
        /// field with a null value instead of formatted text.
        /// </summary>
        public DateTime MilitaryRetireDate
        {
            get
            {
                HL7Field field = this[17];
                // The property type is DateTime, not a nullable type, so MinValue is the only way
                // this getter can report a missing field. Callers have to compare against
                // DateTime.MinValue rather than test for null.
                if (field == null) return DateTime.MinValue;
                // Turning the stored text back into a DateTime is left to HL7Field.DateTimeValue.
                // This getter does no parsing of its own.
                return field.DateTimeValue;
            }
            set
            {
                // The value is compared exactly with DateTime.MinValue. Any other value, even one
                // only a tick later, is formatted and written as a date.
                DateTime dt = value;
                // yyyyMMdd gives eight digits: four for the year, then two each for the month and
                // the day. Any time of day on the value is dropped, so reading the property back
                // cannot return the hours, minutes or seconds that were set.
                if (dt != DateTime.MinValue) AppendField(new HL7Field(this, 17, dt.ToString("yyyyMMdd")));
                else AppendField(new HL7Field(this, 17, null));
            }
        }
        /// <summary>
        /// Position 18 goes back to the string pattern with 1 passed to CutString. Positions 19, 20
        /// and 21 that follow use 1 as well.
        /// </summary>
        public string MilitaryNonAvailCertOnFile
        {
            get
            {
                HL7Field field = this[18];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 1);
                AppendField(new HL7Field(this, 18, s));
            }
        }
        public string BabyCoverage
        {
            get
            {
                HL7Field field = this[19];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 1);
                AppendField(new HL7Field(this, 19, s));
            }
        }
        public string CombineBabyBill
        {
            get
            {
                HL7Field field = this[20];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 1);
                AppendField(new HL7Field(this, 20, s));
            }
        }
        public string BloodDeductible
        {
            get
            {
                HL7Field field = this[21];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 1);
                AppendField(new HL7Field(this, 21, s));
            }
        }
        /// <summary>
        /// Positions 22 and 23 use 250 and 30. Position 24, NonCoveredInsuranceCode, uses 8.
        /// </summary>
        public string SpecialCoverageApprovalName
        {
            get
            {
                HL7Field field = this[22];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 250);
                AppendField(new HL7Field(this, 22, s));
            }
        }
        public string SpecialCoverageApprovalTitle
        {
            get
            {
                HL7Field field = this[23];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 30);
                AppendField(new HL7Field(this, 23, s));
            }
        }
        public string NonCoveredInsuranceCode
        {
            get
            {
                HL7Field field = this[24];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 8);
                AppendField(new HL7Field(this, 24, s));
            }
        }
        public string PayorID
        {
            get
            {
                HL7Field field = this[25];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 250);
                AppendField(new HL7Field(this, 25, s));
            }
        }
        public string PayorSubscriberID
        {
            get
            {
                HL7Field field = this[26];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 250);
                AppendField(new HL7Field(this, 26, s));
            }
        }
        public string EligibilitySource
        {
            get
            {
                HL7Field field = this[27];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 1);
                AppendField(new HL7Field(this, 27, s));
            }
        }
        /// <summary>
        /// Positions 28 and 29 use 82 and 56. These numbers appear nowhere else in the class, so a
        /// copied setter that keeps 250 would give these positions a different bound.
        /// </summary>
        public string RoomCoverageTypeAmount
        {
            get
            {
                HL7Field field = this[28];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 82);
                AppendField(new HL7Field(this, 28, s));
            }
        }
        public string PolicyTypeAmount
        {
            get
            {
                HL7Field field = this[29];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 56);
                AppendField(new HL7Field(this, 29, s));
            }
        }
        /// <summary>
        /// Position 30 uses 25, like MilitaryOrganization and MilitaryStation.
        /// </summary>
        public string DailyDeductible
        {
            get
            {
                HL7Field field = this[30];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 25);
                AppendField(new HL7Field(this, 30, s));
            }
        }
        /// <summary>
        /// Positions 31, 32 and 35 each pass 2 to CutString. Citizenship and PrimaryLanguage
        /// between them use 250.
        /// </summary>
        public string LivingDependency
        {
            get
            {
                HL7Field field = this[31];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 2);
                AppendField(new HL7Field(this, 31, s));
            }
        }
        public string AmbulatoryStatus
        {
            get
            {
                HL7Field field = this[32];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 2);
                AppendField(new HL7Field(this, 32, s));
            }
        }
        public string Citizenship
        {
            get
            {
                HL7Field field = this[33];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 250);
                AppendField(new HL7Field(this, 33, s));
            }
        }
        public string PrimaryLanguage
        {
            get
            {
                HL7Field field = this[34];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 250);
                AppendField(new HL7Field(this, 34, s));
            }
        }
        public string LivingArrangement
        {
            get
            {
                HL7Field field = this[35];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 2);
                AppendField(new HL7Field(this, 35, s));
            }
        }
        public string PublicityCode
        {
            get
            {
                HL7Field field = this[36];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 250);
                AppendField(new HL7Field(this, 36, s));
            }
        }
        /// <summary>
        /// Position 37 uses 1, and StudentIndicator at 38 uses 2. The personal and demographic
        /// positions 39 to 43 that follow all use 250.
        /// </summary>
        public string ProtectionIndicator
        {
            get
            {
                HL7Field field = this[37];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 1);
                AppendField(new HL7Field(this, 37, s));
            }
        }
        public string StudentIndicator
        {
            get
            {
                HL7Field field = this[38];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 2);
                AppendField(new HL7Field(this, 38, s));
            }
        }
        public string Religion
        {
            get
            {
                HL7Field field = this[39];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 250);
                AppendField(new HL7Field(this, 39, s));
            }
        }
        public string MothersMaidenName
        {
            get
            {
                HL7Field field = this[40];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 250);
                AppendField(new HL7Field(this, 40, s));
            }
        }
        public string Nationality
        {
            get
            {
                HL7Field field = this[41];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 250);
                AppendField(new HL7Field(this, 41, s));
            }
        }
        public string EthnicGroup
        {
            get
            {
                HL7Field field = this[42];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 250);
                AppendField(new HL7Field(this, 42, s));
            }
        }
        public string MaritalStatus
        {
            get
            {
                HL7Field field = this[43];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 250);
                AppendField(new HL7Field(this, 43, s));
            }
        }
        /// <summary>
        /// Positions 44 and 45 are dates. They share the MinValue rule and the date-only yyyyMMdd
        /// format of MilitaryRetireDate, so a time of day set on either is lost.
        /// </summary>
        public DateTime InsuredsEmploymentStartDate
        {
            get
            {
                HL7Field field = this[44];
                if (field == null) return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                DateTime dt = value;
                // The same branch as position 17: formatted text for a real date, a null value for
                // DateTime.MinValue. In both cases a field is passed to AppendField.
                if (dt != DateTime.MinValue) AppendField(new HL7Field(this, 44, dt.ToString("yyyyMMdd")));
                else AppendField(new HL7Field(this, 44, null));
            }
        }
        public DateTime EmploymentStopDate
        {
            get
            {
                HL7Field field = this[45];
                if (field == null) return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                DateTime dt = value;
                if (dt != DateTime.MinValue) AppendField(new HL7Field(this, 45, dt.ToString("yyyyMMdd")));
                else AppendField(new HL7Field(this, 45, null));
            }
        }
        /// <summary>
        /// Positions 46 to 48 use 20, 20 and 2. The three employer-contact positions 49 to 51 that
        /// follow use 250, 250 and 2.
        /// </summary>
        public string JobTitle
        {
            get
            {
                HL7Field field = this[46];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 20);
                AppendField(new HL7Field(this, 46, s));
            }
        }
        public string JobCodeClass
        {
            get
            {
                HL7Field field = this[47];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 20);
                AppendField(new HL7Field(this, 47, s));
            }
        }
        public string JobStatus
        {
            get
            {
                HL7Field field = this[48];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 2);
                AppendField(new HL7Field(this, 48, s));
            }
        }
        public string EmployerContactPersonName
        {
            get
            {
                HL7Field field = this[49];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 250);
                AppendField(new HL7Field(this, 49, s));
            }
        }
        public string EmployerContactPersonPhoneNumber
        {
            get
            {
                HL7Field field = this[50];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 250);
                AppendField(new HL7Field(this, 50, s));
            }
        }
        public string EmployerContactReason
        {
            get
            {
                HL7Field field = this[51];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 2);
                AppendField(new HL7Field(this, 51, s));
            }
        }
        /// <summary>
        /// Positions 52 to 54 repeat the pattern of 49 to 51 for the insured's contact: 250 for the
        /// name and phone number, and 2 for the reason.
        /// </summary>
        public string InsuredsContactPersonsName
        {
            get
            {
                HL7Field field = this[52];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 250);
                AppendField(new HL7Field(this, 52, s));
            }
        }
        public string InsuredsContactPersonPhoneNumber
        {
            get
            {
                HL7Field field = this[53];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 250);
                AppendField(new HL7Field(this, 53, s));
            }
        }
        public string InsuredsContactPersonReason
        {
            get
            {
                HL7Field field = this[54];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 2);
                AppendField(new HL7Field(this, 54, s));
            }
        }
        /// <summary>
        /// Positions 55 and 56 are the last date properties in this class. Like the others they
        /// store only year, month and day, and they return DateTime.MinValue when no field is
        /// present.
        /// </summary>
        public DateTime RelationshipToThePatientStartDate
        {
            get
            {
                HL7Field field = this[55];
                if (field == null) return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                DateTime dt = value;
                if (dt != DateTime.MinValue) AppendField(new HL7Field(this, 55, dt.ToString("yyyyMMdd")));
                else AppendField(new HL7Field(this, 55, null));
            }
        }
        public DateTime RelationshipToThePatientStopDate
        {
            get
            {
                HL7Field field = this[56];
                if (field == null) return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                DateTime dt = value;
                if (dt != DateTime.MinValue) AppendField(new HL7Field(this, 56, dt.ToString("yyyyMMdd")));
                else AppendField(new HL7Field(this, 56, null));
            }
        }
        /// <summary>
        /// Position 57 uses 2 and position 58 uses 250. The policy positions 59 and 60 that follow
        /// both use 2.
        /// </summary>
        public string InsuranceCoContactReason
        {
            get
            {
                HL7Field field = this[57];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 2);
                AppendField(new HL7Field(this, 57, s));
            }
        }
        public string InsuranceCoContactPhoneNumber
        {
            get
            {
                HL7Field field = this[58];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 250);
                AppendField(new HL7Field(this, 58, s));
            }
        }
        public string PolicyScope
        {
            get
            {
                HL7Field field = this[59];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 2);
                AppendField(new HL7Field(this, 59, s));
            }
        }
        public string PolicySource
        {
            get
            {
                HL7Field field = this[60];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 2);
                AppendField(new HL7Field(this, 60, s));
            }
        }
        /// <summary>
        /// Positions 61 to 65 all use 250.
        /// </summary>
        public string PatientMemberNumber
        {
            get
            {
                HL7Field field = this[61];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 250);
                AppendField(new HL7Field(this, 61, s));
            }
        }
        public string GuarantorsRelationshipToInsured
        {
            get
            {
                HL7Field field = this[62];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 250);
                AppendField(new HL7Field(this, 62, s));
            }
        }
        public string InsuredsPhoneNumberHome
        {
            get
            {
                HL7Field field = this[63];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 250);
                AppendField(new HL7Field(this, 63, s));
            }
        }
        public string InsuredsEmployerPhoneNumber
        {
            get
            {
                HL7Field field = this[64];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 250);
                AppendField(new HL7Field(this, 64, s));
            }
        }
        public string MilitaryHandicappedProgram
        {
            get
            {
                HL7Field field = this[65];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 250);
                AppendField(new HL7Field(this, 65, s));
            }
        }
        /// <summary>
        /// Positions 66, 67 and 68 each use 1 with CutString, matching the other single-character
        /// positions earlier in the class.
        /// </summary>
        public string SuspendFlag
        {
            get
            {
                HL7Field field = this[66];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 1);
                AppendField(new HL7Field(this, 66, s));
            }
        }
        public string CopayLimitFlag
        {
            get
            {
                HL7Field field = this[67];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 1);
                AppendField(new HL7Field(this, 67, s));
            }
        }
        public string StoplossLimitFlag
        {
            get
            {
                HL7Field field = this[68];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 1);
                AppendField(new HL7Field(this, 68, s));
            }
        }
        /// <summary>
        /// Positions 69 to 72 all use 250. Position 72 is the highest position this class maps.
        /// </summary>
        public string InsuredOrganizationNameAndID
        {
            get
            {
                HL7Field field = this[69];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 250);
                AppendField(new HL7Field(this, 69, s));
            }
        }
        public string InsuredEmployerOrganizationNameAndID
        {
            get
            {
                HL7Field field = this[70];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 250);
                AppendField(new HL7Field(this, 70, s));
            }
        }
        public string Race
        {
            get
            {
                HL7Field field = this[71];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 250);
                AppendField(new HL7Field(this, 71, s));
            }
        }
        public string CMSPatientsRelationshipToInsured
        {
            get
            {
                HL7Field field = this[72];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 250);
                AppendField(new HL7Field(this, 72, s));
            }
        }
        /// <summary>
        /// Builds a new IN2 segment for the given message. It writes the segment name at position
        /// 0, which none of the properties read or write; the properties cover only positions 1 to
        /// 72.
        /// </summary>
        public IN2Segment(HL7Message message) : base(message)
        {
            // Without this field the segment would carry no name at position 0. The text is fixed,
            // so every segment created through this constructor starts with the same first field.
            AppendField(new HL7Field(this, 0, "IN2"));
        }
        /// <summary>
        /// Gives typed access to a segment that already exists, for example a generic HL7Segment,
        /// through the named properties. Unlike the other constructor, it does not write the name
        /// at position 0; whatever the source segment held there is kept.
        /// </summary>
        public IN2Segment(HL7Segment segment) : base(segment.Message)
        {
            // The source's _FieldDictionary is assigned to this object rather than filled field by
            // field. If it is a reference type, both segments then work on the same dictionary, so
            // a setter called here also changes what the source segment reads.
            _FieldDictionary = segment._FieldDictionary;
        }
    }
}
