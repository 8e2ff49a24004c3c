/*
 * Typed wrapper over an "EQL" segment with four string properties at fields 1 to 4. Getters return
 * null for a missing field. Setters pass the value through HL7Field.CutString with that field's
 * bound and append a new HL7Field at the matching index. New segments get the name "EQL" at index
 * 0, while the segment constructor adopts an existing field dictionary.
 */
namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// Query definition.
    /// </summary>
    public class EQLSegment : HL7Segment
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
                _value = HL7Field.CutString(_value, 32);
                // The query tag gets a bound of 32, the same as the query tag in the ERQ segment.
                AppendField(new HL7Field(this, 1, _value));
            }
        }

        /// <summary>
        /// Query response format code.
        /// </summary>
        public string QueryResponseFormatCode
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
                // The response format code uses a bound of 1, the smallest here.
                _value = HL7Field.CutString(_value, 1);
                AppendField(new HL7Field(this, 2, _value));
            }
        }

        /// <summary>
        /// EQL query name.
        /// </summary>
        public string EQLQueryName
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
                _value = HL7Field.CutString(_value, 250);
                AppendField(new HL7Field(this, 3, _value));
            }
        }

        /// <summary>
        /// EQL query statement.
        /// </summary>
        public string EQLQueryStatement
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
                // The query statement allows the largest bound in this class, 4096; the query name
                // above uses 250.
                _value = HL7Field.CutString(_value, 4096);
                AppendField(new HL7Field(this, 4, _value));
            }
        }

        /// <summary>
        /// Creates new group.
        /// </summary>
        /// <param name="message">HL7 message.</param>
        public EQLSegment(HL7Message message)
            : base(message)
        {
            // The name at index 0 comes first, so that the numbered properties address fields 1 to
            // 4 after it.
            AppendField(new HL7Field(this, 0, "EQL"));
        }

        /// <summary>
        /// Initializes new instance of this class.
        /// </summary>
        /// <param name="segment">HL7 segment.</param>
        public EQLSegment(HL7Segment segment)
            : base(segment.Message)
        {
            // The source's dictionary is taken over without writing or checking "EQL" at index 0.
            _FieldDictionary = segment._FieldDictionary;
        }
    }
}
