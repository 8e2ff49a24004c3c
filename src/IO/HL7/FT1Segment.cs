using System;

namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// The Financial Transaction segment (FT1) contains the charge data for an HL7 transaction. In a charge transaction, it captures the
    /// activity and/or charges as a result of medical intervention. It is an optional HL7 segment which is repeated for multiple fields and
    /// procedures.
    /// </summary>
    /// <remarks>
    /// This segment is used to capture uploads from billing data files, receiving charge information, bypassing MCCF edits.
    /// </remarks>
    public class FT1Segment : HL7Segment
    {
        /// <summary>
        /// Creates an empty FT1 for the given message. Position 0 always holds "FT1", so the
        /// documented fields begin at position 1.
        /// </summary>
        public FT1Segment(HL7Message message)
            : base(message)
        {
            AppendField(new HL7Field(this, 0, "FT1"));
        }

        /// <summary>
        /// Re-types a segment that has already been read. It takes over the source field dictionary
        /// instead of writing a name at position 0, so fields that were already parsed stay
        /// readable through the typed properties.
        /// </summary>
        public FT1Segment(HL7Segment segment)
            : base(segment.Message)
        {
            _FieldDictionary = segment._FieldDictionary;
        }

        /// <summary>
        /// Maximum length: 4.  
        /// Repeatable: false.  
        /// Table: HL7 0063.  
        /// VCE Interface Specifications: 2.2.1.2
        /// </summary>
        public ushort SetID
        {
            // Returns 0 when the field is absent. The return type cannot carry null, so a caller
            // cannot tell a missing Set ID from a written 0.
            get
            {
                var field = this[1];
                if (field == null) return 0;
                return field.UShortValue;
            }
            set
            {
                // Values above 9999 are clamped so that they fit the four-digit maximum length.
                // For example, 12000 is written as "9999", while 42 is written as "42" without
                // zero padding.
                ushort value2 = value;
                if (value2 > ushort.Parse("9999"))
                    value2 = ushort.Parse("9999");

                // Written in plain decimal form. A ushort is never negative, so no sign can
                // appear.
                AppendField(new HL7Field(this, 1, value2.ToString()));
            }
        }

        /// <summary>
        /// Maximum length: 12.  
        /// Repeatable: false.  
        /// Table: none.  
        /// VCE Interface Specifications: 2.2.1.3
        /// </summary>
        public string? TransactionID
        {
            get
            {
                var field = this[2];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // Position 2. Text is cut to 12 characters. This accessor has no format check, so
                // the value is stored as text.
                var value2 = HL7Field.CutString(value, 12);
                AppendField(new HL7Field(this, 2, value2));
            }
        }

        /// <summary>
        /// Maximum length: 10.  
        /// Repeatable: false.  
        /// Table: none.  
        /// VCE Interface Specifications: 2.2.1.4
        /// </summary>
        public string? TransactionBatchID
        {
            get
            {
                var field = this[3];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                var value2 = HL7Field.CutString(value, 10);
                AppendField(new HL7Field(this, 3, value2));
            }
        }

        /// <summary>
        /// Maximum length: 53.  
        /// Repeatable: false.  
        /// Table: none.  
        /// VCE Interface Specifications: 2.2.1.5
        /// </summary>
        public string? TransactionDate
        {
            // Position 4. The date is kept as raw text cut to 53 characters, unlike
            // TransactionPostingDate, which is parsed into a DateTime.
            get
            {
                var field = this[4];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                var value2 = HL7Field.CutString(value, 53);
                AppendField(new HL7Field(this, 4, value2));
            }
        }

        /// <summary>
        /// Maximum length: 26.  
        /// Repeatable: false.  
        /// Table: none.  
        /// VCE Interface Specifications: 2.2.1.6
        /// </summary>
        public DateTime TransactionPostingDate
        {
            // Position 5. When the field is absent, DateTime.MinValue is returned in place of
            // null.
            get
            {
                var field = this[5];
                if (field == null) return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                // DateTime.MinValue clears the field by writing null. Any other value is written
                // as 14 digits in yyyyMMddHHmmss form, with no offset.
                DateTime value2 = value;
                if (value2 != DateTime.MinValue)
                    AppendField(new HL7Field(this, 5, value2.ToString("yyyyMMddHHmmss")));
                else
                    AppendField(new HL7Field(this, 5, null));
            }
        }

        /// <summary>
        /// Maximum length: 8.  
        /// Repeatable: false.  
        /// Table: HL7 0017; BRARETIA Code Set 40105.  
        /// VCE Interface Specifications: 2.2.1.7
        /// </summary>
        public string? TransactionType
        {
            get
            {
                var field = this[6];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // Position 6. Text is cut to 8 characters.
                var value2 = HL7Field.CutString(value, 8);
                AppendField(new HL7Field(this, 6, value2));
            }
        }

        /// <summary>
        /// Maximum length: 100.  
        /// Repeatable: false.  
        /// Table: VA-PPDEDCSET.  
        /// VCE Interface Specifications: 3.2.1.8
        /// </summary>
        public string? TransactionCode
        {
            get
            {
                var field = this[7];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // Position 7. This setter stores the value as given, with no length cut.
                var value2 = value;
                AppendField(new HL7Field(this, 7, value2));
            }
        }

        /// <summary>
        /// Maximum length: 40.  
        /// Repeatable: false.  
        /// Table: VA71-SCODE TABLE; BRARETIA Code Set 40105; HL7 0017.  
        /// VCE Interface Specifications: 2.2.1.9
        /// </summary>
        public string? TransactionDescription
        {
            get
            {
                var field = this[8];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // Position 8. Text is cut to 40 characters. The longer alternate description sits
                // separately at position 9.
                var value2 = HL7Field.CutString(value, 40);
                AppendField(new HL7Field(this, 8, value2));
            }
        }

        /// <summary>
        /// Maximum length: 400.  
        /// Repeatable: false.  
        /// Table: none.  
        /// VCE Interface Specifications: 2.2.1.10
        /// </summary>
        public string? TransactionDescriptionAlt
        {
            get
            {
                var field = this[9];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // Position 9. Text is cut to 400 characters.
                var value2 = HL7Field.CutString(value, 400);
                AppendField(new HL7Field(this, 9, value2));
            }
        }

        /// <summary>
        /// Maximum length: 6.  
        /// Repeatable: false.  
        /// Table: none.  
        /// VCE Interface Specifications: 2.2.1.11
        /// </summary>
        public string? TransactionQuantity
        {
            get
            {
                var field = this[10];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // Position 10. The quantity is kept as text cut to 6 characters. No numeric
                // parsing is done, so a value such as "1.5" is passed through as written.
                var value2 = HL7Field.CutString(value, 6);
                AppendField(new HL7Field(this, 10, value2));
            }
        }

        /// <summary>
        /// Maximum length: 12.  
        /// Repeatable: false.  
        /// Table: none.  
        /// VCE Interface Specifications: 2.2.3.12
        /// </summary>
        public string? TransactionAmountExtended
        {
            get
            {
                var field = this[11];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // Position 11. The amount is text cut to 12 characters, so any decimal point and
                // sign count toward the limit.
                var value2 = HL7Field.CutString(value, 12);
                AppendField(new HL7Field(this, 11, value2));
            }
        }

        /// <summary>
        /// Maximum length: 12.  
        /// Repeatable: false.  
        /// Table: none.  
        /// VCE Interface Specifications: 2.2.1.13
        /// </summary>
        public string? TransactionAmountUnit
        {
            get
            {
                var field = this[12];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // Position 12. This has the same 12-character text limit as the extended amount.
                var value2 = HL7Field.CutString(value, 12);
                AppendField(new HL7Field(this, 12, value2));
            }
        }

        /// <summary>
        /// Maximum length: 250.  
        /// Repeatable: false.  
        /// Table: VA Standard Code-Field ID 1; BRARETIA Code Set 40101.  
        /// VCE Interface Specifications: 2.2.1.14
        /// </summary>
        public string? DepartmentCode
        {
            get
            {
                var field = this[13];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // Position 13. Code text is cut to 250 characters. Most of the coded fields below
                // use the same limit.
                var value2 = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 13, value2));
            }
        }

        /// <summary>
        /// Maximum length: 250.  
        /// Repeatable: false.  
        /// Table: none.  
        /// VCE Interface Specifications: 2.2.1.15
        /// </summary>
        public string? InsurancePlanID
        {
            get
            {
                var field = this[14];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                var value2 = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 14, value2));
            }
        }

        /// <summary>
        /// Maximum length: 12.  
        /// Repeatable: false.  
        /// Table: none.  
        /// VCE Interface Specifications: 2.2.1.16
        /// </summary>
        public string? InsuranceAmount
        {
            get
            {
                var field = this[15];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // Position 15. The amount is text cut to 12 characters.
                var value2 = HL7Field.CutString(value, 12);
                AppendField(new HL7Field(this, 15, value2));
            }
        }

        /// <summary>
        /// Maximum length: 80.  
        /// Repeatable: false.  
        /// Table: none.  
        /// VCE Interface Specifications: 2.2.1.17
        /// </summary>
        public string? AssignedPatientLocation
        {
            get
            {
                var field = this[16];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // Position 16. Text is cut to 80 characters.
                var value2 = HL7Field.CutString(value, 80);
                AppendField(new HL7Field(this, 16, value2));
            }
        }

        /// <summary>
        /// Maximum length: 1.  
        /// Repeatable: false.  
        /// Table: none.  
        /// VCE Interface Specifications: 2.2.1.18
        /// </summary>
        public string? FeeSchedule
        {
            get
            {
                var field = this[17];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // Position 17. Only the first character is kept.
                var value2 = HL7Field.CutString(value, 1);
                AppendField(new HL7Field(this, 17, value2));
            }
        }

        /// <summary>
        /// Maximum length: 2.  
        /// Repeatable: false.  
        /// Table: none.  
        /// VCE Interface Specifications: 2.2.1.19
        /// </summary>
        public string? PatientType
        {
            get
            {
                var field = this[18];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // Position 18. At most two characters are kept.
                var value2 = HL7Field.CutString(value, 2);
                AppendField(new HL7Field(this, 18, value2));
            }
        }

        /// <summary>
        /// Maximum length: Varies.  
        /// Repeatable: false.  
        /// Table: HL7 0051 and HL7 0053; BRARETIA Code Set 40102, 40103 and 40119, 40120.  
        /// VCE Interface Specifications: 2.2.1.20
        /// </summary>
        public string? DiagnosisCode
        {
            get
            {
                var field = this[19];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // Position 19. The maximum length varies, so the value is stored uncut.
                var value2 = value;
                AppendField(new HL7Field(this, 19, value2));
            }
        }

        /// <summary>
        /// Maximum length: 250.  
        /// Repeatable: false.  
        /// Table: HL7 0085; BRARETIA Code Set 40104.  
        /// VCE Interface Specifications: 2.2.1.21
        /// </summary>
        public string? PerformedByCode
        {
            get
            {
                var field = this[20];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                var value2 = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 20, value2));
            }
        }

        /// <summary>
        /// Maximum length: 250.  
        /// Repeatable: false.  
        /// Table: HL7 0339; BRARETIA Code Set 40104.  
        /// VCE Interface Specifications: 2.2.1.22
        /// </summary>
        public string? OrderedByCode
        {
            get
            {
                var field = this[21];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                var value2 = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 21, value2));
            }
        }

        /// <summary>
        /// Maximum length: 12.  
        /// Repeatable: false.  
        /// Table: none.  
        /// VCE Interface Specifications: 2.2.1.23
        /// </summary>
        public string? UnitCost
        {
            get
            {
                var field = this[22];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // Position 22. The cost is text cut to 12 characters.
                var value2 = HL7Field.CutString(value, 12);
                AppendField(new HL7Field(this, 22, value2));
            }
        }

        /// <summary>
        /// Maximum length: 22.  
        /// Repeatable: false.  
        /// Table: none.  
        /// VCE Interface Specifications: 2.2.1.24
        /// </summary>
        public string? FillerOrderNumber
        {
            get
            {
                var field = this[23];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // Position 23. Text is cut to 22 characters.
                var value2 = HL7Field.CutString(value, 22);
                AppendField(new HL7Field(this, 23, value2));
            }
        }

        /// <summary>
        /// Maximum length: 250.  
        /// Repeatable: false.  
        /// Table: HL7 0183; BRARETIA Code Set 40104.  
        /// VCE Interface Specifications: 2.2.1.25
        /// </summary>
        public string? EnteredByCode
        {
            get
            {
                var field = this[24];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                var value2 = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 24, value2));
            }
        }

        /// <summary>
        /// Maximum length: 250.  
        /// Repeatable: false.  
        /// Table: HL7 0088; BRARETIA Code Set 40108.  
        /// VCE Interface Specifications: 2.2.1.26
        /// </summary>
        public string? ProcedureCode
        {
            get
            {
                var field = this[25];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                var value2 = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 25, value2));
            }
        }

        /// <summary>
        /// Maximum length: 250.  
        /// Repeatable: false.  
        /// Table: HL7 0088; BRARETIA Code Set 40108.  
        /// VCE Interface Specifications: 2.2.1.27
        /// </summary>
        public string? ProcedureCodeModifier
        {
            get
            {
                var field = this[26];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                var value2 = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 26, value2));
            }
        }

        /// <summary>
        /// Maximum length: 250.  
        /// Repeatable: false.  
        /// Table: VA52-ABN STATUS; BRARETIA Code Set 40113.  
        /// VCE Interface Specifications: 2.2.1.28
        /// </summary>
        public string? AdvancedBeneficiaryNoticeCode
        {
            get
            {
                var field = this[27];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                var value2 = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 27, value2));
            }
        }

        /// <summary>
        /// Maximum length: 250.  
        /// Repeatable: false.  
        /// Table: VA76-REASON FOR SAME/LAB; BRARETIA Code Set 40115.  
        /// VCE Interface Specifications: 2.2.1.29
        /// </summary>
        public string? MedicallyNecessaryDuplicateProcedureReason
        {
            get
            {
                var field = this[28];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                var value2 = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 28, value2));
            }
        }

        /// <summary>
        /// Maximum length: 250.  
        /// Repeatable: false.  
        /// Table: none.  
        /// VCE Interface Specifications: 2.2.1.30
        /// </summary>
        public string? NDCCode
        {
            get
            {
                var field = this[29];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                var value2 = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 29, value2));
            }
        }

        /// <summary>
        /// Maximum length: 250.  
        /// Repeatable: true.  
        /// Table: none.  
        /// VCE Interface Specifications: 2.2.1.31
        /// </summary>
        public string? PaymentReferenceID
        {
            get
            {
                var field = this[30];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // Position 30. The field is marked repeatable, but this setter writes a single
                // text value of at most 250 characters. Any repetition separators must already be
                // inside that value, and they count toward the limit.
                var value2 = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 30, value2));
            }
        }

        /// <summary>
        /// Maximum length: 4.  
        /// Repeatable: false.  
        /// Table: VA-TRANSACTION KEY TYPE; BRARETIA Code Set 40114.  
        /// VCE Interface Specifications: 2.2.1.32
        /// </summary>
        public string? TransactionReferenceKey
        {
            get
            {
                var field = this[31];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // Position 31. At most four characters are kept.
                var value2 = HL7Field.CutString(value, 4);
                AppendField(new HL7Field(this, 31, value2));
            }
        }
    }
}
