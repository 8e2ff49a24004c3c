/*
 * Maps the positions of a PRC segment to typed properties that read and write the field storage
 * inherited from HL7Segment. Each getter reads a field through the segment's integer indexer. It
 * returns null, or DateTime.MinValue for the date properties, when no field is stored at that
 * position. Each string setter passes the value and a per-field limit to HL7Field.CutString, then
 * hands a new HL7Field for the same position to AppendField. The date setters format the value or
 * store null instead. A segment is either built new through the message constructor, which stores
 * the name at field 0, or wraps an existing segment through the segment constructor, which reuses
 * that segment's field dictionary.
 */
using System;

namespace BRARETIA.IO.HL7
{
    [Serializable]
    public class PRCSegment : HL7Segment
    {
        #region Properties

        /// <summary>
        /// Getter and setter use the same index, 1, so a value set here is read back from that
        /// field. The limit given to CutString is 250, the same as for fields 2, 3, 14 and 18.
        /// </summary>
        public String PrimaryKeyValue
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

        public String FacilityID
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

        public String Department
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
        /// Field 4 uses limit 1, as do the three flag fields 13, 15 and 16.
        /// </summary>
        public String ValidPatientClasses
        {
            get
            {
                HL7Field field = this[4];
                return (field == null) ? null : field.Value;
            }
            set
            {
                String comp = HL7Field.CutString(value, 1);
                this.AppendField(new HL7Field(this, 4, comp));
            }
        }

        /// <summary>
        /// The price is kept as text, not as a number, so nothing is parsed or rounded here. Fields
        /// 5, 9, 10 and 17 all use limit 12.
        /// </summary>
        public String Price
        {
            get
            {
                HL7Field field = this[5];
                return (field == null) ? null : field.Value;
            }
            set
            {
                String comp = HL7Field.CutString(value, 12);
                this.AppendField(new HL7Field(this, 5, comp));
            }
        }

        /// <summary>
        /// Field 6 uses limit 200, the only field in this segment with that limit.
        /// </summary>
        public String Formula
        {
            get
            {
                HL7Field field = this[6];
                return (field == null) ? null : field.Value;
            }
            set
            {
                String comp = HL7Field.CutString(value, 200);
                this.AppendField(new HL7Field(this, 6, comp));
            }
        }
        /// <summary>
        /// Fields 7 and 8 both use limit 4 and are stored as text. Nothing here relates the minimum
        /// to the maximum.
        /// </summary>
        public String MinimumQuantity
        {
            get
            {
                HL7Field field = this[7];
                return (field == null) ? null : field.Value;
            }
            set
            {
                String comp = HL7Field.CutString(value, 4);
                this.AppendField(new HL7Field(this, 7, comp));
            }
        }

        public String MaximumQuantity
        {
            get
            {
                HL7Field field = this[8];
                return (field == null) ? null : field.Value;
            }
            set
            {
                String comp = HL7Field.CutString(value, 4);
                this.AppendField(new HL7Field(this, 8, comp));
            }
        }

        public String MinimumPrice
        {
            get
            {
                HL7Field field = this[9];
                return (field == null) ? null : field.Value;
            }
            set
            {
                String comp = HL7Field.CutString(value, 12);
                this.AppendField(new HL7Field(this, 9, comp));
            }
        }

        public String MaximumPrice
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

        /// <summary>
        /// DateTime.MinValue serves as the empty value in both directions. A missing field 11 reads
        /// as MinValue, and setting MinValue stores a field with null text rather than a formatted
        /// date.
        /// </summary>
        public DateTime EffectiveStartDate
        {
            get
            {
                HL7Field field = this[11];
                return (field == null) ? DateTime.MinValue : field.DateTimeValue;
            }
            set
            {
                DateTime dt = value;
                // Any other value is written as 14 characters: four digits of year, then two each
                // of month, day, hour, minute and second. Milliseconds and the DateTimeKind are
                // not written, so they are lost on a round trip.
                if (dt != DateTime.MinValue)
                    this.AppendField(new HL7Field(this, 11, dt.ToString("yyyyMMddHHmmss")));
                else
                    this.AppendField(new HL7Field(this, 11, null));
            }
        }

        /// <summary>
        /// Uses the same MinValue rule and 14-character format as field 11, applied to field 12.
        /// </summary>
        public DateTime EffectiveEndDate
        {
            get
            {
                HL7Field field = this[12];
                return (field == null) ? DateTime.MinValue : field.DateTimeValue;
            }
            set
            {
                DateTime dt = value;
                if (dt != DateTime.MinValue)
                    this.AppendField(new HL7Field(this, 12, dt.ToString("yyyyMMddHHmmss")));
                else
                    this.AppendField(new HL7Field(this, 12, null));
            }
        }

        public String PriceOverrideFlag
        {
            get
            {
                HL7Field field = this[13];
                return (field == null) ? null : field.Value;
            }
            set
            {
                String comp = HL7Field.CutString(value, 1);
                this.AppendField(new HL7Field(this, 13, comp));
            }
        }
        /// <summary>
        /// Field 14 uses limit 250 and is stored as plain text.
        /// </summary>
        public String BillingCategory
        {
            get
            {
                HL7Field field = this[14];
                return (field == null) ? null : field.Value;
            }
            set
            {
                String comp = HL7Field.CutString(value, 250);
                this.AppendField(new HL7Field(this, 14, comp));
            }
        }
        public String ChargeableFlag
        {
            get
            {
                HL7Field field = this[15];
                return (field == null) ? null : field.Value;
            }
            set
            {
                String comp = HL7Field.CutString(value, 1);
                this.AppendField(new HL7Field(this, 15, comp));
            }
        }
        public String ActiveInactiveFlag
        {
            get
            {
                HL7Field field = this[16];
                return (field == null) ? null : field.Value;
            }
            set
            {
                String comp = HL7Field.CutString(value, 1);
                this.AppendField(new HL7Field(this, 16, comp));
            }
        }

        /// <summary>
        /// Field 17 uses limit 12, like the price fields, and is also kept as text.
        /// </summary>
        public String Cost
        {
            get
            {
                HL7Field field = this[17];
                return (field == null) ? null : field.Value;
            }
            set
            {
                String comp = HL7Field.CutString(value, 12);
                this.AppendField(new HL7Field(this, 17, comp));
            }
        }

        public String ChargeOnIndicator
        {
            get
            {
                HL7Field field = this[18];
                return (field == null) ? null : field.Value;
            }
            set
            {
                String comp = HL7Field.CutString(value, 250);
                this.AppendField(new HL7Field(this, 18, comp));
            }
        }
        #endregion

        /// <summary>
        /// Stores the segment name "PRC" as field 0 of a newly created segment. Use this
        /// constructor when building a PRC segment from scratch.
        /// </summary>
        public PRCSegment(HL7Message message)
            : base(message)
        {
            this.AppendField(new HL7Field(this, 0, "PRC"));
        }

        /// <summary>
        /// Adopts a generic segment by assigning its field dictionary to this object. No field 0 is
        /// added here, so the name is whatever the source already holds. The properties above then
        /// read the source's fields by position.
        /// </summary>
        public PRCSegment(HL7Segment segment)
            : base(segment.Message)
        {
            _FieldDictionary = segment._FieldDictionary;
        }
    }
}
