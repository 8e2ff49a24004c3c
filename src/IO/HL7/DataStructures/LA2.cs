/*
 * Converts a sixteen-part location with a flat address to and from one HL7 field. The first eight
 * slots hold the location (point of care, room, bed, facility, status, type, building, floor). The
 * last eight hold address pieces as separate simple values, from street address at slot 8 to other
 * geographic designation at slot 15. Facility is the only composite part; its separators are
 * swapped on output and swapped back on input so it fits in slot 3. Both methods walk the slots in
 * the same order and read separators from the message.
 */
using System;

namespace BRARETIA.IO.HL7.DataStructures
{
    /// <summary>
    /// extended address
    /// </summary>
    public class LA2 : Base, IComplex
    {
        public IS PointOfCare { get; set; }
        public IS Room { get; set; }
        public IS Bed { get; set; }
        public HD Facility { get; set; }
        public IS LocationStatus { get; set; }
        public IS PatientLocationType { get; set; }
        public IS Building { get; set; }
        public IS Floor { get; set; }
        public ST StreetAddress { get; set; }
        public ST OtherDesignation { get; set; }
        public ST City { get; set; }
        public ST StateOrProvince { get; set; }
        public ST ZipOrPostalCode { get; set; }
        public ID Country { get; set; }
        public ID AddressType { get; set; }
        public ST OtherGeographicDesignation { get; set; }

        public LA2() : this(null)
        {
        }

        /// <summary>
        /// Only PointOfCare is created; the other fifteen parts stay null. A new LA2 therefore
        /// passes the all-null check and, with no point-of-care text, yields an empty string once
        /// the separators are trimmed.
        /// </summary>
        public LA2(string pointOfCare)
        {
            PointOfCare = new IS(pointOfCare);
        }

        /// <inheritdoc />
        public override string GetFieldValue(HL7Message message)
        {
            if (message == null)
                return null;

            // Returns null only when all sixteen parts are null. If any single part is set, every
            // slot is written and the empty trailing ones are trimmed afterwards.
            if (PointOfCare == null &&
                Room == null &&
                Bed == null &&
                Facility == null &&
                LocationStatus == null &&
                PatientLocationType == null &&
                Building == null &&
                Floor == null &&
                StreetAddress == null &&
                OtherDesignation == null &&
                City == null &&
                StateOrProvince == null &&
                ZipOrPostalCode == null &&
                Country == null &&
                AddressType == null &&
                OtherGeographicDesignation == null)
                return null;

            // Both separators come from the message, so a message with other delimiters produces a
            // field that uses those.
            char binComponentSeperator = message.BinaryComponentSeparator;
            char binSubComponentSeperator = message.BinarySubComponentSeparator;

            var fieldString = new System.Text.StringBuilder();

            // A simple part is appended as its own output. A null part, or one with no text, adds
            // nothing, but its separator still follows so later slots keep their positions.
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
            // Facility's own components are joined by subcomponent separators so the whole HD
            // stays in slot 3. With ^ and & as separators, "H1^ID^T" becomes "H1&ID&T".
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

            // From here on, each address piece gets its own component slot and is appended as
            // written, with no separator swapping, unlike Facility.
            string StreetAddress_Val = null;
            if (StreetAddress != null)
                StreetAddress_Val = StreetAddress.GetFieldValue(message);
            fieldString.Append(StreetAddress_Val);
            // Append the component separator
            fieldString.Append(binComponentSeperator);

            string OtherDesignation_Val = null;
            if (OtherDesignation != null)
                OtherDesignation_Val = OtherDesignation.GetFieldValue(message);
            fieldString.Append(OtherDesignation_Val);
            // Append the component separator
            fieldString.Append(binComponentSeperator);

            string City_Val = null;
            if (City != null)
                City_Val = City.GetFieldValue(message);
            fieldString.Append(City_Val);
            // Append the component separator
            fieldString.Append(binComponentSeperator);

            string StateOrProvince_Val = null;
            if (StateOrProvince != null)
                StateOrProvince_Val = StateOrProvince.GetFieldValue(message);
            fieldString.Append(StateOrProvince_Val);
            // Append the component separator
            fieldString.Append(binComponentSeperator);

            string ZipOrPostalCode_Val = null;
            if (ZipOrPostalCode != null)
                ZipOrPostalCode_Val = ZipOrPostalCode.GetFieldValue(message);
            fieldString.Append(ZipOrPostalCode_Val);
            // Append the component separator
            fieldString.Append(binComponentSeperator);

            string Country_Val = null;
            // Country and AddressType are ID parts, but they are appended exactly like the ST
            // parts around them.
            if (Country != null)
                Country_Val = Country.GetFieldValue(message);
            fieldString.Append(Country_Val);
            // Append the component separator
            fieldString.Append(binComponentSeperator);

            string AddressType_Val = null;
            if (AddressType != null)
                AddressType_Val = AddressType.GetFieldValue(message);
            fieldString.Append(AddressType_Val);
            // Append the component separator
            fieldString.Append(binComponentSeperator);

            string OtherGeographicDesignation_Val = null;
            if (OtherGeographicDesignation != null)
                OtherGeographicDesignation_Val = OtherGeographicDesignation.GetFieldValue(message);
            fieldString.Append(OtherGeographicDesignation_Val);
            // A separator also follows the last slot. The trim below removes it together with any
            // empty slots before it.
            fieldString.Append(binComponentSeperator);

            // Trim any trailing Component Separators
            string value = fieldString.ToString();
            // Example: with only PointOfCare "W" and City "Springfield", the builder holds "W",
            // ten separators, "Springfield" and six more separators. The trailing six are removed,
            // leaving ten separators between the two values.
            while (value.EndsWith(binComponentSeperator.ToString(), StringComparison.Ordinal))
                value = value.Substring(0, value.Length - binComponentSeperator.ToString().Length);

            return value;
        }

        /// <inheritdoc />
        public override void SetFieldValue(HL7Message message, string hl7value)
        {
            // All sixteen parts are cleared first. An early return therefore leaves an empty
            // location, and slots beyond the input's length stay null.
            PointOfCare = Room = Bed = null;
            Facility = null;
            LocationStatus = PatientLocationType = null;
            Building = Floor = null;
            StreetAddress = OtherDesignation = null;
            City = StateOrProvince = ZipOrPostalCode = null;
            Country = AddressType = null;
            OtherGeographicDesignation = null;

            // A null message supplies no separators to split on, so parsing stops with all parts
            // null.
            if (message == null)
                return;

            // Empty input is treated like null: all parts stay null, rather than an empty
            // PointOfCare being created from the single empty piece a split would give.
            if (String.IsNullOrEmpty(hl7value))
                return;

            char binComponentSeperator = message.BinaryComponentSeparator;
            char binSubComponentSeperator = message.BinarySubComponentSeparator;

            // The outer split uses component separators only. Subcomponent separators inside slot
            // 3 survive it and are turned back into component separators for HD.
            var valueStringComponentBreakApart = hl7value.Split(
                new char[] { binComponentSeperator }, System.StringSplitOptions.None);

            // Each slot that exists in the input, empty or not, gets a fresh part. Its value is
            // set only from non-empty text, and pieces after the sixteenth are ignored.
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

            // Facility is the only slot whose piece is altered before parsing.
            if (valueStringComponentBreakApart.Length > 3)
            {
                Facility = new HD();
                if (!String.IsNullOrEmpty(valueStringComponentBreakApart[3]))
                {
                    // This reverses the output swap: "H1&ID&T" reaches HD as "H1^ID^T", so HD can
                    // split it into its own components.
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
                // The address parts each occupy their own slot and are passed on like the simple
                // parts, not unpacked like Facility.
                StreetAddress = new ST();
                // Slot 8 holds only the street address here, whereas in LA1 the same index carries
                // a whole AD.
                if (!String.IsNullOrEmpty(valueStringComponentBreakApart[8]))
                {
                    var temp = valueStringComponentBreakApart[8];
                    StreetAddress.SetFieldValue(message, temp);
                }
            }

            if (valueStringComponentBreakApart.Length > 9)
            {
                OtherDesignation = new ST();
                if (!String.IsNullOrEmpty(valueStringComponentBreakApart[9]))
                {
                    var temp = valueStringComponentBreakApart[9];
                    OtherDesignation.SetFieldValue(message, temp);
                }
            }

            if (valueStringComponentBreakApart.Length > 10)
            {
                // City is slot 10, so the input needs at least eleven pieces for it to be created.
                City = new ST();
                if (!String.IsNullOrEmpty(valueStringComponentBreakApart[10]))
                {
                    var temp = valueStringComponentBreakApart[10];
                    City.SetFieldValue(message, temp);
                }
            }

            if (valueStringComponentBreakApart.Length > 11)
            {
                StateOrProvince = new ST();
                if (!String.IsNullOrEmpty(valueStringComponentBreakApart[11]))
                {
                    var temp = valueStringComponentBreakApart[11];
                    StateOrProvince.SetFieldValue(message, temp);
                }
            }

            if (valueStringComponentBreakApart.Length > 12)
            {
                ZipOrPostalCode = new ST();
                if (!String.IsNullOrEmpty(valueStringComponentBreakApart[12]))
                {
                    var temp = valueStringComponentBreakApart[12];
                    ZipOrPostalCode.SetFieldValue(message, temp);
                }
            }

            if (valueStringComponentBreakApart.Length > 13)
            {
                // Country and AddressType are ID parts and the rest of the address are ST parts.
                // Each is parsed from its raw piece, mirroring the output side.
                Country = new ID();
                if (!String.IsNullOrEmpty(valueStringComponentBreakApart[13]))
                {
                    var temp = valueStringComponentBreakApart[13];
                    Country.SetFieldValue(message, temp);
                }
            }

            if (valueStringComponentBreakApart.Length > 14)
            {
                AddressType = new ID();
                if (!String.IsNullOrEmpty(valueStringComponentBreakApart[14]))
                {
                    var temp = valueStringComponentBreakApart[14];
                    AddressType.SetFieldValue(message, temp);
                }
            }

            // Slot 15 is the last one read. A seventeenth piece, if present, is dropped.
            if (valueStringComponentBreakApart.Length > 15)
            {
                OtherGeographicDesignation = new ST();
                if (!String.IsNullOrEmpty(valueStringComponentBreakApart[15]))
                {
                    var temp = valueStringComponentBreakApart[15];
                    OtherGeographicDesignation.SetFieldValue(message, temp);
                }
            }
        }
    }
}
