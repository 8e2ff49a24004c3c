/*
 * Converts a nine-part location (point of care, room, bed, facility, status, type, building,
 * floor, address) to and from one HL7 field. Seven parts are simple values, each in its own
 * component slot. Facility and Address are composite types, so their component separators are
 * turned into subcomponent separators on output and turned back on input; this lets each one nest
 * inside a single slot. GetFieldValue and SetFieldValue use the same slot order, indices 0 to 8,
 * and both take their separators from the message.
 */
using System;

namespace BRARETIA.IO.HL7.DataStructures
{
    /// <summary>
    /// extended address data type
    /// </summary>
    public class LA1 : Base, IComplex
    {
        public IS PointOfCare { get; set; }
        public IS Room { get; set; }
        public IS Bed { get; set; }
        public HD Facility { get; set; }
        public IS LocationStatus { get; set; }
        public IS PatientLocationType { get; set; }
        public IS Building { get; set; }
        public IS Floor { get; set; }
        public AD Address { get; set; }

        public LA1() : this(null)
        {
        }

        /// <summary>
        /// Only PointOfCare is created here; the other eight parts stay null until assigned or
        /// parsed. Because PointOfCare exists, a new LA1 passes the all-null guard. If PointOfCare
        /// has no text, the output is eight separators, which the trim then removes, leaving an
        /// empty string.
        /// </summary>
        public LA1(string pointOfCare)
        {
            PointOfCare = new IS(pointOfCare);
        }

        /// <inheritdoc />
        public override string GetFieldValue(HL7Message message)
        {
            if (message == null)
                return null;

            // Null only when all nine parts are unset. Otherwise every slot is written, and unset
            // ones appear as empty text between separators.
            if (PointOfCare == null &&
                Room == null &&
                Bed == null &&
                Facility == null &&
                LocationStatus == null &&
                PatientLocationType == null &&
                Building == null &&
                Floor == null &&
                Address == null)
                return null;

            // Both separators come from the message, so the output follows whatever delimiters
            // that message defines.
            char binComponentSeperator = message.BinaryComponentSeparator;
            char binSubComponentSeperator = message.BinarySubComponentSeparator;

            var fieldString = new System.Text.StringBuilder();

            string PointOfCare_Val = null;
            if (PointOfCare != null)
                PointOfCare_Val = PointOfCare.GetFieldValue(message);
            fieldString.Append(PointOfCare_Val);
            // Append the component separator
            fieldString.Append(binComponentSeperator);

            string Room_Val = null;
            if (Room != null)
                Room_Val = Room.GetFieldValue(message);
            fieldString.Append(Room_Val);
            // Append the component separator
            fieldString.Append(binComponentSeperator);

            string Bed_Val = null;
            if (Bed != null)
                Bed_Val = Bed.GetFieldValue(message);
            fieldString.Append(Bed_Val);
            // Append the component separator
            fieldString.Append(binComponentSeperator);

            string Facility_Val = null;
            // The nested value's component separators become subcomponent separators so it fills
            // one slot. With ^ and & as separators, a facility output of "H1^ID^T" is appended as
            // "H1&ID&T".
            if (Facility != null)
                Facility_Val = Facility.GetFieldValue(message).Replace(binComponentSeperator, binSubComponentSeperator);
            // Append the value with subcomponent separators
            fieldString.Append(Facility_Val);
            // Append the component separator
            fieldString.Append(binComponentSeperator);

            string LocationStatus_Val = null;
            if (LocationStatus != null)
                LocationStatus_Val = LocationStatus.GetFieldValue(message);
            fieldString.Append(LocationStatus_Val);
            // Append the component separator
            fieldString.Append(binComponentSeperator);

            string PatientLocationType_Val = null;
            if (PatientLocationType != null)
                PatientLocationType_Val = PatientLocationType.GetFieldValue(message);
            fieldString.Append(PatientLocationType_Val);
            // Append the component separator
            fieldString.Append(binComponentSeperator);

            string Building_Val = null;
            if (Building != null)
                Building_Val = Building.GetFieldValue(message);
            fieldString.Append(Building_Val);
            // Append the component separator
            fieldString.Append(binComponentSeperator);

            string Floor_Val = null;
            if (Floor != null)
                Floor_Val = Floor.GetFieldValue(message);
            fieldString.Append(Floor_Val);
            // Append the component separator
            fieldString.Append(binComponentSeperator);

            string Address_Val = null;
            if (Address != null)
                Address_Val = Address.GetFieldValue(message).Replace(binComponentSeperator, binSubComponentSeperator);
            // Append the value with subcomponent separators
            fieldString.Append(Address_Val);

            // Trim any trailing Component Separators
            string value = fieldString.ToString();
            // Trailing empty slots are dropped, so only the used prefix is written: with just
            // PointOfCare "W" and Room "12" set, the result is "W^12". Empty slots before a used
            // one keep their separators.
            while (value.EndsWith(binComponentSeperator.ToString(), StringComparison.Ordinal))
                value = value.Substring(0, value.Length - binComponentSeperator.ToString().Length);

            return value;
        }

        /// <inheritdoc />
        public override void SetFieldValue(HL7Message message, string hl7value)
        {
            // Everything is reset first. An early return on a null message or empty input
            // therefore leaves an empty location, and slots missing from a short input stay null.
            PointOfCare = Room = Bed = null;
            Facility = null;
            LocationStatus = PatientLocationType = null;
            Building = Floor = null;
            Address = null;

            if (message == null)
                return;

            if (String.IsNullOrEmpty(hl7value))
                return;

            char binComponentSeperator = message.BinaryComponentSeparator;
            char binSubComponentSeperator = message.BinarySubComponentSeparator;

            var valueStringComponentBreakApart = hl7value.Split(
                new char[] { binComponentSeperator }, System.StringSplitOptions.None);

            // Each slot present in the split, even an empty one, gets a fresh part object. Empty
            // pieces leave that object without a value, and pieces past the ninth are ignored.
            if (valueStringComponentBreakApart.Length > 0)
            {
                PointOfCare = new IS();
                if (!String.IsNullOrEmpty(valueStringComponentBreakApart[0]))
                {
                    var temp = valueStringComponentBreakApart[0];
                    PointOfCare.SetFieldValue(message, temp);
                }
            }

            if (valueStringComponentBreakApart.Length > 1)
            {
                Room = new IS();
                if (!String.IsNullOrEmpty(valueStringComponentBreakApart[1]))
                {
                    var temp = valueStringComponentBreakApart[1];
                    Room.SetFieldValue(message, temp);
                }
            }

            if (valueStringComponentBreakApart.Length > 2)
            {
                Bed = new IS();
                if (!String.IsNullOrEmpty(valueStringComponentBreakApart[2]))
                {
                    var temp = valueStringComponentBreakApart[2];
                    Bed.SetFieldValue(message, temp);
                }
            }

            if (valueStringComponentBreakApart.Length > 3)
            {
                // Created even when slot 3 is empty, so "W^^^" yields an HD with no value set
                // rather than null.
                Facility = new HD();
                if (!String.IsNullOrEmpty(valueStringComponentBreakApart[3]))
                {
                    // This reverses the output step: subcomponent separators go back to component
                    // separators before HD parses, so "H1&ID&T" reaches it as "H1^ID^T". The swap
                    // must come after the outer split, which has already cut the field on
                    // component separators.
                    var temp = valueStringComponentBreakApart[3].
                        Replace(binSubComponentSeperator, binComponentSeperator);
                    Facility.SetFieldValue(message, temp);
                }
            }

            if (valueStringComponentBreakApart.Length > 4)
            {
                LocationStatus = new IS();
                if (!String.IsNullOrEmpty(valueStringComponentBreakApart[4]))
                {
                    var temp = valueStringComponentBreakApart[4];
                    LocationStatus.SetFieldValue(message, temp);
                }
            }

            if (valueStringComponentBreakApart.Length > 5)
            {
                PatientLocationType = new IS();
                if (!String.IsNullOrEmpty(valueStringComponentBreakApart[5]))
                {
                    var temp = valueStringComponentBreakApart[5];
                    PatientLocationType.SetFieldValue(message, temp);
                }
            }

            if (valueStringComponentBreakApart.Length > 6)
            {
                Building = new IS();
                if (!String.IsNullOrEmpty(valueStringComponentBreakApart[6]))
                {
                    var temp = valueStringComponentBreakApart[6];
                    Building.SetFieldValue(message, temp);
                }
            }

            if (valueStringComponentBreakApart.Length > 7)
            {
                Floor = new IS();
                if (!String.IsNullOrEmpty(valueStringComponentBreakApart[7]))
                {
                    var temp = valueStringComponentBreakApart[7];
                    Floor.SetFieldValue(message, temp);
                }
            }

            if (valueStringComponentBreakApart.Length > 8)
            {
                Address = new AD();
                if (!String.IsNullOrEmpty(valueStringComponentBreakApart[8]))
                {
                    // Unpacked the same way as Facility, restoring the address's own component
                    // separators before AD splits it.
                    var temp = valueStringComponentBreakApart[8].
                        Replace(binSubComponentSeperator, binComponentSeperator);
                    Address.SetFieldValue(message, temp);
                }
            }
        }
    }
}
