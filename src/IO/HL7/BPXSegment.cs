/*
 * Maps positions 1 through 21 of a BPX segment onto typed properties over the HL7Segment field
 * store, with position 0 holding the name BPX. Each getter reads its position through the indexer.
 * When no field is there, it falls back to 0 for the set ID, DateTime.MinValue for the status and
 * expiration times, and null for text. Each setter creates a new HL7Field at the same position and
 * hands it to AppendField. Before that, the set ID is capped at 9999, dates become yyyyMMddHHmmss
 * text (or null for MinValue), and text goes through HL7Field.CutString with that field's limit.
 * The second constructor lets an existing segment's field store be read through these properties.
 */
using System;

namespace BRARETIA.IO.HL7
{
    public class BPXSegment : HL7Segment
    {

        public ushort SetID
        {
            get
            {
                HL7Field field = this[1]; if (field == null) { return 0; }
                // UShortValue is only reached when a field exists; an absent one short-circuits to
                // 0.
                return field.UShortValue;
            }
            set
            {
                ushort _value = value;
                // A ushort reaches 65535, so the cap is needed: 10000 is written as "9999", while
                // 7 is written as "7".
                if (_value > 9999) { _value = 9999; }
                AppendField(new HL7Field(this, 1, _value.ToString()));
            }
        }

        public string BPDispenseStatus
        {
            get
            {
                // A missing field reads as null, so the caller must check before using the text.
                HL7Field field = this[2]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                string _value = HL7Field.CutString(value, 250); 
                AppendField(new HL7Field(this, 2, _value));
            }
        }

        public string BPStatus
        {
            get
            {
                HL7Field field = this[3]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                string _value = HL7Field.CutString(value, 1); 
                AppendField(new HL7Field(this, 3, _value));
            }
        }

        public System.DateTime BPDateTimeOfStatus
        {
            get
            {
                HL7Field field = this[4]; if (field == null) { return DateTime.MinValue; }
                return field.DateTimeValue;
            }
            set
            {
                System.DateTime date = value;
                // Setting MinValue clears the time by storing a null-valued field; any other value
                // is written as 14 digits, year first, so fractions of a second are lost.
                if (date != System.DateTime.MinValue)
                    AppendField(new HL7Field(this, 4, date.ToString("yyyyMMddHHmmss")));
                else AppendField(new HL7Field(this, 4, null));
            }
        }
        public string BCDonationID
        {
            get
            {
                HL7Field field = this[5]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                // Donation, lot and unique IDs use a limit of 22, while coded fields such as
                // component and blood group use 250.
                string _value = HL7Field.CutString(value, 22); 
                AppendField(new HL7Field(this, 5, _value));
            }
        }

        public string BCComponent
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

        public string BCDonationTypeIntendedUse
        {
            get
            {
                // Component and donation type sit at positions 6 and 7; the getters differ only in
                // the index, so a wrong index would read a neighbouring field without error.
                HL7Field field = this[7]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                string _value = HL7Field.CutString(value, 250); 
                AppendField(new HL7Field(this, 7, _value));
            }
        }

        public string CPCommercialProduct
        {
            get
            {
                HL7Field field = this[8]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                string _value = HL7Field.CutString(value, 250); 
                AppendField(new HL7Field(this, 8, _value));
            }
        }

        public string CPManufacturer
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

        public string CPLotNumber
        {
            get
            {
                HL7Field field = this[10]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                string _value = HL7Field.CutString(value, 22); 
                AppendField(new HL7Field(this, 10, _value));
            }
        }

        public string BPBloodGroup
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

        public string BCSpecialTesting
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

        public System.DateTime BPExpirationDateTime
        {
            get
            {
                // The expiration time reads as MinValue when absent, the same value the setter
                // uses for "no date", so callers test against DateTime.MinValue for a missing
                // expiration.
                HL7Field field = this[13]; if (field == null) { return DateTime.MinValue; }
                return field.DateTimeValue;
            }
            set
            {
                System.DateTime date = value;
                if (date != System.DateTime.MinValue)
                    AppendField(new HL7Field(this, 13, date.ToString("yyyyMMddHHmmss")));
                else AppendField(new HL7Field(this, 13, null));
            }
        }

        public string BPQuantity
        {
            get
            {
                HL7Field field = this[14]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                // Quantity and amount are text limited to 5; the caller formats the number, and
                // nothing here checks that it is numeric.
                string _value = HL7Field.CutString(value, 5); 
                AppendField(new HL7Field(this, 14, _value));
            }
        }

        public string BPAmount
        {
            get
            {
                HL7Field field = this[15]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                string _value = HL7Field.CutString(value, 5); 
                AppendField(new HL7Field(this, 15, _value));
            }
        }

        public string BPUnits
        {
            get
            {
                HL7Field field = this[16]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                string _value = HL7Field.CutString(value, 250); 
                AppendField(new HL7Field(this, 16, _value));
            }
        }

        public string BPUniqueID
        {
            get
            {
                HL7Field field = this[17]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                // The unique ID shares the limit of 22 with the donation and lot IDs.
                string _value = HL7Field.CutString(value, 22); 
                AppendField(new HL7Field(this, 17, _value));
            }
        }

        public string BPActualDispensedToLocation
        {
            get
            {
                HL7Field field = this[18]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                // The actual dispense location is limited to 80 and the address that follows it to
                // 250.
                string _value = HL7Field.CutString(value, 80); 
                AppendField(new HL7Field(this, 18, _value));
            }
        }

        public string BPActualDispensedToAddress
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

        public string BPDispensedToReceiver
        {
            get
            {
                HL7Field field = this[20]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                // Receiver and dispensing individual both take 250 and fill the last two mapped
                // positions, 20 and 21.
                string _value = HL7Field.CutString(value, 250); 
                AppendField(new HL7Field(this, 20, _value));
            }
        }

        public string BPDispensingIndividual
        {
            get
            {
                HL7Field field = this[21]; if (field == null) { return null; }
                return field.Value; 
            }
            set
            {
                string _value = HL7Field.CutString(value, 250); 
                AppendField(new HL7Field(this, 21, _value));
            }
        }

        public BPXSegment(HL7Message message) : base(message)
        {
            // Field 0 is written with the name so a new instance is tagged BPX before its data
            // fields are set.
            this.AppendField(new HL7Field(this, 0, "BPX"));
        }

        public BPXSegment(HL7Segment segment) : base(segment.Message)
        {
            // The source segment's store is taken over without rewriting field 0, and nothing
            // checks that its name is BPX.
            this._FieldDictionary = segment._FieldDictionary;
        }
    }
}
