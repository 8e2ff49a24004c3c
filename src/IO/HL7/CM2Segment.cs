/*
 * Typed view over a segment with id "CM2": a set id in field 1 and text in fields 2 to 4. Each
 * getter reads its index through the base indexer and returns 0 or null when the field is absent.
 * Each setter clamps the id or passes text through HL7Field.CutString, then hands a new HL7Field
 * to AppendField.
 */
namespace BRARETIA.IO.HL7
{
    public class CM2Segment : HL7Segment
    {
        public ushort SetID
        {
            get
            {
                HL7Field field = this[1];
                return field == null ? (ushort)0 : field.UShortValue;
            }
            set
            {
                // Values above 9999 are clamped, not rejected: 65535 becomes "9999". Reading an
                // absent field gives 0, the same as an explicit 0.
                ushort num = value;
                if ((int)num > 9999)
                    num = (ushort)9999;
                this.AppendField(new HL7Field((HL7Segment)this, 1, num.ToString()));
            }
        }

        public string ScheduledTimePoint
        {
            get
            {
                HL7Field field = this[2];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                this.AppendField(new HL7Field((HL7Segment)this, 2, value));
            }
        }

        public string DescriptionOfTimePoint
        {
            get
            {
                HL7Field field = this[3];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                // Field 3 gets a length argument of 300; fields 2 and 4 get 250.
                value = HL7Field.CutString(value, 300);
                this.AppendField(new HL7Field((HL7Segment)this, 3, value));
            }
        }

        public string EventsScheduledThisTimePoint
        {
            get
            {
                HL7Field field = this[4];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                value = HL7Field.CutString(value, 250);
                this.AppendField(new HL7Field((HL7Segment)this, 4, value));
            }
        }

        public CM2Segment(HL7Message message)
          : base(message)
        {
            // Writes "CM2" into field 0 for a newly created segment.
            this.AppendField(new HL7Field((HL7Segment)this, 0, "CM2"));
        }

        /// <summary>
        /// Builds the typed view over an existing segment's message and _FieldDictionary, without
        /// writing field 0.
        /// </summary>
        public CM2Segment(HL7Segment segment)
          : base(segment.Message)
        {
            this._FieldDictionary = segment._FieldDictionary;
        }
    }
}
