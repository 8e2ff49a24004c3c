/*
 * Typed wrapper over an "EVN" segment that mixes string fields with three timestamps: recorded at
 * field 2, planned at field 3 and occurred at field 6. Strings go through HL7Field.CutString
 * before AppendField. Each timestamp is written as 14-digit text, a MinValue timestamp is written
 * as a null field, and an absent one reads back as MinValue. Unlike the other segments shown, the
 * message constructor also stamps the recorded time with the current local clock, whereas the
 * segment constructor only adopts existing fields.
 */
using System;

namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// Event type.
    /// </summary>
    public class EVNSegment : HL7Segment
    {
        /// <summary>
        /// Event type code.
        /// </summary>
        public string EventTypeCode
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
                // The event type code has a bound of 26.
                _value = HL7Field.CutString(_value, 26);
                AppendField(new HL7Field(this, 1, _value));
            }
        }

        /// <summary>
        /// Recorded date time.
        /// </summary>
        public DateTime RecordedDateTime
        {
            get
            {
                HL7Field f = this[2];

                // An absent recorded time reads as DateTime.MinValue.
                if (f == null)
                    return DateTime.MinValue;

                return f.DateTimeValue;
            }
            set
            {
                DateTime _value = value;

                // The time is written as year, month, day, 24-hour hour, minute and second in 14
                // digits; no time-zone offset is written, so local and UTC values look the same in
                // the field.
                if (_value != DateTime.MinValue)
                    AppendField(new HL7Field(this, 2, _value.ToString("yyyyMMddHHmmss")));
                else
                    AppendField(new HL7Field(this, 2, null));
            }
        }

        /// <summary>
        /// Planned date time.
        /// </summary>
        public DateTime PlannedDateTime
        {
            get
            {
                HL7Field f = this[3];

                if (f == null)
                    return DateTime.MinValue;

                return f.DateTimeValue;
            }
            set
            {
                DateTime _value = value;

                if (_value != DateTime.MinValue)
                    AppendField(new HL7Field(this, 3, _value.ToString("yyyyMMddHHmmss")));
                else
                    AppendField(new HL7Field(this, 3, null));
            }
        }

        /// <summary>
        /// Event reason code.
        /// </summary>
        public string EventReasonCode
        {
            get
            {
                HL7Field f = this[4];

                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                string _value = value;
                // The event reason code uses a bound of 3.
                _value = HL7Field.CutString(_value, 3);
                AppendField(new HL7Field(this, 4, _value));
            }
        }

        /// <summary>
        /// Operator ID.
        /// </summary>
        public string OperatorID
        {
            get
            {
                HL7Field f = this[5];

                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                string _value = value;
                _value = HL7Field.CutString(_value, 250);
                AppendField(new HL7Field(this, 5, _value));
            }
        }

        /// <summary>
        /// Event occurred.
        /// </summary>
        public DateTime EventOccurred
        {
            get
            {
                HL7Field f = this[6];

                // The occurred time follows the same MinValue-for-absent rule as the recorded and
                // planned times.
                if (f == null)
                    return DateTime.MinValue;

                return f.DateTimeValue;
            }
            set
            {
                DateTime _value = value;

                if (_value != DateTime.MinValue)
                    AppendField(new HL7Field(this, 6, _value.ToString("yyyyMMddHHmmss")));
                else
                    AppendField(new HL7Field(this, 6, null));
            }
        }

        /// <summary>
        /// Event facility.
        /// </summary>
        public string EventFacility
        {
            get
            {
                HL7Field f = this[7];

                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                string _value = value;
                // The event facility uses a bound of 241.
                _value = HL7Field.CutString(_value, 241);
                AppendField(new HL7Field(this, 7, _value));
            }
        }

        /// <summary>
        /// Creates new group.
        /// </summary>
        /// <param name="message">HL7 message.</param>
        public EVNSegment(HL7Message message)
            : base(message)
        {
            // The name goes in at index 0 before the recorded time is set.
            AppendField(new HL7Field(this, 0, "EVN"));
            // Goes through the property setter, so a new segment already holds field 2 as 14-digit
            // local time. Assigning MinValue afterwards turns it back into a null field.
            RecordedDateTime = DateTime.Now;
        }

        /// <summary>
        /// Initializes new instance of this class.
        /// </summary>
        /// <param name="segment">HL7 segment.</param>
        public EVNSegment(HL7Segment segment)
            : base(segment.Message)
        {
            // No timestamp is added here, so a wrapped segment keeps whatever field 2 its source
            // had, or none.
            _FieldDictionary = segment._FieldDictionary;
        }
    }
}
