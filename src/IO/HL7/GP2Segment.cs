namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// The GP2 segment provides the request for the related IIU data from the ABN report which is used to seed the Ambulatory Payment Parameters (APC) data
    /// of the APU Claim (837U)
    /// </summary>
    /// <remarks>
    /// The GP1 segment is required for each PAR 
    /// </remarks>
    public class GP2Segment : HL7Segment
    {
        /// <summary>
        /// Creates an empty GP2. Position 0 always holds "GP2".
        /// </summary>
        public GP2Segment(HL7Message message)
            : base(message)
        {
            AppendField(new HL7Field(this, 0, "GP2"));
        }

        /// <summary>
        /// Re-types an existing segment by taking over its field dictionary instead of writing a
        /// name at position 0.
        /// </summary>
        public GP2Segment(HL7Segment segment)
            : base(segment.Message)
        {
            _FieldDictionary = segment._FieldDictionary;
        }

        /// <summary>
        /// Maximum length: 3.  
        /// Repeatable: false.  
        /// Table: UB04 32 Revenue Center Code Descriptions.  
        /// VCE Interface Specifications: 10.2.1.3a
        /// </summary>
        public string? RevenueCode
        {
            get
            {
                var field = this[1];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // Position 1. Only three characters are kept.
                var value2 = HL7Field.CutString(value, 3);
                AppendField(new HL7Field(this, 1, value2));
            }
        }

        /// <summary>
        /// Maximum length: 7.  
        /// Repeatable: false.  
        /// Table: none.  
        /// VCE Interface Specifications: 10.2.1.3b
        /// </summary>
        public string? NumberOfServiceUnits
        {
            get
            {
                var field = this[2];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // Position 2. The unit count is text cut to 7 characters.
                var value2 = HL7Field.CutString(value, 7);
                AppendField(new HL7Field(this, 2, value2));
            }
        }

        /// <summary>
        /// Maximum length: 12.  
        /// Repeatable: false.  
        /// Table: none.  
        /// VCE Interface Specifications: 10.2.1.3c
        /// </summary>
        public string? Charge
        {
            get
            {
                var field = this[3];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // Position 3. The charge is text cut to 12 characters, so any decimal point counts
                // toward the limit.
                var value2 = HL7Field.CutString(value, 12);
                AppendField(new HL7Field(this, 3, value2));
            }
        }

        /// <summary>
        /// Maximum length: 1.  
        /// Repeatable: false.  
        /// Table: BRARETIA COVPolicy.  
        /// VCE Interface Specifications: BRARETIA Interface Spec 1.2.1.3d
        /// </summary>
        public string? ReimbursementActionCode
        {
            get
            {
                var field = this[4];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // Position 4. Only one character is kept. The denial, modifier, payment adjustment
                // and packaging codes use the same single-character cut.
                var value2 = HL7Field.CutString(value, 1);
                AppendField(new HL7Field(this, 4, value2));
            }
        }

        /// <summary>
        /// Maximum length: 1.  
        /// Repeatable: false.  
        /// Table: BRARETIA COVPolicy.  
        /// VCE Interface Specifications: 10.2.1.3e
        /// </summary>
        public string? DenialOrRejectionCode
        {
            get
            {
                var field = this[5];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                var value2 = HL7Field.CutString(value, 1);
                AppendField(new HL7Field(this, 5, value2));
            }
        }

        /// <summary>
        /// Maximum length: 3.  
        /// Repeatable: false.  
        /// Table: BRARETIA Code Set 45505.  
        /// VCE Interface Specifications: 10.2.1.3f
        /// </summary>
        public string? OCEEditCode
        {
            get
            {
                var field = this[6];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // Position 6. Only three characters are kept.
                var value2 = HL7Field.CutString(value, 3);
                AppendField(new HL7Field(this, 6, value2));
            }
        }

        /// <summary>
        /// Maximum length: 250.  
        /// Repeatable: false.  
        /// Table: BRARETIA Code Set 45508.  
        /// VCE Interface Specifications: 10.2.1.3g
        /// </summary>
        public string? AmbulatoryPaymentClassificationCode
        {
            get
            {
                var field = this[7];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // Position 7. Text is cut to 250 characters.
                var value2 = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 7, value2));
            }
        }

        /// <summary>
        /// Maximum length: 1.  
        /// Repeatable: false.  
        /// Table: BRARETIA Code Set 45509.  
        /// VCE Interface Specifications: 10.2.1.3h
        /// </summary>
        public string? ModifierEditCode
        {
            get
            {
                var field = this[8];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                var value2 = HL7Field.CutString(value, 1);
                AppendField(new HL7Field(this, 8, value2));
            }
        }

        /// <summary>
        /// Maximum length: 1.  
        /// Repeatable: false.  
        /// Table: BRARETIA COVPolicy.  
        /// VCE Interface Specifications: 10.2.1.3i
        /// VA's Payment Adjustment is a VA-only feature that does not apply to Third Party Payers. Therefore, we will always use an "N" value when sending VA to non-VA Third Party Payers. 
        /// By design, VA never opts for 'Payment Adjustment' for BRARETIA
        /// </summary>
        public string? PaymentAdjustmentCode
        {
            get
            {
                var field = this[9];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // Position 9. Only one character is kept.
                var value2 = HL7Field.CutString(value, 1);
                AppendField(new HL7Field(this, 9, value2));
            }
        }

        /// <summary>
        /// Maximum length: 1.  
        /// Repeatable: false.  
        /// Table: BRARETIA COVPolicy.  
        /// VCE Interface Specifications: 10.2.1.3j
        /// </summary>
        public string? PackagingStatusCode
        {
            get
            {
                var field = this[10];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                var value2 = HL7Field.CutString(value, 1);
                AppendField(new HL7Field(this, 10, value2));
            }
        }

        /// <summary>
        /// Maximum length: 12.  
        /// Repeatable: false.  
        /// Table: none.  
        /// VCE Interface Specifications: 10.2.1.3k
        /// </summary>
        public string? ExpectedCMSPaymentAmount
        {
            get
            {
                var field = this[11];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // Position 11. The amount is text cut to 12 characters.
                var value2 = HL7Field.CutString(value, 12);
                AppendField(new HL7Field(this, 11, value2));
            }
        }

        /// <summary>
        /// Maximum length: 2.  
        /// Repeatable: false.  
        /// Table: none.  
        /// VCE Interface Specifications: 10.2.1.3l
        /// </summary>
        public string? ReimbursementTypeCode
        {
            get
            {
                var field = this[12];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // Position 12. Only two characters are kept.
                var value2 = HL7Field.CutString(value, 2);
                AppendField(new HL7Field(this, 12, value2));
            }
        }

        /// <summary>
        /// Maximum length: 12.  
        /// Repeatable: false.  
        /// Table: none.  
        /// VCE Interface Specifications: 10.2.1.6b
        /// </summary>
        public string? CoPayAmount
        {
            get
            {
                var field = this[13];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // Position 13. The amount is text cut to 12 characters.
                var value2 = HL7Field.CutString(value, 12);
                AppendField(new HL7Field(this, 13, value2));
            }
        }

        /// <summary>
        /// A rate, e.g., $232.95 DME or Prosthetics. Maximum length: 4.  
        /// Repeatable: false.  
        /// VCE Interface Specifications: 10.2.1.3m
        /// </summary>
        public string? PayRatePerServiceUnit
        {
            get
            {
                var field = this[14];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                var value2 = HL7Field.CutString(value, 4);
                AppendField(new HL7Field(this, 14, value2));
            }
        }
    }
}
