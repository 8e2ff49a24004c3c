/*
 * Exposes the nine data fields of a LOC segment as strings at positions 1 to 9; "LOC" is written
 * at position 0 when the segment is created for a message. A missing field reads as null. Each
 * setter passes its value through HL7Field.CutString with a limit that varies widely between
 * fields, from 1 to 250, and then calls AppendField with a new field.
 */
namespace BRARETIA.IO.HL7
{
    public class LOCSegment : HL7Segment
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
                string v = HL7Field.CutString(value, 200);

                AppendField(new HL7Field(this, 1, v));
            }
        }
        public string LocationDescription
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
                // LocationDescription has a limit of 48, unlike the 250 used by the organisation,
                // address, phone and license fields.
                string v = HL7Field.CutString(value, 48);

                AppendField(new HL7Field(this, 2, v));
            }
        }
        public string LocationType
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
                // LocationType is held to a limit of 2.
                string v = HL7Field.CutString(value, 2);

                AppendField(new HL7Field(this, 3, v));
            }
        }
        public string OrganizationName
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
        public string LocationAddress
        {
            get
            {
                HL7Field field = this[5];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string v = HL7Field.CutString(value, 250);

                AppendField(new HL7Field(this, 5, v));
            }
        }
        public string LocationPhone
        {
            get
            {
                HL7Field field = this[6];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string v = HL7Field.CutString(value, 250);

                AppendField(new HL7Field(this, 6, v));
            }
        }
        public string LicenseNumber
        {
            get
            {
                HL7Field field = this[7];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string v = HL7Field.CutString(value, 250);

                AppendField(new HL7Field(this, 7, v));
            }
        }
        public string LocationEquipment
        {
            get
            {
                HL7Field field = this[8];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                // LocationEquipment uses a limit of 3, and LocationServiceCode below uses 1.
                string v = HL7Field.CutString(value, 3);

                AppendField(new HL7Field(this, 8, v));
            }
        }
        public string LocationServiceCode
        {
            get
            {
                HL7Field field = this[9];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string v = HL7Field.CutString(value, 1);

                AppendField(new HL7Field(this, 9, v));
            }
        }

        public LOCSegment(HL7Message message) : base(message)
        {
            AppendField(new HL7Field(this, 0, "LOC"));
        }
        /// <summary>
        /// Only the dictionary and message of the given segment are taken; no type code is written,
        /// so position 0 comes from the source.
        /// </summary>
        public LOCSegment(HL7Segment segment) : base(segment.Message)
        {
            _FieldDictionary = segment._FieldDictionary;
        }
    }
}
