namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// The GP1 segment is used to add grouping and payer applied information to categogorize ABN reason codes on the Ambulatory Payment Parameters (APC) data
    /// of the APU Claim (837U)
    /// </summary>
    /// <remarks>
    /// The GP1 segment is required for every PAR of APC 837U segment when using IIU data
    /// </remarks>
    public class GP1Segment : HL7Segment
    {
        /// <summary>
        /// Creates an empty GP1. Position 0 always holds "GP1".
        /// </summary>
        public GP1Segment(HL7Message message)
            : base(message)
        {
            AppendField(new HL7Field(this, 0, "GP1"));
        }

        /// <summary>
        /// Re-types an existing segment by taking over its field dictionary, so fields that were
        /// already parsed stay readable.
        /// </summary>
        public GP1Segment(HL7Segment segment)
            : base(segment.Message)
        {
            _FieldDictionary = segment._FieldDictionary;
        }

        /// <summary>
        /// Maximum length: 3.  
        /// Repeatable: false.  
        /// Table: HL7 0032; BRARETIA Code Set 45501.  
        /// VCE Interface Specifications: 10.2.1.2a
        /// </summary>
        public string? TypeOfBillCode
        {
            get
            {
                var field = this[1];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // Position 1. Only the first three characters are kept.
                var value2 = HL7Field.CutString(value, 3);
                AppendField(new HL7Field(this, 1, value2));
            }
        }

        /// <summary>
        /// Maximum length: 3.  
        /// Repeatable: false.  
        /// Table: UB04 32 Revenue Center Code Descriptions.  
        /// VCE Interface Specifications: 10.2.1.2b
        /// </summary>
        public string? RevenueCode
        {
            get
            {
                var field = this[2];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                var value2 = HL7Field.CutString(value, 3);
                AppendField(new HL7Field(this, 2, value2));
            }
        }

        /// <summary>
        /// Maximum length: 1.  
        /// Repeatable: false.  
        /// Table: none.  
        /// VCE Interface Specifications: 10.2.1.2c
        /// </summary>
        public string? FileSendingApplication
        {
            get
            {
                var field = this[3];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // Position 3. Only the first character is kept.
                var value2 = HL7Field.CutString(value, 1);
                AppendField(new HL7Field(this, 3, value2));
            }
        }

        /// <summary>
        /// Maximum length: 2.  
        /// Repeatable: true.  
        /// Table: BRARETIA Code Set 45505.  
        /// VCE Interface Specifications: 10.2.1.2d
        /// </summary>
        public string? OCEEditsPerVisitCode
        {
            get
            {
                var field = this[4];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // Position 4. The field is marked repeatable, but only two characters are kept in
                // total. Two repeated codes joined by a separator would therefore be cut down to
                // the first code.
                var value2 = HL7Field.CutString(value, 2);
                AppendField(new HL7Field(this, 4, value2));
            }
        }

        /// <summary>
        /// Maximum length: 12.  
        /// Repeatable: false.  
        /// Table: none.  
        /// VCE Interface Specifications: 10.2.1.2e
        /// </summary>
        public string? OutlierCost
        {
            get
            {
                var field = this[5];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // Position 5. The cost is text cut to 12 characters.
                var value2 = HL7Field.CutString(value, 12);
                AppendField(new HL7Field(this, 5, value2));
            }
        }
    }
}
