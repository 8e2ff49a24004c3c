/*
 * Typed wrapper over an "ECR" segment with a response string at field 1, a completion time at
 * field 2 and a parameter string at field 3. Strings go through HL7Field.CutString before
 * AppendField. The date is written as compact text, and a missing date reads back as
 * DateTime.MinValue. Construction either names a new segment or adopts an existing segment's
 * fields.
 */
using System;

namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// Command response.
    /// </summary>
    public class ECRSegment : HL7Segment
    {
        /// <summary>
        /// Command response.
        /// </summary>
        public string CommandResponse
        {
            get
            {
                HL7Field f = this[1];

                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                string _value = value;
                _value = HL7Field.CutString(_value, 250);
                AppendField(new HL7Field(this, 1, _value));
            }
        }

        /// <summary>
        /// Date time completed.
        /// </summary>
        public DateTime DateTimeCompleted
        {
            get
            {
                HL7Field f = this[2];

                // An absent field reads as DateTime.MinValue. The setter below maps that same
                // value to a null field, so MinValue means "not set" in both directions.
                if (f == null)
                    return DateTime.MinValue;

                return f.DateTimeValue;
            }
            set
            {
                DateTime _value = value;

                // Any other value is written as 14 digits: year, month, day, 24-hour hour, minute
                // and second. Sub-second parts and any offset are not written.
                if (_value != DateTime.MinValue)
                    AppendField(new HL7Field(this, 2, _value.ToString("yyyyMMddHHmmss")));
                else
                    AppendField(new HL7Field(this, 2, null));
            }
        }

        /// <summary>
        /// Command response parameters.
        /// </summary>
        public string CommandResponseParameters
        {
            get
            {
                HL7Field f = this[3];

                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                string _value = value;
                // The parameters field takes a bound of 65536, while the command response above
                // uses 250.
                _value = HL7Field.CutString(_value, 65536);
                AppendField(new HL7Field(this, 3, _value));
            }
        }

        /// <summary>
        /// Creates new group.
        /// </summary>
        /// <param name="message">HL7 message.</param>
        public ECRSegment(HL7Message message)
            : base(message)
        {
            AppendField(new HL7Field(this, 0, "ECR"));
        }

        /// <summary>
        /// Initializes new instance of this class.
        /// </summary>
        /// <param name="segment">HL7 segment.</param>
        public ECRSegment(HL7Segment segment)
            : base(segment.Message)
        {
            // The source's field dictionary is taken over as is, and index 0 is not rewritten as
            // "ECR".
            _FieldDictionary = segment._FieldDictionary;
        }
    }
}
