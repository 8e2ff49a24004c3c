using System;
using System.Collections.Generic;
using System.Linq;
 
 
namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// Product Evaluated
    ///This user-defined table denotes the clarification of the actual product involved for evaluation by the manufacturer or user facility.
    ///User-Defined Table 0248 - Product Evaluated 
    /// </summary>
    public class Table0248
    {
        /// <summary>
        /// UserDefinedTable
        /// </summary>
        public readonly static System.Collections.Generic.List<Table0248> List = new System.Collections.Generic.List<Table0248>();

        /// <summary>
        /// Actual product involved in incident was evaluated
        /// </summary>
        public readonly static Table0248 A = new Table0248("A", "Actual product involved in incident was evaluated", "A");
        
        /// <summary>
        /// A product from the same lot as the actual product involved was evaluated
        /// </summary>
        public readonly static Table0248 L = new Table0248("L", "A product from the same lot as the actual product involved was evaluated", "L");
        
        /// <summary>
        /// A product from a controlled/non-related inventory was evaluated
        /// </summary>
        public readonly static Table0248 N = new Table0248("N", "A product from a controlled/non-related inventory was evaluated", "N");
        
        /// <summary>
        /// A product from a reserve sample was evaluated
        /// </summary>
        public readonly static Table0248 R = new Table0248("R", "A product from a reserve sample was evaluated", "R");
        
        /// <summary>
        /// Labels repeat the codes. The descriptions are long sentences, so code lookup is the
        /// practical form.
        /// </summary>
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        /// <summary>
        /// Product Evaluated
        /// </summary>
        public Table0248(String value, String description, String germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            
            // Contains checks references, so every instance built is appended to List.
            if(!List.Contains(this))
                List.Add(this);
        }

        /// <summary>
        /// Get item out of Table0248 Product Evaluated
        /// </summary>
        /// <param name="matchname">Name of Table Element</param>
        /// <returns>Returns Element or null if not in</returns>
        public static Table0248 GetTable0248(string matchname)
        {
            // Null or empty input returns null.
            if (string.IsNullOrEmpty(matchname))
                return null;
            
            // Matches the full code or full description, ignoring case. "a" returns A; "A product
            // from a reserve sample was evaluated" returns R.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// Returns the one-letter code.
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
    }
}
