using ACL.Sys;
using BRARETIA.IO.Log;

namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// URS segment; fields 1 to 9 by position, with field 0 holding the name.
    /// </summary>
    public class URSSegment : HL7Segment
    {
        /// <summary>
        /// Where Subject Definition (RI) - non null - max: 20 - (GET) used in model definition
        /// </summary>
        public string WhereSubjectDefinition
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
                string val = HL7Field.CutString(value, 20);
                this.AppendField(new HL7Field(this, 1, val));
            }
        }

        /// <summary>
        /// When Data Start Date/Time (DR) (TS)
        /// </summary>
        public DateTime WhenDataStartDateTime
        {
            get
            {
                HL7Field field = this[2];
                // An absent start date reads as DateTime.MinValue, which the setter turns back
                // into an empty field.
                if (field == null)
                    return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                DateTime dateTime = value;
                // Only non-default dates are formatted as yyyyMMddHHmmss; the 24-hour "HH" keeps 2
                // pm as "14".
                if (dateTime != DateTime.MinValue)
                    this.AppendField(new HL7Field(this, 2, dateTime.ToString("yyyyMMddHHmmss")));
                else
                    this.AppendField(new HL7Field(this, 2, null));
            }
        }

        /// <summary>
        /// When Data End Date/Time (DR) (TS)
        /// </summary>
        public DateTime WhenDataEndDateTime
        {
            get
            {
                HL7Field field = this[3];
                if (field == null)
                    return DateTime.MinValue;
                return field.DateTimeValue;
            }
            // End date follows the same MinValue-means-empty rule as the start date, so the two
            // can be set independently.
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
        /// What User Qualifier (ID) - non null - max: 20 | 0108 - RES used in model definition
        /// </summary>
        public string WhatUserQualifier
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
                string val = HL7Field.CutString(value, 20);
                this.AppendField(new HL7Field(this, 4, val));
            }
        }

        /// <summary>
        /// Other Results Subject Definition (ID) - non null - max: 20 | 0247 - ALL used in model definition
        /// </summary>
        public string OtherResultsSubjectDefinition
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
                string val = HL7Field.CutString(value, 20);
                this.AppendField(new HL7Field(this, 5, val));
            }
        }

        /// <summary>
        /// Which Date/Time Qualifier (ID) (max: 12) | 0106 - COL used in model definition
        /// </summary>
        public string WhichDateTimeQualifier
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
                // The three qualifier fields 6 to 8 share a 12-character cut; longer codes are
                // truncated silently.
                string val = HL7Field.CutString(value, 12);
                this.AppendField(new HL7Field(this, 6, val));
            }
        }

        /// <summary>
        /// Which Date/Time Status Qualifier (ID) (max: 12) | 0107 - FINAL used in model definition
        /// </summary>
        public string WhichDateTimeStatusQualifier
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
                string val = HL7Field.CutString(value, 12);
                this.AppendField(new HL7Field(this, 7, val));
            }
        }

        /// <summary>
        /// Date/Time Selection Qualifier (ID) (max: 12) | 0156 - R*VS used in model definition
        /// </summary>
        public string DateTimeSelectionQualifier
        {
            get
            {
                HL7Field field = this[8];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string val = HL7Field.CutString(value, 12);
                this.AppendField(new HL7Field(this, 8, val));
            }
        }

        /// <summary>
        /// Quantity/Timing Qualifier (ID) - max: 60
        /// </summary>
        public string QuantityTimingQualifier
        {
            get
            {
                HL7Field field = this[9];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                // Quantity/timing text is cut at 60 characters.
                string val = HL7Field.CutString(value, 60);
                this.AppendField(new HL7Field(this, 9, val));
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public URSSegment(HL7Message message)
            : base(message)
        {
            // Field 0 carries the segment name "URS" for segments created fresh in a message.
            this.AppendField(new HL7Field(this, 0, "URS"));
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public URSSegment(HL7Segment segment)
            : base(segment.Message)
        {
            // Wraps an existing parsed segment by sharing its field dictionary; changes through
            // this object reach the source segment.
            this._FieldDictionary = segment._FieldDictionary;
        }
    }
}
