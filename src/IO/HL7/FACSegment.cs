/*
 * Typed wrapper over a "FAC" segment with twelve string properties at fields 1 to 12. Every getter
 * returns null when its field is missing. Every setter passes the value through HL7Field.CutString
 * with a bound and appends a new HL7Field at that index. The fields form three groups: facility (1
 * to 4), contact (5 to 8) and signature authority (9 to 12). The last two groups use the same
 * layout and bounds. A new segment is named "FAC" at index 0, while the segment constructor adopts
 * an existing segment's field dictionary.
 */
namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// Facility detail.
    /// </summary>
    public class FACSegment : HL7Segment
    {
        /// <summary>
        /// Facility ID.
        /// </summary>
        public string FacilityID
        {
            get
            {
                HL7Field f = this[1];

                // A missing field reads as null, which every property in this class shares.
                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                string _value = value;
                // The facility ID has a bound of 20.
                _value = HL7Field.CutString(_value, 20);
                AppendField(new HL7Field(this, 1, _value));
            }
        }

        /// <summary>
        /// Facility type.
        /// </summary>
        public string FacilityType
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
                // The facility type uses a bound of 1, the smallest in this class.
                _value = HL7Field.CutString(_value, 1);
                AppendField(new HL7Field(this, 2, _value));
            }
        }

        /// <summary>
        /// Facility address.
        /// </summary>
        public string FacilityAddress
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
                // Address and telecommunication fields in all three groups use a bound of 250, so
                // they are held as single strings here.
                _value = HL7Field.CutString(_value, 250);
                AppendField(new HL7Field(this, 3, _value));
            }
        }

        /// <summary>
        /// Facility telecommunication.
        /// </summary>
        public string FacilityTelecommunication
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
        /// Contact person.
        /// </summary>
        public string ContactPerson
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
        /// Contact title.
        /// </summary>
        public string ContactTitle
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
                // Titles use a bound of 60, the same for the contact title and the signature
                // authority title.
                _value = HL7Field.CutString(_value, 60);
                AppendField(new HL7Field(this, 6, _value));
            }
        }

        /// <summary>
        /// Contact address.
        /// </summary>
        public string ContactAddress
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
                _value = HL7Field.CutString(_value, 250);
                AppendField(new HL7Field(this, 7, _value));
            }
        }

        /// <summary>
        /// Contact telecommunication.
        /// </summary>
        public string ContactTelecommunication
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
                // Contact telecommunication is the last field of the contact group; the signature
                // authority group starts at field 9.
                _value = HL7Field.CutString(_value, 250);
                AppendField(new HL7Field(this, 8, _value));
            }
        }

        /// <summary>
        /// Signature authority.
        /// </summary>
        public string SignatureAuthority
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
                // Fields 9 to 12 repeat the contact layout of fields 5 to 8: a person at 250, a
                // title at 60, then an address and a telecommunication at 250. Moving a bound in
                // one group leaves the other group unchanged.
                _value = HL7Field.CutString(_value, 250);
                AppendField(new HL7Field(this, 9, _value));
            }
        }

        /// <summary>
        /// Signature authority title.
        /// </summary>
        public string SignatureAuthorityTitle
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
                _value = HL7Field.CutString(_value, 60);
                AppendField(new HL7Field(this, 10, _value));
            }
        }

        /// <summary>
        /// Signature authority address.
        /// </summary>
        public string SignatureAuthorityAddress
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
                _value = HL7Field.CutString(_value, 250);
                AppendField(new HL7Field(this, 11, _value));
            }
        }

        /// <summary>
        /// Signature authority telecommunication.
        /// </summary>
        public string SignatureAuthorityTelecommunication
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
                _value = HL7Field.CutString(_value, 250);
                AppendField(new HL7Field(this, 12, _value));
            }
        }

        /// <summary>
        /// Creates new group.
        /// </summary>
        /// <param name="message">HL7 message.</param>
        public FACSegment(HL7Message message)
            : base(message)
        {
            // Only the name at index 0 is appended, and the twelve numbered fields stay unset
            // until assigned.
            AppendField(new HL7Field(this, 0, "FAC"));
        }

        /// <summary>
        /// Initializes new instance of this class.
        /// </summary>
        /// <param name="segment">HL7 segment.</param>
        public FACSegment(HL7Segment segment)
            : base(segment.Message)
        {
            // The source segment's field dictionary is adopted, and the name at index 0 is not
            // checked against "FAC".
            _FieldDictionary = segment._FieldDictionary;
        }
    }
}
