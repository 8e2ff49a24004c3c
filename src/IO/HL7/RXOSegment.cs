/*
 * Gives typed read and write access to the fields of an RXO segment, with one string property for
 * each field position from 1 to 28, built on the HL7Segment base. Each getter looks up its
 * position through the base indexer. It returns null when nothing is stored there and the field's
 * Value otherwise. Each setter first passes the text through HL7Field.CutString with a limit
 * chosen for that field. It then hands a new HL7Field, bound to this segment and that position, to
 * AppendField. A segment is either built fresh for a message, which stores the identifier at
 * position 0, or wrapped around an existing segment's field dictionary.
 */
namespace BRARETIA.IO.HL7 {
    /// <summary>
    /// http://hl7.ihelse.net/v251/SEGMENT/RXO.htm#hl7RXO1
    /// </summary>
    public class RXOSegment : HL7Segment {
        /// <summary>
        /// Position 1. The null check means a field that was never set reads as null, so callers
        /// need not test for presence first. The setter reassigns the value parameter with the
        /// CutString result, so the stored field is built from that result and not from the
        /// caller's original text.
        /// </summary>
        public string RequestedGiveCode { get { var field = this[1]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 1, value)); } }
        public string RequestedGiveAmountMinimum { get { var field = this[2]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 20); AppendField(new HL7Field(this, 2, value)); } }
        public string RequestedGiveAmountMaximum { get { var field = this[3]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 20); AppendField(new HL7Field(this, 3, value)); } }
        public string RequestedGiveUnits { get { var field = this[4]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 4, value)); } }
        public string RequestedDosageForm { get { var field = this[5]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 5, value)); } }
        public string ProvidersPharmacyTreatmentInstructions { get { var field = this[6]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 6, value)); } }
        public string ProvidersAdministrationInstructions { get { var field = this[7]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 7, value)); } }
        /// <summary>
        /// DeliverToLocation is the only field in this segment with a limit of 200. Most coded
        /// fields use 250 and most amount fields use 20.
        /// </summary>
        public string DeliverToLocation { get { var field = this[8]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 200); AppendField(new HL7Field(this, 8, value)); } }
        /// <summary>
        /// AllowSubstitutions has a limit of 1, the smallest in this segment. NeedsHumanReview at
        /// position 16 and PharmacyOrderType at position 27 share that limit.
        /// </summary>
        public string AllowSubstitutions { get { var field = this[9]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 1); AppendField(new HL7Field(this, 9, value)); } }
        public string RequestedDispenseCode { get { var field = this[10]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 10, value)); } }
        public string RequestedDispenseAmount { get { var field = this[11]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 20); AppendField(new HL7Field(this, 11, value)); } }
        public string RequestedDispenseUnits { get { var field = this[12]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 12, value)); } }
        /// <summary>
        /// Numeric fields such as the refill count are kept as strings, so nothing here parses the
        /// text or checks its range. The limit of 3 is the only constraint the setter applies.
        /// </summary>
        public string NumberOfRefills { get { var field = this[13]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 3); AppendField(new HL7Field(this, 13, value)); } }
        public string OrderingProvidersDEANumber { get { var field = this[14]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 14, value)); } }
        public string PharmacistTreatmentSuppliersVerifierID { get { var field = this[15]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 15, value)); } }
        public string NeedsHumanReview { get { var field = this[16]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 1); AppendField(new HL7Field(this, 16, value)); } }
        public string RequestedGivePerTimeUnit { get { var field = this[17]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 20); AppendField(new HL7Field(this, 17, value)); } }
        public string RequestedGiveStrength { get { var field = this[18]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 20); AppendField(new HL7Field(this, 18, value)); } }
        public string RequestedGiveStrengthUnits { get { var field = this[19]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 19, value)); } }
        public string Indication { get { var field = this[20]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 20, value)); } }
        /// <summary>
        /// Limits are written into each setter, not taken from a shared constant. The rate amount
        /// uses 6, the total daily dose 10 and the drug strength volume 5, so changing one limit
        /// affects only its own position.
        /// </summary>
        public string RequestedGiveRateAmount { get { var field = this[21]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 6); AppendField(new HL7Field(this, 21, value)); } }
        public string RequestedGiveRateUnits { get { var field = this[22]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 22, value)); } }
        public string TotalDailyDose { get { var field = this[23]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 10); AppendField(new HL7Field(this, 23, value)); } }
        public string SupplementaryCode { get { var field = this[24]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 24, value)); } }
        public string RequestedDrugStrengthVolume { get { var field = this[25]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 5); AppendField(new HL7Field(this, 25, value)); } }
        public string RequestedDrugStrengthVolumeUnits { get { var field = this[26]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 250); AppendField(new HL7Field(this, 26, value)); } }
        public string PharmacyOrderType { get { var field = this[27]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 1); AppendField(new HL7Field(this, 27, value)); } }
        /// <summary>
        /// Position 28 is the last one with a typed property. Positions 1 to 28 are covered with no
        /// gaps.
        /// </summary>
        public string DispensingInterval { get { var field = this[28]; return field == null ? null : field.Value; } set { value = HL7Field.CutString(value, 20); AppendField(new HL7Field(this, 28, value)); } }

        /// <summary>
        /// Default constructor, including the parent's message.
        /// </summary>
        public RXOSegment(HL7Message message) :
            base(message) {
            // Position 0 holds the segment name, so a segment built this way identifies itself as
            // RXO before any property is set. The property setters start at position 1 and so
            // never touch it.
            AppendField(new HL7Field(this, 0, "RXO"));
        }

        /// <summary>
        /// Gives an existing segment a typed view. It takes the source segment's Message for the
        /// base constructor and adds no identifier at position 0.
        /// </summary>
        public RXOSegment(HL7Segment segment) :
            base(segment.Message) {
            // The typed properties read whatever fields the source dictionary holds. Nothing here
            // checks that position 0 holds RXO.
            _FieldDictionary = segment._FieldDictionary;
        }
    }
}
