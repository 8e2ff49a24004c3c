/*
 * Defines four code-validity results, the digits "0" to "3", that tell whether a code was valid
 * and whether it counted for grouping. Entries append themselves to List as they initialize,
 * GetTable0749 resolves a digit or a description, and ToString returns the digit.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0749
    {
        public readonly string Value;

        public readonly string Description;

        public readonly string GermanInterpretation;

        public static readonly List<Table0749> List = new List<Table0749>();

        /// <summary>
        /// The semicolon in the description is matched like any other character, so "valid code;
        /// not used for grouping" returns this entry.
        /// </summary>
        public static readonly Table0749 ValidCode_NotUsedForGrouping = new Table0749("0", "Valid code; not used for grouping", "Valid code; not used for grouping");

        public static readonly Table0749 ValidCode_UsedForGrouping = new Table0749("1", "Valid code; used for grouping", "Valid code; used for grouping");

        public static readonly Table0749 InvalidCode_NotUsedForGrouping = new Table0749("2", "Invalid code; not used for grouping", "Invalid code; not used for grouping");

        /// <summary>
        /// The field name shortens the description, which ends "code is relevant for grouping";
        /// lookups by text must use the description, not a phrase built from the field name.
        /// </summary>
        public static readonly Table0749 InvalidCode_UsedForGrouping = new Table0749("3", "Invalid code; code is relevant for grouping", "Invalid code; code is relevant for grouping");

        public Table0749(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        public static Table0749 GetTable0749(string matchname)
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
