/*
 * Reads and writes the four data fields of an LCC segment as strings; the message constructor
 * places "LCC" at position 0. Each getter returns null for a missing field. Each setter applies
 * HL7Field.CutString, with a limit of 200 for PrimaryKeyValue and 250 for the other three fields,
 * then passes a new field to AppendField.
 */
namespace BRARETIA.IO.HL7
{
    public class LCCSegment : HL7Segment
    {
        public string PrimaryKeyValue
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
                // The key field has a lower limit than the rest of the segment: 200 against 250.
                string v = HL7Field.CutString(value, 200);

                AppendField(new HL7Field(this, 1, v));
            }
        }
        public string LocationDepartment
        {
            get
            {
                HL7Field field = this[2];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string v = HL7Field.CutString(value, 250);

                AppendField(new HL7Field(this, 2, v));
            }
        }
        public string AccommodationType
        {
            get
            {
                HL7Field field = this[3];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string v = HL7Field.CutString(value, 250);

                AppendField(new HL7Field(this, 3, v));
            }
        }
        public string ChargeCode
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
                string v = HL7Field.CutString(value, 250);

                AppendField(new HL7Field(this, 4, v));
            }
        }

        public LCCSegment(HL7Message message) : base(message)
        {
            AppendField(new HL7Field(this, 0, "LCC"));
        }
        /// <summary>
        /// Built from an existing segment, the object takes that segment's field dictionary and
        /// message and writes nothing itself. Its type code is therefore whatever the source
        /// already held at position 0.
        /// </summary>
        public LCCSegment(HL7Segment segment) : base(segment.Message)
        {
            _FieldDictionary = segment._FieldDictionary;
        }
    }
}
