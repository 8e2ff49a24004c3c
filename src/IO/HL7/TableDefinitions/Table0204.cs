using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// 0204: Organizational name type
    /// </summary>
    public class Table0204
    {
        /// <summary>
        /// Has to precede the entries, because each constructor adds to it during static
        /// initialization.
        /// </summary>
        public static readonly List<Table0204> List = new();

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;
        /// <summary>
        /// Self-registers in List. Only the identical object is detected as already present.
        /// </summary>
        public Table0204(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;

            if (!List.Contains(this))
                List.Add(this);
        }

        /// <summary>
        /// Matches Value or Description case-insensitively and returns the first match, or null for
        /// null, empty or unknown input. "legal name" and "L" both return L.
        /// </summary>
        public static Table0204 GetTable0204(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
                return null;

            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }
        /// <summary>
        /// Returns the code, such as "SL".
        /// </summary>
        public override string ToString()
        {
            return this.Value;
        }
        /// <summary>Alias name</summary>
        /// <remarks>Aliasname</remarks>
        public static readonly Table0204 A = new("A", "Alias name", "Aliasname");
        /// <summary>Display name. When name is used to maintain information about a license, this name shall contain the display name.</summary>
        /// <remarks>angezeigter Name</remarks>
        public static readonly Table0204 D = new("D", "Display name", "angezeigter Name");
        /// <summary>Legal name</summary>
        /// <remarks>gesetzlicher Name</remarks>
        public static readonly Table0204 L = new("L", "Legal name", "gesetzlicher Name");
        /// <summary>Stock exchange listing name</summary>
        /// <remarks>Börsenlistenname</remarks>
        public static readonly Table0204 SL = new("SL", "Stock exchange listing name", "Börsenlistenname");
    }
}
