namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// 7.3.3.2 The Clinical Trial Identification (CTI) segment contains the study level information that is
    /// typically just prior to transmission of clinical trial information electronically to a government regulatory agency
    /// as part of a new drug application (NDA) or application.
    /// </summary>
    public class CTISegment : HL7Segment
    {
        /// <summary>
        /// Field 0 holds the segment name CTI; fields 1 to 3 are mapped by position.
        /// </summary>
        public CTISegment(HL7Message message) : base(message)
        {
            AppendField(new HL7Field(this, 0, "CTI"));
        }
        /// <summary>Gets or sets the first component of the CTI segment.</summary>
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
                // The sponsor study ID is cut to 60 characters here, whereas the CSR segment
                // allows 250 for a field of the same name.
                var fieldText = HL7Field.CutString(value, 60);
                AppendField(new HL7Field(this, 1, fieldText));
            }
        }

        /// <summary>Gets or sets the second component of the CTI segment.</summary>
        public string? StudyPhaseIdentifier
        {
            get
            {
                var field = this[2];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // The study phase identifier and the scheduled time point are each cut to 250
                // characters.
                var fieldText = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 2, fieldText));
            }
        }

        /// <summary>Gets or sets the third component of the CTI segment.</summary>
        public string? StudyScheduledTimePoint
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

        /// <summary>
        /// This shares the parsed segment's field dictionary rather than copying it.
        /// </summary>
        public CTISegment(HL7Segment segment)
            : base(segment.Message)
        {
            this._FieldDictionary = segment._FieldDictionary;
        }
    }
}
