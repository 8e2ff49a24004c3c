namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// Section 6.5.1 The DiagnosisSegment (DG1) segment contains patient diagnosis specific detail.
    /// </summary>
    public class DG1Segment : HL7Segment
    {
        /// <summary>
        /// Field 0 holds the segment name DG1; fields 1 to 21 are mapped by position.
        /// </summary>
        public DG1Segment(HL7Message message) : base(message)
        {
            AppendField(new HL7Field(this, 0, "DG1"));
        }
        /// <summary>Gets or sets the first component of the DG1 segment.</summary>
        public ushort SetID
        {
            get
            {
                var field = this[1];
                // A missing set ID reads as 0.
                if (field == null) return 0;
                return field.UShortValue;
            }
            set
            {
                var id = value;
                // The set ID is clamped to 9999, so any larger value is stored as 9999.
                if (id > 9999) id = 9999; // max value allowed in HL7
                AppendField(new HL7Field(this, 1, id.ToString()));
            }
        }

        /// <summary>Gets or sets the second component of the DG1 segment.</summary>
        public string? DiagnosisCodingMethod
        {
            get
            {
                var field = this[2];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // The coding method keeps only 2 characters.
                var fieldText = HL7Field.CutString(value, 2);
                AppendField(new HL7Field(this, 2, fieldText));
            }
        }

        /// <summary>Gets or sets the third component of the DG1 segment.</summary>
        public string? DiagnosisCodeDG1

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

        /// <summary>Gets or sets the fourth component of the DG1 segment.</summary>
        public string? DiagnosisDescription
        {
            get
            {
                var field = this[4];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // The description is cut to 40 characters, much shorter than the 250 allowed for
                // the diagnosis code, so longer text is shortened without warning.
                var fieldText = HL7Field.CutString(value, 40);
                AppendField(new HL7Field(this, 4, fieldText));
            }
        }

        /// <summary>Gets or sets the fifth component of the DG1 segment, as a DateTime value.</summary>
        public DateTime DiagnosisDateTime
        {
            get
            {
                var field = this[5];
                // An unset date reads as DateTime.MinValue, the same value the setter stores as an
                // empty field.
                if (field == null) return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                var date = value;
                if (date != DateTime.MinValue)
                {
                    // The diagnosis time keeps whole seconds, as in 20240315090530.
                    AppendField(new HL7Field(this, 5, (date.ToString("yyyyMMddHHmmss"))));
                }
                else
                {
                    AppendField(new HL7Field(this, 5, null));
                }
            }
        }

        /// <summary>Gets or sets the sixth component of the DG1 segment.</summary>
        public string? DiagnosisType

        {
            get
            {
                HL7Field field = this[6];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // The diagnosis type keeps only 2 characters.
                var fieldText = HL7Field.CutString(value, 2);
                AppendField(new HL7Field(this, 6, fieldText));
            }
        }

        /// <summary>Gets or sets the seventh component of the DG1 segment.</summary>
        public string? MajorDiagnosticCategory
        {
            get
            {
                HL7Field field = this[7];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                var fieldText = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 7, fieldText));
            }
        }

        /// <summary>Gets or sets the eighth component of the DG1 segment.</summary>
        public string? DiagnosticRelatedGroup
        {
            get
            {
                HL7Field field = this[8];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                var fieldText = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 8, fieldText));
            }
        }

        /// <summary>Gets or sets the ninth component of the DG1 segment.</summary>
        public string? DRGApprovalIndicator

        {
            get
            {
                HL7Field field = this[9];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // The approval indicator keeps a single character.
                var fieldText = HL7Field.CutString(value, 1);
                AppendField(new HL7Field(this, 9, fieldText));
            }
        }

        /// <summary>Gets or sets the tenth component of the DG1 segment.</summary>
        public string? DRGGrouperReviewCode

        {
            get
            {
                HL7Field field = this[10];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                var fieldText = HL7Field.CutString(value, 2);
                AppendField(new HL7Field(this, 10, fieldText));
            }
        }

        /// <summary>Gets or sets the eleventh component of the DG1 segment.</summary>
        public string? OutlierType

        {
            get
            {
                HL7Field field = this[11];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                var fieldText = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 11, fieldText));
            }
        }

        /// <summary>Gets or sets the twelfth component of the DG1 segment.</summary>
        public string? OutlierDays

        {
            get
            {
                HL7Field field = this[12];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // Outlier days are held as text of at most 3 characters, so the value is never
                // checked as a number; for example "1234" is stored as "123".
                var fieldText = HL7Field.CutString(value, 3);
                AppendField(new HL7Field(this, 12, fieldText));
            }
        }

        /// <summary>Gets or sets the thirteenth component of the DG1 segment.</summary>
        public string? OutlierCost

        {
            get
            {
                HL7Field field = this[13];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // The outlier cost is text cut to 12 characters, and no numeric check or
                // formatting is applied.
                var fieldText = HL7Field.CutString(value, 12);
                AppendField(new HL7Field(this, 13, fieldText));
            }
        }

        /// <summary>Gets or sets the fourteenth component of the DG1 segment.</summary>
        public string? GrouperVersionAndType

        {
            get
            {
                HL7Field field = this[14];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // The grouper version and type keep at most 4 characters.
                var fieldText = HL7Field.CutString(value, 4);
                AppendField(new HL7Field(this, 14, fieldText));
            }
        }

        /// <summary>Gets or sets the fifteenth component of the DG1 segment.</summary>
        public string? DiagnosisPriority

        {
            get
            {
                HL7Field field = this[15];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // The priority is text of at most 2 characters and is not parsed as a number.
                var fieldText = HL7Field.CutString(value, 2);
                AppendField(new HL7Field(this, 15, fieldText));
            }
        }

        /// <summary>Gets or sets the sixteenth component of the DG1 segment.</summary>
        public string? DiagnosingClinician

        {
            get
            {
                HL7Field field = this[16];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                var fieldText = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 16, fieldText));
            }
        }

        /// <summary>Gets or sets the seventeenth component of the DG1 segment.</summary>
        public string? DiagnosisClassification

        {
            get
            {
                HL7Field field = this[17];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // The classification keeps at most 3 characters.
                var fieldText = HL7Field.CutString(value, 3);
                AppendField(new HL7Field(this, 17, fieldText));
            }
        }

        /// <summary>Gets or sets the eighteenth component of the DG1 segment.</summary>
        public string? ConfidentialIndicator

        {
            get
            {
                HL7Field field = this[18];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // The confidential indicator keeps a single character.
                var fieldText = HL7Field.CutString(value, 1);
                AppendField(new HL7Field(this, 18, fieldText));
            }
        }

        /// <summary>Gets or sets the nineteenth component of the DG1 segment, as a DateTime value.</summary>
        public DateTime AttestationDateTime
        {
            get
            {
                var field = this[19];
                if (field == null) return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                var date = value;
                if (date != DateTime.MinValue)
                {
                    // The attestation time uses the same fourteen digit timestamp format as the
                    // diagnosis time.
                    AppendField(new HL7Field(this, 19, (date.ToString("yyyyMMddHHmmss"))));
                }
                else
                {
                    AppendField(new HL7Field(this, 19, null));
                }
            }
        }

        /// <summary>Gets or sets the twentieth component of the DG1 segment.</summary>
        public string? DiagnosisIdentifier

        {
            get
            {
                HL7Field field = this[20];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // The diagnosis identifier is the longest field in this segment and is cut at 427
                // characters.
                var fieldText = HL7Field.CutString(value, 427);
                AppendField(new HL7Field(this, 20, fieldText));
            }
        }

        /// <summary>Gets or sets the twenty-first component of the DG1 segment.</summary>
        public string? DiagnosisActionCode

        {
            get
            {
                HL7Field field = this[21];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // The action code keeps a single character.
                var fieldText = HL7Field.CutString(value, 1);
                AppendField(new HL7Field(this, 21, fieldText));
            }
        }

        /// <summary>
        /// This shares the parsed segment's field dictionary, so changes made through either object
        /// are seen by both.
        /// </summary>
        public DG1Segment(HL7Segment segment)
            : base(segment.Message)
        {
            this._FieldDictionary = segment._FieldDictionary;
        }

    }
}
