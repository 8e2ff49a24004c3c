/*
 * Exposes the three data fields of a BTS batch trailer segment as strings over the HL7Segment
 * field store, with the name BTS at position 0. Getters return null for a missing field, and
 * setters pass the value through HL7Field.CutString with that field's limit before AppendField
 * stores it at its position.
 */
namespace BRARETIA.IO.HL7
{
    public class BTSSegment : HL7Segment
    {

        public string BatchMessageCount
        {
            get
            {
                HL7Field field = this[1]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                // The message count is text with a limit of 10; the caller formats the number, and
                // nothing here counts the batch's messages.
                string _value = HL7Field.CutString(value, 10); 
                AppendField(new HL7Field(this, 1, _value));
            }
        }

        public string BatchComment
        {
            get
            {
                HL7Field field = this[2]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                string _value = HL7Field.CutString(value, 80); 
                AppendField(new HL7Field(this, 2, _value));
            }
        }

        public string BatchTotals
        {
            get
            {
                HL7Field field = this[3]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                string _value = HL7Field.CutString(value, 100); 
                AppendField(new HL7Field(this, 3, _value));
            }
        }

        public BTSSegment(HL7Message message) : base(message)
        {
            this.AppendField(new HL7Field(this, 0, "BTS"));
        }

        public BTSSegment(HL7Segment segment) : base(segment.Message)
        {
            this._FieldDictionary = segment._FieldDictionary;
        }
    }
}
