/*
 * Provides seventeen predefined entries, each registering itself in the static List in declaration
 * order, with GermanInterpretation copying the description. GetTable0376 finds an entry by code or
 * description, ignoring case, and ToString writes the code.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0376
    {

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;
        /// <summary>
        /// Declared first because each entry's constructor below appends to it; if it were declared
        /// after them, type initialisation would fail.
        /// </summary>
        public static readonly List<Table0376> List = new List<Table0376>();
        /// <summary>
        /// The field name C37 and the code "C37" match, so lookup by that name works here; lookup
        /// always compares the code string, never the field name.
        /// </summary>
        public static readonly Table0376 C37 = new Table0376("C37", "Body temperature", "Body temperature");
        public static readonly Table0376 AMB = new Table0376("AMB", "Ambient temperature", "Ambient temperature");
        public static readonly Table0376 CAMB = new Table0376("CAMB", "Critical ambient temperature", "Critical ambient temperature");
        public static readonly Table0376 REF = new Table0376("REF", "Refrigerated temperature", "Refrigerated temperature");
        public static readonly Table0376 CREF = new Table0376("CREF", "Critical refrigerated temperature", "Critical refrigerated temperature");
        public static readonly Table0376 FRZ = new Table0376("FRZ", "Frozen temperature", "Frozen temperature");
        public static readonly Table0376 CFRZ = new Table0376("CFRZ", "Critical frozen temperature", "Critical frozen temperature");
        public static readonly Table0376 DFRZ = new Table0376("DFRZ", "Deep frozen", "Deep frozen");
        public static readonly Table0376 UFRZ = new Table0376("UFRZ", "Ultra frozen", "Ultra frozen");
        public static readonly Table0376 NTR = new Table0376("NTR", "Liquid nitrogen", "Liquid nitrogen");
        public static readonly Table0376 PRTL = new Table0376("PRTL", "Protect from light", "Protect from light");
        public static readonly Table0376 CATM = new Table0376("CATM", "Protect from air", "Protect from air");
        public static readonly Table0376 DRY = new Table0376("DRY", "Dry", "Dry");
        public static readonly Table0376 PSO = new Table0376("PSO", "No shock", "No shock");
        public static readonly Table0376 PSA = new Table0376("PSA", "Do not shake", "Do not shake");
        public static readonly Table0376 UPR = new Table0376("UPR", "Upright", "Upright");
        public static readonly Table0376 MTLF = new Table0376("MTLF", "Metal Free", "Metal Free");

        /// <summary>
        /// Public, so extra entries can be created at runtime; they are appended after these
        /// seventeen and lose to any earlier entry with the same code during lookup.
        /// </summary>
        public Table0376(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            if (!List.Contains(this)) { List.Add(this); }
        }

        /// <summary>
        /// Examples: "upr" returns UPR, "protect from light" returns PRTL, and "Frozen" returns
        /// null because only the whole description "Frozen temperature" matches FRZ.
        /// </summary>
        public static Table0376 GetTable0376(string matchname)
        {
            if (string.IsNullOrEmpty(matchname)) { return null; }
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault();
        }

        /// <summary>
        /// Returns the code, for example "CREF", rather than the description.
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
    }
}
