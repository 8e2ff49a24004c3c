/*
 * Holds anatomical location modifiers such as "L" for Left, "PRO" for Proximal and four quadrant
 * codes. Each has an English description and a German term in GermanInterpretation. Instances add
 * themselves to the static List as they are built, and GetTable0495 maps a code or English
 * description to the first match in that List.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0495
    {
        public readonly string Value;
        public readonly string Description;
        /// <summary>
        /// Carries a German term, e.g. "links" for L, which lookups never compare, so
        /// GetTable0495("links") returns null.
        /// </summary>
        public readonly string GermanInterpretation;

        public Table0495(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;

            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        /// <summary>
        /// Matches only Value or Description, ignoring case; "r" and "right" both give R, and
        /// "quadrant, left lower" gives LLQ.
        /// </summary>
        public static Table0495 GetTable0495(string matchname)
        {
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

        /// <summary>
        /// Static initializers run in textual order, so this list must precede the location entries
        /// that add themselves to it.
        /// </summary>
        public static readonly List<Table0495> List = new List<Table0495>();

        public static readonly Table0495 UPP = new Table0495("UPP", "Upper", "oben");
        public static readonly Table0495 ANT = new Table0495("ANT", "Anterior", "vorn");
        public static readonly Table0495 BIL = new Table0495("BIL", "Bilateral", "beidseitig");
        public static readonly Table0495 DIS = new Table0495("DIS", "Distal", "ferner");
        public static readonly Table0495 EXT = new Table0495("EXT", "External", "außerhalb");
        public static readonly Table0495 L = new Table0495("L", "Left", "links");
        public static readonly Table0495 LAT = new Table0495("LAT", "Lateral", "seitlich");
        /// <summary>
        /// The description must be given whole, including its "Quadrant, " prefix; "Left Lower"
        /// alone matches nothing.
        /// </summary>
        public static readonly Table0495 LLQ = new Table0495("LLQ", "Quadrant, Left Lower", "unten, links");
        public static readonly Table0495 LOW = new Table0495("LOW", "Lower", "unten");

        public static readonly Table0495 LUQ = new Table0495("LUQ", "Quadrant, Left Upper", "oben, links");

        public static readonly Table0495 MED = new Table0495("MED", "Medial", "körpermittig");
        public static readonly Table0495 POS = new Table0495("POS", "Posterior", "hinten");
        public static readonly Table0495 PRO = new Table0495("PRO", "Proximal", "näher");
        public static readonly Table0495 R = new Table0495("R", "Right", "rechts");

        public static readonly Table0495 RLQ = new Table0495("RLQ", "Quadrant, Right Lower", "rechts, unten");

        public static readonly Table0495 RUQ = new Table0495("RUQ", "Quadrant, Right Upper", "rechts, oben");
    }
}
