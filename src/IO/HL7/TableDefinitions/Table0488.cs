/*
 * Defines a closed set of specimen collection method codes. Each code is paired with an English
 * description and a second text that here repeats the description. Every instance registers itself
 * in the shared static List as it is built, and GetTable0488 searches that List to turn an
 * incoming code or description into the matching predefined instance. C# runs static field
 * initializers in textual order, so List must stay declared above the predefined instances. The
 * instances then enter List in declaration order, which is also the order in which lookups test
 * them.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0488
    {
        /// <summary>
        /// Short code that lookups match and ToString returns, e.g. "FNA".
        /// </summary>
        public readonly string Value;
        public readonly string Description;
        /// <summary>
        /// Second text that lookups never match; in this table it is identical to Description.
        /// </summary>
        public readonly string GermanInterpretation;

        public Table0488(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;

            // Equals is not overridden, so Contains compares references and never finds a newly
            // built instance. Every construction, including one by outside code, therefore adds
            // one more entry, even when its code is already present.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        /// <summary>
        /// Returns the first entry whose Value or Description equals matchname under ordinal
        /// case-insensitive comparison, or null when none does; e.g. "fna" and "aspiration, fine
        /// needle" both give FNA.
        /// </summary>
        public static Table0488 GetTable0488(string matchname)
        {
            // Null and empty input return null before the List is scanned.
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // Entries are tested in List order, so a predefined instance wins over a later
            // outside-built one that shares its code. The null filter skips nulls that code
            // outside the class could put into the public List.
            return List.Where(item => item != null)
                .Where(item =>
                    string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault();
        }

        public override string ToString()
        {
            // Formatting or concatenating an instance writes only its code, such as "BCAE".
            return Value;
        }

        /// <summary>
        /// Must precede every predefined instance below. If it were moved beneath them, it would
        /// still be null when their constructors call List.Contains, and type initialization would
        /// fail.
        /// </summary>
        public static readonly List<Table0488> List = new List<Table0488>();

        public static readonly Table0488 FNA = new Table0488("FNA", "Aspiration, Fine Needle",
            "Aspiration, Fine Needle");

        public static readonly Table0488 PNA = new Table0488("PNA", "Arterial puncture", "Arterial puncture");
        public static readonly Table0488 BIO = new Table0488("BIO", "Biopsy", "Biopsy");

        public static readonly Table0488 BCAE = new Table0488("BCAE", "Blood Culture, Aerobic Bottle",
            "Blood Culture, Aerobic Bottle");

        public static readonly Table0488 BCAN = new Table0488("BCAN", "Blood Culture, Anaerobic Bottle",
            "Blood Culture, Anaerobic Bottle");

        public static readonly Table0488 BCPD = new Table0488("BCPD", "Blood Culture, Pediatric Bottle",
            "Blood Culture, Pediatric Bottle");

        public static readonly Table0488 CAP = new Table0488("CAP", "Capillary Specimen", "Capillary Specimen");

        public static readonly Table0488 CATH = new Table0488("CATH", "Catheterized", "Catheterized");
        public static readonly Table0488 EPLA = new Table0488("EPLA", "Environmental, Plate", "Environmental, Plate");
        public static readonly Table0488 ESWA = new Table0488("ESWA", "Environmental, Swab", "Environmental, Swab");
        public static readonly Table0488 LNA = new Table0488("LNA", "Line, Arterial", "Line, Arterial");
        public static readonly Table0488 CVP = new Table0488("CVP", "Line, CVP", "Line, CVP");
        public static readonly Table0488 LNV = new Table0488("LNV", "Line, Venous", "Line, Venous");
        public static readonly Table0488 MARTL = new Table0488("MARTL", "Martin-Lewis Agar", "Martin-Lewis Agar");
        public static readonly Table0488 ML11 = new Table0488("ML11", "Mod. Martin-Lewis Agar", "Mod. Martin-Lewis Agar");
        public static readonly Table0488 PACE = new Table0488("PACE", "Pace, Gen-Probe", "Pace, Gen-Probe");
        public static readonly Table0488 PIN = new Table0488("PIN", "Pinworm Prep", "Pinworm Prep");
        public static readonly Table0488 KOFFP = new Table0488("KOFFP", "Plate, Cough", "Plate, Cough");
        public static readonly Table0488 MLP = new Table0488("MLP", "Plate, Martin-Lewis", "Plate, Martin-Lewis");
        public static readonly Table0488 NYP = new Table0488("NYP", "Plate, New York City", "Plate, New York City");
        public static readonly Table0488 TMP = new Table0488("TMP", "Plate, Thayer-Martin", "Plate, Thayer-Martin");
        public static readonly Table0488 ANP = new Table0488("ANP", "Plates, Anaerobic", "Plates, Anaerobic");
        public static readonly Table0488 BAP = new Table0488("BAP", "Plates, Blood Agar", "Plates, Blood Agar");
        public static readonly Table0488 PRIME = new Table0488("PRIME", "Pump Prime", "Pump Prime");
        public static readonly Table0488 PUMP = new Table0488("PUMP", "Pump Specimen", "Pump Specimen");

        public static readonly Table0488 QC5 = new Table0488("QC5", "Quality Control For Micro",
            "Quality Control For Micro");

        public static readonly Table0488 SCLP = new Table0488("SCLP", "Scalp, Fetal Vein", "Scalp, Fetal Vein");
        public static readonly Table0488 SCRAPS = new Table0488("SCRAPS", "Scrapings", "Scrapings");
        public static readonly Table0488 SHA = new Table0488("SHA", "Shaving", "Shaving");
        public static readonly Table0488 SWA = new Table0488("SWA", "Swab", "Swab");
        public static readonly Table0488 SWD = new Table0488("SWD", "Swab, Dacron tipped", "Swab, Dacron tipped");
        public static readonly Table0488 WOOD = new Table0488("WOOD", "Swab, Wooden Shaft", "Swab, Wooden Shaft");
        /// <summary>
        /// Matching is exact apart from letter case, so this description only matches when given
        /// with its trailing comma. "Transport Media" without the comma returns null, though "TMOT"
        /// matches.
        /// </summary>
        public static readonly Table0488 TMOT = new Table0488("TMOT", "Transport Media,", "Transport Media,");

        public static readonly Table0488 TMAN = new Table0488("TMAN", "Transport Media, Anaerobic",
            "Transport Media, Anaerobic");

        public static readonly Table0488 TMCH = new Table0488("TMCH", "Transport Media, Chalamydia",
            "Transport Media, Chalamydia");

        public static readonly Table0488 TMM4 = new Table0488("TMM4", "Transport Media, M4", "Transport Media, M4");

        public static readonly Table0488 TMMY = new Table0488("TMMY", "Transport Media, Mycoplasma",
            "Transport Media, Mycoplasma");

        public static readonly Table0488 TMPV = new Table0488("TMPV", "Transport Media, PVA", "Transport Media, PVA");

        public static readonly Table0488 TMSC = new Table0488("TMSC", "Transport Media, Stool Culture",
            "Transport Media, Stool Culture");

        public static readonly Table0488 TMUP = new Table0488("TMUP", "Transport Media, Ureaplasma",
            "Transport Media, Ureaplasma");

        public static readonly Table0488 TMVI = new Table0488("TMVI", "Transport Media, Viral",
            "Transport Media, Viral");

        public static readonly Table0488 VENIP = new Table0488("VENIP", "Venipuncture", "Venipuncture");
    }
}
