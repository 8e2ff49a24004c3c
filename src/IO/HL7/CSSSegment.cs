namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// 7.3.2.2: This segment (CSS) contains the patient specific scheduled time points associated with the events of the study
    /// or protocol. This segment links the scheduled events with the patients times to assess progress of the study or protocol for a given patient.
    /// </summary>
    public class CSSSegment : HL7Segment
    {
        /// <summary>
        /// Field 0 holds the segment name CSS; fields 1 to 3 are mapped by position.
        /// </summary>
        public CSSSegment(HL7Message message) : base(message)
        {
            AppendField(new HL7Field(this, 0, "CSS"));
        }
        /// <summary>Gets or sets the first component of the CSS segment.</summary>
        public string? StudyScheduledTimePoint
        {
            get
            {
                var field = this[1];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // The time point text is cut to 250 characters before it is stored.
                var fieldText = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 1, fieldText));
            }
        }

        /// <summary>Gets or sets the second component of the CSS segment, as a DateTime value.</summary>
        public DateTime StudyScheduledPatientTimePoint
        {
            get
            {
                var field = this[2];
                // An unset field reads as DateTime.MinValue, which the setter in turn writes as an
                // empty field.
                if (field == null) return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                var date = value;
                if (date != DateTime.MinValue)
                {
                    // The patient time point is written to the second, for example 20240101120000
                    // for noon on 1 January 2024.
                    AppendField(new HL7Field(this, 2, (date.ToString("yyyyMMddHHmmss"))));
                }
                else
                {
                    AppendField(new HL7Field(this, 2, null));
                }
            }
        }

        /// <summary>Gets or sets the third component of the CSS segment.</summary>
        public string? StudyQualityControlCodes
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
        /// This shares the source segment's field dictionary instead of copying it.
        /// </summary>
        public CSSSegment(HL7Segment segment)
            : base(segment.Message)
        {
            this._FieldDictionary = segment._FieldDictionary;
        }
    }
}
