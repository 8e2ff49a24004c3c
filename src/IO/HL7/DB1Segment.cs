namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// Section 6.5.2 The Disability (DB1) segment contains the functional disability status of a patient
    /// and related patient data that is patient specific or encounter specific.
    /// </summary>
    public class DB1Segment : HL7Segment
    {
        /// <summary>
        /// Field 0 holds the segment name DB1.
        /// </summary>
        public DB1Segment(HL7Message message) : base(message)
        {
            AppendField(new HL7Field(this, 0, "DB1"));
        }

        public DB1Segment(HL7Segment segment)
            : base(segment.Message)
        {
            this._FieldDictionary = segment._FieldDictionary;
        }
        /// <summary>Gets or sets the first component of the DB1 segment.</summary>
        public ushort SetID
        {
            get
            {
                var field = this[1];
                // A missing set ID reads as 0, so 0 means both "unset" and an explicit zero.
                if (field == null) return 0;
                return field.UShortValue;
            }
            set
            {
                var id = value;
                // Values above 9999 are clamped to 9999 rather than rejected; for example 12000 is
                // stored as 9999.
                if (id > 9999) id = 9999; // max value allowed in HL7
                AppendField(new HL7Field(this, 1, id.ToString()));
            }
        }

        /// <summary>Gets or sets the second component of the DB1 segment.</summary>
        public string? DisabledPersonCode
        {
            get
            {
                var field = this[2];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // The disabled person code keeps at most 2 characters, so longer codes are
                // shortened without any warning.
                var fieldText = HL7Field.CutString(value, 2);
                AppendField(new HL7Field(this, 2, fieldText));
            }
        }

        /// <summary>Gets or sets the third component of the DB1 segment.</summary>
        public string? DisabledPersonIdentifier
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

        /// <summary>Gets or sets the fourth component of the DB1 segment.</summary>
        public string? DisabledIndicator
        {
            get
            {
                var field = this[4];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // The indicator keeps only its first character.
                var fieldText = HL7Field.CutString(value, 1);
                AppendField(new HL7Field(this, 4, fieldText));
            }
        }

        /// <summary>Gets or sets the fifth component of the DB1 segment, as a DateTime value.</summary>
        public DateTime DisabilityStartDate
        {
            get
            {
                var field = this[5];
                // An unset date reads as DateTime.MinValue, which the setter writes back as an
                // empty field.
                if (field == null) return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                var date = value;
                if (date != DateTime.MinValue)
                {
                    // Disability dates keep the day only, as yyyyMMdd; the time of day is dropped,
                    // so 2024-03-15 14:00 is stored as 20240315.
                    AppendField(new HL7Field(this, 5, (date.ToString("yyyyMMdd"))));
                }
                else
                {
                    AppendField(new HL7Field(this, 5, null));
                }
            }
        }

        /// <summary>Gets or sets the sixth component of the DB1 segment, as a DateTime value.</summary>
        public DateTime DisabilityEndDate
        {
            get
            {
                var field = this[6];
                if (field == null) return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                var date = value;
                if (date != DateTime.MinValue)
                {
                    // This is a date only, so any time part set here is lost when the field is
                    // read back.
                    AppendField(new HL7Field(this, 6, (date.ToString("yyyyMMdd"))));
                }
                else
                {
                    AppendField(new HL7Field(this, 6, null));
                }
            }
        }

        /// <summary>Gets or sets the seventh component of the DB1 segment, as a DateTime value.</summary>
        public DateTime DisabilityReturnToWorkDate
        {
            get
            {
                var field = this[7];
                if (field == null) return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                var date = value;
                if (date != DateTime.MinValue)
                {
                    AppendField(new HL7Field(this, 7, (date.ToString("yyyyMMdd"))));
                }
                else
                {
                    AppendField(new HL7Field(this, 7, null));
                }
            }
        }

        /// <summary>Gets or sets the eighth component of the DB1 segment, as a DateTime value.</summary>
        public DateTime DisabilityUnableToWorkDate
        {
            get
            {
                var field = this[8];
                if (field == null) return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                var date = value;
                if (date != DateTime.MinValue)
                {
                    AppendField(new HL7Field(this, 8, (date.ToString("yyyyMMdd"))));
                }
                else
                {
                    AppendField(new HL7Field(this, 8, null));
                }
            }
        }
    }
}
