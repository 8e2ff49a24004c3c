/*
 * Gives typed access to the fields of a VTQ segment, mapping five text properties to positions 1
 * to 5 after the segment id at position 0. Getters return null when a position has no field.
 * Setters pass the value through HL7Field.CutString with a limit for each field and hand a new
 * field to AppendField. A segment is either started new with the VTQ id or built over the field
 * dictionary of a segment that was already read.
 */
using ACL.Sys;
using BRARETIA.IO.Log;

namespace BRARETIA.IO.HL7
{
    public class VTQSegment : HL7Segment
    {
        /// <summary>
        /// Query Tag (ST) - non null - max: 32
        /// </summary>
        public string QueryTag
        {
            get
            {
                HL7Field field = this[1];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 32);
                this.AppendField(new HL7Field(this, 1, val));
            }
        }

        /// <summary>
        /// Query/Response Format Code (ID) - max: 1 | 0106 - D to R used in model definition
        /// </summary>
        public string QueryResponseFormatCode
        {
            get
            {
                HL7Field field = this[2];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                // The limit of 1 matches the one-character format code given in the summary.
                string val = HL7Field.CutString(value, 1);
                this.AppendField(new HL7Field(this, 2, val));
            }
        }

        /// <summary>
        /// Virtual Table Query Name (CWE) - Max: 250
        /// </summary>
        public string VTQueryName
        {
            get
            {
                HL7Field field = this[3];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                this.AppendField(new HL7Field(this, 3, val));
            }
        }

        /// <summary>
        /// Virtual Table Name (ID) - non null - max: 250 | 0105 - Q02 used in model definition
        /// </summary>
        public string VirtualTableName
        {
            get
            {
                HL7Field field = this[4];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 250);
                this.AppendField(new HL7Field(this, 4, val));
            }
        }

        /// <summary>
        /// Selection Criteria (SCV)
        /// </summary>
        public string SelectionCriteria
        {
            get
            {
                HL7Field field = this[5];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                // The summary gives no maximum here; the setter applies 250, the same limit as the
                // other text fields of this segment.
                string val = HL7Field.CutString(value, 250);
                this.AppendField(new HL7Field(this, 5, val));
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public VTQSegment(HL7Message message)
            : base(message)
        {
            // Setting position 0 first makes VTQ the segment id of a new segment.
            this.AppendField(new HL7Field(this, 0, "VTQ"));
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public VTQSegment(HL7Segment segment)
            : base(segment.Message)
        {
            // Reuses the given segment's field dictionary and adds no id field, so position 0
            // comes from that segment.
            this._FieldDictionary = segment._FieldDictionary;
        }
    }
}
