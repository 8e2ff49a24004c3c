/*
 * Typed wrapper over a "DSP" segment. Fields 1 and 2 are numeric properties that clamp to 9999 and
 * store decimal text. Fields 3 to 5 are strings that go through HL7Field.CutString with a
 * per-field bound before AppendField. Missing fields read as 0 or null. The message constructor
 * writes the name at index 0, and the segment constructor adopts another segment's field
 * dictionary.
 */
namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// Display data line.
    /// </summary>
    public class DSPSegment : HL7Segment
    {
        /// <summary>
        /// Segment set ID.
        /// </summary>
        public ushort SetID
        {
            get
            {
                HL7Field f = this[1];

                // An absent field reads as 0. A caller that must know whether set ID was sent at
                // all has to check the indexer for null.
                if (f == null)
                    return 0;

                return f.UShortValue;
            }
            set
            {
                ushort _value = value;
                // Values above 9999 are clamped rather than rejected, so the stored text never
                // exceeds four digits: 12000 is written as "9999", while 42 is written as "42".
                if (_value > 9999)
                    _value = 9999;
                AppendField(new HL7Field(this, 1, _value.ToString()));
            }
        }

        /// <summary>
        /// Display level.
        /// </summary>
        public ushort DisplayLevel
        {
            get
            {
                HL7Field f = this[2];

                if (f == null)
                    return 0;

                return f.UShortValue;
            }
            set
            {
                ushort _value = value;
                // The display level uses the same clamp and the same 0-when-absent read as set ID.
                if (_value > 9999)
                    _value = 9999;
                AppendField(new HL7Field(this, 2, _value.ToString()));
            }
        }

        /// <summary>
        /// Data line to be displayed.
        /// </summary>
        public string DataLine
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
                // Data line has a bound of 300, the largest in this class; the breakpoint and
                // result ID below use 2 and 20.
                _value = HL7Field.CutString(_value, 300);
                AppendField(new HL7Field(this, 3, _value));
            }
        }

        /// <summary>
        /// Logical breakpoint.
        /// </summary>
        public string LogicalBreakPoint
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
                _value = HL7Field.CutString(_value, 2);
                AppendField(new HL7Field(this, 4, _value));
            }
        }

        /// <summary>
        /// Result ID.
        /// </summary>
        public string ResultID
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
                _value = HL7Field.CutString(_value, 20);
                AppendField(new HL7Field(this, 5, _value));
            }
        }

        /// <summary>
        /// Creates new group.
        /// </summary>
        /// <param name="message">HL7 message.</param>
        public DSPSegment(HL7Message message)
            : base(message)
        {
            AppendField(new HL7Field(this, 0, "DSP"));
        }

        /// <summary>
        /// Initializes new instance of this class.
        /// </summary>
        /// <param name="segment">HL7 segment.</param>
        public DSPSegment(HL7Segment segment)
            : base(segment.Message)
        {
            // The source segment's field dictionary is adopted as is, without writing or checking
            // "DSP" at index 0.
            _FieldDictionary = segment._FieldDictionary;
        }
    }
}
