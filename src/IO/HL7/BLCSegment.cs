/*
 * Exposes the two data fields of a BLC segment, product code at position 1 and amount at position
 * 2, over the HL7Segment field store. Reads return null when a field is missing, and writes pass
 * through HL7Field.CutString before AppendField stores them.
 */
namespace BRARETIA.IO.HL7
{
    public class BLCSegment : HL7Segment
    {

        public string BloodProductCode 
        {
            get
            {
                HL7Field field = this[1]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                string _value = HL7Field.CutString(value, 250); 
                AppendField(new HL7Field(this, 1, _value));
            }
        }

        public string BloodAmount
        {
            get
            {
                HL7Field field = this[2]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                // The amount is kept as text with a limit of 267, so any numeric parsing is left
                // to the caller.
                string _value = HL7Field.CutString(value, 267); 
                AppendField(new HL7Field(this, 2, _value));
            }
        }

        public BLCSegment(HL7Message message) : base(message)
        {
            this.AppendField(new HL7Field(this, 0, "BLC"));
        }

        public BLCSegment(HL7Segment segment) : base(segment.Message)
        {
            this._FieldDictionary = segment._FieldDictionary;
        }
    }
}
