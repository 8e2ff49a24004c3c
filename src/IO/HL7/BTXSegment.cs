/*
 * Maps positions 1 through 19 of a BTX segment onto typed properties over the HL7Segment field
 * store, with position 0 holding the name BTX. Reads go through the indexer. When a position has
 * no field, they fall back to 0 for the set ID, DateTime.MinValue for the three times at 13, 16
 * and 17, and null for text. Writes create a new HL7Field for the same position and pass it to
 * AppendField. Before that, the set ID is capped at 9999, dates become yyyyMMddHHmmss text (or
 * null for MinValue), and text goes through HL7Field.CutString with a per-field limit. A second
 * constructor reuses an existing segment's field store.
 */
using System;

namespace BRARETIA.IO.HL7
{
    public class BTXSegment : HL7Segment
    {

        public ushort SetID
        {
            get
            {
                // A missing set ID reads as 0, so an absent field and 0 look the same here.
                HL7Field field = this[1]; if (field == null) { return 0; }
                return field.UShortValue;
            }
            set
            {
                ushort _value = value;
                // A ushort allows up to 65535, so larger values are capped: 20000 is stored as
                // "9999", while 15 stays "15".
                if (_value > 9999) { _value = 9999; }
                AppendField(new HL7Field(this, 1, _value.ToString()));
            }
        }

        public string BCDonationID
        {
            get
            {
                HL7Field field = this[2]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                // Donation and lot IDs are limited to 22, and coded fields such as component and
                // blood group to 250.
                string _value = HL7Field.CutString(value, 22); 
                AppendField(new HL7Field(this, 2, _value));
            }
        }

        public string BCComponent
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

        public string BCBloodGroup
        {
            get
            {
                HL7Field field = this[4]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                string _value = HL7Field.CutString(value, 250); 
                AppendField(new HL7Field(this, 4, _value));
            }
        }

        public string CPCommercialProduct
        {
            get
            {
                HL7Field field = this[5]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                string _value = HL7Field.CutString(value, 250); 
                AppendField(new HL7Field(this, 5, _value));
            }
        }

        public string CPManufacturer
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

        public string CPLotNumber
        {
            get
            {
                HL7Field field = this[7]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                string _value = HL7Field.CutString(value, 22); 
                AppendField(new HL7Field(this, 7, _value));
            }
        }

        public string BPQuantity
        {
            get
            {
                HL7Field field = this[8]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                // Quantity and amount are text limited to 5, formatted by the caller and not
                // checked as numbers.
                string _value = HL7Field.CutString(value, 5); 
                AppendField(new HL7Field(this, 8, _value));
            }
        }

        public string BPAmount
        {
            get
            {
                HL7Field field = this[9]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                string _value = HL7Field.CutString(value, 5); 
                AppendField(new HL7Field(this, 9, _value));
            }
        }

        public string BPUnits
        {
            get
            {
                HL7Field field = this[10]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                string _value = HL7Field.CutString(value, 250); 
                AppendField(new HL7Field(this, 10, _value));
            }
        }

        public string BPTransfusionDispositionStatus
        {
            get
            {
                HL7Field field = this[11]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                string _value = HL7Field.CutString(value, 250); 
                AppendField(new HL7Field(this, 11, _value));
            }
        }

        public string BPMessageStatus
        {
            get
            {
                HL7Field field = this[12]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                // The message status takes a limit of 1, against 250 for the disposition status
                // before it.
                string _value = HL7Field.CutString(value, 1); 
                AppendField(new HL7Field(this, 12, _value));
            }
        }

        public System.DateTime BPDateTimeOfStatus
        {
            get
            {
                HL7Field field = this[13]; if (field == null) { return DateTime.MinValue; }
                return field.DateTimeValue;
            }
            set
            {
                // MinValue stores a null-valued field to mean no status time; other values become
                // 14 digits, year first, losing fractions of a second and any offset.
                System.DateTime date = value;
                if (date != System.DateTime.MinValue)
                    AppendField(new HL7Field(this, 13, date.ToString("yyyyMMddHHmmss")));
                else AppendField(new HL7Field(this, 13, null));
            }
        }

        public string BPAdministrator
        {
            get
            {
                HL7Field field = this[14]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                string _value = HL7Field.CutString(value, 250); 
                AppendField(new HL7Field(this, 14, _value));
            }
        }

        public string BPVerifier
        {
            get
            {
                HL7Field field = this[15]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                string _value = HL7Field.CutString(value, 250); 
                AppendField(new HL7Field(this, 15, _value));
            }
        }

        public System.DateTime BPTransfusionStartDateTimeOfStatus
        {
            get
            {
                // The start and end times at 16 and 17 are independent; nothing here checks that
                // the end comes after the start.
                HL7Field field = this[16]; if (field == null) { return DateTime.MinValue; }
                return field.DateTimeValue;
            }
            set
            {
                System.DateTime date = value;
                if (date != System.DateTime.MinValue)
                    AppendField(new HL7Field(this, 16, date.ToString("yyyyMMddHHmmss")));
                else AppendField(new HL7Field(this, 16, null));
            }
        }

        public System.DateTime BPTransfusionEndDateTimeOfStatus
        {
            get
            {
                HL7Field field = this[17]; if (field == null) { return DateTime.MinValue; }
                return field.DateTimeValue;
            }
            set
            {
                System.DateTime date = value;
                // Same MinValue rule as the start time; clearing one time does not touch the
                // other.
                if (date != System.DateTime.MinValue)
                    AppendField(new HL7Field(this, 17, date.ToString("yyyyMMddHHmmss")));
                else AppendField(new HL7Field(this, 17, null));
            }
        }

        public string BPAdverseReactionType
        {
            get
            {
                HL7Field field = this[18]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                // The adverse reaction type and interrupted reason both take 250 and fill the last
                // mapped positions, 18 and 19.
                string _value = HL7Field.CutString(value, 250); 
                AppendField(new HL7Field(this, 18, _value));
            }
        }

        public string BPTransfusionInterruptedReason
        {
            get
            {
                HL7Field field = this[19]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                string _value = HL7Field.CutString(value, 250); 
                AppendField(new HL7Field(this, 19, _value));
            }
        }

        public BTXSegment(HL7Message message) : base(message)
        {
            // Field 0 gets the name so a new instance is tagged BTX before any data field is set.
            this.AppendField(new HL7Field(this, 0, "BTX"));
        }

        public BTXSegment(HL7Segment segment) : base(segment.Message)
        {
            // Takes over the source store without rewriting field 0; its name and values are kept,
            // and nothing checks that it is BTX.
            this._FieldDictionary = segment._FieldDictionary;
        }
    }
}
