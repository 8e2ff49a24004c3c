using System;
using System.Collections.Generic;
using System.Linq;
 
 
namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// Involved Other Drugs
    ///This user-defined denotes whether the product involved in the Serious Adverse Event. 
    ///User-Defined Table 0239 - Involved Other Drugs 
    /// </summary>
    public class Table0239
    {
        /// <summary>
        /// UserDefinedTable
        /// </summary>
        public readonly static System.Collections.Generic.List<Table0239> List = new System.Collections.Generic.List<Table0239>();

        /// <summary>
        /// No
        /// </summary>
        public readonly static Table0239 N = new Table0239("N", "No", "Nein");
        
        /// <summary>
        /// Unknown
        /// </summary>
        public readonly static Table0239 U = new Table0239("U", "Unknown", "Unbekannt");
        
        /// <summary>
        /// Yes
        /// </summary>
        public readonly static Table0239 Y = new Table0239("Y", "Yes", "Ja");
        
        /// <summary>
        /// The German labels ("Nein", "Unbekannt", "Ja") are display only.
        /// </summary>
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        /// <summary>
        /// Involved Other Drugs
        /// </summary>
        public Table0239(String value, String description, String germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            
            // Contains is a reference check, so every constructed instance is added to List.
            if(!List.Contains(this))
                List.Add(this);
        }

        /// <summary>
        /// Get item out of Table0239 Involved Other Drugs
        /// </summary>
        /// <param name="matchname">Name of Table Element</param>
        /// <returns>Returns Element or null if not in</returns>
        public static Table0239 GetTable0239(string matchname)
        {
            // Null or empty input returns null.
            if (string.IsNullOrEmpty(matchname))
                return null;
            
            // Code or English description, ignoring case. "unknown" and "U" both return U;
            // "Unbekannt" returns null.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// Returns the code, for example "Y".
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
    }
}
