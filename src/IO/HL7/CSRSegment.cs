namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// Section 7.3.1.3: This segment (CSR) is intended to capture key identifiers, demographic, stratification,
    /// and status/eligibility information carried along as a patient’s medical information flows across the clinical trials domain.
    /// </summary>
    public class CSRSegment : HL7Segment
    {
        /// <summary>
        /// Field 0 holds the segment name CSR; the other fields from 1 to 16 are read and written
        /// by their position.
        /// </summary>
        public CSRSegment(HL7Message message) : base(message)
        {
            AppendField(new HL7Field(this, 0, "CSR"));
        }
        /// <summary>Gets or sets the first component of the CSR segment.</summary>
        public string? SponsorStudyID
        {
            get
            {
                var field = this[1];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // Most identifiers and coded values in this segment are cut to 250 characters; the
                // alternate study ID is cut to 60 and both patient IDs to 30.
                var fieldText = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 1, fieldText));
            }
        }

        /// <summary>Gets or sets the second component of the CSR segment.</summary>
        public string? AlternateStudyID
        {
            get
            {
                var field = this[2];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // The alternate study ID allows fewer characters than the sponsor study ID, so the
                // same text may be stored whole in field 1 but cut short here.
                var fieldText = HL7Field.CutString(value, 60);
                AppendField(new HL7Field(this, 2, fieldText));
            }
        }

        /// <summary>Gets or sets the third component of the CSR segment.</summary>
        public string? InstitutionRegisteringThePatient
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

        /// <summary>Gets or sets the fourth component of the CSR segment.</summary>
        public string? SponsorPatientID
        {
            get
            {
                var field = this[4];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // Patient IDs are limited to 30 characters; for example a 35 character ID keeps
                // only its first 30.
                var fieldText = HL7Field.CutString(value, 30);
                AppendField(new HL7Field(this, 4, fieldText));
            }
        }

        /// <summary>Gets or sets the fifth component of the CSR segment.</summary>
        public string? AlternatePatientIDCSR
        {
            get
            {
                var field = this[5];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                var fieldText = HL7Field.CutString(value, 30);
                AppendField(new HL7Field(this, 5, fieldText));
            }
        }

        /// <summary>Gets or sets the sixth component of the CSR segment, as a DateTime value.</summary>
        public DateTime DateTimeOfPatientStudyRegistration
        {
            get
            {
                var field = this[6];
                // An unset date field reads as DateTime.MinValue, and the setter writes that same
                // value back as an empty field.
                if (field == null) return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                var date = value;
                // DateTime.MinValue stands for "no date" and clears the field, so a registration
                // at year one cannot be written.
                if (date != DateTime.MinValue)
                {
                    // The timestamp keeps whole seconds only, in the form yyyyMMddHHmmss.
                    AppendField(new HL7Field(this, 6, (date.ToString("yyyyMMddHHmmss"))));
                }
                else
                {
                    AppendField(new HL7Field(this, 6, null));
                }
            }
        }

        /// <summary>Gets or sets the seventh component of the CSR segment.</summary>
        public string? PersonPerformingStudyRegistration
        {
            get
            {
                // A missing field returns null, so null here means the field is absent and not
                // that it is empty.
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

        /// <summary>Gets or sets the eighth component of the CSR segment.</summary>
        public string? StudyAuthorizingProvider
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

        /// <summary>Gets or sets the ninth component of the CSR segment, as a DateTime value.</summary>
        public DateTime DateTimePatientStudyConsentSigned
        {
            get
            {
                var field = this[9];
                if (field == null) return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                var date = value;
                if (date != DateTime.MinValue)
                {
                    AppendField(new HL7Field(this, 9, (date.ToString("yyyyMMddHHmmss"))));
                }
                else
                {
                    AppendField(new HL7Field(this, 9, null));
                }
            }
        }

        /// <summary>Gets or sets the tenth component of the CSR segment.</summary>
        public string? PatientStudyEligibilityStatus
        {
            get
            {
                HL7Field field = this[10];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                var fieldText = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 10, fieldText));
            }
        }

        /// <summary>Gets or sets the eleventh component of the CSR segment, as a DateTime value.</summary>
        public DateTime StudyRandomizationDateTime
        {
            get
            {
                var field = this[11];
                if (field == null) return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                var date = value;
                if (date != DateTime.MinValue)
                {
                    // The randomization time uses the same fourteen digit format as the other
                    // timestamps in this segment.
                    AppendField(new HL7Field(this, 11, (date.ToString("yyyyMMddHHmmss"))));
                }
                else
                {
                    AppendField(new HL7Field(this, 11, null));
                }
            }
        }

        /// <summary>Gets or sets the twelfth component of the CSR segment.</summary>
        public string? RandomizedStudyArm
        {
            get
            {
                HL7Field field = this[12];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                var fieldText = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 12, fieldText));
            }
        }

        /// <summary>Gets or sets the thirteenth component of the CSR segment.</summary>
        public string? StratumForStudyRandomization
        {
            get
            {
                HL7Field field = this[13];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                var fieldText = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 13, fieldText));
            }
        }

        /// <summary>Gets or sets the fourteenth component of the CSR segment.</summary>
        public string? PatientEvaluabilityStatus
        {
            get
            {
                HL7Field field = this[14];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                var fieldText = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 14, fieldText));
            }
        }

        /// <summary>Gets or sets the fifteenth component of the CSR segment, as a DateTime value.</summary>
        public DateTime DateTimeEndedStudy
        {
            get
            {
                var field = this[15];
                if (field == null) return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                var date = value;
                if (date != DateTime.MinValue)
                {
                    AppendField(new HL7Field(this, 15, (date.ToString("yyyyMMddHHmmss"))));
                }
                else
                {
                    AppendField(new HL7Field(this, 15, null));
                }
            }
        }

        /// <summary>Gets or sets the sixteenth component of the CSR segment.</summary>
        public string? ReasonEndedStudy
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

        /// <summary>
        /// This segment shares the parsed segment's field dictionary, so an edit through either
        /// object changes both.
        /// </summary>
        public CSRSegment(HL7Segment segment)
            : base(segment.Message)
        {
            this._FieldDictionary = segment._FieldDictionary;
        }
    }
}
