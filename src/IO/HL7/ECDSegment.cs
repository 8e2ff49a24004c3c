/*
 * Typed wrapper over an "ECD" segment whose five properties are all strings at fields 1 to 5. Each
 * getter returns null for a missing field and otherwise that field's Value. Each setter passes the
 * value through HL7Field.CutString, with bounds ranging from 20 to 65536, and appends a new
 * HL7Field at its index. Construction either names a new segment "ECD" or adopts the field
 * dictionary of an existing segment.
 */
namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// Reference command.
    /// </summary>
    public class ECDSegment : HL7Segment
    {
        /// <summary>
        /// Reference command number.
        /// </summary>
        public string ReferenceCommandNumber
        {
            get
            {
                HL7Field f = this[1];

                // A missing field reads as null rather than an empty string, so callers must
                // handle null from every property here.
                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                string _value = value;
                _value = HL7Field.CutString(_value, 20);
                AppendField(new HL7Field(this, 1, _value));
            }
        }

        /// <summary>
        /// Remote control command.
        /// </summary>
        public string RemoteControlCommand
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
                _value = HL7Field.CutString(_value, 250);
                AppendField(new HL7Field(this, 2, _value));
            }
        }

        /// <summary>
        /// Response required.
        /// </summary>
        public string ResponseRequired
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
                // Response required is stored as free text with a bound of 80; no particular code
                // values are enforced.
                _value = HL7Field.CutString(_value, 80);
                AppendField(new HL7Field(this, 3, _value));
            }
        }

        /// <summary>
        /// Requested completion time.
        /// </summary>
        public string RequestedCompletionTime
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
                // Requested completion time is a string, not a DateTime, so no date formatting
                // happens here and the caller supplies the text in its final form.
                _value = HL7Field.CutString(_value, 200);
                AppendField(new HL7Field(this, 4, _value));
            }
        }

        /// <summary>
        /// Parameters.
        /// </summary>
        public string Parameters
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
                // Parameters get the largest bound in this class, 65536.
                _value = HL7Field.CutString(_value, 65536);
                AppendField(new HL7Field(this, 5, _value));
            }
        }

        /// <summary>
        /// Creates new group.
        /// </summary>
        /// <param name="message">HL7 message.</param>
        public ECDSegment(HL7Message message)
            : base(message)
        {
            // The name is written at index 0 so that the numbered properties line up with fields 1
            // to 5 after it.
            AppendField(new HL7Field(this, 0, "ECD"));
        }

        /// <summary>
        /// Initializes new instance of this class.
        /// </summary>
        /// <param name="segment">HL7 segment.</param>
        public ECDSegment(HL7Segment segment)
            : base(segment.Message)
        {
            // The source segment's field dictionary is adopted, and its name at index 0 is not
            // checked against "ECD".
            _FieldDictionary = segment._FieldDictionary;
        }
    }
}
