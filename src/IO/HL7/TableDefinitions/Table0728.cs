/*
 * Maps the digits "0" to "4" to graded levels from "Nothing obvious" to "Very high", kept in the
 * static List in that order. Lookup accepts either the digit or the level text, and ToString
 * writes the digit.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0728
    {
        public readonly string Value;

        public readonly string Description;

        public readonly string GermanInterpretation;

        public static readonly List<Table0728> List = new List<Table0728>();

        /// <summary>
        /// Value is a string, not a number: GetTable0728("2") and GetTable0728("moderate") both
        /// return Moderate, while "02" or "5" returns null.
        /// </summary>
        public static readonly Table0728 NothingObvious = new Table0728("0", "Nothing obvious", "Nothing obvious");

        public static readonly Table0728 Low = new Table0728("1", "Low", "Low");

        public static readonly Table0728 Moderate = new Table0728("2", "Moderate", "Moderate");

        public static readonly Table0728 High = new Table0728("3", "High", "High");

        public static readonly Table0728 VeryHigh = new Table0728("4", "Very high", "Very high");

        public Table0728(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        public static Table0728 GetTable0728(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString() => Value;

    }
}
