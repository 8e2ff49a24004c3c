namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// 7.3.3.3 The Contact Data (CTD) segment contains information about the product submitter contact.
    /// </summary>
    public class CTDSegment : HL7Segment
    {
        /// <summary>
        /// Field 0 holds the segment name CTD; the contact fields are stored in positions 1 to 7.
        /// </summary>
        public CTDSegment(HL7Message message) : base(message)
        {
            AppendField(new HL7Field(this, 0, "CTD"));
        }
        /// <summary>Gets or sets the first component of the CTD segment.</summary>
        public string? ContactRole
        {
            get
            {
                var field = this[1];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // Contact role, name, address and communication data are each cut to 250
                // characters.
                var fieldText = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 1, fieldText));
            }
        }

        /// <summary>Gets or sets the second component of the CTD segment.</summary>
        public string? ContactName
        {
            get
            {
                var field = this[2];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                var fieldText = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 2, fieldText));
            }
        }

        /// <summary>Gets or sets the third component of the CTD segment.</summary>
        public string? ContactAddress
        {
            get
            {
                var field = this[3];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                var fieldText = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 3, fieldText));
            }
        }

        /// <summary>Gets or sets the fourth component of the CTD segment.</summary>
        public string? ContactLocation
        {
            get
            {
                var field = this[4];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // The location field is limited to 60 characters, which is tighter than the other
                // text fields in this segment.
                var fieldText = HL7Field.CutString(value, 60);
                AppendField(new HL7Field(this, 4, fieldText));
            }
        }

        /// <summary>Gets or sets the fifth component of the CTD segment.</summary>
        public string? ContactCommunicationInformation
        {
            get
            {
                var field = this[5];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                var fieldText = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 5, fieldText));
            }
        }

        /// <summary>Gets or sets the sixth component of the CTD segment.</summary>
        public string? PreferredMethodOfContact
        {
            get
            {
                var field = this[6];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                var fieldText = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 6, fieldText));
            }
        }

        /// <summary>Gets or sets the seventh component of the CTD segment.</summary>
        public string? ContactIdentifiers
        {
            get
            {
                var field = this[7];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // Contact identifiers are cut to 100 characters; for example a 120 character list
                // keeps only its first 100.
                var fieldText = HL7Field.CutString(value, 100);
                AppendField(new HL7Field(this, 7, fieldText));
            }
        }

        /// <summary>
        /// The field dictionary is shared with the source segment, so later edits show in both
        /// objects.
        /// </summary>
        public CTDSegment(HL7Segment segment)
            : base(segment.Message)
        {
            this._FieldDictionary = segment._FieldDictionary;
        }
    }
}
