using System;
using System.Collections.Generic;
using System.Linq;
 
 
namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// Procedure Type
    ///This user-defined table denotes whether the procedure was an anesthesia, diagnostic, invasive, or treatment (therapeutic) procedure.
    ///User-Defined Table 0230 - Procedure Type 
    /// </summary>
    public class Table0230
    {
        /// <summary>
        /// UserDefinedTable
        /// </summary>
        public readonly static System.Collections.Generic.List<Table0230> List = new System.Collections.Generic.List<Table0230>();

        /// <summary>
        /// Anesthesia
        /// </summary>
        public readonly static Table0230 A = new Table0230("A", "Anesthesia", "Narkose");
        
        /// <summary>
        /// Diagnostic procedure
        /// </summary>
        public readonly static Table0230 D = new Table0230("D", "Diagnostic procedure", "Diagnosestellung");
        
        /// <summary>
        /// Invasive procedure not classified elsewhere (e.g., IV, catheter, etc.)
        /// </summary>
        public readonly static Table0230 I = new Table0230("I", "Invasive procedure not classified elsewhere (e.g., IV, catheter, etc.)", "operativer Eingriff");
        
        /// <summary>
        /// Procedure for treatment (therapeutic, including operations)
        /// </summary>
        public readonly static Table0230 P = new Table0230("P", "Procedure for treatment (therapeutic, including operations)", "Behandlung");
        
        /// <summary>
        /// Unlike several sibling tables, these entries carry real German labels, for example
        /// "Narkose" for A. Those labels serve display only.
        /// </summary>
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        /// <summary>
        /// Procedure Type
        /// </summary>
        public Table0230(String value, String description, String germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            
            // Equals is not overridden, so this check only compares references. Any externally
            // constructed instance also lands in List.
            if(!List.Contains(this))
                List.Add(this);
        }

        /// <summary>
        /// Get item out of Table0230 Procedure Type
        /// </summary>
        /// <param name="matchname">Name of Table Element</param>
        /// <returns>Returns Element or null if not in</returns>
        public static Table0230 GetTable0230(string matchname)
        {
            // Null or empty input returns null.
            if (string.IsNullOrEmpty(matchname))
                return null;
            
            // Searches Value and Description case-insensitively, in declaration order. The German
            // label is never searched, so "Narkose" returns null while "anesthesia" returns A.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// Gives the code, for example "P", for message output.
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
    }
}
