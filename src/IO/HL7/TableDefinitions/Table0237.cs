using System;
using System.Collections.Generic;
using System.Linq;
 
 
namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// Causality Assessment
    ///This user-defined table denotes the adverse drug reaction cause of relationship with medication.
    ///User-Defined Table 0237 - Causality Assessment 
    /// </summary>
    public class Table0237
    {
        /// <summary>
        /// UserDefinedTable
        /// </summary>
        public readonly static System.Collections.Generic.List<Table0237> List = new System.Collections.Generic.List<Table0237>();

        /// <summary>
        /// Abuse
        /// </summary>
        public readonly static Table0237 A = new Table0237("A", "Abuse", "A");
        
        /// <summary>
        /// Unexpected beneficial effect
        /// </summary>
        public readonly static Table0237 B = new Table0237("B", "Unexpected beneficial effect", "B");
        
        /// <summary>
        /// Dependency
        /// </summary>
        public readonly static Table0237 D = new Table0237("D", "Dependency", "D");
        
        /// <summary>
        /// Interaction
        /// </summary>
        public readonly static Table0237 I = new Table0237("I", "Interaction", "I");
        
        /// <summary>
        /// Lack of expect therapeutic effect
        /// </summary>
        public readonly static Table0237 L = new Table0237("L", "Lack of expect therapeutic effect", "L");
        
        /// <summary>
        /// Misuse
        /// </summary>
        public readonly static Table0237 M = new Table0237("M", "Misuse", "M");
        
        /// <summary>
        /// Overdose
        /// </summary>
        public readonly static Table0237 O = new Table0237("O", "Overdose", "O");
        
        /// <summary>
        /// Drug withdrawal
        /// </summary>
        public readonly static Table0237 W = new Table0237("W", "Drug withdrawal", "W");
        
        /// <summary>
        /// Every entry's German label here just repeats its code.
        /// </summary>
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        /// <summary>
        /// Causality Assessment
        /// </summary>
        public Table0237(String value, String description, String germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            
            // Contains compares references, so any construction, including a duplicate code,
            // appends to List.
            if(!List.Contains(this))
                List.Add(this);
        }

        /// <summary>
        /// Get item out of Table0237 Causality Assessment
        /// </summary>
        /// <param name="matchname">Name of Table Element</param>
        /// <returns>Returns Element or null if not in</returns>
        public static Table0237 GetTable0237(string matchname)
        {
            // Null or empty input returns null.
            if (string.IsNullOrEmpty(matchname))
                return null;
            
            // The whole input must equal a code or the description text. "Lack of expect
            // therapeutic effect" returns L only when spelled exactly as stored, case aside.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// Returns the code, for example "W".
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
    }
}
