/*
 * Defines three response-format codes as self-registering static instances. The lookup resolves
 * text to an instance and ToString returns its code, so a value read with the lookup can be
 * written back unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0106
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0106(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            if (!(List?.Contains(this) ?? true))
            {
                List?.Add(this);
            }
        }

        /// <summary>
        /// Populated when the class is first used, in the order D, R, T, before any lookup runs,
        /// because reading List triggers initialization of all static fields in declaration order.
        /// </summary>
        public static readonly List<Table0106> List = new List<Table0106>();

        /// <summary>
        /// Null or empty input returns null. Matching is on code or description, ignoring case.
        /// Looking up "Response is in record-oriented format" returns R, since that is R's description
        /// in this table.
        /// </summary>
        public static Table0106 GetTable0106(string? matchname)
        {
            if (String.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // Null entries are filtered out before their Value is read, and a partial description
            // such as "record-oriented" matches nothing.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString()
        {
            return Value;
        }

        public static readonly Table0106 D = new Table0106(value: "D", description: "Response is in display format", germanInterpretation: "Antwort im Anzeige-Format");
        public static readonly Table0106 R = new Table0106(value: "R", description: "Response is in record-oriented format", germanInterpretation: "Antwort im datensatzorientierten Format");
        /// <summary>
        /// T uses its own code letter as the German text.
        /// </summary>
        public static readonly Table0106 T = new Table0106(value: "T", description: "Response is in tabular format", germanInterpretation: "T");
    }
}
