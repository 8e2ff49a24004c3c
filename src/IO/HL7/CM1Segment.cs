/*
 * Typed view over a segment with id "CM1" that holds a set id in field 1 and text in fields 2 and
 * 3. Getters map absent fields to 0 or null. Setters clamp the id or pass text through
 * HL7Field.CutString before calling AppendField.
 */
namespace BRARETIA.IO.HL7
{
    public class CM1Segment : HL7Segment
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
                // Any set id above 9999 is stored as "9999"; for example, 20000 is written as
                // "9999".
                ushort num = value;
                if ((int)num > 9999)
                    num = (ushort)9999;
                this.AppendField(new HL7Field((HL7Segment)this, 1, num.ToString()));
            }
        }

        public string StudyPhaseIdentifier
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

        public string DescriptionOfStudyPhase
        {
            get
            {
                HL7Field field = this[3];
                return field == null ? (string)null : field.Value;
            }
            set
            {
                // Field 3 gets a length argument of 300, while field 2 gets 250.
                value = HL7Field.CutString(value, 300);
                this.AppendField(new HL7Field((HL7Segment)this, 3, value));
            }
        }

        public CM1Segment(HL7Message message)
          : base(message)
        {
            // Writes "CM1" into field 0 so the segment type is present before any other field is
            // set.
            this.AppendField(new HL7Field((HL7Segment)this, 0, "CM1"));
        }

        /// <summary>
        /// Reuses an existing segment's message and _FieldDictionary, so field 0 keeps the source's
        /// id.
        /// </summary>
        public CM1Segment(HL7Segment segment)
          : base(segment.Message)
        {
            this._FieldDictionary = segment._FieldDictionary;
        }
    }
}
