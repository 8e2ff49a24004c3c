/*
 * Defines four quality grades coded by one letter each, E, G, F and P, with the English word as
 * description. Instances register in the static List as they are created. GetTable0491 returns the
 * one whose letter or word matches the input, ignoring case.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0491
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0491(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;

            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        public static Table0491 GetTable0491(string matchname)
        {
            // Null or empty input returns null without scanning the List.
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            return List.Where(item => item != null)
                .Where(item =>
                    string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault();
        }

        public override string ToString()
        {
            return Value;
        }

        public static readonly List<Table0491> List = new List<Table0491>();
        /// <summary>
        /// Found by "E" or "excellent"; ToString on it yields "E", not the field name.
        /// </summary>
        public static readonly Table0491 EExcellent = new Table0491("E", "Excellent", "Excellent");

        public static readonly Table0491 Good = new Table0491("G", "Good",
            "Good");

        public static readonly Table0491 Fair = new Table0491("F", "Fair", "Fair");

        public static readonly Table0491 Poor = new Table0491("P", "Poor", "Poor");
    }
}
