/*
 * Typed wrapper over an "ERR" segment with twelve string properties at fields 1 to 12. Every
 * getter returns null for a missing field and otherwise that field's Value. Every setter passes
 * the value through HL7Field.CutString with a field-specific bound, from 2 to 2048, then appends a
 * new HL7Field at the same index. A new segment is named "ERR" at index 0, and the segment
 * constructor takes over an existing segment's field dictionary instead.
 */
namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// Error code.
    /// </summary>
    public class ERRSegment : HL7Segment
    {
        /// <summary>
        /// Error code and location.
        /// </summary>
        public string ErrorCodeAndLocation
        {
            get
            {
                HL7Field f = this[1];

                // A missing field reads as null, not as an empty string.
                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                string _value = value;
                // The error code and location field has a bound of 493.
                _value = HL7Field.CutString(_value, 493);
                AppendField(new HL7Field(this, 1, _value));
            }
        }

        /// <summary>
        /// Error location.
        /// </summary>
        public string ErrorLocation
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
                // The error location field has a bound of 18, separate from the combined
                // code-and-location field above.
                _value = HL7Field.CutString(_value, 18);
                AppendField(new HL7Field(this, 2, _value));
            }
        }

        /// <summary>
        /// HL7 error code.
        /// </summary>
        public string HL7ErrorCode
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
                // A bound of 705 is shared by this field, the application error code, the override
                // type and the override reason code.
                _value = HL7Field.CutString(_value, 705);
                AppendField(new HL7Field(this, 3, _value));
            }
        }

        /// <summary>
        /// Severity.
        /// </summary>
        public string Severity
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
                // Like the other setters, this one takes the value as given, so assigning
                // null clears the field.
                string _value = value;
                // The bound of 2 for severity is the smallest in this class.
                _value = HL7Field.CutString(_value, 2);
                AppendField(new HL7Field(this, 4, _value));
            }
        }

        /// <summary>
        /// Application error code.
        /// </summary>
        public string ApplicationErrorCode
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
                _value = HL7Field.CutString(_value, 705);
                AppendField(new HL7Field(this, 5, _value));
            }
        }

        /// <summary>
        /// Application error parameter.
        /// </summary>
        public string ApplicationErrorParameter
        {
            get
            {
                HL7Field f = this[6];

                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                string _value = value;
                // The application error parameter uses a bound of 80.
                _value = HL7Field.CutString(_value, 80);
                AppendField(new HL7Field(this, 6, _value));
            }
        }

        /// <summary>
        /// Diagnostic information.
        /// </summary>
        public string DiagnosticInformation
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
                // Diagnostic information allows the largest bound here, 2048, while the user
                // message below uses 250.
                _value = HL7Field.CutString(_value, 2048);
                AppendField(new HL7Field(this, 7, _value));
            }
        }

        /// <summary>
        /// User message.
        /// </summary>
        public string UserMessage
        {
            get
            {
                HL7Field f = this[8];

                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                string _value = value;
                _value = HL7Field.CutString(_value, 250);
                AppendField(new HL7Field(this, 8, _value));
            }
        }

        /// <summary>
        /// Inform person indicator.
        /// </summary>
        public string InformPersonIndicator
        {
            get
            {
                HL7Field f = this[9];

                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                string _value = value;
                // The inform person indicator uses a bound of 20.
                _value = HL7Field.CutString(_value, 20);
                AppendField(new HL7Field(this, 9, _value));
            }
        }

        /// <summary>
        /// Override type.
        /// </summary>
        public string OverrideType
        {
            get
            {
                HL7Field f = this[10];

                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                string _value = value;
                _value = HL7Field.CutString(_value, 705);
                AppendField(new HL7Field(this, 10, _value));
            }
        }

        /// <summary>
        /// Override reason code.
        /// </summary>
        public string OverrideReasonCode
        {
            get
            {
                HL7Field f = this[11];

                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                string _value = value;
                _value = HL7Field.CutString(_value, 705);
                AppendField(new HL7Field(this, 11, _value));
            }
        }

        /// <summary>
        /// Help desk contact point.
        /// </summary>
        public string HelpDeskContactPoint
        {
            get
            {
                HL7Field f = this[12];

                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                string _value = value;
                // The help desk contact point has a bound of 652.
                _value = HL7Field.CutString(_value, 652);
                AppendField(new HL7Field(this, 12, _value));
            }
        }


        /// <summary>
        /// Creates new group.
        /// </summary>
        /// <param name="message">HL7 message.</param>
        public ERRSegment(HL7Message message)
            : base(message)
        {
            // New segments carry only the name at index 0 until the setters add fields 1 to 12.
            AppendField(new HL7Field(this, 0, "ERR"));
        }

        /// <summary>
        /// Initializes new instance of this class.
        /// </summary>
        /// <param name="segment">HL7 segment.</param>
        public ERRSegment(HL7Segment segment)
            : base(segment.Message)
        {
            // The source segment's field dictionary is adopted, and "ERR" is not written or
            // checked.
            _FieldDictionary = segment._FieldDictionary;
        }
    }
}
