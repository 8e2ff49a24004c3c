/*
 * Holds a set of fixed code tables. In each class, the predefined entries pair a code with an
 * English description and a third text stored as GermanInterpretation. Each class keeps its own
 * static list, which the constructor fills, so the predefined static fields register themselves in
 * declaration order while the type initializes. A static lookup scans that list and returns the
 * first entry whose code or description equals the input, ignoring case. It returns null when
 * nothing matches or the input is null or empty. ToString yields the code, so an entry written as
 * text emits its code rather than its description.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRARETIA.IO.HL7.TableDefinitions;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// Code table with five entries, codes 1 to 5. Every class below repeats this layout and
    /// differs only in its entries.
    /// </summary>
    public class Table0403
    {
        /// <summary>
        /// Must stay declared above the entry fields. Static initializers run in textual order, so
        /// if an entry were created first, the constructor would call Contains on a null list and
        /// the type would fail to initialize.
        /// </summary>
        public static readonly List<Table0403> List = new List<Table0403>();

        /// <summary>
        /// Each entry's constructor call appends it to List. The list order is therefore Read,
        /// Write, Speak, Understand, Sign, which is also the order lookups scan.
        /// </summary>
        public static readonly Table0403 Read = new Table0403("1", "Read", "Read");
        public static readonly Table0403 Write = new Table0403("2", "Write", "Write");
        public static readonly Table0403 Speak = new Table0403("3", "Speak", "Speak");
        public static readonly Table0403 Understand = new Table0403("4", "Understand", "Understand");
        public static readonly Table0403 Sign = new Table0403("5", "Sign", "Sign");

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        /// <summary>
        /// Public, so any instance built elsewhere also joins the shared List and becomes visible
        /// to every later lookup.
        /// </summary>
        public Table0403(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            // Equals is not overridden, so Contains compares references. A freshly built object is
            // never already present, so each constructed instance is appended, even one whose
            // Value repeats an existing entry.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        /// <summary>
        /// Returns the first list entry whose Value or Description equals matchname under ordinal
        /// case-insensitive comparison. Example: "3" and "speak" both yield Speak, while "Spea"
        /// yields null because only whole-string equality counts.
        /// </summary>
        public static Table0403 GetTable0403(string matchname)
        {
            // Null and empty input return null before the list is touched. Whitespace such as " "
            // is not caught here and simply finds no match.
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // Reading List ensures the static initializers have run, so all predefined entries are
            // present. Because FirstOrDefault is used, an earlier-registered entry wins when
            // several share a code or description.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// Returns the code, not the description, so formatting or concatenating Understand yields
        /// "4".
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
    }

    /// <summary>
    /// Six entries. The fifth description carries a parenthetical, which a lookup must reproduce
    /// exactly apart from case.
    /// </summary>
    public class Table0404
    {
        /// <summary>
        /// Registry for this class alone. Each table class has its own list, so one table's lookup
        /// never returns another table's entry.
        /// </summary>
        public static readonly List<Table0404> List = new List<Table0404>();

        public static readonly Table0404 Excellent = new Table0404("1", "Excellent", "Excellent");
        public static readonly Table0404 Good = new Table0404("2", "Good", "Good");
        public static readonly Table0404 Fair = new Table0404("3", "Fair", "Fair");
        public static readonly Table0404 Poor = new Table0404("4", "Poor", "Poor");
        /// <summary>
        /// Lookup by description needs the full text: "some (LEVEL unknown)" finds this entry,
        /// "Some" does not.
        /// </summary>
        public static readonly Table0404 Some = new Table0404("5", "Some (level unknown)", "Some (level unknown)");
        public static readonly Table0404 None = new Table0404("6", "None", "None");

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        /// <summary>
        /// Stores the three strings as given, without checks. A null value or description just
        /// never matches, since lookups reject a null matchname first.
        /// </summary>
        public Table0404(string value, string description, string germanInterpretation)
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
        /// Example: "6" and "NONE" both return None. "7" returns null because no entry has that
        /// code.
        /// </summary>
        public static Table0404 GetTable0404(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// Yields one of the codes "1" through "6"; the description is reachable only through the
        /// Description field.
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
    }

    /// <summary>
    /// Mixes numeric codes 1 to 5 with the letter codes H and O. Here the third text repeats the
    /// code.
    /// </summary>
    public class Table0406
    {
        /// <summary>
        /// Filled during type initialization in declaration order: the five numeric entries first,
        /// then Home and Office.
        /// </summary>
        public static readonly List<Table0406> List = new List<Table0406>();

        public static readonly Table0406 Hospital = new Table0406("1", "Hospital", "1");
        public static readonly Table0406 PhysicianClinic = new Table0406("2", "Physician Clinic", "2");
        public static readonly Table0406 LongTermCare = new Table0406("3", "Long Term Care", "3");
        public static readonly Table0406 AcuteCare = new Table0406("4", "Acute Care", "4");
        public static readonly Table0406 Other = new Table0406("5", "Other", "5");
        /// <summary>
        /// Letter codes match case-insensitively, so "h" returns Home just as "H" or "home" does.
        /// </summary>
        public static readonly Table0406 Home = new Table0406("H", "Home", "H");
        public static readonly Table0406 Office = new Table0406("O", "Office", "O");

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        /// <summary>
        /// Assigns the three read-only fields, then registers the instance in this class's list.
        /// </summary>
        public Table0406(string value, string description, string germanInterpretation)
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
        /// Description is compared too, so "Physician Clinic" returns PhysicianClinic.
        /// "PhysicianClinic" without the space returns null.
        /// </summary>
        public static Table0406 GetTable0406(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// Gives "H" or "O" for the letter-coded entries and a digit for the rest.
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
    }

    /// <summary>
    /// Three entries with one- or two-letter codes.
    /// </summary>
    public class Table0409
    {
        public static readonly List<Table0409> List = new List<Table0409>();

        public static readonly Table0409 SU = new Table0409("SU", "Start up", "Start up");
        public static readonly Table0409 SD = new Table0409("SD", "Shut down", "Shut down");
        /// <summary>
        /// Code "M" has one character while the others have two. Because matching is whole-string,
        /// "S" matches neither SU nor SD.
        /// </summary>
        public static readonly Table0409 M = new Table0409("M", "Migrates to different CPU", "Migrates to different CPU");

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        /// <summary>
        /// Read-only fields are set only here, so an entry cannot change afterwards; the list
        /// changes only when further instances are constructed.
        /// </summary>
        public Table0409(string value, string description, string germanInterpretation)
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
        /// Example: "sd" and "shut down" both return SD, while "Shutdown" returns null.
        /// </summary>
        public static Table0409 GetTable0409(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString()
        {
            return Value;
        }
    }

    /// <summary>
    /// Two entries whose code, description and third text are the same string.
    /// </summary>
    public class Table0411
    {
        /// <summary>
        /// After initialization this list holds NDBS, then CG.
        /// </summary>
        public static readonly List<Table0411> List = new List<Table0411>();

        public static readonly Table0411 NDBS = new Table0411("NDBS", "NDBS", "NDBS");
        public static readonly Table0411 CG = new Table0411("CG", "CG", "CG");

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0411(string value, string description, string germanInterpretation)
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
        /// Since code and description are identical, both comparisons agree; "cg" returns CG
        /// through either test.
        /// </summary>
        public static Table0411 GetTable0411(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString()
        {
            return Value;
        }
    }

    /// <summary>
    /// Two entries, E and N, told apart by their descriptions.
    /// </summary>
    public class Table0415
    {
        public static readonly List<Table0415> List = new List<Table0415>();

        public static readonly Table0415 E = new Table0415("E", "DRG Exempt", "E");
        public static readonly Table0415 N = new Table0415("N", "DRG Non Exempt", "N");

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0415(string value, string description, string germanInterpretation)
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
        /// Example: "DRG Exempt" returns E and "drg non exempt" returns N; "Exempt" alone returns
        /// null.
        /// </summary>
        public static Table0415 GetTable0415(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString()
        {
            return Value;
        }
    }

    /// <summary>
    /// Five entries whose field names P1 to P5 follow their codes "1" to "5".
    /// </summary>
    public class Table0416
    {
        public static readonly List<Table0416> List = new List<Table0416>();

        public static readonly Table0416 P1 = new Table0416("1", "1st non-Operative", "1");
        public static readonly Table0416 P2 = new Table0416("2", "2nd non-Operative", "2");
        public static readonly Table0416 P3 = new Table0416("3", "Major Operative", "3");
        public static readonly Table0416 P4 = new Table0416("4", "2nd Operative", "4");
        public static readonly Table0416 P5 = new Table0416("5", "3rd Operative", "5");

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0416(string value, string description, string germanInterpretation)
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
        /// Example: "major operative" and "3" both return P3. "03" returns null, since no numeric
        /// parsing takes place.
        /// </summary>
        public static Table0416 GetTable0416(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString()
        {
            return Value;
        }
    }

    /// <summary>
    /// Thirteen entries: digits 0 to 9 followed by the letters B, C and G.
    /// </summary>
    public class Table0417
    {
        /// <summary>
        /// List order follows the declarations: P0 through P9, then B, C, G.
        /// </summary>
        public static readonly List<Table0417> List = new List<Table0417>();

        public static readonly Table0417 P0 = new Table0417("0", "No tissue expected", "0");
        public static readonly Table0417 P1 = new Table0417("1", "Insufficient Tissue", "1");
        public static readonly Table0417 P2 = new Table0417("2", "Not abnormal", "2");
        public static readonly Table0417 P3 = new Table0417("3", "Abnormal-not categorized", "3");
        public static readonly Table0417 P4 = new Table0417("4", "Mechanical abnormal", "4");
        public static readonly Table0417 P5 = new Table0417("5", "Growth alteration", "5");
        public static readonly Table0417 P6 = new Table0417("6", "Degeneration & necrosis", "6");
        public static readonly Table0417 P7 = new Table0417("7", "Non-acute inflammation", "7");
        public static readonly Table0417 P8 = new Table0417("8", "Non-malignant neoplasm", "8");
        public static readonly Table0417 P9 = new Table0417("9", "Malignant neoplasm", "9");
        public static readonly Table0417 B = new Table0417("B", "Basal cell carcinoma", "B");
        /// <summary>
        /// "c" finds this entry by code. "carcinoma" finds nothing, because description matching
        /// needs the full text "Carcinoma-unspecified type".
        /// </summary>
        public static readonly Table0417 C = new Table0417("C", "Carcinoma-unspecified type", "C");
        public static readonly Table0417 G = new Table0417("G", "Additional tissue required", "G");

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0417(string value, string description, string germanInterpretation)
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
        /// A lookup for "g" reaches G only after all twelve earlier entries fail both comparisons.
        /// </summary>
        public static Table0417 GetTable0417(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString()
        {
            return Value;
        }
    }

    /// <summary>
    /// Three entries with codes 0, 1 and 2 and lower-case descriptions.
    /// </summary>
    public class Table0418
    {
        public static readonly List<Table0418> List = new List<Table0418>();

        public static readonly Table0418 P0 = new Table0418("0", "the admitting procedure", "0");
        public static readonly Table0418 P1 = new Table0418("1", "the primary procedure", "1");
        public static readonly Table0418 P2 = new Table0418("2", "for ranked secondary procedures", "2");

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0418(string value, string description, string germanInterpretation)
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
        /// Example: "The Primary Procedure" returns P1, because case is ignored on both sides.
        /// </summary>
        public static Table0418 GetTable0418(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString()
        {
            return Value;
        }
    }

    /// <summary>
    /// Three entries with two-letter codes.
    /// </summary>
    public class Table0421
    {
        public static readonly List<Table0421> List = new List<Table0421>();

        public static readonly Table0421 MI = new Table0421("MI", "Mild", "Mild");
        public static readonly Table0421 MO = new Table0421("MO", "Moderate", "Moderate");
        public static readonly Table0421 SE = new Table0421("SE", "Severe", "Severe");

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0421(string value, string description, string germanInterpretation)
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
        /// Example: "mo" and "moderate" both return MO, while "M" returns null.
        /// </summary>
        public static Table0421 GetTable0421(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString()
        {
            return Value;
        }
    }

    /// <summary>
    /// Six entries. The codes run 1 to 5 and then jump to 99.
    /// </summary>
    public class Table0422
    {
        public static readonly List<Table0422> List = new List<Table0422>();

        public static readonly Table0422 NonAcute = new Table0422("1", "Non-acute", "Non-acute");
        public static readonly Table0422 Acute = new Table0422("2", "Acute", "Acute");
        public static readonly Table0422 Urgent = new Table0422("3", "Urgent", "Urgent");
        public static readonly Table0422 Severe = new Table0422("4", "Severe", "Severe");
        public static readonly Table0422 DeadOnArrival = new Table0422("5", "Dead on Arrival (DOA)", "Dead on Arrival (DOA)");
        /// <summary>
        /// Code "99" is matched as a whole string, so "9" returns null and "99" returns Other.
        /// </summary>
        public static readonly Table0422 Other = new Table0422("99", "Other", "Other");

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0422(string value, string description, string germanInterpretation)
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
        /// Example: "dead on arrival (doa)" returns DeadOnArrival, but "DOA" alone returns null.
        /// </summary>
        public static Table0422 GetTable0422(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString()
        {
            return Value;
        }
    }

    /// <summary>
    /// Single-entry table.
    /// </summary>
    public class Table0423
    {
        /// <summary>
        /// Holds only D after initialization, so each lookup returns either D or null.
        /// </summary>
        public static readonly List<Table0423> List = new List<Table0423>();

        public static readonly Table0423 D = new Table0423("D", "Doctor's Office Closed", "Doctor's Office Closed");

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0423(string value, string description, string germanInterpretation)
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
        /// Example: "d" and "doctor's office closed" both return D. The apostrophe must be present
        /// for the description to match.
        /// </summary>
        public static Table0423 GetTable0423(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString()
        {
            return Value;
        }
    }

    /// <summary>
    /// Three entries whose third text differs from the description.
    /// </summary>
    public class Table0424
    {
        public static readonly List<Table0424> List = new List<Table0424>();

        public static readonly Table0424 Premature = new Table0424("1", "Premature / Pre-term", "vorzeitig");
        public static readonly Table0424 FullTerm = new Table0424("2", "Full Term", "normal");
        /// <summary>
        /// GermanInterpretation is never compared, so looking up this entry's third text returns
        /// null. Only "3" or the English description finds it.
        /// </summary>
        public static readonly Table0424 Overdue = new Table0424("3", "Overdue / Post-term", "übertragen");

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0424(string value, string description, string germanInterpretation)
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
        /// Example: "full term" returns FullTerm, while "normal", which is only its third text,
        /// returns null.
        /// </summary>
        public static Table0424 GetTable0424(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString()
        {
            return Value;
        }
    }

    /// <summary>
    /// Five entries declared out of code order: 5, 3, 1, 4, 2.
    /// </summary>
    public class Table0425
    {
        /// <summary>
        /// List order follows the declarations, not the codes, so BornAtHome sits first and
        /// TransferIn last.
        /// </summary>
        public static readonly List<Table0425> List = new List<Table0425>();

        public static readonly Table0425 BornAtHome = new Table0425("5", "Born at home", "zuhause");
        public static readonly Table0425 BornEnRoute = new Table0425("3", "Born en route", "unterwegs");
        public static readonly Table0425 BornInFacility = new Table0425("1", "Born in facility", "in der Klinik");
        public static readonly Table0425 Other = new Table0425("4", "Other", "sonstiger Ort");
        public static readonly Table0425 TransferIn = new Table0425("2", "Transfer in", "Transfer in");

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0425(string value, string description, string germanInterpretation)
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
        /// Example: "2" returns TransferIn only after the four earlier entries fail. No two entries
        /// share a code or description, so declaration order affects scan length but not results.
        /// </summary>
        public static Table0425 GetTable0425(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString()
        {
            return Value;
        }
    }

    /// <summary>
    /// Fifteen entries keyed by letter codes of varying length.
    /// </summary>
    public class Table0426
    {
        /// <summary>
        /// Filled with CRYO first and WBA last.
        /// </summary>
        public static readonly List<Table0426> List = new List<Table0426>();

        public static readonly Table0426 CRYO = new Table0426("CRYO", "Cryoprecipitated AHF", "Cryoprecipitated AHF");
        public static readonly Table0426 CRYOP = new Table0426("CRYOP", "Pooled Cryoprecipitate", "Pooled Cryoprecipitate");
        public static readonly Table0426 FFP = new Table0426("FFP", "Fresh Frozen Plasma", "Fresh Frozen Plasma");
        public static readonly Table0426 FFPTH = new Table0426("FFPTH", "Fresh Frozen Plasma - Thawed", "Fresh Frozen Plasma - Thawed");
        public static readonly Table0426 PC = new Table0426("PC", "Packed Cells", "Packed Cells");
        public static readonly Table0426 PCA = new Table0426("PCA", "Autologous Packed Cells", "Autologous Packed Cells");
        public static readonly Table0426 PCNEO = new Table0426("PCNEO", "Packed Cells - Neonatal", "Packed Cells - Neonatal");
        public static readonly Table0426 PCW = new Table0426("PCW", "Washed Packed Cells", "Washed Packed Cells");
        public static readonly Table0426 PLT = new Table0426("PLT", "Platelet Concentrate", "Platelet Concentrate");
        public static readonly Table0426 PLTNEO = new Table0426("PLTNEO", "Reduced Volume Platelets", "Reduced Volume Platelets");
        /// <summary>
        /// Whole-string equality keeps codes with a shared prefix apart: "pltp" returns PLTP, not
        /// PLTPH or PLTPHLR.
        /// </summary>
        public static readonly Table0426 PLTP = new Table0426("PLTP", "Pooled Platelets", "Pooled Platelets");
        public static readonly Table0426 PLTPH = new Table0426("PLTPH", "Platelet Pheresis", "Platelet Pheresis");
        public static readonly Table0426 PLTPHLR = new Table0426("PLTPHLR", "Leukoreduced Platelet Pheresis", "Leukoreduced Platelet Pheresis");
        public static readonly Table0426 RWB = new Table0426("RWB", "Reconstituted Whole Blood", "Reconstituted Whole Blood");
        public static readonly Table0426 WBA = new Table0426("WBA", "Autologous Whole Blood", "Autologous Whole Blood");

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0426(string value, string description, string germanInterpretation)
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
        /// Example: "Fresh Frozen Plasma - Thawed" returns FFPTH, while "Fresh Frozen Plasma"
        /// returns FFP; the hyphen and spaces must match.
        /// </summary>
        public static Table0426 GetTable0426(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString()
        {
            return Value;
        }
    }

    /// <summary>
    /// Fourteen entries keyed by single letters.
    /// </summary>
    public class Table0427
    {
        public static readonly List<Table0427> List = new List<Table0427>();

        public static readonly Table0427 B = new Table0427("B", "Body fluid exposure", "B");
        public static readonly Table0427 C = new Table0427("C", "Contaminated Substance", "C");
        public static readonly Table0427 D = new Table0427("D", "Diet Errors", "D");
        public static readonly Table0427 E = new Table0427("E", "Equipment problem", "E");
        public static readonly Table0427 F = new Table0427("F", "Patient fell (not from bed)", "F");
        /// <summary>
        /// The field is named Helicopter, but its code is "H", so "h" or "patient fell from bed"
        /// returns this entry.
        /// </summary>
        public static readonly Table0427 Helicopter = new Table0427("H", "Patient fell from bed", "H");
        public static readonly Table0427 I = new Table0427("I", "Infusion error", "I");
        public static readonly Table0427 J = new Table0427("J", "Foreign object left during surgery", "J");
        public static readonly Table0427 K = new Table0427("K", "Sterile precaution violated", "K");
        /// <summary>
        /// The only entry here whose third text differs from its code; as elsewhere, that text
        /// plays no part in lookup.
        /// </summary>
        public static readonly Table0427 O = new Table0427("O", "Other", "andere");
        public static readonly Table0427 P = new Table0427("P", "Procedure error", "P");
        public static readonly Table0427 R = new Table0427("R", "Pharmaceutical error", "R");
        public static readonly Table0427 S = new Table0427("S", "Suicide Attempt", "S");
        public static readonly Table0427 T = new Table0427("T", "Transfusion error", "T");

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0427(string value, string description, string germanInterpretation)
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
        /// Example: "o" and "other" both return O. Codes and descriptions are all distinct, so no
        /// input can match two entries.
        /// </summary>
        public static Table0427 GetTable0427(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString()
        {
            return Value;
        }
    }

    /// <summary>
    /// Three entries with the letter codes P, U and O.
    /// </summary>
    public class Table0428
    {
        public static readonly List<Table0428> List = new List<Table0428>();

        public static readonly Table0428 Preventable = new Table0428("P", "Preventable", "Preventable");
        public static readonly Table0428 UserError = new Table0428("U", "User Error", "User Error");
        public static readonly Table0428 Other = new Table0428("O", "Other", "Other");

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0428(string value, string description, string germanInterpretation)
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
        /// Example: "user error" and "u" both return UserError.
        /// </summary>
        public static Table0428 GetTable0428(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// Gives "P", "U" or "O"; for Other this is the letter, never the word.
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
    }
}
