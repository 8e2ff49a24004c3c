/*
 * Gives named access to fields 1 to 9 of a PRD segment, following the same pattern as the PRC, PSH
 * and PTH segment classes. Getters read by position through the indexer and return null or
 * DateTime.MinValue when a field is absent. String setters pass the value and a limit to
 * HL7Field.CutString before calling AppendField. Date setters write a 14-digit timestamp, or null
 * for MinValue. A segment either starts new, with its name at field 0, or reuses the field
 * dictionary of an existing segment.
 */
using System;

namespace BRARETIA.IO.HL7
{
    [Serializable]
    public class PRDSegment : HL7Segment
    {
        #region Properties

        /// <summary>
        /// Fields 1, 2, 3, 5 and 6 share limit 250.
        /// </summary>
        public String ProviderRole
        {
            get
            {
                HL7Field field = this[1];
                return (field == null) ? null : field.Value;
            }
            set
            {
                String comp = HL7Field.CutString(value, 250);
                this.AppendField(new HL7Field(this, 1, comp));
            }
        }

        public String ProviderName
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

        public String ProviderAddress
        {
            get
            {
                HL7Field field = this[3];
                return (field == null) ? null : field.Value;
            }
            set
            {
                String comp = HL7Field.CutString(value, 250);
                this.AppendField(new HL7Field(this, 3, comp));
            }
        }
        /// <summary>
        /// Field 4 uses the smaller limit of 60.
        /// </summary>
        public String ProviderLocation
        {
            get
            {
                HL7Field field = this[4];
                return (field == null) ? null : field.Value;
            }
            set
            {
                String comp = HL7Field.CutString(value, 60);
                this.AppendField(new HL7Field(this, 4, comp));
            }
        }

        public String ProviderCommunicationInformation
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

        public String PreferredMethodOfContact
        {
            get
            {
                HL7Field field = this[6];
                return (field == null) ? null : field.Value;
            }
            set
            {
                String comp = HL7Field.CutString(value, 250);
                this.AppendField(new HL7Field(this, 6, comp));
            }
        }

        /// <summary>
        /// Field 7 uses limit 100. Whatever structure the text carries is stored as one string and
        /// is not split here.
        /// </summary>
        public String ProviderIdentifiers
        {
            get
            {
                HL7Field field = this[7];
                return (field == null) ? null : field.Value;
            }
            set
            {
                String comp = HL7Field.CutString(value, 100);
                this.AppendField(new HL7Field(this, 7, comp));
            }
        }

        /// <summary>
        /// Fields 8 and 9 hold the effective dates. Writing DateTime.MinValue stores a null-valued
        /// field, and an absent field reads back as MinValue.
        /// </summary>
        public DateTime EffectiveStartDate
        {
            get
            {
                HL7Field field = this[8];
                return (field == null) ? DateTime.MinValue : field.DateTimeValue;
            }
            set
            {
                DateTime dt = value;
                if (dt != DateTime.MinValue)
                    this.AppendField(new HL7Field(this, 8, dt.ToString("yyyyMMddHHmmss")));
                else
                    this.AppendField(new HL7Field(this, 8, null));
            }
        }

        public DateTime EffectiveEndDate
        {
            get
            {
                HL7Field field = this[9];
                return (field == null) ? DateTime.MinValue : field.DateTimeValue;
            }
            set
            {
                DateTime dt = value;
                if (dt != DateTime.MinValue)
                    this.AppendField(new HL7Field(this, 9, dt.ToString("yyyyMMddHHmmss")));
                else
                    this.AppendField(new HL7Field(this, 9, null));
            }
        }

        #endregion
        
        /// <summary>
        /// Seeds field 0 with the name "PRD" for a newly built segment.
        /// </summary>
        public PRDSegment(HL7Message message)
            : base(message)
        {
            this.AppendField(new HL7Field(this, 0, "PRD"));
        }

        /// <summary>
        /// Wraps an existing segment by taking over its field dictionary instead of adding field 0.
        /// The properties then read the fields that segment already holds.
        /// </summary>
        public PRDSegment(HL7Segment segment)
            : base(segment.Message)
        {
            _FieldDictionary = segment._FieldDictionary;
        }
    }
}
