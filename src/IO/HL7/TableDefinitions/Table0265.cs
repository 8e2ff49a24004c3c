using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// HL7 table 0265
    /// </summary>
    public class Table0265
    {
        /// <summary>
        /// Value
        /// </summary>
        public readonly string Value;

        /// <summary>
        /// Description
        /// </summary>
        public readonly string Description;

        /// <summary>
        /// German translation
        /// </summary>
        public readonly string GermanInterpretation;

        /// <summary>
        /// Initializes an instance of the <see cref="Table0265"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="description">The description.</param>
        /// <param name="germanInterpretation">The German translation.</param>
        public Table0265(string value, string description, string germanInterpretation)
        {
            // Values are set before registration in List.
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            // Reference equality makes this check pass for every new instance, so List grows with
            // each construction.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        /// <summary>
        /// HL7 table 0265
        /// </summary>
        public static readonly List<Table0265> List = new List<Table0265>();

        /// <summary>
        /// Ambulatory
        /// </summary>
        public static readonly Table0265 AMB = new Table0265("AMB", "Ambulatory", "AMB");

        /// <summary>
        /// Psychiatric
        /// </summary>
        public static readonly Table0265 PSY = new Table0265("PSY", "Psychiatric", "PSY");

        /// <summary>
        /// Pediatric psychiatric
        /// </summary>
        public static readonly Table0265 PPS = new Table0265("PPS", "Pediatric psychiatric", "PPS");

        /// <summary>
        /// Rehabilitation
        /// </summary>
        public static readonly Table0265 REH = new Table0265("REH", "Rehabilitation", "REH");

        /// <summary>
        /// Pediatric rehabilitation
        /// </summary>
        public static readonly Table0265 PRE = new Table0265("PRE", "Pediatric rehabilitation", "PRE");

        /// <summary>
        /// Isolation
        /// </summary>
        public static readonly Table0265 ISO = new Table0265("ISO", "Isolation", "ISO");

        /// <summary>
        /// Obstetrics, gynecology
        /// </summary>
        public static readonly Table0265 OBG = new Table0265("OBG", "Obstetrics, gynecology", "OBG");

        /// <summary>
        /// Pediatric/neonatal intensive care
        /// </summary>
        public static readonly Table0265 PIN = new Table0265("PIN", "Pediatric/neonatal intensive care", "PIN");

        /// <summary>
        /// Intensive care
        /// </summary>
        public static readonly Table0265 INT = new Table0265("INT", "Intensive care", "INT");

        /// <summary>
        /// Surgery
        /// </summary>
        public static readonly Table0265 SUR = new Table0265("SUR", "Surgery", "SUR");

        /// <summary>
        /// Psychiatric intensive care
        /// </summary>
        public static readonly Table0265 PSI = new Table0265("PSI", "Psychiatric intensive care", "PSI");

        /// <summary>
        /// Education
        /// </summary>
        public static readonly Table0265 EDI = new Table0265("EDI", "Education", "EDI");

        /// <summary>
        /// Coronary/cardiac care
        /// </summary>
        public static readonly Table0265 CAR = new Table0265("CAR", "Coronary/cardiac care", "CAR");

        /// <summary>
        /// Newborn, nursery, infants
        /// </summary>
        public static readonly Table0265 NBI = new Table0265("NBI", "Newborn, nursery, infants", "NBI");

        /// <summary>
        /// Critical care
        /// </summary>
        public static readonly Table0265 CCR = new Table0265("CCR", "Critical care", "CCR");

        /// <summary>
        /// Pediatrics
        /// </summary>
        public static readonly Table0265 PED = new Table0265("PED", "Pediatrics", "PED");

        /// <summary>
        /// Emergency
        /// </summary>
        public static readonly Table0265 EMR = new Table0265("EMR", "Emergency", "EMR");

        /// <summary>
        /// Observation
        /// </summary>
        public static readonly Table0265 OBS = new Table0265("OBS", "Observation", "OBS");

        /// <summary>
        /// Walk-in clinic
        /// </summary>
        public static readonly Table0265 WIC = new Table0265("WIC", "Walk-in clinic", "WIC");

        /// <summary>
        /// General/family practice
        /// </summary>
        public static readonly Table0265 PHY = new Table0265("PHY", "General/family practice", "PHY");

        /// <summary>
        /// Allergy
        /// </summary>
        public static readonly Table0265 ALC = new Table0265("ALC", "Allergy", "ALC");

        /// <summary>
        /// Family planning
        /// </summary>
        public static readonly Table0265 FPC = new Table0265("FPC", "Family planning", "FPC");

        /// <summary>
        /// Chiropractic
        /// </summary>
        public static readonly Table0265 CHI = new Table0265("CHI", "Chiropractic", "CHI");

        /// <summary>
        /// Cancer
        /// </summary>
        public static readonly Table0265 CAN = new Table0265("CAN", "Cancer", "CAN");

        /// <summary>
        /// Naturopathic
        /// </summary>
        public static readonly Table0265 NAT = new Table0265("NAT", "Naturopathic", "NAT");

        /// <summary>
        /// Other specialty
        /// </summary>
        public static readonly Table0265 OTH = new Table0265("OTH", "Other specialty", "OTH");

        /// <summary>
        /// Return the Table0265 for the matchname
        /// </summary>
        public static Table0265 GetTable0265(string matchname)
        {
            // A null or empty name returns null.
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // Either the three-letter code or the English description is accepted,
            // case-insensitively. For example, "psy" returns PSY and "pediatric psychiatric"
            // returns PPS. Descriptions must match in full, so "Psychiatric" returns PSY and never
            // PSI or PPS. Commas and slashes are part of the text, e.g. "Obstetrics, gynecology".
            // The first match in List order wins.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// To the string.
        /// </summary>
        public override string ToString()
        {
            // Returns the code such as "AMB".
            return Value;
        }
    }

}
