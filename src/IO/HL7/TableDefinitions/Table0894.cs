/*
 * Two side entries, "L" and "R", add themselves to List as their static fields initialize, and
 * GetTable0894 resolves a letter or the words "Left" or "Right" to them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0894
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        /// <summary>
        /// Registers the instance in List right after its fields are set, so every instance becomes
        /// findable by lookup.
        /// </summary>
        public Table0894(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;

            if (!List.Contains(this))
                List.Add(this);
        }

        /// <summary>
        /// Case is ignored under ordinal comparison, so "l", "LEFT" and "left" all return Left;
        /// anything else, including empty input, gives null.
        /// </summary>
        public static Table0894? GetTable0894(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
                return null;
            return List
                .Where(item => (item is not null))
                .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                               string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        #region Static

        public static readonly List<Table0894> List = new List<Table0894>();

        public static readonly Table0894 Left = new Table0894("L", "Left", "Left");
        public static readonly Table0894 Right = new Table0894("R", "Right", "Right");
        #endregion

        /// <summary>
        /// Yields the single-letter code, "L" or "R".
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
    }
}
