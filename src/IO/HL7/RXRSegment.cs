/*
 * Exposes the six fields of an RXR segment as string properties at positions 1 to 6. Each setter
 * passes its value to HL7Field.CutString with a limit of 250 and stores the result through
 * AppendField. Each getter returns null when its position is empty.
 */
namespace BRARETIA.IO.HL7 {
    /// <summary>
    /// http://hl7.ihelse.net/v251/TABLE/HL70162.htm
    /// </summary>
    public class RXRSegment : HL7Segment {
        public string Route { get { var field = this[1]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 1, value)); } }
        public string AdministrationSite { get { var field = this[2]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 2, value)); } }
        public string AdministrationDevice { get { var field = this[3]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 3, value)); } }
        public string AdministrationMethod { get { var field = this[4]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 4, value)); } }
        public string RoutingInstruction { get { var field = this[5]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 5, value)); } }
        public string AdministrationSiteModifier { get { var field = this[6]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 6, value)); } }

        /// <summary>
        /// Stores RXR at position 0, so a freshly built segment carries its identifier before any
        /// route field is set.
        /// </summary>
        public RXRSegment(HL7Message message) : base(message) {
            AppendField(new HL7Field(this, 0, "RXR"));
        }

        /// <summary>
        /// Reuses another segment's message and field dictionary so those fields can be read
        /// through the properties above. No identifier is added, and none is checked.
        /// </summary>
        public RXRSegment(HL7Segment segment)
            : base(segment.Message)
        {
            this._FieldDictionary = segment._FieldDictionary;
        }
    }
}
