/*
 * Gives typed access to fields 1 to 11 of a segment whose id is "CM0": a clamped numeric set id,
 * text fields passed through HL7Field.CutString, and two date-only properties. Absent fields read
 * as null, 0 or DateTime.MinValue. Assigning DateTime.MinValue stores a null-valued field, so the
 * same marker means empty on both sides. Every setter builds a new HL7Field for its fixed index
 * and passes it to AppendField.
 */
using System;


namespace BRARETIA.IO.HL7
{
    public class CM0Segment : HL7Segment
    {
        public ushort SetID
        {
            get
            {
                HL7Field field = this[1];
                return field == null ? (ushort)0 : field.UShortValue;
            }
            set
            {
                // Clamps instead of failing, so 10000 is stored as "9999" and 7 as "7". Reading an
                // absent field yields 0.
                ushort num = value;
                if ((int)num > 9999)
                    num = (ushort)9999;
                this.AppendField(new HL7Field((HL7Segment)this, 1, num.ToString()));
            }
        }

        public string SponsorStudyID
        {
            get
            {
                HL7Field field = this[2];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                // Fields 2 and 3, the two study ids, get a CutString length argument of 60.
                value = HL7Field.CutString(value, 60);
                this.AppendField(new HL7Field((HL7Segment)this, 2, value));
            }
        }

        public string AlternateStudyID
        {
            get
            {
                HL7Field field = this[3];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 60);
                this.AppendField(new HL7Field((HL7Segment)this, 3, value));
            }
        }

        public string TitleOfStudy
        {
            get
            {
                HL7Field field = this[4];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                // Field 4 gets a length argument of 300, larger than the 250 used for the contact
                // fields.
                value = HL7Field.CutString(value, 300);
                this.AppendField(new HL7Field((HL7Segment)this, 4, value));
            }
        }

        public string ChairmanOfStudy
        {
            get
            {
                HL7Field field = this[5];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                this.AppendField(new HL7Field((HL7Segment)this, 5, value));
            }
        }

        /// <summary>
        /// Unlike the timestamps in sibling segments, this date is written with the 8-digit
        /// year-month-day pattern. Any time of day in the assigned value is lost when it is stored.
        /// MinValue stores a null-valued field instead.
        /// </summary>
        public DateTime LastIRBApprovalDate
        {
            get
            {
                HL7Field field = this[6];
                return field == null ? DateTime.MinValue : field.DateTimeValue;
            }
            set
            {
                if (value != DateTime.MinValue)
                    this.AppendField(new HL7Field((HL7Segment)this, 6, value.ToString("yyyyMMdd")));
                else
                    this.AppendField(new HL7Field((HL7Segment)this, 6, (string)null));
            }
        }

        /// <summary>
        /// Kept as a string, not a number, with a CutString length argument of 8.
        /// </summary>
        public string TotalAccrualToDate
        {
            get
            {
                HL7Field field = this[7];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 8);
                this.AppendField(new HL7Field((HL7Segment)this, 7, value));
            }
        }

        /// <summary>
        /// Field 8 uses the same date-only format and MinValue clearing as field 6.
        /// </summary>
        public DateTime LastAccrualDate
        {
            get
            {
                HL7Field field = this[8];
                return field == null ? DateTime.MinValue : field.DateTimeValue;
            }
            set
            {
                if (value != DateTime.MinValue)
                    this.AppendField(new HL7Field((HL7Segment)this, 8, value.ToString("yyyyMMdd")));
                else
                    this.AppendField(new HL7Field((HL7Segment)this, 8, (string)null));
            }
        }

        /// <summary>
        /// Fields 9 to 11 follow the common text pattern with a length argument of 250.
        /// </summary>
        public string ContactForStudy
        {
            get
            {
                HL7Field field = this[9];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                this.AppendField(new HL7Field((HL7Segment)this, 9, value));
            }
        }

        public string ContactsTelephoneNumber
        {
            get
            {
                HL7Field field = this[10];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                this.AppendField(new HL7Field((HL7Segment)this, 10, value));
            }
        }

        public string ContactsAddress
        {
            get
            {
                HL7Field field = this[11];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                this.AppendField(new HL7Field((HL7Segment)this, 11, value));
            }
        }

        /// <summary>
        /// Writes the segment id "CM0" into field 0 for a segment built from scratch.
        /// </summary>
        public CM0Segment(HL7Message message)
          : base(message)
        {
            this.AppendField(new HL7Field((HL7Segment)this, 0, "CM0"));
        }

        /// <summary>
        /// Takes the source segment's message and _FieldDictionary. Field 0 is not set here and
        /// comes from the source.
        /// </summary>
        public CM0Segment(HL7Segment segment)
          : base(segment.Message)
        {
            this._FieldDictionary = segment._FieldDictionary;
        }
    }
}
