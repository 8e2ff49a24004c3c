namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// If using the SPR Standard (see appendix A.12) for a continuation request, often the HL7 header
    /// and MSA segment, if present, that were included with the initial response will be omitted from any continuation responses.
    /// The queried system should send a DSC segment as the last segment in the message in either of these two
    /// circumstances: (1) any time there are more response messages available to fulfill the query and the user requests
    /// that only part of the result set be sent (z response) (2) even when the application has sent all of the response
    /// messages available, if the user has requested that the message be sent in parts (i response).
    /// The DSC segment should not be sent in a message if the user has requested that the entire result set
    /// be sent in a single result set and the response is being sent in a single message.
    /// </summary>
    public class DSCSegment : HL7Segment
    {
        /// <summary>
        /// Field 0 holds the segment name DSC.
        /// </summary>
        public DSCSegment(HL7Message message) : base(message)
        {
            AppendField(new HL7Field(this, 0, "DSC"));
        }
        /// <summary>Gets or sets the first component of the DSC segment.</summary>
        public string? ContinuationPointer
        {
            get
            {
                var field = this[1];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // The continuation pointer is cut to 180 characters; if a longer pointer is cut
                // short, the receiving system gets a different pointer from the one it was given.
                var fieldText = HL7Field.CutString(value, 180);
                AppendField(new HL7Field(this, 1, fieldText));
            }
        }

        /// <summary>Gets or sets the second component of the DSC segment.</summary>
        public string? ContinuationStyle
        {
            get
            {
                var field = this[2];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                // The continuation style keeps a single character.
                var fieldText = HL7Field.CutString(value, 1);
                AppendField(new HL7Field(this, 2, fieldText));
            }
        }

        /// <summary>
        /// This shares the source segment's field dictionary rather than copying it.
        /// </summary>
        public DSCSegment(HL7Segment segment)
            : base(segment.Message)
        {
            this._FieldDictionary = segment._FieldDictionary;
        }
    }
}
