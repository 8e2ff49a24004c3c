using ACL.Sys;
using BRARETIA.IO.Log;

namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// URD segment; field 0 holds the segment name and fields 1 to 7 are read and written by
    /// position.
    /// </summary>
    public class URDSegment : HL7Segment
    {
        /// <summary>
        /// Date/time of request
        /// Format: YYYYMMDDHHMMSS
        /// </summary>
        public DateTime DateTime
        {
            get
            {
                // A missing field reads as DateTime.MinValue, the same value the setter treats as
                // "no date".
                HL7Field field = this[1];
                if (field == null)
                    return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                DateTime dateTime = value;
                // DateTime.MinValue is written as an empty field rather than a formatted year-one
                // stamp; any other value becomes 14 digits, e.g. 2024-03-05 14:07:09 gives
                // "20240305140709".
                if (dateTime != DateTime.MinValue)
                    this.AppendField(new HL7Field(this, 1, dateTime.ToString("yyyyMMddHHmmss")));
                else
                    this.AppendField(new HL7Field(this, 1, null));
            }
        }

        /// <summary>
        /// Report Priority (R) - non null - max: 1 | 0169 - R to T used in model definition
        /// </summary>
        public string ReportPriority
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
                // Values longer than one character are cut to one rather than rejected.
                string val = HL7Field.CutString(value, 1);
                this.AppendField(new HL7Field(this, 2, val));
            }
        }

        /// <summary>
        /// Who Subject Definition (RI) - non null - max: 250
        /// </summary>
        public string WhoSubjectDefinition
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
        /// What Subject Definition (ID) - non null - max: 250 | 0048 - OBR used in model definition
        /// </summary>
        public string WhatSubjectDefinition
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
        /// What Department Code (ID) - non null - max: 250 | 0342 - LAB used in model definition
        /// </summary>
        public string WhatDepartmentCode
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
        /// Display/Print Locations (ST) - max: 20 - PAT used in model definition
        /// </summary>
        public string DisplayPrintLocations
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
                string val = HL7Field.CutString(value, 20);
                this.AppendField(new HL7Field(this, 6, val));
            }
        }

        /// <summary>
        /// Results Level (R) - non null - max: 1 | 0171 - F to V used in model definition
        /// </summary>
        public string ResultsLevel
        {
            get
            {
                HL7Field field = this[7];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 1);
                this.AppendField(new HL7Field(this, 7, val));
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public URDSegment(HL7Message message)
            : base(message)
        {
            // Field 0 carries the segment name "URD", so it is written first when the segment is
            // built for a message.
            this.AppendField(new HL7Field(this, 0, "URD"));
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public URDSegment(HL7Segment segment)
            : base(segment.Message)
        {
            // The field dictionary is shared with the given segment, not copied, so later sets
            // through either object show in both.
            this._FieldDictionary = segment._FieldDictionary;
        }
    }
}
