/*
 * Exposes the six fields of a segment with id "CNS": paired starting and ending reference numbers,
 * timestamps and codes. String getters return null for absent fields. Timestamp getters return
 * DateTime.MinValue, and the timestamp setters turn MinValue back into a null-valued field. All
 * setters build a new HL7Field for a fixed index and pass it to AppendField.
 */
using System;


namespace BRARETIA.IO.HL7
{
    public class CNSSegment : HL7Segment
    {
        public string StartingNotificationReferenceNumber
        {
            get
            {
                HL7Field field = this[1];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                // Both reference-number fields, 1 and 2, get a CutString length argument of 20.
                value = HL7Field.CutString(value, 20);
                this.AppendField(new HL7Field((HL7Segment)this, 1, value));
            }
        }

        public string EndingNotificationReferenceNumber
        {
            get
            {
                HL7Field field = this[2];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 20);
                this.AppendField(new HL7Field((HL7Segment)this, 2, value));
            }
        }

        /// <summary>
        /// The getter depends on HL7Field.DateTimeValue to parse the stored text; an absent field
        /// gives DateTime.MinValue.
        /// </summary>
        public DateTime StartingNotificationDateTime
        {
            get
            {
                HL7Field field = this[3];
                return field == null ? DateTime.MinValue : field.DateTimeValue;
            }
            set
            {
                // MinValue clears the field with a null value. Any other value is written as 14
                // digits from year to second, dropping fractions of a second and any DateTimeKind.
                if (value != DateTime.MinValue)
                    this.AppendField(new HL7Field((HL7Segment)this, 3, value.ToString("yyyyMMddHHmmss")));
                else
                    this.AppendField(new HL7Field((HL7Segment)this, 3, (string)null));
            }
        }

        public DateTime EndingNotificationDateTime
        {
            get
            {
                HL7Field field = this[4];
                return field == null ? DateTime.MinValue : field.DateTimeValue;
            }
            set
            {
                // Field 4 uses the same format and clearing rule as field 3, so a start and end
                // pair round-trip the same way.
                if (value != DateTime.MinValue)
                    this.AppendField(new HL7Field((HL7Segment)this, 4, value.ToString("yyyyMMddHHmmss")));
                else
                    this.AppendField(new HL7Field((HL7Segment)this, 4, (string)null));
            }
        }

        public string StartingNotificationCode
        {
            get
            {
                HL7Field field = this[5];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                // The code fields 5 and 6 get a length argument of 250.
                value = HL7Field.CutString(value, 250);
                this.AppendField(new HL7Field((HL7Segment)this, 5, value));
            }
        }

        public string EndingNotificationCode
        {
            get
            {
                HL7Field field = this[6];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                this.AppendField(new HL7Field((HL7Segment)this, 6, value));
            }
        }

        public CNSSegment(HL7Message message)
          : base(message)
        {
            // Writes "CNS" into field 0 so a new segment carries its type.
            this.AppendField(new HL7Field((HL7Segment)this, 0, "CNS"));
        }

        /// <summary>
        /// Takes an existing segment's message and _FieldDictionary. Field 0 is left as the source
        /// holds it.
        /// </summary>
        public CNSSegment(HL7Segment segment)
          : base(segment.Message)
        {
            this._FieldDictionary = segment._FieldDictionary;
        }
    }
}
