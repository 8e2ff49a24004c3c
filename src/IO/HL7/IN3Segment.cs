/*
 * Exposes positions 1 to 25 of an IN3 segment as named properties, using the same pattern as
 * IN2Segment: reads go through the indexer, and writes build an HL7Field that is passed to
 * AppendField. Getters fall back to null, 0 or DateTime.MinValue when a position has no field.
 * Setters run strings through HL7Field.CutString, clamp the numeric set ID at 9999, and write
 * dates either as year-month-day or, for three time stamps, with hours, minutes and seconds added.
 * The constructors either stamp position 0 with the segment name or take over another segment's
 * field dictionary.
 */
using System;

namespace BRARETIA.IO.HL7
{
    public class IN3Segment : HL7Segment
    {
        /// <summary>
        /// The only numeric property in this class. It is stored at position 1 as decimal text and
        /// read back through HL7Field.UShortValue.
        /// </summary>
        public UInt16 SetID
        {
            get
            {
                HL7Field field = this[1];
                // A missing field reads as 0, the same result as a field explicitly set to 0, so
                // this getter cannot tell an absent set ID from a zero one.
                if (field == null) return 0;
                return field.UShortValue;
            }
            set
            {
                UInt16 u = value;
                // Values above 9999 are clamped rather than rejected. For example, 12000 is stored
                // as 9999, while 9999 and anything below it pass unchanged. UInt16 already limits
                // values to 0 through 65535, so only 10000 through 65535 are affected.
                if (u > 9999) u = 9999;
                // u.ToString() writes plain digits with no padding, so 7 is stored as the text 7,
                // not 0007.
                AppendField(new HL7Field(this, 1, u.ToString()));
            }
        }
        public string CertificationNumber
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
                s = HL7Field.CutString(s, 250);
                AppendField(new HL7Field(this, 2, s));
            }
        }
        public string CertifiedBy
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
        public string CertificationRequired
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
        /// <summary>
        /// Position 5 uses 23 with CutString.
        /// </summary>
        public string Penalty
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
                s = HL7Field.CutString(s, 23);
                AppendField(new HL7Field(this, 5, s));
            }
        }
        /// <summary>
        /// This property, CertificationModifyDateTime and NonConcurEffectiveDateTime write
        /// yyyyMMddHHmmss: fourteen digits on a 24-hour clock. Seconds are kept, but fractions of a
        /// second are dropped.
        /// </summary>
        public DateTime CertificationDateTime
        {
            get
            {
                HL7Field field = this[6];
                if (field == null) return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                DateTime dt = value;
                // DateTime.MinValue still means "no value" here and becomes a field with a null
                // value. Only the format string differs from the date-only setters.
                if (dt != DateTime.MinValue) AppendField(new HL7Field(this, 6, dt.ToString("yyyyMMddHHmmss")));
                else AppendField(new HL7Field(this, 6, null));
            }
        }
        public DateTime CertificationModifyDateTime
        {
            get
            {
                HL7Field field = this[7];
                if (field == null) return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                DateTime dt = value;
                if (dt != DateTime.MinValue) AppendField(new HL7Field(this, 7, dt.ToString("yyyyMMddHHmmss")));
                else AppendField(new HL7Field(this, 7, null));
            }
        }
        public string Operator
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
                s = HL7Field.CutString(s, 250);
                AppendField(new HL7Field(this, 8, s));
            }
        }
        /// <summary>
        /// Positions 9 and 10 are date-only and use yyyyMMdd. A time of day set on either one is
        /// lost when the value is written.
        /// </summary>
        public DateTime CertificationBeginDate
        {
            get
            {
                HL7Field field = this[9];
                if (field == null) return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                DateTime dt = value;
                if (dt != DateTime.MinValue) AppendField(new HL7Field(this, 9, dt.ToString("yyyyMMdd")));
                else AppendField(new HL7Field(this, 9, null));
            }
        }
        public DateTime CertificationEndDate
        {
            get
            {
                HL7Field field = this[10];
                if (field == null) return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                DateTime dt = value;
                if (dt != DateTime.MinValue) AppendField(new HL7Field(this, 10, dt.ToString("yyyyMMdd")));
                else AppendField(new HL7Field(this, 10, null));
            }
        }
        /// <summary>
        /// Days is a string, not a number. The setter passes 6 to CutString, and no numeric check
        /// is made.
        /// </summary>
        public string Days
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
                s = HL7Field.CutString(s, 6);
                AppendField(new HL7Field(this, 11, s));
            }
        }
        public string NonConcurCodeDescription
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
                s = HL7Field.CutString(s, 250);
                AppendField(new HL7Field(this, 12, s));
            }
        }
        public DateTime NonConcurEffectiveDateTime
        {
            get
            {
                HL7Field field = this[13];
                if (field == null) return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                DateTime dt = value;
                if (dt != DateTime.MinValue) AppendField(new HL7Field(this, 13, dt.ToString("yyyyMMddHHmmss")));
                else AppendField(new HL7Field(this, 13, null));
            }
        }
        public string PhysicianReviewer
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
                s = HL7Field.CutString(s, 250);
                AppendField(new HL7Field(this, 14, s));
            }
        }
        /// <summary>
        /// Positions 15 and 21 use 48 with CutString, and position 20 uses 40. The other contact
        /// and agency positions use 250.
        /// </summary>
        public string CertificationContact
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
                s = HL7Field.CutString(s, 48);
                AppendField(new HL7Field(this, 15, s));
            }
        }
        public string CertificationContactPhoneNumber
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
                s = HL7Field.CutString(s, 250);
                AppendField(new HL7Field(this, 16, s));
            }
        }
        public string AppealReason
        {
            get
            {
                HL7Field field = this[17];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                string s = value;
                s = HL7Field.CutString(s, 250);
                AppendField(new HL7Field(this, 17, s));
            }
        }
        public string CertificationAgency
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
                s = HL7Field.CutString(s, 250);
                AppendField(new HL7Field(this, 18, s));
            }
        }
        public string CertificationAgencyPhoneNumber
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
                s = HL7Field.CutString(s, 250);
                AppendField(new HL7Field(this, 19, s));
            }
        }
        public string PreCertificationRequirement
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
                s = HL7Field.CutString(s, 40);
                AppendField(new HL7Field(this, 20, s));
            }
        }
        public string CaseManager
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
                s = HL7Field.CutString(s, 48);
                AppendField(new HL7Field(this, 21, s));
            }
        }
        /// <summary>
        /// Position 22 is date-only, like positions 9 and 10, even though the time-stamped
        /// properties at 6, 7 and 13 keep hours, minutes and seconds.
        /// </summary>
        public DateTime SecondOpinionDate
        {
            get
            {
                HL7Field field = this[22];
                if (field == null) return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                DateTime dt = value;
                if (dt != DateTime.MinValue) AppendField(new HL7Field(this, 22, dt.ToString("yyyyMMdd")));
                else AppendField(new HL7Field(this, 22, null));
            }
        }
        /// <summary>
        /// Positions 23 and 24 each pass 1 to CutString. Position 25, the last property in this
        /// class, uses 250.
        /// </summary>
        public string SecondOpinionStatus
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
                s = HL7Field.CutString(s, 1);
                AppendField(new HL7Field(this, 23, s));
            }
        }
        public string SecondOpinionDocumentationReceived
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
                s = HL7Field.CutString(s, 1);
                AppendField(new HL7Field(this, 24, s));
            }
        }
        public string SecondOpinionPhysician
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
        /// <summary>
        /// Builds a new IN3 segment for the given message and writes the segment name at position
        /// 0. The properties use positions 1 to 25 and never touch position 0.
        /// </summary>
        public IN3Segment(HL7Message message) : base(message)
        {
            AppendField(new HL7Field(this, 0, "IN3"));
        }
        /// <summary>
        /// Gives typed access to an existing segment through the named properties. It does not
        /// write the segment name, so whatever the source held at position 0 is kept.
        /// </summary>
        public IN3Segment(HL7Segment segment) : base(segment.Message)
        {
            // The same dictionary takeover as in IN2Segment. If the dictionary is a reference
            // type, a setter used here also changes what the source segment reads.
            _FieldDictionary = segment._FieldDictionary;
        }
    }
}
