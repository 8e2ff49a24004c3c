/*
 * Maps positions 1 through 14 of a BPO segment onto typed properties over the HL7Segment field
 * store, with position 0 holding the name BPO. Reads go through the indexer; when a position has
 * no field they fall back to 0 for the set ID, DateTime.MinValue for the two dates and null for
 * text. Writes build a new HL7Field for the same position and give it to AppendField. The set ID
 * is capped at 9999 and written as decimal text, and dates are written in yyyyMMddHHmmss form, or
 * as null for MinValue. Text goes through HL7Field.CutString with a per-field limit.
 */
using System;

namespace BRARETIA.IO.HL7
{
    public class BPOSegment : HL7Segment
    {

        public ushort SetID
        {
            get
            {
                // A missing set ID reads as 0, so through this getter 0 cannot be told apart from
                // an absent field.
                HL7Field field = this[1]; if (field == null) { return 0; }
                return field.UShortValue;
            }
            set
            {
                ushort _value = value;
                // Values above 9999 are capped rather than rejected, so 12000 is stored as "9999"
                // while 42 stays "42".
                if (_value > 9999) { _value = 9999; }
                AppendField(new HL7Field(this, 1, _value.ToString()));
            }
        }

        public string BPUniversalServiceID
        {
            get
            {
                HL7Field field = this[2]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                string _value = HL7Field.CutString(value, 250); 
                AppendField(new HL7Field(this, 2, _value));
            }
        }
        public string BPProcessingRequirements
        {
            get
            {
                HL7Field field = this[3]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                string _value = HL7Field.CutString(value, 250); 
                AppendField(new HL7Field(this, 3, _value));
            }
        }

        public string BPQuantity
        {
            get
            {
                HL7Field field = this[4]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                // Quantity and amount are strings with a limit of 5, so the caller formats the
                // number and nothing here checks that it is numeric.
                string _value = HL7Field.CutString(value, 5); 
                AppendField(new HL7Field(this, 4, _value));
            }
        }

        public string BPAmount
        {
            get
            {
                HL7Field field = this[5]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                string _value = HL7Field.CutString(value, 5); 
                AppendField(new HL7Field(this, 5, _value));
            }
        }

        public string BPUnits
        {
            get
            {
                HL7Field field = this[6]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                string _value = HL7Field.CutString(value, 250); 
                AppendField(new HL7Field(this, 6, _value));
            }
        }

        public System.DateTime BPIntendedUseDateTime
        {
            get
            {
                HL7Field field = this[7]; if (field == null) { return DateTime.MinValue; }
                return field.DateTimeValue;
            }
            set
            {
                System.DateTime date = value;
                // MinValue acts as "no date" and stores a field with a null value; any other date
                // becomes 14 digits with no separators, dropping milliseconds and any offset.
                if (date != System.DateTime.MinValue)
                    AppendField(new HL7Field(this, 7, date.ToString("yyyyMMddHHmmss")));
                else AppendField(new HL7Field(this, 7, null));
            }
        }

        public string BPIntendedDispenseFromLocation
        {
            get
            {
                HL7Field field = this[8]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                string _value = HL7Field.CutString(value, 80); 
                AppendField(new HL7Field(this, 8, _value));
            }
        }

        public string BPIntendedDispenseFromAddress
        {
            get
            {
                HL7Field field = this[9]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                string _value = HL7Field.CutString(value, 250); 
                AppendField(new HL7Field(this, 9, _value));
            }
        }

        public System.DateTime BPRequestedDispenseDateTime
        {
            get
            {
                HL7Field field = this[10]; if (field == null) { return DateTime.MinValue; }
                return field.DateTimeValue;
            }
            set
            {
                System.DateTime date = value;
                // This requested dispense time follows the same MinValue rule as the intended use
                // time at position 7.
                if (date != System.DateTime.MinValue)
                    AppendField(new HL7Field(this, 10, date.ToString("yyyyMMddHHmmss")));
                else AppendField(new HL7Field(this, 10, null));
            }
        }

        public string BPRequestedDispenseToLocation
        {
            get
            {
                HL7Field field = this[11]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                string _value = HL7Field.CutString(value, 80); 
                AppendField(new HL7Field(this, 11, _value));
            }
        }

        public string BPRequestedDispenseToAddress
        {
            get
            {
                HL7Field field = this[12]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                string _value = HL7Field.CutString(value, 250); 
                AppendField(new HL7Field(this, 12, _value));
            }
        }

        public string BPIndicationForUse
        {
            get
            {
                HL7Field field = this[13]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                string _value = HL7Field.CutString(value, 250); 
                AppendField(new HL7Field(this, 13, _value));
            }
        }

        public string BPInformedConsentIndicator
        {
            get
            {
                HL7Field field = this[14]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                // The consent indicator is limited to 1 and takes whatever text is given; no list
                // of allowed codes is checked.
                string _value = HL7Field.CutString(value, 1); 
                AppendField(new HL7Field(this, 14, _value));
            }
        }

        public BPOSegment(HL7Message message) : base(message)
        {
            // Writing the name into field 0 here is what marks a new instance as BPO.
            this.AppendField(new HL7Field(this, 0, "BPO"));
        }

        public BPOSegment(HL7Segment segment) : base(segment.Message)
        {
            // Field 0 is not rewritten, so the instance keeps whatever name the source segment
            // held.
            this._FieldDictionary = segment._FieldDictionary;
        }
    }
}
