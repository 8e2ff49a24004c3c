using System;
using System.Collections.Generic;
using System.Linq;
 
 
namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// Outcome
    ///This user-defined table denotes the result or outcome of the Serious Adverse Event. 
    ///User-Defined Table 0241 - Outcome 
    /// </summary>
    public class Table0241
    {
        /// <summary>
        /// UserDefinedTable
        /// </summary>
        public readonly static System.Collections.Generic.List<Table0241> List = new System.Collections.Generic.List<Table0241>();

        /// <summary>
        /// Died
        /// </summary>
        public readonly static Table0241 D = new Table0241("D", "Died", "D");
        
        /// <summary>
        /// Fully recovered
        /// </summary>
        public readonly static Table0241 F = new Table0241("F", "Fully recovered", "F");
        
        /// <summary>
        /// Not recovering/unchanged
        /// </summary>
        public readonly static Table0241 N = new Table0241("N", "Not recovering/unchanged", "N");
        
        /// <summary>
        /// Recovering
        /// </summary>
        public readonly static Table0241 R = new Table0241("R", "Recovering", "R");
        
        /// <summary>
        /// Sequelae
        /// </summary>
        public readonly static Table0241 S = new Table0241("S", "Sequelae", "S");
        
        /// <summary>
        /// Unknown
        /// </summary>
        public readonly static Table0241 U = new Table0241("U", "Unknown", "U");
        
        /// <summary>
        /// Worsening
        /// </summary>
        public readonly static Table0241 W = new Table0241("W", "Worsening", "W");
        
        /// <summary>
        /// German labels here repeat the codes.
        /// </summary>
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        /// <summary>
        /// Outcome
        /// </summary>
        public Table0241(String value, String description, String germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            
            // Equals is not overridden, so Contains only finds the same reference. New instances
            // are always appended.
            if(!List.Contains(this))
                List.Add(this);
        }

        /// <summary>
        /// Get item out of Table0241 Outcome
        /// </summary>
        /// <param name="matchname">Name of Table Element</param>
        /// <returns>Returns Element or null if not in</returns>
        public static Table0241 GetTable0241(string matchname)
        {
            // Null or empty input returns null.
            if (string.IsNullOrEmpty(matchname))
                return null;
            
            // Matches code or description ignoring case. "not recovering/unchanged" returns N;
            // "Not recovering" alone returns null.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// Returns the code, for example "S".
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
    }
}
