// BRARETIA.IO.HL7
//
namespace BRARETIA.IO.HL7.DataStructures
{
    using System;
    using System.Text;

    /// <summary>
    /// HL7: Name with Date and Location
    /// </summary>
    public class NDL : Base, IComplex
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public NDL()
            : this(null)
        {
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name"></param>
        public NDL(string name)
        {
            // Only Name is created here; every other part starts null and adds just an empty
            // component, which the trailing trim in GetFieldValue removes when nothing follows it.
            Name = new CNN(name);
        }

        /// <summary>
        /// Name
        /// </summary>
        public CNN Name { get; set; }

        /// <summary>
        /// StartDateTime
        /// </summary>
        public TS StartDateTime { get; set; }

        /// <summary>
        /// EndDateTime
        /// </summary>
        public TS EndDateTime { get; set; }

        /// <summary>
        /// PointOfCare
        /// </summary>
        public IS PointOfCare { get; set; }

        /// <summary>
        /// Room 
        /// </summary>
        public IS Room { get; set; }

        /// <summary>
        /// Bed 
        /// </summary>
        public IS Bed { get; set; }

        /// <summary>
        /// Facility 
        /// </summary>
        public DataStructures.HD Facility { get; set; }

        /// <summary>
        /// LocationStatus
        /// </summary>
        public IS LocationStatus { get; set; }

        /// <summary>
        /// PatientLocationType
        /// </summary>
        public IS PatientLocationType { get; set; }

        /// <summary>
        /// Building
        /// </summary>
        public IS Building { get; set; }

        /// <summary>
        /// Floor 
        /// </summary>
        public IS Floor { get; set; }

        /// <summary>
        /// Generate and return the HL7 formatted value
        /// </summary>
        /// <param name="message">HL7Message</param>
        public override string GetFieldValue(HL7Message message)
        {
            if (message == null)
                return null;
            
            // Null is returned only when all eleven parts are null; setting any one part makes the
            // method build the full positional layout.
            if (Name == null && StartDateTime == null && EndDateTime == null && PointOfCare == null && Room == null && Bed == null && Facility == null && LocationStatus == null && PatientLocationType == null && Building == null && Floor == null)
                return null;

            // Both separators come from the message on each call, so the output follows that
            // message's delimiters.
            char componentSeparator = message.BinaryComponentSeparator;
            // The subcomponent separator is needed because four of the parts are composite, and
            // their own component separators must be demoted to it before they are embedded.
            char subcomponentSeparator = message.BinarySubComponentSeparator;

            StringBuilder s = new StringBuilder();

            // Name, the two timestamps and Facility are composite, so their text has its
            // separators changed and is not escaped; the plain coded parts come escaped from their types.
            string name = null;
            if (Name != null)
                name = Name.GetFieldValue(message)?.Replace(componentSeparator, subcomponentSeparator);
            s.Append(name);
            // A separator follows every part except Floor, even when the part is null, so each
            // part keeps a fixed index; with only Room set to "R" and '^', the text is
            // "^^^^R^^^^^^" before the trim.
            s.Append(componentSeparator);

            string startDateTime = null;
            if (StartDateTime != null)
                startDateTime = StartDateTime.GetFieldValue(message)?.Replace(componentSeparator, subcomponentSeparator);
            s.Append(startDateTime);
            s.Append(componentSeparator);

            string endDateTime = null;
            if (EndDateTime != null)
                endDateTime = EndDateTime.GetFieldValue(message)?.Replace(componentSeparator, subcomponentSeparator);
            s.Append(endDateTime);
            s.Append(componentSeparator);

            string pointOfCare = null;
            if (PointOfCare != null)
                pointOfCare = PointOfCare.GetFieldValue(message);
            s.Append(pointOfCare);
            s.Append(componentSeparator);

            string room = null;
            if (Room != null)
                room = Room.GetFieldValue(message);
            s.Append(room);
            s.Append(componentSeparator);

            string bed = null;
            if (Bed != null)
                bed = Bed.GetFieldValue(message);
            s.Append(bed);
            s.Append(componentSeparator);

            string facility = null;
            // With '^' and '&', a Facility text of "A^B" is embedded as "A&B", so the outer split
            // later sees it as a single component.
            if (Facility != null)
                facility = Facility.GetFieldValue(message).Replace(componentSeparator, subcomponentSeparator);
            s.Append(facility);
            s.Append(componentSeparator);

            string locationStatus = null;
            if (LocationStatus != null)
                locationStatus = LocationStatus.GetFieldValue(message);
            s.Append(locationStatus);
            s.Append(componentSeparator);

            string patientLocationType = null;
            if (PatientLocationType != null)
                patientLocationType = PatientLocationType.GetFieldValue(message);
            s.Append(patientLocationType);
            s.Append(componentSeparator);

            string building = null;
            if (Building != null)
                building = Building.GetFieldValue(message);
            s.Append(building);
            s.Append(componentSeparator);

            string floor = null;
            if (Floor != null)
                floor = Floor.GetFieldValue(message);
            // Floor is the last part, so no separator follows it.
            s.Append(floor);

            string str = s.ToString();
            // Trailing separators left by null or empty parts at the end are removed one by one,
            // so the room-only example ends as "^^^^R".
            while (str.EndsWith(componentSeparator.ToString(), StringComparison.Ordinal))
            {
                str = str.Substring(0, str.Length - componentSeparator.ToString().Length);
            }

            return str;
        }

        /// <summary>
        /// parse the HL7 field value
        /// </summary>
        /// <param name="message">HL7Message</param>
        /// <param name="hl7value">HL7 field value</param>
        public override void SetFieldValue(HL7Message message, string hl7value)
        {
            // Every part is reset before parsing, so a null message or empty input leaves all
            // eleven parts null, including the Name the constructor created.
            Name = null;
            StartDateTime = null;
            EndDateTime = null;
            PointOfCare = null;
            Room = null;
            Bed = null;
            Facility = null;
            LocationStatus = null;
            PatientLocationType = null;
            Building = null;
            Floor = null;

            if (message == null)
                return;

            if (String.IsNullOrEmpty(hl7value))
                return;

            // These must be the same two separators the writer used, or the swap back in the
            // composite tokens would not restore their text.
            char componentSeparator = message.BinaryComponentSeparator;
            char subcomponentSeparator = message.BinarySubComponentSeparator;

            // Splitting uses only the component separator; subcomponent separators inside
            // composite parts survive the split and are turned back per token.
            string[] tokens = hl7value.Split(componentSeparator);
            if (tokens.Length > 0)
            {
                // Here and below, an index present in the token array creates its part even when
                // the token is empty, and a missing index leaves the part null; "^^^^R" creates
                // Name through Room, gives only Room a value, and leaves Bed through Floor null.
                Name = new CNN();
                if (String.IsNullOrEmpty(tokens[0]) == false)
                {
                    // Turning subcomponent separators back into component separators undoes the
                    // writer's swap, so "A&B" becomes "A^B" before CNN parses it.
                    string token = tokens[0].Replace(subcomponentSeparator, componentSeparator);
                    Name.SetFieldValue(message, token);
                }
            }

            // StartDateTime and EndDateTime at indexes 1 and 2 are composite TS values, so their
            // tokens are swapped back like Name's before parsing.
            if (tokens.Length > 1)
            {
                StartDateTime = new TS();
                if (String.IsNullOrEmpty(tokens[1]) == false)
                {
                    string token = tokens[1].Replace(subcomponentSeparator, componentSeparator);
                    StartDateTime.SetFieldValue(message, token);
                }
            }

            if (tokens.Length > 2)
            {
                EndDateTime = new TS();
                if (String.IsNullOrEmpty(tokens[2]) == false)
                {
                    string token = tokens[2].Replace(subcomponentSeparator, componentSeparator);
                    EndDateTime.SetFieldValue(message, token);
                }
            }

            if (tokens.Length > 3)
            {
                // From index 3 on, the coded parts take their token as it is; only indexes 0, 1, 2
                // and 6 are swapped back.
                PointOfCare = new IS();
                if (String.IsNullOrEmpty(tokens[3]) == false)
                {
                    string token = tokens[3];
                    PointOfCare.SetFieldValue(message, token);
                }
            }

            // In "^^^^R", tokens[4] is "R"; those five tokens create parts 0 to 4, and only Room
            // receives a value.
            if (tokens.Length > 4)
            {
                Room = new IS();
                if (String.IsNullOrEmpty(tokens[4]) == false)
                {
                    string token = tokens[4];
                    Room.SetFieldValue(message, token);
                }
            }

            if (tokens.Length > 5)
            {
                Bed = new IS();
                if (String.IsNullOrEmpty(tokens[5]) == false)
                {
                    string token = tokens[5];
                    Bed.SetFieldValue(message, token);
                }
            }

            if (tokens.Length > 6)
            {
                Facility = new DataStructures.HD();
                if (String.IsNullOrEmpty(tokens[6]) == false)
                {
                    // Facility at index 6 is the only composite part after the timestamps, so its
                    // token is swapped back like Name's.
                    string token = tokens[6].Replace(subcomponentSeparator, componentSeparator);
                    Facility.SetFieldValue(message, token);
                }
            }

            if (tokens.Length > 7)
            {
                LocationStatus = new IS();
                if (String.IsNullOrEmpty(tokens[7]) == false)
                {
                    string token = tokens[7];
                    LocationStatus.SetFieldValue(message, token);
                }
            }

            if (tokens.Length > 8)
            {
                PatientLocationType = new IS();
                if (String.IsNullOrEmpty(tokens[8]) == false)
                {
                    string token = tokens[8];
                    PatientLocationType.SetFieldValue(message, token);
                }
            }

            if (tokens.Length > 9)
            {
                Building = new IS();
                if (String.IsNullOrEmpty(tokens[9]) == false)
                {
                    string token = tokens[9];
                    Building.SetFieldValue(message, token);
                }
            }

            if (tokens.Length > 10)
            {
                // Index 10 is the last one read; anything after the eleventh component is dropped.
                Floor = new IS();
                if (String.IsNullOrEmpty(tokens[10]) == false)
                {
                    string token = tokens[10];
                    Floor.SetFieldValue(message, token);
                }
            }
        }
    }
}
