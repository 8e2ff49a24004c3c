/*
 * Gives typed access to the fields of a VAR segment: position 0 holds the segment id, and the
 * properties map to positions 1 to 6. Each getter reads its position through the indexer and
 * returns null, or DateTime.MinValue for date fields, when that position has no field. Each setter
 * builds a new field at its position and hands it to AppendField. Text goes through
 * HL7Field.CutString with the maximum given in the summary, and dates are written as
 * yyyyMMddHHmmss. One constructor starts a new segment with its id; the other wraps a segment that
 * was read generically.
 */
using ACL.Sys;
using BRARETIA.IO.Log;

namespace BRARETIA.IO.HL7
{
    public class VARSegment : HL7Segment
    {
        /// <summary>
        /// Variance Instance ID (ST) - non null - max: 60
        /// </summary>
        public string VarianceInstanceID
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
                string val = HL7Field.CutString(value, 60);
                this.AppendField(new HL7Field(this, 1, val));
            }
        }

        /// <summary>
        /// Documented Date/Time (TS) - non null
        /// </summary>
        public DateTime DocumentedDateTime
        {
            get
            {
                // DateTimeValue is read only when a field exists at position 2. An absent field
                // maps to DateTime.MinValue, the same value the setter treats as no date.
                HL7Field field = this[2];
                if (field == null)
                    return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                DateTime dateTime = value;
                // DateTime.MinValue stands for no date and is written as a field with null content
                // rather than a formatted timestamp.
                if (dateTime != DateTime.MinValue)
                    this.AppendField(new HL7Field(this, 2, dateTime.ToString("yyyyMMddHHmmss")));
                else
                    this.AppendField(new HL7Field(this, 2, null));
            }
        }

        /// <summary>
        /// Stated Variance Date/Time (TS)
        /// </summary>
        public DateTime StatedVarianceDateTime
        {
            get
            {
                HL7Field field = this[3];
                if (field == null)
                    return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                DateTime dateTime = value;
                if (dateTime != DateTime.MinValue)
                    this.AppendField(new HL7Field(this, 3, dateTime.ToString("yyyyMMddHHmmss")));
                else
                    this.AppendField(new HL7Field(this, 3, null));
            }
        }

        /// <summary>
        /// Variance Originator (XCN) - non null - max: 250
        /// </summary>
        public string VarianceOriginator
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
        /// Variance Classification (CWE) - max: 250
        /// </summary>
        public string VarianceClassification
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
                string val = HL7Field.CutString(value, 250);
                this.AppendField(new HL7Field(this, 5, val));
            }
        }

        /// <summary>
        /// Variance Description (TX) - non null - max: 512
        /// </summary>
        public string VarianceDescription
        {
            get
            {
                HL7Field field = this[6];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                // The free-text description gets the largest limit in this segment, 512.
                string val = HL7Field.CutString(value, 512);
                this.AppendField(new HL7Field(this, 6, val));
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public VARSegment(HL7Message message)
            : base(message)
        {
            // Field 0 carries the segment id, so a segment built this way starts with VAR before
            // any property is set.
            this.AppendField(new HL7Field(this, 0, "VAR"));
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public VARSegment(HL7Segment segment)
            : base(segment.Message)
        {
            // No id field is appended here. The typed properties read the field dictionary taken
            // from the given segment, which is expected to hold its own position 0 already.
            this._FieldDictionary = segment._FieldDictionary;
        }
    }
}
