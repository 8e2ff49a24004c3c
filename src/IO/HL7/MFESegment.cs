/*
 * Wraps an MFE segment with four string fields and one effective date at positions 1 to 5; "MFE"
 * is written at position 0 when the segment is created for a message. Missing fields read as null,
 * or as DateTime.MinValue for the date. Setters apply HL7Field.CutString limits or date formatting
 * before calling AppendField.
 */
using System;

namespace BRARETIA.IO.HL7
{
    public class MFESegment : HL7Segment
    {
        public string RecordLevelEventCode
        {
            get
            {
                HL7Field field = this[1];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string v = HL7Field.CutString(value, 3);

                AppendField(new HL7Field(this, 1, v));
            }
        }
        public string MFNControlID
        {
            get
            {
                HL7Field field = this[2];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string v = HL7Field.CutString(value, 20);

                AppendField(new HL7Field(this, 2, v));
            }
        }
        public DateTime EffectiveDateTime
        {
            get
            {
                HL7Field field = this[3];
                if (field == null)
                    return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                // The effective date becomes a 14-character timestamp; DateTime.MinValue instead
                // writes a null value at position 3.
                if (value != DateTime.MinValue)
                {
                    AppendField(new HL7Field(this, 3, value.ToString("yyyyMMddHHmmss")));
                }
                else
                {
                    AppendField(new HL7Field(this, 3, null));
                }
            }
        }
        public string PrimaryKeyValue
        {
            get
            {
                HL7Field field = this[4];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                // PrimaryKeyValue sits at position 4 here, one earlier than in MFA, because this
                // segment has no error-return field.
                string v = HL7Field.CutString(value, 250);

                AppendField(new HL7Field(this, 4, v));
            }
        }
        public string PrimaryKeyValueType
        {
            get
            {
                HL7Field field = this[5];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string v = HL7Field.CutString(value, 3);

                AppendField(new HL7Field(this, 5, v));
            }
        }

        public MFESegment(HL7Message message) : base(message)
        {
            AppendField(new HL7Field(this, 0, "MFE"));
        }
        /// <summary>
        /// Nothing is written at position 0; the dictionary of the given segment supplies it along
        /// with every other field.
        /// </summary>
        public MFESegment(HL7Segment segment) : base(segment.Message)
        {
            _FieldDictionary = segment._FieldDictionary;
        }
    }
}
