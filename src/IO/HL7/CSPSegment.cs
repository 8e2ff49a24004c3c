namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// Section 7.3.1.2: The Study Phase (has-evidence-generated) segment contains information typically related to a patient
    /// who is enrolled in a pharmaceutical clinical trial or protocol.The segment provides a means to record one or more evidence
    /// reports. A CSP segment contains the unique study phase identifier typically used by those operating or participating in a
    /// study, the date and time the patient began and ended the study, and the study evaluability description.
    /// </summary>
    public class CSPSegment : HL7Segment
    {
        /// <summary>
        /// Field 0 always holds the segment name, so a new segment starts with just its identifier
        /// and every other field is filled in through the property setters.
        /// </summary>
        public CSPSegment(HL7Message message) : base(message)
        {
            AppendField(new HL7Field(this, 0, "CSP"));
        }
        /// <summary>Gets or sets the first component of the CSP segment.</summary>
        public string? StudyPhaseIdentifier
        {
            // A field that was never set reads back as null rather than as an empty string, so
            // callers can tell absent from blank.
            get
            {
                var field = this[1];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // Text longer than 250 characters is cut to that length before it is stored, so an
                // overlong value is shortened quietly and no exception is thrown.
                var fieldText = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 1, fieldText));
            }
        }

        /// <summary>Gets or sets the second component of the CSP segment, as a DateTime value.</summary>
        public DateTime DateTimeStudyPhaseBegan
        {
            get
            {
                var field = this[2];
                // A missing field reads as DateTime.MinValue, which is the same value the setter
                // treats as "no date", so a read and write round trip keeps the field empty.
                if (field == null) return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                var date = value;
                // DateTime.MinValue is the marker for "no date" and is written as a null field,
                // never as a formatted year-one timestamp.
                if (date != DateTime.MinValue)
                {
                    // The value is written to the second as fourteen digits, for example 15 March
                    // 2024 at 09:05:30 becomes 20240315090530; milliseconds are dropped.
                    AppendField(new HL7Field(this, 2, (date.ToString("yyyyMMddHHmmss"))));
                }
                else
                {
                    AppendField(new HL7Field(this, 2, null));
                }
            }
        }

        /// <summary>Gets or sets the third component of the CSP segment, as a DateTime value.</summary>
        public DateTime DateTimeStudyPhaseEnded
        {
            get
            {
                var field = this[3];
                if (field == null) return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                var date = value;
                if (date != DateTime.MinValue)
                {
                    AppendField(new HL7Field(this, 3, (date.ToString("yyyyMMddHHmmss"))));
                }
                else
                {
                    AppendField(new HL7Field(this, 3, null));
                }
            }
        }

        /// <summary>Gets or sets the fourth component of the CSP segment.</summary>
        public string? StudyPhaseEvaluability
        {
            get
            {
                var field = this[4];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                var fieldText = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 4, fieldText));
            }
        }

        /// <summary>
        /// This wraps a segment that has already been parsed and shares its field dictionary rather
        /// than copying it, so a change made through either object shows in both.
        /// </summary>
        public CSPSegment(HL7Segment segment)
            : base(segment.Message)
        {
            this._FieldDictionary = segment._FieldDictionary;
        }
    }
}
