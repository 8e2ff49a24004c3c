/*
 * Reads and writes fields 1 to 6 of a PTH segment by position, using the indexer for reads and
 * AppendField for writes. String values go through HL7Field.CutString with a per-field limit. The
 * two date fields use yyyyMMddHHmmss text, with DateTime.MinValue meaning empty. A new segment
 * gets its name at field 0, while the segment constructor reuses an existing field dictionary.
 */
using System;

namespace BRARETIA.IO.HL7
{
    [Serializable]
    public class PTHSegment : HL7Segment
    {
        #region Properties

        /// <summary>
        /// Field 1 uses limit 2, the smallest limit here. Fields 2 and 5 use 250, and field 3 uses
        /// 60.
        /// </summary>
        public String ActionCode
        {
            get
            {
                HL7Field field = this[1];
                return (field == null) ? null : field.Value;
            }
            set
            {
                String comp = HL7Field.CutString(value, 2);
                this.AppendField(new HL7Field(this, 1, comp));
            }
        }

        public String PathwayID
        {
            get
            {
                HL7Field field = this[2];
                return (field == null) ? null : field.Value;
            }
            set
            {
                String comp = HL7Field.CutString(value, 250);
                this.AppendField(new HL7Field(this, 2, comp));
            }
        }

        public String PathwayInstanceID
        {
            get
            {
                HL7Field field = this[3];
                return (field == null) ? null : field.Value;
            }
            set
            {
                String comp = HL7Field.CutString(value, 60);
                this.AppendField(new HL7Field(this, 3, comp));
            }
        }

        /// <summary>
        /// Fields 4 and 6 are dates. Setting MinValue stores a null-valued field, and a missing
        /// field reads back as MinValue.
        /// </summary>
        public DateTime PathwayEstablishedDateTime
        {
            get
            {
                HL7Field field = this[4];
                return (field == null) ? DateTime.MinValue : field.DateTimeValue;
            }
            set
            {
                DateTime dt = value;
                if (dt != DateTime.MinValue)
                    this.AppendField(new HL7Field(this, 4, dt.ToString("yyyyMMddHHmmss")));
                else
                    this.AppendField(new HL7Field(this, 4, null));
            }
        }

        public String PathwayLifeCycleStatus
        {
            get
            {
                HL7Field field = this[5];
                return (field == null) ? null : field.Value;
            }
            set
            {
                String comp = HL7Field.CutString(value, 250);
                this.AppendField(new HL7Field(this, 5, comp));
            }
        }

        public DateTime ChangePathwayLifeCycleStatusDateTime
        {
            get
            {
                HL7Field field = this[6];
                return (field == null) ? DateTime.MinValue : field.DateTimeValue;
            }
            set
            {
                DateTime dt = value;
                if (dt != DateTime.MinValue)
                    this.AppendField(new HL7Field(this, 6, dt.ToString("yyyyMMddHHmmss")));
                else
                    this.AppendField(new HL7Field(this, 6, null));
            }
        }
        #endregion

        /// <summary>
        /// Adds "PTH" as field 0 of a new segment.
        /// </summary>
        public PTHSegment(HL7Message message)
            : base(message)
        {
            this.AppendField(new HL7Field(this, 0, "PTH"));
        }

        /// <summary>
        /// Assigns the given segment's field dictionary to this object without adding field 0, so
        /// its existing fields become readable through the properties above.
        /// </summary>
        public PTHSegment(HL7Segment segment)
            : base(segment.Message)
        {
            _FieldDictionary = segment._FieldDictionary;
        }
    }
}
