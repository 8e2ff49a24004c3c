/*
 * Holds a fixed set of specimen hazard codes, such as "BIO", "COR" and "RAD", each with a
 * description that is repeated as its second text. Construction appends each instance to the
 * static List in declaration order. GetTable0489 matches a code or description against that List,
 * ignoring case, and returns null when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0489
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0489(string value, string description, string germanInterpretation)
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
        /// Null or empty input returns null; otherwise the first List entry whose code or
        /// description matches wins, e.g. "poison" gives POI.
        /// </summary>
        public static Table0489 GetTable0489(string matchname)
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
        /// Declared before the hazard entries so that it exists when their constructors add to it.
        /// </summary>
        public static readonly List<Table0489> List = new List<Table0489>();

        public static readonly Table0489 BIO = new Table0489("BIO", "Biological", "Biological");

        public static readonly Table0489 COR = new Table0489("COR", "Corrosive",
            "Corrosive");

        public static readonly Table0489 ESC = new Table0489("ESC", "Escape Risk",
            "Escape Risk");

        public static readonly Table0489 AGG = new Table0489("AGG", "Aggressive", "Aggressive");
        /// <summary>
        /// A lookup by description needs the joined form "MaterialDangerInflammable"; "inflammable"
        /// alone returns null, while "ifl" finds this entry.
        /// </summary>
        public static readonly Table0489 IFL = new Table0489("IFL", "MaterialDangerInflammable",
            "MaterialDangerInflammable");
        public static readonly Table0489 EXP = new Table0489("EXP", "Explosive", "Explosive");
        public static readonly Table0489 INF = new Table0489("INF", "MaterialDangerInfectious",
            "MaterialDangerInfectious");
        public static readonly Table0489 BHZ = new Table0489("BHZ", "Biohazard", "Biohazard");

        public static readonly Table0489 INJ = new Table0489("INJ", "Injury Hazard",
            "Injury Hazard");

        public static readonly Table0489 POI = new Table0489("POI", "Poison", "Poison");
        public static readonly Table0489 RAD = new Table0489("RAD", "Radioactive", "Radioactive");
    }
}
