using System;
using System.Collections.Generic;
using System.Linq;
 
 
namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// Payor
    ///This user-defined table denotes the payor of the patient's care.
    ///User-Defined Table 0229 - Payor 
    /// </summary>
    public class Table0229
    {
        /// <summary>
        /// UserDefinedTable
        /// </summary>
        public readonly static System.Collections.Generic.List<Table0229> List = new System.Collections.Generic.List<Table0229>();

        /// <summary>
        /// Champus
        /// </summary>
        public readonly static Table0229 C = new Table0229("C", "Champus", "C");
        
        /// <summary>
        /// Managed Care Organization
        /// </summary>
        public readonly static Table0229 G = new Table0229("G", "Managed Care Organization", "G");
        
        /// <summary>
        /// Medicare
        /// </summary>
        public readonly static Table0229 M = new Table0229("M", "Medicare", "M");
        
        /// <summary>
        /// The three codes C, G and M are added to List in that order, because List is declared
        /// above them.
        /// </summary>
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        /// <summary>
        /// Payor
        /// </summary>
        public Table0229(String value, String description, String germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            
            // Contains uses reference equality, so each new instance, even one with a duplicate
            // code, is appended.
            if(!List.Contains(this))
                List.Add(this);
        }

        /// <summary>
        /// Get item out of Table0229 Payor
        /// </summary>
        /// <param name="matchname">Name of Table Element</param>
        /// <returns>Returns Element or null if not in</returns>
        public static Table0229 GetTable0229(string matchname)
        {
            // Null or empty input yields null rather than an entry.
            if (string.IsNullOrEmpty(matchname))
                return null;
            
            // Case-insensitive ordinal match on code or description, first hit wins. "medicare"
            // and "M" both return M; the German label is not matched.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// Returns the code only, not the description.
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
    }
}
