/*
 * Typed wrapper over an "ERQ" segment with a query tag, an event identifier and an input parameter
 * list at fields 1 to 3. Each getter returns null when its field is missing. Each setter bounds
 * the value through HL7Field.CutString and appends a new field at its index. The constructors
 * either name a new segment or adopt an existing segment's fields.
 */
namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// Event replay query.
    /// </summary>
    public class ERQSegment : HL7Segment
    {
        /// <summary>
        /// Query tag.
        /// </summary>
        public string QueryTag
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
                // The bound of 32 matches the EQL query tag.
                _value = HL7Field.CutString(_value, 32);
                AppendField(new HL7Field(this, 1, _value));
            }
        }

        /// <summary>
        /// Event identifier.
        /// </summary>
        public string EventIdentifier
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
        /// Input parameter list.
        /// </summary>
        public string InputParameterList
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
                // The input parameter list is one string with a bound of 256, so splitting it into
                // parameters is left to the caller.
                _value = HL7Field.CutString(_value, 256);
                AppendField(new HL7Field(this, 3, _value));
            }
        }

        /// <summary>
        /// Creates new group.
        /// </summary>
        /// <param name="message">HL7 message.</param>
        public ERQSegment(HL7Message message)
            : base(message)
        {
            // Only the name at index 0 is appended.
            AppendField(new HL7Field(this, 0, "ERQ"));
        }

        /// <summary>
        /// Reinterprets an existing segment as ERQ. Because segment.Message is read for the base
        /// call, a null argument throws NullReferenceException.
        /// </summary>
        public ERQSegment(HL7Segment segment)
            : base(segment.Message)
        {
            // Adopts the source's field dictionary instead of writing "ERQ", so index 0 keeps
            // whatever the source had.
            this._FieldDictionary = segment._FieldDictionary;
        }
    }
}
