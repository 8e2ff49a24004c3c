/*
 * Wraps an SAC segment with typed accessors for positions 1 to 44, built on the HL7Segment base.
 * It reads through the base indexer and writes through AppendField, using a new HL7Field bound to
 * this segment. Every accessor but one is a string. Its getter turns an absent field into null,
 * and its setter sends the text through HL7Field.CutString with a limit chosen for that field
 * before storing it. Position 7 is the exception: it is exposed as a DateTime, written as fixed
 * 14-character text and read back through the field's DateTimeValue. Instances come either from a
 * message, which writes SAC at position 0, or from an existing segment whose field dictionary they
 * take over.
 */
namespace BRARETIA.IO.HL7 {
    /// <summary>
    /// http://hl7.ihelse.net/v251/SEGMENT/SAC.htm
    /// </summary>
    public class SACSegment : HL7Segment {
        /// <summary>
        /// The identifier fields share a limit of 80. These are positions 1 to 5, 10, 11, 13 and
        /// 14.
        /// </summary>
        public string ExternalAccessionIdentifier { get { var field = this[1]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 80); AppendField(new HL7Field(this, 1, value)); } }
        public string AccessionIdentifier { get { var field = this[2]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 80); AppendField(new HL7Field(this, 2, value)); } }
        public string ContainerIdentifier { get { var field = this[3]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 80); AppendField(new HL7Field(this, 3, value)); } }
        public string PrimaryParentContainerIdentifier { get { var field = this[4]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 80); AppendField(new HL7Field(this, 4, value)); } }
        public string EquipmentContainerIdentifier { get { var field = this[5]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 80); AppendField(new HL7Field(this, 5, value)); } }
        /// <summary>
        /// SpecimenSource has a limit of 300, the largest in this class. Most coded fields
        /// elsewhere use 250.
        /// </summary>
        public string SpecimenSource { get { var field = this[6]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 300); AppendField(new HL7Field(this, 6, value)); } }
        /// <summary>
        /// Unlike the string properties, this one uses DateTime.MinValue as its empty marker in
        /// both directions instead of null.
        /// </summary>
        public System.DateTime RegistrationDateTime {
            // An absent field reads as MinValue. A present field is converted by its own
            // DateTimeValue, so how odd text is handled is decided in HL7Field, not in this
            // getter.
            get { var field = this[7]; return field == null ? System.DateTime.MinValue : field.DateTimeValue; }
            // Assigning MinValue stores a field with a null value instead of a formatted date. Any
            // other value is written as year (four digits), then month, day, hour, minute and
            // second (two digits each), with no separators: 4+2+2+2+2+2 = 14 characters. Fractions
            // of a second are not written. There is no CutString call here, because the format
            // fixes the length.
            set { var value2 = value; if (value2 != System.DateTime.MinValue) AppendField(new HL7Field(this, 7, value2.ToString("yyyyMMddHHmmss"))); else AppendField(new HL7Field(this, 7, null)); }
        }
        public string ContainerStatus { get { var field = this[8]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 8, value)); } }
        public string CarrierType { get { var field = this[9]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 9, value)); } }
        public string CarrierIdentifier { get { var field = this[10]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 80); AppendField(new HL7Field(this, 10, value)); } }
        public string PositionInCarrier { get { var field = this[11]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 80); AppendField(new HL7Field(this, 11, value)); } }
        public string TrayTypeSAC { get { var field = this[12]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 12, value)); } }
        public string TrayIdentifier { get { var field = this[13]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 80); AppendField(new HL7Field(this, 13, value)); } }
        public string PositionInTray { get { var field = this[14]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 80); AppendField(new HL7Field(this, 14, value)); } }
        public string Location { get { var field = this[15]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 15, value)); } }
        /// <summary>
        /// Height, diameter and the two deltas at positions 16 to 19 are stored as text with a
        /// limit of 20. The setter does no numeric check.
        /// </summary>
        public string ContainerHeight { get { var field = this[16]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 20); AppendField(new HL7Field(this, 16, value)); } }
        public string ContainerDiameter { get { var field = this[17]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 20); AppendField(new HL7Field(this, 17, value)); } }
        public string BarrierDelta { get { var field = this[18]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 20); AppendField(new HL7Field(this, 18, value)); } }
        public string BottomDelta { get { var field = this[19]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 20); AppendField(new HL7Field(this, 19, value)); } }
        public string ContainerHeightDiameterDeltaUnits { get { var field = this[20]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 20, value)); } }
        public string ContainerVolume { get { var field = this[21]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 20); AppendField(new HL7Field(this, 21, value)); } }
        public string AvailableSpecimenVolume { get { var field = this[22]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 20); AppendField(new HL7Field(this, 22, value)); } }
        public string InitialSpecimenVolume { get { var field = this[23]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 20); AppendField(new HL7Field(this, 23, value)); } }
        public string VolumeUnits { get { var field = this[24]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 24, value)); } }
        public string SeparatorType { get { var field = this[25]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 25, value)); } }
        public string CapType { get { var field = this[26]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 26, value)); } }
        public string Additive { get { var field = this[27]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 27, value)); } }
        public string SpecimenComponent { get { var field = this[28]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 28, value)); } }
        /// <summary>
        /// DilutionFactor is also plain text limited to 20, so any number must be formatted by the
        /// caller before it is assigned.
        /// </summary>
        public string DilutionFactor { get { var field = this[29]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 20); AppendField(new HL7Field(this, 29, value)); } }
        public string Treatment { get { var field = this[30]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 30, value)); } }
        /// <summary>
        /// Temperature at position 31 uses 20. After it, positions 32 to 39 come in pairs: a field
        /// limited to 20 followed by one limited to 250 (32 with 33, 34 with 35, 36 with 37, 38
        /// with 39).
        /// </summary>
        public string Temperature { get { var field = this[31]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 20); AppendField(new HL7Field(this, 31, value)); } }
        public string HemolysisIndex { get { var field = this[32]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 20); AppendField(new HL7Field(this, 32, value)); } }
        public string HemolysisIndexUnits { get { var field = this[33]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 33, value)); } }
        public string LipemiaIndex { get { var field = this[34]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 20); AppendField(new HL7Field(this, 34, value)); } }
        public string LipemiaIndexUnits { get { var field = this[35]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 35, value)); } }
        public string IcterusIndex { get { var field = this[36]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 20); AppendField(new HL7Field(this, 36, value)); } }
        public string IcterusIndexUnits { get { var field = this[37]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 37, value)); } }
        public string FibrinIndex { get { var field = this[38]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 20); AppendField(new HL7Field(this, 38, value)); } }
        public string FibrinIndexUnits { get { var field = this[39]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 39, value)); } }
        public string SystemInducedContaminants { get { var field = this[40]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 40, value)); } }
        public string DrugInterference { get { var field = this[41]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 41, value)); } }
        public string ArtificialBlood { get { var field = this[42]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 42, value)); } }
        public string SpecialHandlingCode { get { var field = this[43]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 43, value)); } }
        /// <summary>
        /// Position 44 is the last typed accessor. Positions 40 to 44 all use a limit of 250.
        /// </summary>
        public string OtherEnvironmentalFactors { get { var field = this[44]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 44, value)); } }
        
        /// <summary>
        /// Default constructor, including the parent's message.
        /// </summary>
        public SACSegment(HL7Message message) : 
            base(message) {
            // Writes SAC at position 0, so the segment carries its name before any field from 1 to
            // 44 is set.
            AppendField(new HL7Field(this, 0, "SAC"));
        }

        /// <summary>
        /// Builds the typed view over an existing segment. It takes that segment's Message for the
        /// base constructor and adds no identifier of its own.
        /// </summary>
        public SACSegment(HL7Segment segment) :
            base(segment.Message) {
            // Uses the given segment's dictionary as this instance's field store. Nothing here
            // checks that position 0 holds SAC.
            _FieldDictionary = segment._FieldDictionary;
        }
    }
}
