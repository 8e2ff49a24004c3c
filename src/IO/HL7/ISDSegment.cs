/*
 * Exposes the three data fields of an ISD segment as strings: position 1 with a CutString limit of
 * 20, and positions 2 and 3 with 250. A missing field reads as null. The message constructor
 * writes "ISD" at position 0 before anything else, whereas the segment constructor takes over an
 * existing field dictionary.
 */
namespace BRARETIA.IO.HL7
{
    public class ISDSegment : HL7Segment
    {
        public string ReferenceInteractionNumber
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
                // ReferenceInteractionNumber is kept as text, so a numeric value has to be turned
                // into a string by the caller before it is assigned.
                string v = HL7Field.CutString(value, 20);

                AppendField(new HL7Field(this, 1, v));
            }
        }
        public string InteractionTypeIdentifier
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
        public string InteractionActiveState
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

        public ISDSegment(HL7Message message) : base(message)
        {
            AppendField(new HL7Field(this, 0, "ISD"));
        }
        public ISDSegment(HL7Segment segment) : base(segment.Message)
        {
            _FieldDictionary = segment._FieldDictionary;
        }
    }
}
