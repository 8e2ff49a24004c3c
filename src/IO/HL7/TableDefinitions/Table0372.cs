/*
 * Lists eight predefined entries whose GermanInterpretation repeats the English description, all
 * registered in the static List in declaration order. GetTable0372 resolves text to an entry by
 * code or description, and ToString gives the code back.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0372
    {

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;
        /// <summary>
        /// Declared before the entries so it already exists when each entry's constructor adds
        /// itself to it; moving it below them would break type initialisation.
        /// </summary>
        public static readonly List<Table0372> List = new List<Table0372>();
        public static readonly Table0372 SUP = new Table0372("SUP", "Supernatant", "Supernatant");
        public static readonly Table0372 SED = new Table0372("SED", "Sediment", "Sediment");
        public static readonly Table0372 BLD = new Table0372("BLD", "Whole blood, homogeneous", "Whole blood, homogeneous");
        public static readonly Table0372 BSEP = new Table0372("BSEP", "Whole blood, separated", "Whole blood, separated");
        public static readonly Table0372 PRP = new Table0372("PRP", "Platelet rich plasma", "Platelet rich plasma");
        public static readonly Table0372 PPP = new Table0372("PPP", "Platelet poor plasma", "Platelet poor plasma");
        public static readonly Table0372 SER = new Table0372("SER", "Serum, NOS (not otherwise specified)", "Serum, NOS (not otherwise specified)");
        public static readonly Table0372 PLAS = new Table0372("PLAS", "Plasma, NOS (not otherwise specified)", "Plasma, NOS (not otherwise specified)");

        public Table0372(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            if (!List.Contains(this)) { List.Add(this); }
        }

        /// <summary>
        /// Null or empty input returns null. Matching ignores case, so "ppp" and "platelet poor
        /// plasma" both return PPP, while "Serum" alone returns null because the whole description
        /// "Serum, NOS (not otherwise specified)" must match.
        /// </summary>
        public static Table0372 GetTable0372(string matchname)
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
