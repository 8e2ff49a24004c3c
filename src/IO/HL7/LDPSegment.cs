/*
 * Wraps an LDP segment: ten string fields and two date fields at positions 1 to 12, with "LDP" at
 * position 0 for segments created from a message. String getters return null and date getters
 * return DateTime.MinValue when the position has no field. String setters apply HL7Field.CutString
 * with a per-field limit. Date setters either write a 14-character timestamp or, for
 * DateTime.MinValue, a field with a null value. Every setter ends in a single AppendField call for
 * its position.
 */
using System;

namespace BRARETIA.IO.HL7
{
    public class LDPSegment : HL7Segment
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
        public string LocationService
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
                // LocationService is given a limit of 3, and the flag fields at positions 5 and 6
                // a limit of 1, the smallest in the segment.
                string v = HL7Field.CutString(value, 3);

                AppendField(new HL7Field(this, 3, v));
            }
        }
        public string SpecialtyType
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
        public string ValidPatientClasses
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
                string v = HL7Field.CutString(value, 1);

                AppendField(new HL7Field(this, 5, v));
            }
        }
        public string ActiveInactiveFlag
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
                string v = HL7Field.CutString(value, 1);

                AppendField(new HL7Field(this, 6, v));
            }
        }
        /// <summary>
        /// ActivationDate and InactivationDate use DateTime.MinValue as their empty marker. The
        /// getter returns it for a missing field, and the setter turns it into a null field value.
        /// </summary>
        public DateTime ActivationDate
        {
            get
            {
                HL7Field field = this[7];
                if (field == null)
                    return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                if (value != DateTime.MinValue)
                {
                    // The date is written as four-digit year, month, day, hour, minute and second.
                    // The time of day is therefore always included, even though the property names
                    // speak only of a date.
                    AppendField(new HL7Field(this, 7, value.ToString("yyyyMMddHHmmss")));
                }
                else
                {
                    // MinValue still produces an AppendField call with a null value rather than
                    // leaving position 7 untouched.
                    AppendField(new HL7Field(this, 7, null));
                }
            }
        }
        public DateTime InactivationDate
        {
            get
            {
                HL7Field field = this[8];
                if (field == null)
                    return DateTime.MinValue;
                return field.DateTimeValue;
            }
            set
            {
                if (value != DateTime.MinValue)
                {
                    AppendField(new HL7Field(this, 8, value.ToString("yyyyMMddHHmmss")));
                }
                else
                {
                    AppendField(new HL7Field(this, 8, null));
                }
            }
        }
        public string InactivatedReason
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
                // InactivatedReason and VisitingHours use a limit of 80; ContactPhone and
                // LocationCostCenter use 250.
                string v = HL7Field.CutString(value, 80);

                AppendField(new HL7Field(this, 9, v));
            }
        }
        public string VisitingHours
        {
            get
            {
                HL7Field field = this[10];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string v = HL7Field.CutString(value, 80);

                AppendField(new HL7Field(this, 10, v));
            }
        }
        public string ContactPhone
        {
            get
            {
                HL7Field field = this[11];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string v = HL7Field.CutString(value, 250);

                AppendField(new HL7Field(this, 11, v));
            }
        }
        public string LocationCostCenter
        {
            get
            {
                HL7Field field = this[12];
                if (field == null)
                    return null;
                return field.Value;
            }
            set
            {
                string v = HL7Field.CutString(value, 250);

                AppendField(new HL7Field(this, 12, v));
            }
        }

        /// <summary>
        /// Position 0 is filled before any property, so the type code exists from construction
        /// onward.
        /// </summary>
        public LDPSegment(HL7Message message) : base(message)
        {
            AppendField(new HL7Field(this, 0, "LDP"));
        }
        /// <summary>
        /// The source segment's dictionary and message are taken over unchanged, and nothing is
        /// written at position 0.
        /// </summary>
        public LDPSegment(HL7Segment segment) : base(segment.Message)
        {
            _FieldDictionary = segment._FieldDictionary;
        }
    }
}
