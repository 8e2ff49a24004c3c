/*
 * Maps an LAN segment onto a numeric SetID at position 1 and three code strings at positions 2 to
 * 4, each cut with a limit of 250. Missing fields read as 0 for SetID and as null for the codes.
 * New segments get "LAN" at position 0.
 */
namespace BRARETIA.IO.HL7
{
    public class LANSegment : HL7Segment
    {
        public ushort SetID
        {
            get
            {
                HL7Field field = this[1];
                // A missing field reads as 0, so through this getter an unset SetID cannot be told
                // apart from one stored as 0.
                if (field == null)
                    return 0;
                return field.UShortValue;
            }
            set
            {
                // Values above 9999 are clamped rather than rejected, so the stored text has at
                // most four digits. Assigning 12345 stores "9999", while 42 stores "42".
                if (value > 9999) value = 9999;
                AppendField(new HL7Field(this, 1, value.ToString()));
            }
        }
        public string LanguageCode
        {
            get
            {
                HL7Field field = this[2];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string v = HL7Field.CutString(value, 250);

                AppendField(new HL7Field(this, 2, v));
            }
        }
        public string LanguageAbilityCode
        {
            get
            {
                HL7Field field = this[3];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string v = HL7Field.CutString(value, 250);

                AppendField(new HL7Field(this, 3, v));
            }
        }
        public string LanguageProficiencyCode
        {
            get
            {
                HL7Field field = this[4];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string v = HL7Field.CutString(value, 250);

                AppendField(new HL7Field(this, 4, v));
            }
        }

        public LANSegment(HL7Message message) : base(message)
        {
            AppendField(new HL7Field(this, 0, "LAN"));
        }
        /// <summary>
        /// This constructor takes over the given segment's field dictionary and message and writes
        /// no type code of its own.
        /// </summary>
        public LANSegment(HL7Segment segment) : base(segment.Message)
        {
            _FieldDictionary = segment._FieldDictionary;
        }
    }
}
