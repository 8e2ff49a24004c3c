/*
 * Exposes fields 1 to 31 of a segment identified as "CER" through typed properties: a numeric set
 * id, string fields and seven timestamps. Reads go through the base indexer and map an absent
 * field to null, 0 or DateTime.MinValue. Writes clamp or format the value, wrap it in a new
 * HL7Field at a fixed index and pass it to AppendField. DateTime.MinValue serves as the empty
 * marker in both directions: assigning it stores a field with a null value, and reading an absent
 * field returns it. A segment is created either fresh from a message, which writes the id, or over
 * an existing segment's field dictionary.
 */
using System;


namespace BRARETIA.IO.HL7
{
    public class CERSegment : HL7Segment
    {
        /// <summary>
        /// Field 1. Reading an absent field returns 0, so callers cannot tell a missing set id from
        /// an explicit 0.
        /// </summary>
        public ushort SetID
        {
            get
            {
                HL7Field field = this[1];
                return field == null ? (ushort)0 : field.UShortValue;
            }
            set
            {
                // Out-of-range values are clamped, not rejected: 12345 is written as the text
                // "9999". Values from 0 to 9999 are written unchanged in decimal, so 42 becomes
                // "42".
                ushort num = value;
                if ((int)num > 9999)
                    num = (ushort)9999;
                this.AppendField(new HL7Field((HL7Segment)this, 1, num.ToString()));
            }
        }

        /// <summary>
        /// Fields 2 and 3 get a CutString length argument of 80, shorter than the 250 used for most
        /// other text fields here.
        /// </summary>
        public string SerialNumber
        {
            get
            {
                HL7Field field = this[2];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 80);
                this.AppendField(new HL7Field((HL7Segment)this, 2, value));
            }
        }

        public string Version
        {
            get
            {
                HL7Field field = this[3];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 80);
                this.AppendField(new HL7Field((HL7Segment)this, 3, value));
            }
        }

        /// <summary>
        /// Fields 4 and 5 follow the common text pattern: an absent field reads as null, and a
        /// write passes 250 to CutString before AppendField.
        /// </summary>
        public string GrantingAuthority
        {
            get
            {
                HL7Field field = this[4];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                this.AppendField(new HL7Field((HL7Segment)this, 4, value));
            }
        }

        public string IssuingAuthority
        {
            get
            {
                HL7Field field = this[5];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                this.AppendField(new HL7Field((HL7Segment)this, 5, value));
            }
        }

        /// <summary>
        /// Field 6 gets the largest length argument in this segment, 65536, so a long signature
        /// text can be stored.
        /// </summary>
        public string SignatureOfIssuingAuthority
        {
            get
            {
                HL7Field field = this[6];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 65536);
                this.AppendField(new HL7Field((HL7Segment)this, 6, value));
            }
        }

        /// <summary>
        /// Fields 7 and 19 are the two country fields and get a length argument of 3. The state and
        /// county fields next to them get 250.
        /// </summary>
        public string GrantingCountry
        {
            get
            {
                HL7Field field = this[7];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 3);
                this.AppendField(new HL7Field((HL7Segment)this, 7, value));
            }
        }

        public string GrantingStateProvince
        {
            get
            {
                HL7Field field = this[8];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                this.AppendField(new HL7Field((HL7Segment)this, 8, value));
            }
        }

        public string GrantingCountyParish
        {
            get
            {
                HL7Field field = this[9];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                this.AppendField(new HL7Field((HL7Segment)this, 9, value));
            }
        }

        /// <summary>
        /// Fields 10 to 18 all use the same getter and setter shape with a length argument of 250
        /// and differ only in their index.
        /// </summary>
        public string CertificateType
        {
            get
            {
                HL7Field field = this[10];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                this.AppendField(new HL7Field((HL7Segment)this, 10, value));
            }
        }

        public string CertificateDomain
        {
            get
            {
                HL7Field field = this[11];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                this.AppendField(new HL7Field((HL7Segment)this, 11, value));
            }
        }

        public string SubjectID
        {
            get
            {
                HL7Field field = this[12];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                this.AppendField(new HL7Field((HL7Segment)this, 12, value));
            }
        }

        public string SubjectName
        {
            get
            {
                HL7Field field = this[13];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                this.AppendField(new HL7Field((HL7Segment)this, 13, value));
            }
        }

        public string SubjectDirectoryAttributeExtension
        {
            get
            {
                HL7Field field = this[14];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                this.AppendField(new HL7Field((HL7Segment)this, 14, value));
            }
        }

        public string SubjectPublicKeyInfo
        {
            get
            {
                HL7Field field = this[15];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                this.AppendField(new HL7Field((HL7Segment)this, 15, value));
            }
        }

        public string AuthorityKeyIdentifier
        {
            get
            {
                HL7Field field = this[16];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                this.AppendField(new HL7Field((HL7Segment)this, 16, value));
            }
        }

        public string BasicConstraint
        {
            get
            {
                HL7Field field = this[17];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                this.AppendField(new HL7Field((HL7Segment)this, 17, value));
            }
        }

        public string CRLDistributionPoint
        {
            get
            {
                HL7Field field = this[18];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                this.AppendField(new HL7Field((HL7Segment)this, 18, value));
            }
        }

        /// <summary>
        /// Field 19 mirrors field 7: both country fields get a length of 3, while the jurisdiction
        /// fields 20 to 22 after it get 250.
        /// </summary>
        public string JurisdictionCountry
        {
            get
            {
                HL7Field field = this[19];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 3);
                this.AppendField(new HL7Field((HL7Segment)this, 19, value));
            }
        }

        public string JurisdictionStateProvince
        {
            get
            {
                HL7Field field = this[20];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                this.AppendField(new HL7Field((HL7Segment)this, 20, value));
            }
        }

        public string JurisdictionCountyParish
        {
            get
            {
                HL7Field field = this[21];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                this.AppendField(new HL7Field((HL7Segment)this, 21, value));
            }
        }

        public string JurisdictionBreadth
        {
            get
            {
                HL7Field field = this[22];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                this.AppendField(new HL7Field((HL7Segment)this, 22, value));
            }
        }

        /// <summary>
        /// Field 23 is the first of seven timestamp properties, fields 23 to 29, that share one
        /// pattern. The getter relies on HL7Field.DateTimeValue to turn the stored text into a
        /// DateTime and returns DateTime.MinValue when the field is absent.
        /// </summary>
        public DateTime GrantingDate
        {
            get
            {
                HL7Field field = this[23];
                return field == null ? DateTime.MinValue : field.DateTimeValue;
            }
            set
            {
                // Assigning MinValue clears the field by storing a null value instead of a
                // formatted text, which matches the getter's MinValue default. Any other value
                // becomes 14 digits in year, month, day, hour, minute, second order. Fractions of
                // a second and DateTimeKind are not written, so local and UTC values with the same
                // clock reading produce the same text. ToString gets no format provider, so the
                // current culture's calendar is used.
                if (value != DateTime.MinValue)
                    this.AppendField(new HL7Field((HL7Segment)this, 23, value.ToString("yyyyMMddHHmmss")));
                else
                    this.AppendField(new HL7Field((HL7Segment)this, 23, (string)null));
            }
        }

        public DateTime IssuingDate
        {
            get
            {
                HL7Field field = this[24];
                return field == null ? DateTime.MinValue : field.DateTimeValue;
            }
            set
            {
                // Same clearing rule as field 23: MinValue writes a null-valued field 24, and any
                // other value writes the 14-digit text.
                if (value != DateTime.MinValue)
                    this.AppendField(new HL7Field((HL7Segment)this, 24, value.ToString("yyyyMMddHHmmss")));
                else
                    this.AppendField(new HL7Field((HL7Segment)this, 24, (string)null));
            }
        }

        public DateTime ActivationDate
        {
            get
            {
                HL7Field field = this[25];
                return field == null ? DateTime.MinValue : field.DateTimeValue;
            }
            set
            {
                // Field 25 follows the same pattern. Setting it to MinValue after a real date
                // stores a null-valued field through AppendField rather than skipping the call.
                if (value != DateTime.MinValue)
                    this.AppendField(new HL7Field((HL7Segment)this, 25, value.ToString("yyyyMMddHHmmss")));
                else
                    this.AppendField(new HL7Field((HL7Segment)this, 25, (string)null));
            }
        }

        public DateTime InactivationDate
        {
            get
            {
                HL7Field field = this[26];
                return field == null ? DateTime.MinValue : field.DateTimeValue;
            }
            set
            {
                // Field 26; the same 14-digit format and MinValue clearing as the other
                // timestamps.
                if (value != DateTime.MinValue)
                    this.AppendField(new HL7Field((HL7Segment)this, 26, value.ToString("yyyyMMddHHmmss")));
                else
                    this.AppendField(new HL7Field((HL7Segment)this, 26, (string)null));
            }
        }

        public DateTime ExpirationDate
        {
            get
            {
                HL7Field field = this[27];
                return field == null ? DateTime.MinValue : field.DateTimeValue;
            }
            set
            {
                // Field 27; a value whose time part is midnight is still written with six zero
                // time digits.
                if (value != DateTime.MinValue)
                    this.AppendField(new HL7Field((HL7Segment)this, 27, value.ToString("yyyyMMddHHmmss")));
                else
                    this.AppendField(new HL7Field((HL7Segment)this, 27, (string)null));
            }
        }

        public DateTime RenewalDate
        {
            get
            {
                HL7Field field = this[28];
                return field == null ? DateTime.MinValue : field.DateTimeValue;
            }
            set
            {
                // Field 28 follows the shared timestamp pattern unchanged.
                if (value != DateTime.MinValue)
                    this.AppendField(new HL7Field((HL7Segment)this, 28, value.ToString("yyyyMMddHHmmss")));
                else
                    this.AppendField(new HL7Field((HL7Segment)this, 28, (string)null));
            }
        }

        public DateTime RevocationDate
        {
            get
            {
                HL7Field field = this[29];
                return field == null ? DateTime.MinValue : field.DateTimeValue;
            }
            set
            {
                // Field 29, the last timestamp; any change to the format string here should be
                // made to fields 23 to 28 as well, so all seven stay alike.
                if (value != DateTime.MinValue)
                    this.AppendField(new HL7Field((HL7Segment)this, 29, value.ToString("yyyyMMddHHmmss")));
                else
                    this.AppendField(new HL7Field((HL7Segment)this, 29, (string)null));
            }
        }

        /// <summary>
        /// Fields 30 and 31 return to the plain string pattern, with a length argument of 250.
        /// </summary>
        public string RevocationReasonCode
        {
            get
            {
                HL7Field field = this[30];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                this.AppendField(new HL7Field((HL7Segment)this, 30, value));
            }
        }

        public string CertificateStatus
        {
            get
            {
                HL7Field field = this[31];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                this.AppendField(new HL7Field((HL7Segment)this, 31, value));
            }
        }

        /// <summary>
        /// Writes "CER" into field 0 so a newly built segment carries its type before any property
        /// is set.
        /// </summary>
        public CERSegment(HL7Message message)
          : base(message)
        {
            this.AppendField(new HL7Field((HL7Segment)this, 0, "CER"));
        }

        /// <summary>
        /// Wraps an existing segment: it uses the source's message and takes its _FieldDictionary.
        /// Field 0 is not rewritten, so the id comes from the source.
        /// </summary>
        public CERSegment(HL7Segment segment)
          : base(segment.Message)
        {
            this._FieldDictionary = segment._FieldDictionary;
        }
    }
}
