/*
 * Wraps an MFI segment with four string fields and two dates at positions 1 to 6; "MFI" is written
 * at position 0 when the segment is built for a message. Getters return null, or DateTime.MinValue
 * for the dates, when a position has no field. String setters cut the value to the field's limit,
 * and date setters write a 14-character timestamp, or a null value for DateTime.MinValue. The
 * segment constructor takes over an existing field dictionary instead.
 */
using System;

namespace BRARETIA.IO.HL7
{
    public class MFISegment : HL7Segment
    {
        public string MasterFileIdentifier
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
                string v = HL7Field.CutString(value, 250);

                AppendField(new HL7Field(this, 1, v));
            }
        }
        public string MasterFileApplicationIdentifier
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
                // MasterFileApplicationIdentifier uses a limit of 180, between
                // MasterFileIdentifier's 250 and FileLevelEventCode's 3.
                string v = HL7Field.CutString(value, 180);

                AppendField(new HL7Field(this, 2, v));
            }
        }
        public string FileLevelEventCode
        {
            get
            {
                HL7Field field = this[3];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string v = HL7Field.CutString(value, 3);

                AppendField(new HL7Field(this, 3, v));
            }
        }
        /// <summary>
        /// EnteredDateTime and EffectiveDateTime both treat DateTime.MinValue as the empty value,
        /// on read and on write.
        /// </summary>
        public DateTime EnteredDateTime
        {
            get
            {
                HL7Field field = this[4];
                if (field == null)
                    return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                if (value != DateTime.MinValue)
                {
                    AppendField(new HL7Field(this, 4, value.ToString("yyyyMMddHHmmss")));
                }
                else
                {
                    // Even the empty case calls AppendField, passing null for position 4.
                    AppendField(new HL7Field(this, 4, null));
                }
            }
        }
        public DateTime EffectiveDateTime
        {
            get
            {
                HL7Field field = this[5];
                if (field == null)
                    return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                if (value != DateTime.MinValue)
                {
                    AppendField(new HL7Field(this, 5, value.ToString("yyyyMMddHHmmss")));
                }
                else
                {
                    AppendField(new HL7Field(this, 5, null));
                }
            }
        }
        public string ResponseLevelCode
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
                // ResponseLevelCode is held to a limit of 2.
                string v = HL7Field.CutString(value, 2);

                AppendField(new HL7Field(this, 6, v));
            }
        }

        public MFISegment(HL7Message message) : base(message)
        {
            AppendField(new HL7Field(this, 0, "MFI"));
        }
        /// <summary>
        /// This constructor writes no type code; position 0 and every other field come from the
        /// given segment's dictionary.
        /// </summary>
        public MFISegment(HL7Segment segment) : base(segment.Message)
        {
            _FieldDictionary = segment._FieldDictionary;
        }
    }
}
