/*
 * Wraps an MFA segment: five string fields and one date at positions 1 to 6, with "MFA" at
 * position 0 for segments created from a message. Getters fall back to null, or to
 * DateTime.MinValue for the date, when the field is missing. String setters cut the value with a
 * field-specific limit, and the date setter writes either a 14-character timestamp or a null
 * value. Each setter finishes with one AppendField call.
 */
using System;

namespace BRARETIA.IO.HL7
{
    public class MFASegment : HL7Segment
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
                // RecordLevelEventCode and PrimaryKeyValueType share a limit of 3; MFNControlID
                // uses 20.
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
        public DateTime EventCompletionDateTime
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
                // Any date other than DateTime.MinValue is written as year, month, day, hour,
                // minute and second, for example fourteen digits with no separators.
                if (value != DateTime.MinValue)
                {
                    AppendField(new HL7Field(this, 3, value.ToString("yyyyMMddHHmmss")));
                }
                else
                {
                    // Assigning DateTime.MinValue clears the value by writing a null field rather
                    // than skipping the write.
                    AppendField(new HL7Field(this, 3, null));
                }
            }
        }
        public string MFNRecordLevelErrorReturn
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
                string v = HL7Field.CutString(value, 250);

                AppendField(new HL7Field(this, 4, v));
            }
        }
        public string PrimaryKeyValue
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
                // PrimaryKeyValue here allows 250, unlike the 200 used for the same property name
                // in the location segments.
                string v = HL7Field.CutString(value, 250);

                AppendField(new HL7Field(this, 5, v));
            }
        }
        public string PrimaryKeyValueType
        {
            get
            {
                HL7Field field = this[6];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string v = HL7Field.CutString(value, 3);

                AppendField(new HL7Field(this, 6, v));
            }
        }

        public MFASegment(HL7Message message) : base(message)
        {
            AppendField(new HL7Field(this, 0, "MFA"));
        }
        /// <summary>
        /// The source segment's dictionary and message are reused, and no field is written at
        /// position 0.
        /// </summary>
        public MFASegment(HL7Segment segment) : base(segment.Message)
        {
            _FieldDictionary = segment._FieldDictionary;
        }
    }
}
