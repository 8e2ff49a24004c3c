/*
 * Holds a fixed table of coded entries, each pairing a short code with an English description and
 * a third text, and records every constructed instance in one shared static list. Static fields
 * are initialised top to bottom, so List exists first and each predefined entry below adds itself
 * to it through the constructor. GetTable0371 then scans that list for an entry whose code or
 * description matches the input, ignoring case, and ToString returns the code for output. For
 * every predefined entry here, GermanInterpretation holds the same text as the code.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0371
    {

        /// <summary>
        /// The code that lookup compares against and ToString returns; for example "ACDA" or
        /// "ENT+".
        /// </summary>
        public readonly string Value;
        /// <summary>
        /// Compared during lookup as a whole string, so a caller must pass the full text, including
        /// any parenthesised part, to match by description.
        /// </summary>
        public readonly string Description;
        public readonly string GermanInterpretation;
        /// <summary>
        /// Must stay declared above the predefined entries: static initialisers run in textual
        /// order, and an entry created before this list existed would reach a null list in the
        /// constructor and type initialisation would fail.
        /// </summary>
        public static readonly List<Table0371> List = new List<Table0371>();
        public static readonly Table0371 ACDA = new Table0371("ACDA", "ACD Solution A", "ACDA");
        public static readonly Table0371 ACDB = new Table0371("ACDB", "ACD Solution B", "ACDB");
        public static readonly Table0371 ACET = new Table0371("ACET", "Acetic Acid", "ACET");
        public static readonly Table0371 AMIES = new Table0371("AMIES", "Amies transport medium", "AMIES");
        public static readonly Table0371 BACTM = new Table0371("BACTM", "Bacterial Transport medium", "BACTM");
        public static readonly Table0371 BF10 = new Table0371("BF10", "Buffered 10% formalin", "BF10");
        public static readonly Table0371 BOR = new Table0371("BOR", "Borate Boric Acid", "BOR");
        public static readonly Table0371 BOUIN = new Table0371("BOUIN", "Bouin\'s solution", "BOUIN");
        public static readonly Table0371 BSKM = new Table0371("BSKM", "Buffered skim milk", "BSKM");
        public static readonly Table0371 C32 = new Table0371("C32", "3.2% Citrate", "C32");
        public static readonly Table0371 C38 = new Table0371("C38", "3.8% Citrate", "C38");
        public static readonly Table0371 CARS = new Table0371("CARS", "Carson\'s Modified 10% formalin", "CARS");
        public static readonly Table0371 CARY = new Table0371("CARY", "Cary Blair Medium", "CARY");
        public static readonly Table0371 CHLTM = new Table0371("CHLTM", "Chlamydia transport medium", "CHLTM");
        public static readonly Table0371 CTAD = new Table0371("CTAD", "CTAD (this should be spelled out if not universally understood)", "CTAD");
        public static readonly Table0371 EDTK = new Table0371("EDTK", "Potassium/K EDTA", "EDTK");
        public static readonly Table0371 EDTK15 = new Table0371("EDTK15", "Potassium/K EDTA 15%", "EDTK15");
        public static readonly Table0371 EDTK75 = new Table0371("EDTK75", "Potassium/K EDTA 7.5%", "EDTK75");
        public static readonly Table0371 EDTN = new Table0371("EDTN", "Sodium/Na EDTA", "EDTN");
        public static readonly Table0371 ENT = new Table0371("ENT", "Enteric bacteria transport medium", "ENT");
        /// <summary>
        /// A field name cannot contain '+', so the field is ENTPlus while the code is "ENT+";
        /// looking up "ENTPlus" finds nothing, while "ent+" returns this entry.
        /// </summary>
        public static readonly Table0371 ENTPlus = new Table0371("ENT+", "Enteric plus", "ENT+");
        public static readonly Table0371 F10 = new Table0371("F10", "10% Formalin", "F10");
        public static readonly Table0371 FDP = new Table0371("FDP", "Thrombin NIH; soybean trypsin inhibitor (Fibrin Degradation Products)", "FDP");
        public static readonly Table0371 FL10 = new Table0371("FL10", "Sodium Fluoride, 10mg", "FL10");
        public static readonly Table0371 FL100 = new Table0371("FL100", "Sodium Fluoride, 100mg", "FL100");
        public static readonly Table0371 HCL6 = new Table0371("HCL6", "6N HCL", "HCL6");
        public static readonly Table0371 HEPA = new Table0371("HEPA", "Ammonium heparin", "HEPA");
        public static readonly Table0371 HEPL = new Table0371("HEPL", "Lithium/Li Heparin", "HEPL");
        public static readonly Table0371 HEPN = new Table0371("HEPN", "Sodium/Na Heparin", "HEPN");
        public static readonly Table0371 HNO3 = new Table0371("HNO3", "Nitric Acid", "HNO3");
        public static readonly Table0371 JKM = new Table0371("JKM", "Jones Kendrick Medium", "JKM");
        public static readonly Table0371 KARN = new Table0371("KARN", "Karnovsky\'s fixative", "KARN");
        public static readonly Table0371 KOX = new Table0371("KOX", "Potassium Oxalate", "KOX");
        public static readonly Table0371 LIA = new Table0371("LIA", "Lithium iodoacetate", "LIA");
        /// <summary>
        /// Code and description are the same text here, as for M5, so a lookup by either one
        /// returns this same entry.
        /// </summary>
        public static readonly Table0371 M4 = new Table0371("M4", "M4", "M4");
        public static readonly Table0371 M4RT = new Table0371("M4RT", "M4-RT", "M4RT");
        public static readonly Table0371 M5 = new Table0371("M5", "M5", "M5");
        public static readonly Table0371 MICHTM = new Table0371("MICHTM", "Michel's transport medium", "MICHTM");
        public static readonly Table0371 MMDTM = new Table0371("MMDTM", "MMD transport medium", "MMDTM");
        public static readonly Table0371 NAF = new Table0371("NAF", "Sodium Fluoride", "NAF");
        public static readonly Table0371 NAPS = new Table0371("NAPS", "Sodium polyanethol sulfonate 0.35% in 0.85% sodium chloride", "NAPS");
        public static readonly Table0371 NONE = new Table0371("NONE", "None", "NONE");
        public static readonly Table0371 PAGE = new Table0371("PAGE", "Pages\'s Saline", "PAGE");
        public static readonly Table0371 PHENOL = new Table0371("PHENOL", "Phenol", "PHENOL");
        public static readonly Table0371 PVA = new Table0371("PVA", "PVA (polyvinylalcohol)", "PVA");
        public static readonly Table0371 RLM = new Table0371("RLM", "Reagan Lowe Medium", "RLM");
        public static readonly Table0371 SILICA = new Table0371("SILICA", "Siliceous earth, 12 mg", "SILICA");
        public static readonly Table0371 SPS = new Table0371("SPS", "SPS(this should be spelled out if not universally understood)", "SPS");
        public static readonly Table0371 SST = new Table0371("SST", "Serum Separator Tube (Polymer Gel)", "SST");
        public static readonly Table0371 STUTM = new Table0371("STUTM", "Stuart transport medium", "STUTM");
        public static readonly Table0371 THROM = new Table0371("THROM", "Thrombin", "THROM");
        public static readonly Table0371 THYMOL = new Table0371("THYMOL", "Thymol", "THYMOL");
        public static readonly Table0371 THYO = new Table0371("THYO", "Thyoglycollate broth", "THYO");
        public static readonly Table0371 TOLU = new Table0371("TOLU", "Toluene", "TOLU");
        public static readonly Table0371 URETM = new Table0371("URETM", "Ureaplasma transport medium", "URETM");
        public static readonly Table0371 VIRTM = new Table0371("VIRTM", "Viral Transport medium", "VIRTM");
        public static readonly Table0371 WEST = new Table0371("WEST", "Buffered Citrate (Westergren Sedimentation Rate)", "WEST");

        /// <summary>
        /// The constructor is public, so callers can add entries at runtime; those are appended
        /// after the predefined ones, and because lookup returns the first match, a predefined
        /// entry still wins over a later one with the same code.
        /// </summary>
        public Table0371(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            // No Equals override is present, so Contains compares references; a newly built
            // instance is never already listed and is always appended, even when another entry
            // already has the same code.
            if (!List.Contains(this)) { List.Add(this); }
        }

        /// <summary>
        /// Returns null for null or empty input and when nothing matches; otherwise it returns the
        /// first matching entry in list order.
        /// </summary>
        public static Table0371 GetTable0371(string matchname)
        {
            if (string.IsNullOrEmpty(matchname)) { return null; }
            // Ordinal comparison ignoring case on the whole string: "c32" and "3.2% citrate" both
            // return C32, while "Citrate" returns null because partial text never matches.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault();
        }

        /// <summary>
        /// Returns only the code, so concatenating or interpolating an entry writes "ACDA" rather
        /// than its description.
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
    }
}
