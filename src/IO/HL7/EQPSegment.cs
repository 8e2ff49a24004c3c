/*
 * Typed wrapper over an "EQP" segment with string fields for event type, file name and transaction
 * data, plus start and end times at fields 3 and 4. Strings go through HL7Field.CutString before
 * AppendField. The times are written as 14-digit text, or as a null field when given
 * DateTime.MinValue, and absent times read back as MinValue. Construction either names a new
 * segment or adopts an existing one's fields.
 */
using System;

namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// Equipment/log service.
    /// </summary>
    public class EQPSegment : HL7Segment
    {
        /// <summary>
        /// Event type.
        /// </summary>
        public string EventType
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
        /// File name.
        /// </summary>
        public string FileName
        {
            get
            {
                HL7Field f = this[2];

                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                string _value = value;
                // The file name bound is 20, far smaller than the 250 used for the event type
                // above.
                _value = HL7Field.CutString(_value, 20);
                AppendField(new HL7Field(this, 2, _value));
            }
        }

        /// <summary>
        /// Start date time.
        /// </summary>
        public DateTime StartDateTime
        {
            get
            {
                HL7Field f = this[3];

                // A missing start time reads as DateTime.MinValue, the same value the setter
                // treats as "clear".
                if (f == null)
                    return DateTime.MinValue;

                return f.DateTimeValue;
            }
            set
            {
                DateTime _value = value;

                // The value is written as year, month, day, 24-hour hour, minute and second in 14
                // digits with no separators; sub-second parts are dropped.
                if (_value != DateTime.MinValue)
                    AppendField(new HL7Field(this, 3, _value.ToString("yyyyMMddHHmmss")));
                else
                    AppendField(new HL7Field(this, 3, null));
            }
        }

        /// <summary>
        /// End date time.
        /// </summary>
        public DateTime EndDateTime
        {
            get
            {
                HL7Field f = this[4];

                if (f == null)
                    return DateTime.MinValue;

                return f.DateTimeValue;
            }
            set
            {
                DateTime _value = value;

                // The end time is set independently of the start time, and nothing compares them,
                // so an end earlier than the start is stored as given.
                if (_value != DateTime.MinValue)
                    AppendField(new HL7Field(this, 4, _value.ToString("yyyyMMddHHmmss")));
                else
                    AppendField(new HL7Field(this, 4, null));
            }
        }

        /// <summary>
        /// Transaction data.
        /// </summary>
        public string TransactionData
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
                // Transaction data takes the largest bound in this class, 65536.
                _value = HL7Field.CutString(_value, 65536);
                AppendField(new HL7Field(this, 5, _value));
            }
        }

        /// <summary>
        /// Creates new group.
        /// </summary>
        /// <param name="message">HL7 message.</param>
        public EQPSegment(HL7Message message)
            : base(message)
        {
            // Only the name at index 0 is appended here.
            AppendField(new HL7Field(this, 0, "EQP"));
        }

        /// <summary>
        /// Initializes new instance of this class.
        /// </summary>
        /// <param name="segment">HL7 segment.</param>
        public EQPSegment(HL7Segment segment)
            : base(segment.Message)
        {
            // The source segment's field dictionary is adopted as is, without writing "EQP".
            _FieldDictionary = segment._FieldDictionary;
        }
    }
}
