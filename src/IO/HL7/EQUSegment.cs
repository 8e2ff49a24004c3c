/*
 * Typed wrapper over an "EQU" segment with an instance identifier at field 1, an event time at
 * field 2, and three state strings at fields 3 to 5. Strings pass through HL7Field.CutString
 * before AppendField. The time is written as 14-digit text, and a missing time reads as
 * DateTime.MinValue. A new segment gets "EQU" at index 0, while the segment constructor adopts
 * another segment's field dictionary.
 */
using System;

namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// Equipment detail.
    /// </summary>
    public class EQUSegment : HL7Segment
    {
        /// <summary>
        /// Equipment instance identifier.
        /// </summary>
        public string EquipmentInstanceIdentifier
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
                // The instance identifier uses a bound of 22.
                _value = HL7Field.CutString(_value, 22);
                AppendField(new HL7Field(this, 1, _value));
            }
        }

        /// <summary>
        /// Event date time.
        /// </summary>
        public DateTime EventDateTime
        {
            get
            {
                HL7Field f = this[2];

                // An absent event time reads as DateTime.MinValue, and setting MinValue writes a
                // null field, so the two sides agree on "no time".
                if (f == null)
                    return DateTime.MinValue;

                return f.DateTimeValue;
            }
            set
            {
                DateTime _value = value;

                // The 14-digit form holds year, month, day, 24-hour hour, minute and second, with
                // no offset or fractional seconds.
                if (_value != DateTime.MinValue)
                    AppendField(new HL7Field(this, 2, _value.ToString("yyyyMMddHHmmss")));
                else
                    AppendField(new HL7Field(this, 2, null));
            }
        }

        /// <summary>
        /// Equipment state.
        /// </summary>
        public string EquipmentState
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
                // Equipment state, control state and alert level are all free text with a bound of
                // 250; no code list is checked.
                _value = HL7Field.CutString(_value, 250);
                AppendField(new HL7Field(this, 3, _value));
            }
        }

        /// <summary>
        /// Local/remote control state.
        /// </summary>
        public string LocalRemoteControlState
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
                _value = HL7Field.CutString(_value, 250);
                AppendField(new HL7Field(this, 4, _value));
            }
        }

        /// <summary>
        /// Alert level.
        /// </summary>
        public string AlertLevel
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
        /// Creates new group.
        /// </summary>
        /// <param name="message">HL7 message.</param>
        public EQUSegment(HL7Message message)
            : base(message)
        {
            // The name is written at index 0 so that fields 1 to 5 follow it.
            AppendField(new HL7Field(this, 0, "EQU"));
        }

        /// <summary>
        /// Initializes new instance of this class.
        /// </summary>
        /// <param name="segment">HL7 segment.</param>
        public EQUSegment(HL7Segment segment)
            : base(segment.Message)
        {
            // The source's dictionary is taken over without checking that index 0 says "EQU".
            _FieldDictionary = segment._FieldDictionary;
        }
    }
}
