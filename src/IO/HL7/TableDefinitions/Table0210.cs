/*
 * Defines the two boolean connector codes, AND and OR, as shared instances with Und and Oder as
 * their German texts, and each registers itself in the static List as it is built. GetTable0210
 * maps a string back to one of them, and ToString yields the code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{

    /// <summary>
    /// Table 0210 – Physician ID type<br/>
    /// 
    /// </summary>
    public class Table0210
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        /// <summary>
        /// Table 0210
        /// </summary>
        public Table0210(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;

            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        public static Table0210? GetTable0210(string? matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // Null or an empty string has already returned null. Otherwise "or" or "OR" gives OR,
            // matched on the code or the description in any letter case.
            var matchingItem = List
                .Where(item => item != null)
                .Where(item =>
                    string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault();

            return matchingItem;
        }

        public override string ToString() => Value;

        /// <summary>
        /// Declared before AND and OR so it exists when their constructors add to it.
        /// </summary>
        public static readonly List<Table0210>  List                    = new ();           

        /// <summary>
        /// And
        /// </summary>
        public static readonly Table0210        AND                     = new("AND", "And", "Und");                                                
        /// <summary>
        /// Or
        /// </summary>
        public static readonly Table0210        OR                      = new("OR", "Or", "Oder");                                                
    }
}
