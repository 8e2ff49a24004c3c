/*
 * Maps the twelve data positions of a BHS batch header segment to typed properties over the
 * HL7Segment field store, with position 0 holding the name BHS. Getters read through the indexer
 * and return null, or DateTime.MinValue for the creation time, when the position has no field.
 * Setters wrap the value in a new HL7Field for the same position and pass it to AppendField. Text
 * goes through HL7Field.CutString with a per-field limit, and the date is formatted as
 * yyyyMMddHHmmss. A second constructor reuses the field store of an existing HL7Segment so it can
 * be read through these properties.
 */
using System;

namespace BRARETIA.IO.HL7
{
    public class BHSSegment : HL7Segment
    {

        public string BatchFieldSeparator 
        {
            get
            {
                // Returning null for a missing field keeps the getter from throwing on a segment
                // that holds fewer fields.
                HL7Field field = this[1]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                // Limits in this class run from 1 for the separator up to 227 for the applications
                // and facilities; only the number passed to CutString and the position differ
                // between these setters.
                string _value = HL7Field.CutString(value, 1); 
                AppendField(new HL7Field(this, 1, _value));
            }
        }

        public string BatchEncodingCharacters
        {
            get
            {
                HL7Field field = this[2]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                string _value = HL7Field.CutString(value, 3); 
                AppendField(new HL7Field(this, 2, _value));
            }
        }

        public string BatchSendingApplication
        {
            get
            {
                HL7Field field = this[3]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                string _value = HL7Field.CutString(value, 227); 
                AppendField(new HL7Field(this, 3, _value));
            }
        }

        public string BatchSendingFacility
        {
            get
            {
                HL7Field field = this[4]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                string _value = HL7Field.CutString(value, 227); 
                AppendField(new HL7Field(this, 4, _value));
            }
        }

        public string BatchReceivingApplication
        {
            get
            {
                HL7Field field = this[5]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                string _value = HL7Field.CutString(value, 227); 
                AppendField(new HL7Field(this, 5, _value));
            }
        }

        public string BatchReceivingFacility
        {
            get
            {
                HL7Field field = this[6]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                string _value = HL7Field.CutString(value, 227); 
                AppendField(new HL7Field(this, 6, _value));
            }
        }

        public System.DateTime BatchCreationDateTime
        {
            get
            {
                // An absent field reads as DateTime.MinValue, the same value the setter takes to
                // mean "no date".
                HL7Field field = this[7]; if (field == null) { return DateTime.MinValue; }
                return field.DateTimeValue;
            }
            set
            {
                System.DateTime date = value;
                // Any other date is stored as 14 digits, year first and seconds last, so
                // sub-second precision is lost on a round trip; MinValue stores a field with a
                // null value instead.
                if (date != System.DateTime.MinValue)
                    AppendField(new HL7Field(this, 7, date.ToString("yyyyMMddHHmmss")));
                else AppendField(new HL7Field(this, 7, null));
            }
        }

        public string BatchSecurity
        {
            get
            {
                HL7Field field = this[8]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                string _value = HL7Field.CutString(value, 40); 
                AppendField(new HL7Field(this, 8, _value));
            }
        }

        public string BatchNameIDType
        {
            get
            {
                HL7Field field = this[9]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                string _value = HL7Field.CutString(value, 20); 
                AppendField(new HL7Field(this, 9, _value));
            }
        }

        public string BatchComment
        {
            get
            {
                HL7Field field = this[10]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                string _value = HL7Field.CutString(value, 80); 
                AppendField(new HL7Field(this, 10, _value));
            }
        }

        public string BatchControlID
        {
            get
            {
                HL7Field field = this[11]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                // BatchControlID and ReferenceBatchControlID share the limit of 20 but sit at
                // positions 11 and 12, so swapping the indexes would silently exchange them.
                string _value = HL7Field.CutString(value, 20); 
                AppendField(new HL7Field(this, 11, _value));
            }
        }

        public string ReferenceBatchControlID
        {
            get
            {
                HL7Field field = this[12]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                string _value = HL7Field.CutString(value, 20); 
                AppendField(new HL7Field(this, 12, _value));
            }
        }

        public BHSSegment(HL7Message message) : base(message)
        {
            // Field 0 carries the segment name, which the numbered properties never touch.
            this.AppendField(new HL7Field(this, 0, "BHS"));
        }

        public BHSSegment(HL7Segment segment) : base(segment.Message)
        {
            // No field 0 is written here; the name comes from the reused store, and nothing checks
            // that it is BHS.
            this._FieldDictionary = segment._FieldDictionary;
        }
    }
}
