using System;
using System.Collections.Generic;
using System.Linq;
 
 
namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// SAE Involved Product
    ///This user-defined table denotes whether the product involved in the Serious Adverse Event. 
    /// 
    ///User-Defined Table 0238 - SAE Involved Product 
    /// </summary>
    public class Table0238
    {
        /// <summary>
        /// UserDefinedTable
        /// </summary>
        public readonly static System.Collections.Generic.List<Table0238> List = new System.Collections.Generic.List<Table0238>();

        /// <summary>
        /// No
        /// </summary>
        public readonly static Table0238 N = new Table0238("N", "No", "Nein");
        
        /// <summary>
        /// Significant
        /// </summary>
        public readonly static Table0238 S = new Table0238("S", "Significant", "S");
        
        /// <summary>
        /// Yes
        /// </summary>
        public readonly static Table0238 Y = new Table0238("Y", "Yes", "Ja");
        
        /// <summary>
        /// Only N and Y have German labels; S repeats its code.
        /// </summary>
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        /// <summary>
        /// SAE Involved Product
        /// </summary>
        public Table0238(String value, String description, String germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            
            // Reference equality only, so every new instance is appended.
            if(!List.Contains(this))
                List.Add(this);
        }

        /// <summary>
        /// Get item out of Table0238 SAE Involved Product
        /// </summary>
        /// <param name="matchname">Name of Table Element</param>
        /// <returns>Returns Element or null if not in</returns>
        public static Table0238 GetTable0238(string matchname)
        {
            // Null or empty input returns null.
            if (string.IsNullOrEmpty(matchname))
                return null;
            
            // Matches "n", "no", "yes" and so on ignoring case. "Ja" and "Nein" are not matched
            // because the German label is not searched.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// Prints the one-letter code.
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
    }
}
