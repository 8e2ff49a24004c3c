/*
 * Wraps an HL7 segment whose field 0 holds "CDM" and exposes fields 1 to 13 as string properties.
 * Each getter reads its fixed index through the base indexer and returns null when that index is
 * absent. Each setter first passes the value through HL7Field.CutString with a per-field length
 * argument. It then hands a new HL7Field for the same index to AppendField. An instance is built
 * either from a message, which writes the segment id, or from an existing segment whose field
 * dictionary it takes over.
 */
namespace BRARETIA.IO.HL7
{
    /// <summary>
    /// Every property maps to one fixed field index, so moving or renumbering a property changes
    /// which part of the segment it reads and writes.
    /// </summary>
    public class CDMSegment : HL7Segment
    {
        /// <summary>
        /// Field 1. The getter returns null, not an empty string, when the field is absent, so
        /// callers must check for null. The setter uses 250 as the CutString length argument, the
        /// value shared by most free-text fields in this segment.
        /// </summary>
        public string PrimaryKeyValueCDM
        {
            get
            {
                HL7Field field = this[1];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 1, value));
            }
        }

        public string ChargeCodeAlias
        {
            get
            {
                HL7Field field = this[2];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 2, value));
            }
        }

        /// <summary>
        /// Field 3 gets a length argument of only 20 in CutString, while the long description in
        /// field 4 gets 250.
        /// </summary>
        public string ChargeDescriptionShort
        {
            get
            {
                HL7Field field = this[3];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 20);
                AppendField(new HL7Field(this, 3, value));
            }
        }

        public string ChargeDescriptionLong
        {
            get
            {
                HL7Field field = this[4];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 4, value));
            }
        }

        /// <summary>
        /// Fields 5, 8 and 13 all get a length argument of 1, so they hold single-character
        /// indicator codes.
        /// </summary>
        public string DescriptionOverrideIndicator
        {
            get
            {
                HL7Field field = this[5];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 1);
                AppendField(new HL7Field(this, 5, value));
            }
        }

        public string ExplodingCharges
        {
            get
            {
                HL7Field field = this[6];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 6, value));
            }
        }

        public string ProcedureCode
        {
            get
            {
                HL7Field field = this[7];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 7, value));
            }
        }

        public string ActiveInactiveFlag
        {
            get
            {
                HL7Field field = this[8];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 1);
                AppendField(new HL7Field(this, 8, value));
            }
        }

        public string InventoryNumber
        {
            get
            {
                HL7Field field = this[9];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 9, value));
            }
        }

        /// <summary>
        /// Field 10 gets a length argument of 12, the only value between 1 and 20 used in this
        /// segment.
        /// </summary>
        public string ResourceLoad
        {
            get
            {
                HL7Field field = this[10];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 12);
                AppendField(new HL7Field(this, 10, value));
            }
        }

        public string ContractNumber
        {
            get
            {
                HL7Field field = this[11];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 11, value));
            }
        }

        public string ContractOrganization
        {
            get
            {
                HL7Field field = this[12];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                AppendField(new HL7Field(this, 12, value));
            }
        }

        public string RoomFeeIndicator
        {
            get
            {
                HL7Field field = this[13];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 1);
                AppendField(new HL7Field(this, 13, value));
            }
        }

        /// <summary>
        /// Writes the segment id "CDM" into field 0, so a segment built from scratch carries its
        /// type before any other field is assigned.
        /// </summary>
        public CDMSegment(HL7Message message)
          : base(message)
        {
            this.AppendField(new HL7Field((HL7Segment)this, 0, "CDM"));
        }

        /// <summary>
        /// Turns a generic segment into this typed view. It reuses the source's message and takes
        /// its _FieldDictionary instead of writing field 0. The typed getters then read whatever
        /// the source segment held at each index.
        /// </summary>
        public CDMSegment(HL7Segment segment)
          : base(segment.Message)
        {
            this._FieldDictionary = segment._FieldDictionary;
        }
    }
}
