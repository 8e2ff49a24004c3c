/*
 * Exposes fields 1 to 14 of a PSH segment as properties that read and write by position over
 * HL7Segment's field storage. Three of them are dates; the rest are strings, including the counts
 * and quantities, which are never parsed. String setters apply a per-field limit through
 * HL7Field.CutString and pass a new HL7Field to AppendField. Date setters store a yyyyMMddHHmmss
 * string, or a null field when given DateTime.MinValue. Getters return null or MinValue when no
 * field exists at the index. The two constructors either start a segment named at field 0 or reuse
 * an existing segment's field dictionary.
 */
using System;

namespace BRARETIA.IO.HL7
{
    [Serializable]
    public class PSHSegment : HL7Segment
    {
        #region Properties

        /// <summary>
        /// Fields 1 and 2 both use limit 60.
        /// </summary>
        public String ReportType
        {
            get
            {
                HL7Field field = this[1];
                return (field == null) ? null : field.Value;
            }
            set
            {
                String comp = HL7Field.CutString(value, 60);
                this.AppendField(new HL7Field(this, 1, comp));
            }
        }

        public String ReportFormIdentifier
        {
            get
            {
                HL7Field field = this[2];
                return (field == null) ? null : field.Value;
            }
            set
            {
                String comp = HL7Field.CutString(value, 60);
                this.AppendField(new HL7Field(this, 2, comp));
            }
        }

        /// <summary>
        /// Fields 3, 4 and 5 are dates. A stored value always has 14 digits, year first, and
        /// MinValue stands for empty both when writing and when the field is missing on read.
        /// </summary>
        public DateTime ReportDate
        {
            get
            {
                HL7Field field = this[3];
                return (field == null) ? DateTime.MinValue : field.DateTimeValue;
            }
            set
            {
                DateTime dt = value;
                if (dt != DateTime.MinValue)
                    this.AppendField(new HL7Field(this, 3, dt.ToString("yyyyMMddHHmmss")));
                else
                    this.AppendField(new HL7Field(this, 3, null));
            }
        }

        /// <summary>
        /// The interval start and end are independent fields. Nothing here checks that the start
        /// comes before the end.
        /// </summary>
        public DateTime ReportIntervalStartDate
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

        public DateTime ReportIntervalEndDate
        {
            get
            {
                HL7Field field = this[5];
                return (field == null) ? DateTime.MinValue : field.DateTimeValue;
            }
            set
            {
                DateTime dt = value;
                if (dt != DateTime.MinValue)
                    this.AppendField(new HL7Field(this, 5, dt.ToString("yyyyMMddHHmmss")));
                else
                    this.AppendField(new HL7Field(this, 5, null));
            }
        }
        /// <summary>
        /// Quantities are text with limit 12, as are fields 7 and 10, so a value is stored exactly
        /// as given, up to the limit.
        /// </summary>
        public String QuantityManufactured
        {
            get
            {
                HL7Field field = this[6];
                return (field == null) ? null : field.Value;
            }
            set
            {
                String comp = HL7Field.CutString(value, 12);
                this.AppendField(new HL7Field(this, 6, comp));
            }
        }

        public String QuantityDistributed
        {
            get
            {
                HL7Field field = this[7];
                return (field == null) ? null : field.Value;
            }
            set
            {
                String comp = HL7Field.CutString(value, 12);
                this.AppendField(new HL7Field(this, 7, comp));
            }
        }

        /// <summary>
        /// Field 8 uses limit 1, the same as field 11.
        /// </summary>
        public String QuantityDistributedMethod
        {
            get
            {
                HL7Field field = this[8];
                return (field == null) ? null : field.Value;
            }
            set
            {
                String comp = HL7Field.CutString(value, 1);
                this.AppendField(new HL7Field(this, 8, comp));
            }
        }

        /// <summary>
        /// Comment fields 9 and 12 use limit 600, the largest limit in this segment.
        /// </summary>
        public String QuantityDistributedComment
        {
            get
            {
                HL7Field field = this[9];
                return (field == null) ? null : field.Value;
            }
            set
            {
                String comp = HL7Field.CutString(value, 600);
                this.AppendField(new HL7Field(this, 9, comp));
            }
        }

        public String QuantityInUse
        {
            get
            {
                HL7Field field = this[10];
                return (field == null) ? null : field.Value;
            }
            set
            {
                String comp = HL7Field.CutString(value, 12);
                this.AppendField(new HL7Field(this, 10, comp));
            }
        }

        public String QuantityInUseMethod
        {
            get
            {
                HL7Field field = this[11];
                return (field == null) ? null : field.Value;
            }
            set
            {
                String comp = HL7Field.CutString(value, 1);
                this.AppendField(new HL7Field(this, 11, comp));
            }
        }
        public String QuantityInUseComment
        {
            get
            {
                HL7Field field = this[12];
                return (field == null) ? null : field.Value;
            }
            set
            {
                String comp = HL7Field.CutString(value, 600);
                this.AppendField(new HL7Field(this, 12, comp));
            }
        }

        /// <summary>
        /// Fields 13 and 14 use limit 2 and are kept as strings, so any count is passed through as
        /// text with no numeric check.
        /// </summary>
        public String NumberOfProductExperienceReportsFiledByFacility
        {
            get
            {
                HL7Field field = this[13];
                return (field == null) ? null : field.Value;
            }
            set
            {
                String comp = HL7Field.CutString(value, 2);
                this.AppendField(new HL7Field(this, 13, comp));
            }
        }

        public String NumberOfProductExperienceReportsFiledByDistributor
        {
            get
            {
                HL7Field field = this[14];
                return (field == null) ? null : field.Value;
            }
            set
            {
                String comp = HL7Field.CutString(value, 2);
                this.AppendField(new HL7Field(this, 14, comp));
            }
        }

        #endregion

        /// <summary>
        /// Writes "PSH" into field 0 so that a freshly created segment carries its name.
        /// </summary>
        public PSHSegment(HL7Message message)
            : base(message)
        {
            this.AppendField(new HL7Field(this, 0, "PSH"));
        }

        /// <summary>
        /// Takes the field dictionary of the given segment and adds no field 0 of its own. Reads
        /// through the properties then see whatever fields that segment held.
        /// </summary>
        public PSHSegment(HL7Segment segment)
            : base(segment.Message)
        {
            _FieldDictionary = segment._FieldDictionary;
        }
    }
}
