/*
 * Defines two single-letter entries, P and E, each registered in the shared static List by its
 * constructor. GetTable0388 maps code or description text to one of them, and ToString returns the
 * letter.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0388
    {

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;
        /// <summary>
        /// Declared above P and E so that the list exists when their constructors add to it.
        /// </summary>
        public static readonly List<Table0388> List = new List<Table0388>();
        public static readonly Table0388 P = new Table0388("P", "Regular Production", "Regular Production");
        public static readonly Table0388 E = new Table0388("E", "Evaluation", "Evaluation");

        public Table0388(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            if (!List.Contains(this)) { List.Add(this); }
        }

        /// <summary>
        /// Null or empty input gives null. "p" and "regular production" both return P; "e" and
        /// "EVALUATION" return E.
        /// </summary>
        public static Table0388 GetTable0388(string matchname)
        {
            if (string.IsNullOrEmpty(matchname)) { return null; }
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault();
        }

        public override string ToString()
        {
            return Value;
        }
    }
}
