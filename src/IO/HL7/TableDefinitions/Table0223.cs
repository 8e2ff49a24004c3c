/*
 * Defines the living dependency codes C, M, O, S and U as shared instances whose single-letter
 * field names match their codes. Each instance adds itself to the static List while the type
 * initializes. GetTable0223 resolves a code or description through that List, and ToString emits
 * the code for output.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{

    /// <summary>
    /// Table 0223 – Living dependency<br/>
    /// 
    /// </summary>
    public class Table0223
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        /// <summary>
        /// Table 0223
        /// </summary>
        public Table0223(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;

            // List.Contains uses reference equality here, so the guard does not stop two objects
            // with the same code. A lookup would return only the first of them in List order.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        public static Table0223? GetTable0223(string? matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // Lookup is linear over the five entries. "medical supervision required" returns M,
            // while "Medical" alone returns null, since only whole-field equality counts.
            var matchingItem = List
                .Where(item => item != null)
                .Where(item =>
                    string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault();

            return matchingItem;
        }

        public override string ToString() => Value;

        public static readonly List<Table0223>  List                    = new ();           

        /// <summary>
        /// Small Children Dependent
        /// </summary>
        public static readonly Table0223        C                       = new("C", "Small Children Dependent", "C");
        /// <summary>
        /// Medical Supervision Required
        /// </summary>
        public static readonly Table0223        M                       = new("M", "Medical Supervision Required", "M");
        /// <summary>
        /// Other
        /// </summary>
        public static readonly Table0223        O                       = new("O", "Other", "O");
        /// <summary>
        /// Spouse Dependent
        /// </summary>
        public static readonly Table0223        S                       = new("S", "Spouse Dependent", "S");
        /// <summary>
        /// Unknown
        /// </summary>
        public static readonly Table0223        U                       = new("U", "Unknown", "U");
    }
}
