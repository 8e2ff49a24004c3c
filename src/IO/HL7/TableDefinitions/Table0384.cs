/*
 * Holds twelve predefined entries that register themselves in the static List in declaration
 * order, each with GermanInterpretation equal to its description. GetTable0384 resolves text by
 * code or description, and ToString returns the code.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0384
    {

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;
        /// <summary>
        /// Declared before the entries because their constructors append to it; declaring it later
        /// would break type initialisation.
        /// </summary>
        public static readonly List<Table0384> List = new List<Table0384>();
        public static readonly Table0384 SR = new Table0384("SR", "Single Test Reagent", "Single Test Reagent");
        public static readonly Table0384 MR = new Table0384("MR", "Multiple Test Reagent", "Multiple Test Reagent");
        public static readonly Table0384 DI = new Table0384("DI", "Diluent", "Diluent");
        public static readonly Table0384 PT = new Table0384("PT", "Pretreatment", "Pretreatment");
        public static readonly Table0384 RC = new Table0384("RC", "Reagent Calibrator", "Reagent Calibrator");
        public static readonly Table0384 CO = new Table0384("CO", "Control Reagent", "Control Reagent");
        public static readonly Table0384 PW = new Table0384("PW", "Purified Water", "Purified Water");
        public static readonly Table0384 LW = new Table0384("LW", "Liquid Waste", "Liquid Waste");
        public static readonly Table0384 SW = new Table0384("SW", "Solid Waste", "Solid Waste");
        public static readonly Table0384 SC = new Table0384("SC", "Countable Solid Item", "Countable Solid Item");
        public static readonly Table0384 LI = new Table0384("LI", "Measurable Liquid Item", "Measurable Liquid Item");
        public static readonly Table0384 OT = new Table0384("OT", "Other", "Other");

        public Table0384(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            if (!List.Contains(this)) { List.Add(this); }
        }

        /// <summary>
        /// Null or empty input returns null. "di" returns DI and "purified water" returns PW;
        /// "Water" returns null because only the full description matches. If a runtime entry
        /// reused a code, the earlier predefined entry would still be returned.
        /// </summary>
        public static Table0384 GetTable0384(string matchname)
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
