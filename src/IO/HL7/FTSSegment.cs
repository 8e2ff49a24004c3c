namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// The File Footer segment (FTS) is used by VistA to send batch files, and following the
    /// FHS and BHS segments, is the bottommost node in the VistA batch file creation hierarchy.
    /// This segment only appears once per batch, it will be the last line in a batch file group,
    /// which is comprised of a FHS (identifies the file/batch), BHS (identifies the grouping
    /// of multiple messages of a single type with the same message index), 
    /// X12 (identifies 5010 payload within the message), and a FTS (indicates the end of 
    /// the batch.) FTS is the equivalent to the MSH (which identifies a single event message) 
    /// but within a batch file context.
    /// </summary>
    /// <remarks>
    /// This segment cannot be used to exchange information specific to the underlying network
    /// mechanism such as MLLP or LLP framing on TCP/IP.
    /// </remarks>
    public class FTSSegment : HL7Segment
    {
        /// <summary>
        /// Creates an empty file trailer. Position 0 always holds "FTS".
        /// </summary>
        public FTSSegment(HL7Message message)
            : base(message)
        {
            AppendField(new HL7Field(this, 0, "FTS"));
        }

        /// <summary>
        /// Re-types an existing segment by taking over its field dictionary. Nothing is written at
        /// position 0.
        /// </summary>
        public FTSSegment(HL7Segment segment)
            : base(segment.Message)
        {
            _FieldDictionary = segment._FieldDictionary;
        }

        /// <summary>
        /// Position 1. The count is held as text cut to 10 characters, so it is not checked against
        /// the number of batches actually written.
        /// </summary>
        public string FileBatchCount
        {
            get
            {
                var field = this[1];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                var value2 = HL7Field.CutString(value, 10);
                AppendField(new HL7Field(this, 1, value2));
            }
        }

        /// <summary>
        /// Position 2. Free text is cut to 80 characters.
        /// </summary>
        public string FileTrailerComment
        {
            get
            {
                var field = this[2];
                if (field == null) return null;
                return field.Value;
            }
            set
            {
                var value2 = HL7Field.CutString(value, 80);
                AppendField(new HL7Field(this, 2, value2));
            }
        }
    }
}
