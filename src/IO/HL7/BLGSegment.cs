/*
 * Exposes the four data fields of a BLG segment as strings over the HL7Segment field store, with
 * the name BLG at position 0. Each getter returns null for a missing field. Each setter passes the
 * value through HL7Field.CutString with that field's limit and stores it with AppendField at its
 * position.
 */
namespace BRARETIA.IO.HL7
{
    public class BLGSegment : HL7Segment
    {

        public string WhenToCharge 
        {
            get
            {
                HL7Field field = this[1]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                string _value = HL7Field.CutString(value, 40); 
                AppendField(new HL7Field(this, 1, _value));
            }
        }

        public string ChargeType
        {
            get
            {
                HL7Field field = this[2]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                string _value = HL7Field.CutString(value, 50); 
                AppendField(new HL7Field(this, 2, _value));
            }
        }

        public string AccountID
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

        public string ChargeTypeReason
        {
            get
            {
                HL7Field field = this[4]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                string _value = HL7Field.CutString(value, 60); 
                AppendField(new HL7Field(this, 4, _value));
            }
        }

        public BLGSegment(HL7Message message) : base(message)
        {
            // The segment is named in field 0 in the constructor, so a fresh instance is tagged
            // before any property is set.
            this.AppendField(new HL7Field(this, 0, "BLG"));
        }

        public BLGSegment(HL7Segment segment) : base(segment.Message)
        {
            // Reuses the given segment's field store, so the name and values already there stay as
            // they were.
            this._FieldDictionary = segment._FieldDictionary;
        }
    }
}
