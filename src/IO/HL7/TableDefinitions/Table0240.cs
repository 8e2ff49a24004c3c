using System;
using System.Collections.Generic;
using System.Linq;
 
 
namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// Seriousness
    ///This user-defined table denotes the severity of the Serious Adverse Event. 
    ///User-Defined Table 0240 - Seriousness 
    /// </summary>
    public class Table0240
    {
        /// <summary>
        /// UserDefinedTable
        /// </summary>
        public readonly static System.Collections.Generic.List<Table0240> List = new System.Collections.Generic.List<Table0240>();

        /// <summary>
        /// Congenital anomaly/birth defect
        /// </summary>
        public readonly static Table0240 C = new Table0240("C", "Congenital anomaly/birth defect", "C");
        
        /// <summary>
        /// Death
        /// </summary>
        public readonly static Table0240 D = new Table0240("D", "Death", "D");
        
        /// <summary>
        /// Caused hospitalized
        /// </summary>
        public readonly static Table0240 H = new Table0240("H", "Caused hospitalized", "H");
        
        /// <summary>
        /// Incapacity which is significant, persistent or permanent
        /// </summary>
        public readonly static Table0240 I = new Table0240("I", "Incapacity which is significant, persistent or permanent", "I");
        
        /// <summary>
        /// Disability which is significant, persistent or permanent
        /// </summary>
        public readonly static Table0240 J = new Table0240("J", "Disability which is significant, persistent or permanent", "J");
        
        /// <summary>
        /// Life threatening
        /// </summary>
        public readonly static Table0240 L = new Table0240("L", "Life threatening", "L");
        
        /// <summary>
        /// Other
        /// </summary>
        public readonly static Table0240 O = new Table0240("O", "Other", "O");
        
        /// <summary>
        /// Prolonged hospitalization
        /// </summary>
        public readonly static Table0240 P = new Table0240("P", "Prolonged hospitalization", "P");
        
        /// <summary>
        /// Required intervention to prevent permanent impairment/damage
        /// </summary>
        public readonly static Table0240 R = new Table0240("R", "Required intervention to prevent permanent impairment/damage", "R");
        
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        /// <summary>
        /// Seriousness
        /// </summary>
        public Table0240(String value, String description, String germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            
            // Reference comparison only. Each instance is appended, and List exists first because
            // it is declared above the entries.
            if(!List.Contains(this))
                List.Add(this);
        }

        /// <summary>
        /// Get item out of Table0240 Seriousness
        /// </summary>
        /// <param name="matchname">Name of Table Element</param>
        /// <returns>Returns Element or null if not in</returns>
        public static Table0240 GetTable0240(string matchname)
        {
            // Null or empty input returns null.
            if (string.IsNullOrEmpty(matchname))
                return null;
            
            // Full-string match on code or description, ignoring case, with the first hit in
            // declaration order. "Disability which is significant, persistent or permanent"
            // returns J.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// Prints the code, for example "H".
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
    }
}
