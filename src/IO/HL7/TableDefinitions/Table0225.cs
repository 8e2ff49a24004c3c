/*
 * Represents the interpreter technique codes N, R and U as shared instances that register in the
 * static List when created. GetTable0225 turns an incoming code or description into the matching
 * instance, returning null for null, empty or unknown input. ToString returns the code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{

    /// <summary>
    /// Table 0225 – Interpreter technique<br/>
    /// 
    /// </summary>
    public class Table0225
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        /// <summary>
        /// Table 0225
        /// </summary>
        public Table0225(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;

            // Never true for a new object, since Equals is not overridden.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        public static Table0225? GetTable0225(string? matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // For example, "r" and "Required" both return Required. "Not" returns null, because
            // only a full case-insensitive match on either field counts.
            var matchingItem = List
                .Where(item => item != null)
                .Where(item =>
                    string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault();

            return matchingItem;
        }

        /// <summary>
        /// Gives the one-letter code, so NotRequired prints as "N".
        /// </summary>
        public override string ToString() => Value;

        public static readonly List<Table0225>  List                    = new ();           

        /// <summary>
        /// Not Required
        /// </summary>
        public static readonly Table0225        NotRequired             = new("N", "Not Required", "N");
        /// <summary>
        /// Required
        /// </summary>
        public static readonly Table0225        Required                = new("R", "Required", "R");
        /// <summary>
        /// Unknown
        /// </summary>
        public static readonly Table0225        Unknown                 = new("U", "Unknown", "U");
    }
}
