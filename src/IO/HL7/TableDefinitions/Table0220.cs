/*
 * Holds the living arrangement codes A, F, I, R, S and U as shared instances named by their
 * meaning. Each pairs the one-letter code with an English description and a German text that
 * repeats the code. Construction appends each instance to the static List in declaration order.
 * GetTable0220 looks strings up in that List, and ToString gives back the code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{

    /// <summary>
    /// Table 0220 – Living arrangement <br/>
    /// 
    /// </summary>
    public class Table0220
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        /// <summary>
        /// Table 0220
        /// </summary>
        public Table0220(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;

            // List already exists here only because it is declared above the instances. Moving it
            // below them would make this call fail on a null List during type initialization.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        public static Table0220? GetTable0220(string? matchname)
        {
            // Empty input short-circuits to null.
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // Either field may match, with case ignored: "s" and "spouse only" both return
            // SpouseOnly.
            var matchingItem = List
                .Where(item => item != null)
                .Where(item =>
                    string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault();

            return matchingItem;
        }

        public override string ToString() => Value;

        public static readonly List<Table0220>  List                    = new ();           

        /// <summary>
        /// Alone
        /// </summary>
        public static readonly Table0220        Alone                   = new("A", "Alone", "A");
        /// <summary>
        /// Family
        /// </summary>
        public static readonly Table0220        Family                  = new("F", "Family", "F");
        /// <summary>
        /// Institution
        /// </summary>
        public static readonly Table0220        Institution             = new("I", "Institution", "I");
        /// <summary>
        /// Relative
        /// </summary>
        public static readonly Table0220        Relative                = new("R", "Relative", "R");
        /// <summary>
        /// Spouse Only
        /// </summary>
        public static readonly Table0220        SpouseOnly              = new("S", "Spouse Only", "S");
        /// <summary>
        /// Unknown
        /// </summary>
        public static readonly Table0220        Unknown                 = new("U", "Unknown", "U");
    }
}
