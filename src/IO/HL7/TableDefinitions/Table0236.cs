using System;
using System.Collections.Generic;
using System.Linq;
 
 
namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// Event Reported To
    ///This user-defined table defines the individual(s) and/or regulatory agencies to whom the report is currently being sent.
    ///User-Defined Table 0236 - Event Reported To 
    /// </summary>
    public class Table0236
    {
        /// <summary>
        /// UserDefinedTable
        /// </summary>
        public readonly static System.Collections.Generic.List<Table0236> List = new System.Collections.Generic.List<Table0236>();

        /// <summary>
        /// Distributor
        /// </summary>
        public readonly static Table0236 D = new Table0236("D", "Distributor", "Verteiler");
        
        /// <summary>
        /// Local facility/user facility
        /// </summary>
        public readonly static Table0236 L = new Table0236("L", "Local facility/user facility", "lokale Einrichtung / Benutzereinrichtung");
        
        /// <summary>
        /// Manufacturer
        /// </summary>
        public readonly static Table0236 M = new Table0236("M", "Manufacturer", "Herstellter");
        
        /// <summary>
        /// Regulatory agency
        /// </summary>
        public readonly static Table0236 R = new Table0236("R", "Regulatory agency", "Regulierungsbehörde");
        
        /// <summary>
        /// The German labels are display text only and take no part in lookup.
        /// </summary>
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        /// <summary>
        /// Event Reported To
        /// </summary>
        public Table0236(String value, String description, String germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            
            // Reference comparison only. Each new instance is appended to the shared List.
            if(!List.Contains(this))
                List.Add(this);
        }

        /// <summary>
        /// Get item out of Table0236 Event Reported To
        /// </summary>
        /// <param name="matchname">Name of Table Element</param>
        /// <returns>Returns Element or null if not in</returns>
        public static Table0236 GetTable0236(string matchname)
        {
            // Null or empty input returns null.
            if (string.IsNullOrEmpty(matchname))
                return null;
            
            // Case-insensitive match on code or description, in declaration order. "manufacturer"
            // returns M; "Herstellter" returns null.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// Prints the code, for example "L".
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
    }
}
