/*
 * Maps positions 1 to 27 of an SCH segment onto string properties, built on the HL7Segment base.
 * Reads go through the base indexer and return null when no field is present. Writes pass the text
 * and a limit for that field to HL7Field.CutString, then store the result as a new HL7Field at the
 * same position through AppendField. An instance either starts from a message with SCH at position
 * 0 or adopts the field dictionary of an existing segment.
 */
namespace BRARETIA.IO.HL7 {
    /// <summary>
    /// http://hl7.ihelse.net/v251/SEGMENT/SCH.htm
    /// </summary>
    public class SCHSegment : HL7Segment {
        /// <summary>
        /// Both appointment identifiers use a limit of 75, as do their parent counterparts at
        /// positions 23 and 24.
        /// </summary>
        public string PlacerAppointmentID { get { var field = this[1]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 75); AppendField(new HL7Field(this, 1, value)); } }
        public string FillerAppointmentID { get { var field = this[2]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 75); AppendField(new HL7Field(this, 2, value)); } }
        /// <summary>
        /// OccurrenceNumber has the tightest limit, 5. It is kept as text, so a caller with a
        /// number must format it first, and nothing here parses or validates it.
        /// </summary>
        public string OccurrenceNumber { get { var field = this[3]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 5); AppendField(new HL7Field(this, 3, value)); } }
        /// <summary>
        /// The placer group number shares a limit of 22 with both order numbers at positions 26 and
        /// 27.
        /// </summary>
        public string PlacerGroupNumber { get { var field = this[4]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 22); AppendField(new HL7Field(this, 4, value)); } }
        public string ScheduleID { get { var field = this[5]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 5, value)); } }
        public string EventReason { get { var field = this[6]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 6, value)); } }
        public string AppointmentReason { get { var field = this[7]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 7, value)); } }
        public string AppointmentType { get { var field = this[8]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 8, value)); } }
        /// <summary>
        /// Duration is kept as text with a limit of 20 and is not parsed. The units field that
        /// follows at position 10 uses 250.
        /// </summary>
        public string AppointmentDuration { get { var field = this[9]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 20); AppendField(new HL7Field(this, 9, value)); } }
        public string AppointmentDurationUnits { get { var field = this[10]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 10, value)); } }
        /// <summary>
        /// The timing field is the only one here limited to 200. Contact persons, phone numbers and
        /// addresses use 250, and the location fields at positions 15, 19 and 22 use 80.
        /// </summary>
        public string AppointmentTimingQuantity { get { var field = this[11]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 200); AppendField(new HL7Field(this, 11, value)); } }
        public string PlacerContactPerson { get { var field = this[12]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 12, value)); } }
        public string PlacerContactPhoneNumber { get { var field = this[13]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 13, value)); } }
        public string PlacerContactAddress { get { var field = this[14]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 14, value)); } }
        public string PlacerContactLocation { get { var field = this[15]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 80); AppendField(new HL7Field(this, 15, value)); } }
        public string FillerContactPerson { get { var field = this[16]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 16, value)); } }
        public string FillerContactPhoneNumber { get { var field = this[17]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 17, value)); } }
        public string FillerContactAddress { get { var field = this[18]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 18, value)); } }
        public string FillerContactLocation { get { var field = this[19]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 80); AppendField(new HL7Field(this, 19, value)); } }
        public string EnteredByPerson { get { var field = this[20]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 20, value)); } }
        public string EnteredByPhoneNumber { get { var field = this[21]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 21, value)); } }
        public string EnteredByLocation { get { var field = this[22]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 80); AppendField(new HL7Field(this, 22, value)); } }
        public string ParentPlacerAppointmentID { get { var field = this[23]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 75); AppendField(new HL7Field(this, 23, value)); } }
        public string ParentFillerAppointmentID { get { var field = this[24]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 75); AppendField(new HL7Field(this, 24, value)); } }
        public string FillerStatusCode { get { var field = this[25]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 25, value)); } }
        public string PlacerOrderNumber { get { var field = this[26]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 22); AppendField(new HL7Field(this, 26, value)); } }
        /// <summary>
        /// Position 27 is the last typed field. Positions 1 to 27 are covered with no gaps.
        /// </summary>
        public string FillerOrderNumber { get { var field = this[27]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 22); AppendField(new HL7Field(this, 27, value)); } }
        
        /// <summary>
        /// Default constructor, including the parent's message.
        /// </summary>
        public SCHSegment(HL7Message message) : 
            base(message) {
            // Writes the literal SCH at position 0, so the segment identifies itself from
            // construction on. The setters above start at position 1 and never overwrite it.
            AppendField(new HL7Field(this, 0, "SCH"));
        }

        /// <summary>
        /// Wraps an existing segment by taking its Message for the base and its _FieldDictionary as
        /// the field store. Values already present there can be read through the properties above.
        /// No SCH identifier is added, and none is checked.
        /// </summary>
        public SCHSegment(HL7Segment segment) : 
            base(segment.Message) {
            _FieldDictionary = segment._FieldDictionary;
        }
    }
}
