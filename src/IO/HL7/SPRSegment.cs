/*
 * Exposes fields 1 to 4 of a segment tagged "SPR" as strings. Each getter returns null when the
 * indexer yields no field, and each setter passes the text through HL7Field.CutString before
 * appending a new HL7Field at the same index.
 */
namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// Stored Procedure Request
    /// </summary>
    public class SPRSegment : HL7Segment
    {
        public string QueryTag
        {
            get
            {
                var f = this[1];
                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 32);
                AppendField(new HL7Field(this, 1, value));
            }
        }
        public string QueryResponseFormatCode
        {
            get
            {
                var f = this[2];
                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                // Field 2 is passed through CutString with 1; field 1 uses 32, the stored
                // procedure name 250 and the parameter list 256.
                value = HL7Field.CutString(value, 1);
                AppendField(new HL7Field(this, 2, value));
            }
        }
        public string StoredProcedureName
        {
            get
            {
                var f = this[3];
                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 3, value));
            }
        }
        public string InputParameterList
        {
            get
            {
                var f = this[4];
                if (f == null)
                    return null;

                return f.Value;
            }
            set
            {
                // InputParameterList is stored as one field value; any separation between
                // parameters is left to the caller's text.
                value = HL7Field.CutString(value, 256);
                AppendField(new HL7Field(this, 4, value));
            }
        }
        /// <summary>
        /// Constructor
        /// </summary>
        public SPRSegment(HL7Message message) : base(message)
        {
            AppendField(new HL7Field(this, 0, "SPR"));
        }
        /// <summary>
        /// Copyconstructor
        /// </summary>
        public SPRSegment(HL7Segment segment)
            : base(segment.Message)
        {
            // Reuses the source segment's _FieldDictionary and appends no field 0, so the name at
            // index 0 comes from the source; a null segment throws while its Message is read.
            _FieldDictionary = segment._FieldDictionary;
        }
    }
}
