using System;
using System.Collections.Generic;
using System.Linq;
 
 
namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// Evaluation Status
    ///This user-defined table denotes the result of evaluation by the manufacturer/user facility.
    ///User-Defined Table 0247 - Evaluation Status
    /// </summary>
    public class Table0247
    {
        /// <summary>
        /// UserDefinedTable
        /// </summary>
        public readonly static System.Collections.Generic.List<Table0247> List = new System.Collections.Generic.List<Table0247>();

        /// <summary>
        /// Evaluation anticipated, but not yet begun
        /// </summary>
        public readonly static Table0247 A = new Table0247("A", "Evaluation anticipated, but not yet begun", "A");
        
        /// <summary>
        /// Product received in condition which made analysis impossible
        /// </summary>
        public readonly static Table0247 C = new Table0247("C", "Product received in condition which made analysis impossible", "C");
        
        /// <summary>
        /// Product discarded -- unable to follow up
        /// </summary>
        public readonly static Table0247 D = new Table0247("D", "Product discarded -- unable to follow up", "D");
        
        /// <summary>
        /// Product remains implanted -- unable to follow up
        /// </summary>
        public readonly static Table0247 I = new Table0247("I", "Product remains implanted -- unable to follow up", "I");
        
        /// <summary>
        /// Problem already known, no evaluation necessary
        /// </summary>
        public readonly static Table0247 K = new Table0247("K", "Problem already known, no evaluation necessary", "K");
        
        /// <summary>
        /// Other
        /// </summary>
        public readonly static Table0247 O = new Table0247("O", "Other", "O");
        
        /// <summary>
        /// Evaluation in progress
        /// </summary>
        public readonly static Table0247 P = new Table0247("P", "Evaluation in progress", "P");
        
        /// <summary>
        /// Product under quarantine -- unable to follow up
        /// </summary>
        public readonly static Table0247 Q = new Table0247("Q", "Product under quarantine -- unable to follow up", "Q");
        
        /// <summary>
        /// Product under recall/corrective action
        /// </summary>
        public readonly static Table0247 R = new Table0247("R", "Product under recall/corrective action", "R");
        
        /// <summary>
        /// Product unavailable for follow up investigation
        /// </summary>
        public readonly static Table0247 U = new Table0247("U", "Product unavailable for follow up investigation", "U");
        
        /// <summary>
        /// Product not made by company
        /// </summary>
        public readonly static Table0247 X = new Table0247("X", "Product not made by company", "X");
        
        /// <summary>
        /// Evaluation completed
        /// </summary>
        public readonly static Table0247 Y = new Table0247("Y", "Evaluation completed", "Y");
        
        /// <summary>
        /// Twelve entries, each with a label equal to its code. Several descriptions share the
        /// phrase "unable to follow up", so a description lookup needs the full text.
        /// </summary>
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        /// <summary>
        /// Evaluation Status
        /// </summary>
        public Table0247(String value, String description, String germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            
            // Reference equality only. Each instance is appended, and List must be declared before
            // the entries so it is not null here.
            if(!List.Contains(this))
                List.Add(this);
        }

        /// <summary>
        /// Get item out of Table0247 Evaluation Status
        /// </summary>
        /// <param name="matchname">Name of Table Element</param>
        /// <returns>Returns Element or null if not in</returns>
        public static Table0247 GetTable0247(string matchname)
        {
            // Null or empty input returns null.
            if (string.IsNullOrEmpty(matchname))
                return null;
            
            // Code or description, ignoring case, and the first match wins. "evaluation completed"
            // returns Y; "Other" returns O. Partial text returns null.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// Prints the code, for example "X".
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
    }
}
