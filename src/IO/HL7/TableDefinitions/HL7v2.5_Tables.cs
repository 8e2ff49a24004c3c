/*
 * Provides fixed code tables, one class per table, each entry pairing a short code with an English
 * description and a German text. All the classes work the same way. Static field initializers
 * build the predefined entries in source order, and each constructor appends its new instance to
 * that class's own static List. The GetTable method then scans the List for the first entry whose
 * code or English description equals the input, ignoring case. ToString returns only the code, so
 * an entry placed in a string yields its code, and the tables share no state with one another.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// One entry of a table with single-letter codes B through U. Equals is not overridden, so
    /// entries compare by reference. Because the lookup hands back the same instance held by a
    /// static field, GetTable0004("I") == Table0004.I is true.
    /// </summary>
    public class Table0004
    {
        /// <summary>
        /// Holds every instance ever constructed, in construction order. It must stay declared
        /// above the predefined entries: static field initializers run in textual order. If it came
        /// later, it would still be null when the first entry's constructor called Contains, and
        /// type initialization would fail with a NullReferenceException. The list is public and
        /// mutable, so items added by any caller also become lookup candidates.
        /// </summary>
        public static readonly List<Table0004> List = new List<Table0004>();

        /// <summary>
        /// The code itself. The lookup matches it ignoring case, and ToString returns it.
        /// </summary>
        public readonly string Value;
        /// <summary>
        /// English text. The lookup accepts it in place of the code, so "outpatient" finds O.
        /// </summary>
        public readonly string Description;
        /// <summary>
        /// German text for display. The lookup never compares against it, so "ambulant" finds
        /// nothing.
        /// </summary>
        public readonly string GermanInterpretation;
        /// <summary>
        /// Registering in List is a side effect of construction, so an entry created anywhere, even
        /// after startup, becomes findable by GetTable0004. It is appended after the predefined
        /// entries and therefore loses ties to them.
        /// </summary>
        public Table0004(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;

            // Contains falls back to reference equality because Equals is not overridden. A
            // freshly built instance is never already present, so two entries with the same Value
            // are both kept and the earlier one wins lookups.
            if (!List.Contains(this))
                List.Add(this);
        }


        /// <summary>
        /// Returns the first registered entry whose Value or Description equals matchname under an
        /// ordinal, case-insensitive, whole-string comparison, or null when nothing matches.
        /// Reading List forces the static initializers to run first, so the predefined entries are
        /// in place before the scan.
        /// </summary>
        public static Table0004 GetTable0004(string matchname)
        {
            // Null or empty input returns null without scanning. A whitespace-only string passes
            // this check but matches no predefined entry, so it also ends in null.
            if (string.IsNullOrEmpty(matchname)) return null;

            // Nulls can reach List only through a direct List.Add(null), since the constructor
            // adds this, and they are skipped here. Example: "e" equals Value "E" ignoring case
            // and returns the Emergency entry, while "Preadmit" matches a Description and returns
            // P.
            var table = List
                        .Where(item => item != null)
                        .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
                        .FirstOrDefault();

            // Null means no match, so callers must check before dereferencing the result.
            return table;
        }

        /// <summary>
        /// Predefined entries. Their order here is their order in List, which decides the winner
        /// when more than one entry matches.
        /// </summary>
        public static readonly Table0004 B = new Table0004("B", "Obstetrics", "Geburtshilfe");
        public static readonly Table0004 C = new Table0004("C", "Commercial Account", "C");
        public static readonly Table0004 E = new Table0004("E", "Emergency", "Notfall");
        public static readonly Table0004 I = new Table0004("I", "Inpatient", "stationär");
        public static readonly Table0004 N = new Table0004("N", "Not Applicable", "Segment nicht anwendbar");
        public static readonly Table0004 O = new Table0004("O", "Outpatient", "ambulant");
        public static readonly Table0004 P = new Table0004("P", "Preadmit", "Voraufnahme");
        public static readonly Table0004 R = new Table0004("R", "Recurring patient", "Wiederholungspatient");
        public static readonly Table0004 U = new Table0004("U", "Unknown", "unbekannt");

        /// <summary>
        /// Gives only the code, so formatting the Inpatient entry produces "I" with neither
        /// description.
        /// </summary>
        public override string ToString()
        {
            return this.Value;
        }
    }

    /// <summary>
    /// Same structure as Table0004 for hyphenated numeric codes such as "2106-3". Each field name
    /// carries a letter prefix and an underscore because a C# identifier cannot start with a digit
    /// or contain a hyphen.
    /// </summary>
    public class Table0005
    {
        /// <summary>
        /// Declared before the entries for the same initialization-order reason as in Table0004.
        /// Each table class keeps its own separate list.
        /// </summary>
        public static readonly List<Table0005> List = new List<Table0005>();

        /// <summary>
        /// Holds the hyphenated code, compared as text, so "2106-3" matches but "21063" does not.
        /// </summary>
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;
        /// <summary>
        /// Appends itself to List. For every predefined entry here, the German text repeats the
        /// code.
        /// </summary>
        public Table0005(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;

            // Reference check as in the other tables, so a second entry with Value "2106-3" would
            // sit after the first and never be returned.
            if (!List.Contains(this))
                List.Add(this);
        }

        /// <summary>
        /// Example: "white" matches Description "White" and returns R2106_3, and "2054-5" matches a
        /// Value directly. "Asian " with a trailing space returns null because the comparison
        /// covers the whole string.
        /// </summary>
        public static Table0005 GetTable0005(string matchname)
        {
            // Null or empty input ends the call here with null.
            if (string.IsNullOrEmpty(matchname)) return null;

            var table = List
                        .Where(item => item != null)
                        .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
                        .FirstOrDefault();

            return table;
        }

        /// <summary>
        /// Entries are registered in this order when the type initializes.
        /// </summary>
        public static readonly Table0005 R1002_5 = new Table0005("1002-5", "American Indian or Alaska Native", "1002-5");
        public static readonly Table0005 R2028_9 = new Table0005("2028-9", "Asian", "2028-9");
        public static readonly Table0005 R2054_5 = new Table0005("2054-5", "Black or African American", "2054-5");
        public static readonly Table0005 R2076_8 = new Table0005("2076-8", "Native Hawaiian or Other Pacific Islander", "2076-8");
        public static readonly Table0005 R2106_3 = new Table0005("2106-3", "White", "2106-3");
        public static readonly Table0005 R2131_1 = new Table0005("2131-1", "Other Race", "2131-1");
        /// <summary>
        /// Formatting R2106_3 yields "2106-3", not its description.
        /// </summary>
        public override string ToString()
        {
            return this.Value;
        }
    }


    /// <summary>
    /// The largest table in this file, with three-letter codes. Many entries' German text simply
    /// repeats the English description, so a display of GermanInterpretation often shows English.
    /// </summary>
    public class Table0006
    {
        /// <summary>
        /// Must precede the entries below for the same initialization-order reason as in Table0004.
        /// </summary>
        public static readonly List<Table0006> List = new List<Table0006>();

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;
        /// <summary>
        /// Each predefined entry below passes through here once during type initialization and is
        /// appended in declaration order.
        /// </summary>
        public Table0006(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;

            // Reference comparison, so entries sharing a description are still both registered.
            if (!List.Contains(this))
                List.Add(this);
        }
        /// <summary>
        /// A linear scan over every entry, so cost grows with the table. "cat" and "Christian:
        /// Roman Catholic" both return CAT, but "römisch-katholisch" returns null because German
        /// text is never compared.
        /// </summary>
        public static Table0006 GetTable0006(string matchname)
        {
            // Returns null for null or empty input before touching the list.
            if (string.IsNullOrEmpty(matchname)) return null;

            // When two entries share a Description, the first in List wins. FRQ and QUA both have
            // "Christian: Friends", so that text returns FRQ, and QUA can only be found by its
            // code.
            var table = List
                        .Where(item => item != null)
                        .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
                        .FirstOrDefault();

            // Null signals that neither a code nor an English description matched.
            return table;
        }
        /// <summary>
        /// Source order here sets the order of List and thus which entry wins a shared description.
        /// </summary>
        public static readonly Table0006 AGN = new Table0006("AGN", "Agnostic", "Agnostic");
        public static readonly Table0006 ATH = new Table0006("ATH", "Atheist", "Atheist");
        public static readonly Table0006 BAH = new Table0006("BAH", "Baha'i", "Baha'i");
        public static readonly Table0006 BRE = new Table0006("BRE", "Brethren", "Brethren");
        public static readonly Table0006 BUD = new Table0006("BUD", "Buddhist", "Buddhist");
        public static readonly Table0006 BMA = new Table0006("BMA", "Buddhist: Mahayana", "Buddhist: Mahayana");
        public static readonly Table0006 BTH = new Table0006("BTH", "Buddhist: Theravada", "Buddhist: Theravada");
        public static readonly Table0006 BTA = new Table0006("BTA", "Buddhist: Tantrayana", "Buddhist: Tantrayana");
        public static readonly Table0006 BOT = new Table0006("BOT", "Buddhist: Other", "Buddhist: Other");
        public static readonly Table0006 CFR = new Table0006("CFR", "Chinese Folk Religionist", "Chinese Folk Religionist");
        public static readonly Table0006 CHR = new Table0006("CHR", "Christian", "Christian");
        public static readonly Table0006 ABC = new Table0006("ABC", "Christian: American Baptist Church", "Christian: American Baptist Church");
        public static readonly Table0006 AMT = new Table0006("AMT", "Christian: African Methodist Episcopal", "Christian: African Methodist Episcopal");
        public static readonly Table0006 AME = new Table0006("AME", "Christian: African Methodist Episcopal Zion", "Christian: African Methodist Episcopal Zion");
        public static readonly Table0006 ANG = new Table0006("ANG", "Christian: Anglican", "Christian: Anglican");
        public static readonly Table0006 AOG = new Table0006("AOG", "Christian: Assembly of God", "Christian: Assembly of God");
        public static readonly Table0006 BAP = new Table0006("BAP", "Christian: Baptist", "Christian: Baptist");
        public static readonly Table0006 CRR = new Table0006("CRR", "Christian: Christian Reformed", "Christian: Christian Reformed");
        public static readonly Table0006 CHS = new Table0006("CHS", "Christian: Christian Science", "Christian: Christian Science");
        public static readonly Table0006 CMA = new Table0006("CMA", "Christian: Christian Missionary Alliance", "Christian: Christian Missionary Alliance");
        public static readonly Table0006 COC = new Table0006("COC", "Christian: Church of Christ", "Christian: Church of Christ");
        public static readonly Table0006 COG = new Table0006("COG", "Christian: Church of God", "Christian: Church of God");
        public static readonly Table0006 COI = new Table0006("COI", "Christian: Church of God in Christ", "Christian: Church of God in Christ");
        public static readonly Table0006 COM = new Table0006("COM", "Christian: Community", "Christian: Community");
        public static readonly Table0006 COL = new Table0006("COL", "Christian: Congregational", "Christian: Congregational");
        public static readonly Table0006 EOT = new Table0006("EOT", "Christian: Eastern Orthodox", "Christian: Eastern Orthodox");
        public static readonly Table0006 EVC = new Table0006("EVC", "Christian: Evangelical Church", "evangelisch");
        public static readonly Table0006 EPI = new Table0006("EPI", "Christian: Episcopalian", "Christian: Episcopalian");
        public static readonly Table0006 FWB = new Table0006("FWB", "Christian: Free Will Baptist", "Christian: Free Will Baptist");
        public static readonly Table0006 FRQ = new Table0006("FRQ", "Christian: Friends", "Christian: Friends");
        public static readonly Table0006 FUL = new Table0006("FUL", "Christian: Full Gospel", "Christian: Full Gospel");
        public static readonly Table0006 GRE = new Table0006("GRE", "Christian: Greek Orthodox", "Christian: Greek Orthodox");
        public static readonly Table0006 JWN = new Table0006("JWN", "Christian: Jehovah's Witness", "Christian: Jehovah's Witness");
        public static readonly Table0006 MOM = new Table0006("MOM", "Christian: Latter-day Saints", "Christian: Latter-day Saints");
        public static readonly Table0006 LUT = new Table0006("LUT", "Christian: Lutheran", "Christian: Lutheran");
        public static readonly Table0006 LMS = new Table0006("LMS", "Christian: Lutheran Missouri Synod", "Christian: Lutheran Missouri Synod");
        public static readonly Table0006 MEN = new Table0006("MEN", "Christian: Mennonite", "Christian: Mennonite");
        public static readonly Table0006 MET = new Table0006("MET", "Christian: Methodist", "Christian: Methodist");
        public static readonly Table0006 NAZ = new Table0006("NAZ", "Christian: Church of the Nazarene", "Christian: Church of the Nazarene");
        public static readonly Table0006 ORT = new Table0006("ORT", "Christian: Orthodox", "Christian: Orthodox");
        public static readonly Table0006 PEN = new Table0006("PEN", "Christian: Pentecostal", "Christian: Pentecostal");
        public static readonly Table0006 COP = new Table0006("COP", "Christian: Other Pentecostal", "Christian: Other Pentecostal");
        public static readonly Table0006 PRE = new Table0006("PRE", "Christian: Presbyterian", "Christian: Presbyterian");
        public static readonly Table0006 PRO = new Table0006("PRO", "Christian: Protestant", "Protestant");
        public static readonly Table0006 PRC = new Table0006("PRC", "Christian: Other Protestant", "Christian: Other Protestant");
        /// <summary>
        /// Shares its Description with FRQ, which comes earlier, so a lookup by that description
        /// never returns this entry.
        /// </summary>
        public static readonly Table0006 QUA = new Table0006("QUA", "Christian: Friends", "Christian: Friends");
        public static readonly Table0006 REC = new Table0006("REC", "Christian: Reformed Church", "Christian: Reformed Church");
        public static readonly Table0006 REO = new Table0006("REO", "Christian: Reorganized Church of Jesus Christ-LDS", "Christian: Reorganized Church of Jesus Christ-LDS");
        public static readonly Table0006 CAT = new Table0006("CAT", "Christian: Roman Catholic", "römisch-katholisch");
        public static readonly Table0006 SAA = new Table0006("SAA", "Christian: Salvation Army", "Christian: Salvation Army");
        public static readonly Table0006 SEV = new Table0006("SEV", "Christian: Seventh Day Adventist", "Christian: Seventh Day Adventist");
        public static readonly Table0006 SOU = new Table0006("SOU", "Christian: Southern Baptist", "Christian: Southern Baptist");
        public static readonly Table0006 UCC = new Table0006("UCC", "Christian: United Church of Christ", "Christian: United Church of Christ");
        public static readonly Table0006 UMD = new Table0006("UMD", "Christian: United Methodist", "Christian: United Methodist");
        public static readonly Table0006 UNI = new Table0006("UNI", "Christian: Unitarian", "Christian: Unitarian");
        public static readonly Table0006 UNU = new Table0006("UNU", "Christian: Unitarian Universalist", "Christian: Unitarian Universalist");
        public static readonly Table0006 WES = new Table0006("WES", "Christian: Wesleyan", "Christian: Wesleyan");
        public static readonly Table0006 WMC = new Table0006("WMC", "Christian: Wesleyan Methodist", "Christian: Wesleyan Methodist");
        public static readonly Table0006 COT = new Table0006("COT", "Christian: Other", "Christian: Other");
        public static readonly Table0006 CNF = new Table0006("CNF", "Confucian", "Confucian");
        public static readonly Table0006 DOC = new Table0006("DOC", "Disciples of Christ", "Disciples of Christ");
        public static readonly Table0006 ERL = new Table0006("ERL", "Ethnic Religionist", "Ethnic Religionist");
        public static readonly Table0006 HIN = new Table0006("HIN", "Hindu", "Hindu");
        public static readonly Table0006 HSH = new Table0006("HSH", "Hindu: Shaivites", "Hindu: Shaivites");
        public static readonly Table0006 HVA = new Table0006("HVA", "Hindu: Vaishnavites", "Hindu: Vaishnavites");
        public static readonly Table0006 HOT = new Table0006("HOT", "Hindu: Other", "Hindu: Other");
        public static readonly Table0006 JAI = new Table0006("JAI", "Jain", "Jain");
        public static readonly Table0006 JEW = new Table0006("JEW", "Jewish", "jüdisch");
        public static readonly Table0006 JCO = new Table0006("JCO", "Jewish: Conservative", "Jewish: Conservative");
        public static readonly Table0006 JOR = new Table0006("JOR", "Jewish: Orthodox", "Jewish: Orthodox");
        public static readonly Table0006 JRC = new Table0006("JRC", "Jewish: Reconstructionist", "Jewish: Reconstructionist");
        public static readonly Table0006 JRF = new Table0006("JRF", "Jewish: Reform", "Jewish: Reform");
        public static readonly Table0006 JRN = new Table0006("JRN", "Jewish: Renewal", "Jewish: Renewal");
        public static readonly Table0006 JOT = new Table0006("JOT", "Jewish: Other", "Jewish: Other");
        public static readonly Table0006 MOS = new Table0006("MOS", "Muslim", "Muslim");
        public static readonly Table0006 MSH = new Table0006("MSH", "Muslim: Shiite", "Muslim: Shiite");
        public static readonly Table0006 MSU = new Table0006("MSU", "Muslim: Sunni", "Muslim: Sunni");
        public static readonly Table0006 MOT = new Table0006("MOT", "Muslim: Other", "Muslim: Other");
        public static readonly Table0006 NAM = new Table0006("NAM", "Native American", "Native American");
        public static readonly Table0006 NRL = new Table0006("NRL", "New Religionist", "New Religionist");
        public static readonly Table0006 NOE = new Table0006("NOE", "Nonreligious", "nicht-religiös");
        public static readonly Table0006 SHN = new Table0006("SHN", "Shintoist", "Shintoist");
        public static readonly Table0006 SIK = new Table0006("SIK", "Sikh", "Sikh");
        public static readonly Table0006 SPI = new Table0006("SPI", "Spiritist", "Spiritist");
        public static readonly Table0006 OTH = new Table0006("OTH", "Other", "andere");
        /// <summary>
        /// Description "Unknown", so GetTable0006("unknown") returns this entry.
        /// </summary>
        public static readonly Table0006 VAR = new Table0006("VAR", "Unknown", "unbekannt");






        /// <summary>
        /// Formatting CAT yields "CAT".
        /// </summary>
        public override string ToString()
        {
            return this.Value;
        }
    }


    /// <summary>
    /// Table of single-letter codes with English and German texts, built and searched the same way
    /// as Table0004.
    /// </summary>
    public class Table0007
    {
        /// <summary>
        /// Declared before the entries so it exists when their constructors run.
        /// </summary>
        public static readonly List<Table0007> List = new List<Table0007>();

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;
        /// <summary>
        /// Adds each new instance to List at the end.
        /// </summary>
        public Table0007(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;

            // Reference check, as in the other tables.
            if (!List.Contains(this))
                List.Add(this);
        }

        /// <summary>
        /// Example: "routine" returns R, and "Urgent" returns U. "Emergency" also matches here, but
        /// only within this class, since each table searches its own list.
        /// </summary>
        public static Table0007 GetTable0007(string matchname)
        {
            // Null or empty input returns null.
            if (string.IsNullOrEmpty(matchname)) return null;

            var table = List
                        .Where(item => item != null)
                        .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
                        .FirstOrDefault();

            return table;
        }
        /// <summary>
        /// Entries registered in this order during type initialization.
        /// </summary>
        public static readonly Table0007 A = new Table0007("A", "Accident", "Unfall / Notarztwagen");
        public static readonly Table0007 C = new Table0007("C", "Elective", "wahlfreie Aufnahme");
        public static readonly Table0007 E = new Table0007("E", "Emergency", "Notfall ohne Einweisung");
        public static readonly Table0007 L = new Table0007("L", "Labor and Delivery", "Entbindung / Geburt");
        public static readonly Table0007 I = new Table0007("N", "Newborn (Birth in healthcare facility)", "Neugeborenes");
        public static readonly Table0007 R = new Table0007("R", "Routine", "Normalaufnahme");
        public static readonly Table0007 U = new Table0007("U", "Urgent", "dringliche Aufnahme");

        /// <summary>
        /// Returns the code only.
        /// </summary>
        public override string ToString()
        {
            return this.Value;
        }
    }


    /// <summary>
    /// Table of six two-letter codes, each with an English and a German meaning.
    /// </summary>
    public class Table0008
    {
        /// <summary>
        /// Must be declared above the entries for the same initialization-order reason as in
        /// Table0004.
        /// </summary>
        public static readonly List<Table0008> List = new List<Table0008>();

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;
        /// <summary>
        /// Registers the instance in List.
        /// </summary>
        public Table0008(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;

            // Reference equality, so duplicates by value are not filtered.
            if (!List.Contains(this))
                List.Add(this);
        }
        /// <summary>
        /// Example: "ce" and "Commit Error" both return CE. "Error" returns AE and not CE, because
        /// the comparison is on the whole string rather than a substring.
        /// </summary>
        public static Table0008 GetTable0008(string matchname)
        {
            // Null or empty input returns null.
            if (string.IsNullOrEmpty(matchname)) return null;

            var table = List
                        .Where(item => item != null)
                        .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
                        .FirstOrDefault();

            return table;
        }
        /// <summary>
        /// Source order is lookup priority if descriptions or codes ever collide.
        /// </summary>
        public static readonly Table0008 AA = new Table0008("AA", "Accept", "verarbeitet");
        public static readonly Table0008 AE = new Table0008("AE", "Error", "fehlerhaft");
        public static readonly Table0008 AR = new Table0008("AR", "Reject", "abgelehnt");
        public static readonly Table0008 CA = new Table0008("CA", "Commit Accept", "empfangen");
        public static readonly Table0008 CE = new Table0008("CE", "Commit Error", "fehlerhafte Übertragung");
        public static readonly Table0008 CR = new Table0008("CR", "Commit Reject", "Empfang abgelehnt");
        /// <summary>
        /// Formatting AA yields "AA".
        /// </summary>
        public override string ToString()
        {
            return this.Value;
        }
    }


    /// <summary>
    /// Table of letter-digit codes from A0 to B6, each with an English and a German text.
    /// </summary>
    public class Table0009
    {
        /// <summary>
        /// Declared before the entries so it is initialized when they register.
        /// </summary>
        public static readonly List<Table0009> List = new List<Table0009>();

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;
        /// <summary>
        /// Appends the new instance to List.
        /// </summary>
        public Table0009(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;

            // Reference check, as in the other tables.
            if (!List.Contains(this))
                List.Add(this);
        }
        /// <summary>
        /// Example: "b6" and "pregnant" both return B6. "Schwanger" returns null because the German
        /// text is not searched.
        /// </summary>
        public static Table0009 GetTable0009(string matchname)
        {
            // Null or empty input returns null.
            if (string.IsNullOrEmpty(matchname)) return null;

            var table = List
                        .Where(item => item != null)
                        .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
                        .FirstOrDefault();

            return table;
        }
        /// <summary>
        /// Entries registered in this order.
        /// </summary>
        public static readonly Table0009 A0 = new Table0009("A0", "No functional limitations", "Keine funktionalen Einschränkungen");
        public static readonly Table0009 A1 = new Table0009("A1", "Ambulates with assistive device", "Patient benötigt Hilfsmittel");
        public static readonly Table0009 A2 = new Table0009("A2", "Wheelchair/stretcher bound", "Rollstuhl / Trage notwendig");
        public static readonly Table0009 A3 = new Table0009("A3", "Comatose; non-responsive", "Komatös; nicht ansprechbar");
        public static readonly Table0009 A4 = new Table0009("A4", "Disorienteds", "Desorientiert");
        public static readonly Table0009 A5 = new Table0009("A5", "Vision impaired", "Sehstörung");
        public static readonly Table0009 A6 = new Table0009("A6", "Hearing impaired", "Schwerhörigkeit");
        public static readonly Table0009 A7 = new Table0009("A7", "Speech impaired", "Sprachstörung");
        public static readonly Table0009 A8 = new Table0009("A8", "Non-English speaking", "der Landessprache nicht mächtig");
        public static readonly Table0009 A9 = new Table0009("A9", "Functional level unknown", "\tUnbekannter Zustand");
        public static readonly Table0009 B1 = new Table0009("B1", "Oxygen therapy", "Sauerstofftherapie");
        public static readonly Table0009 B2 = new Table0009("B2", "Special equipment (tubes, IVs, catheters)", "Besondere Hilsfmittel");
        public static readonly Table0009 B3 = new Table0009("B3", "Amputee", "Amputation");
        public static readonly Table0009 B4 = new Table0009("B4", "Mastectomy", "Brustamputation");
        public static readonly Table0009 B5 = new Table0009("B5", "Paraplegic", "(Querschnitt-) Lähmung");
        public static readonly Table0009 B6 = new Table0009("B6", "Pregnant", "Schwanger");






        /// <summary>
        /// Returns the code only, for example "A0".
        /// </summary>
        public override string ToString()
        {
            return this.Value;
        }
    }

    /// <summary>
    /// Table of two-letter codes, each with its English description, where the German text repeats
    /// the code.
    /// </summary>
    public class Table0017
    {
        /// <summary>
        /// Must precede the entries for the same initialization-order reason as in Table0004.
        /// </summary>
        public static readonly List<Table0017> List = new List<Table0017>();

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;
        /// <summary>
        /// Registers the instance in List.
        /// </summary>
        public Table0017(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;

            // Reference check, as in the other tables.
            if (!List.Contains(this))
                List.Add(this);
        }


        /// <summary>
        /// Example: "Payment" returns PY, and "co" returns CO through the case-insensitive code
        /// match.
        /// </summary>
        public static Table0017 GetTable0017(string matchname)
        {
            // Null or empty input returns null.
            if (string.IsNullOrEmpty(matchname)) return null;

            var table = List
                        .Where(item => item != null)
                        .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
                        .FirstOrDefault();

            return table;
        }

        public static readonly Table0017 A0 = new Table0017("AJ", "Adjustment", "AJ");
        /// <summary>
        /// Entries registered in declaration order.
        /// </summary>
        public static readonly Table0017 CD = new Table0017("CD", "Credit", "CD");
        public static readonly Table0017 CG = new Table0017("CG", "Charge", "CG");
        public static readonly Table0017 CO = new Table0017("CO", "Co-payment", "CO");
        public static readonly Table0017 PY = new Table0017("PY", "Payment", "PY");

        /// <summary>
        /// Returns the code only.
        /// </summary>
        public override string ToString()
        {
            return this.Value;
        }
    }

    /// <summary>
    /// Table whose codes are single digits "1" through "9". The fields carry an AS prefix because a
    /// C# identifier cannot start with a digit.
    /// </summary>
    public class Table0023
    {
        /// <summary>
        /// Declared before the entries so it exists when they register.
        /// </summary>
        public static readonly List<Table0023> List = new List<Table0023>();

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;
        /// <summary>
        /// Appends the new instance to List.
        /// </summary>
        public Table0023(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;

            // Reference check, as in the other tables.
            if (!List.Contains(this))
                List.Add(this);
        }

        /// <summary>
        /// Codes are matched as text, not as numbers: "7" and "emergency room" return AS7, while
        /// "07" or " 7" return null.
        /// </summary>
        public static Table0023 GetTable0023(string matchname)
        {
            // Null or empty input returns null.
            if (string.IsNullOrEmpty(matchname)) return null;

            var table = List
                        .Where(item => item != null)
                        .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
                        .FirstOrDefault();

            return table;
        }
        /// <summary>
        /// Entries registered in the order "1" to "9".
        /// </summary>
        public static readonly Table0023 AS1 = new Table0023("1", "Physician referral", "Überweisung durch Arzt");
        public static readonly Table0023 AS2 = new Table0023("2", "Clinic referral", "Überweisung durch Klinik");
        public static readonly Table0023 AS3 = new Table0023("3", "HMO referral", "nicht verwendet");
        public static readonly Table0023 AS4 = new Table0023("4", "Transfer from a hospital", "Verlegung aus Krankenhaus");
        public static readonly Table0023 AS5 = new Table0023("5", "Transfer from a skilled nursing facility", "Verlegung aus Pflegeeinrichtung");
        public static readonly Table0023 AS6 = new Table0023("6", "Transfer from another health care facility", "Verlegung aus sonstiger Gesundheitseinrichtung");
        public static readonly Table0023 AS7 = new Table0023("7", "Emergency room", "Notfallambulanz");
        public static readonly Table0023 AS8 = new Table0023("8", "Court/law enforcement", "Zwangseinweisung");
        public static readonly Table0023 AS9 = new Table0023("9", "Information not available", "keine Information verfügbar");

        /// <summary>
        /// Formatting AS4 yields "4".
        /// </summary>
        public override string ToString()
        {
            return this.Value;
        }
    }

    /// <summary>
    /// Table of single-letter codes whose English descriptions include explanatory text in
    /// parentheses.
    /// </summary>
    public class Table0027
    {
        /// <summary>
        /// Must be declared before the entries for the same initialization-order reason as in
        /// Table0004.
        /// </summary>
        public static readonly List<Table0027> List = new List<Table0027>();

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;
        /// <summary>
        /// Registers the instance in List.
        /// </summary>
        public Table0027(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;

            // Reference check, as in the other tables.
            if (!List.Contains(this))
                List.Add(this);
        }

        /// <summary>
        /// A description must be given in full: "stat (do immediately)" returns S, but "Stat" alone
        /// returns null, although "s" finds S through its code.
        /// </summary>
        public static Table0027 GetTable0027(string matchname)
        {
            // Null or empty input returns null.
            if (string.IsNullOrEmpty(matchname)) return null;

            var table = List
                        .Where(item => item != null)
                        .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
                        .FirstOrDefault();

            return table;
        }

        /// <summary>
        /// Entries registered in declaration order.
        /// </summary>
        public static readonly Table0027 A = new Table0027("A", "As soon as possible (a priority lower than stat)", "schnellstmöglich");
        public static readonly Table0027 P = new Table0027("P", "Preoperative (to be done prior to surgery)", "präoperativ");
        public static readonly Table0027 R = new Table0027("R", "Routine", "Routine");
        public static readonly Table0027 S = new Table0027("S", "Stat (do immediately)", "sofort");
        public static readonly Table0027 T = new Table0027("T", "Timing critical (do as near as possible to requested time)", "zum vereinbarten Zeitpunk");
        /// <summary>
        /// Returns the code only.
        /// </summary>
        public override string ToString()
        {
            return this.Value;
        }
    }

    /// <summary>
    /// Table of one- and two-letter codes with English and German texts, built and searched like
    /// the other tables.
    /// </summary>
    public class Table0038
    {
        /// <summary>
        /// Declared before the entries so it exists when their constructors run.
        /// </summary>
        public static readonly List<Table0038> List = new List<Table0038>();

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;
        /// <summary>
        /// Appends the new instance to List.
        /// </summary>
        public Table0038(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;

            // Reference check, as in the other tables.
            if (!List.Contains(this))
                List.Add(this);
        }

        /// <summary>
        /// Example: "ip" returns IP, and "Order is completed" returns CM. "completed" alone returns
        /// null because partial text never matches.
        /// </summary>
        public static Table0038 GetTable0038(string matchname)
        {
            // Null or empty input returns null.
            if (string.IsNullOrEmpty(matchname)) return null;

            var table = List
                        .Where(item => item != null)
                        .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
                        .FirstOrDefault();

            return table;
        }

        /// <summary>
        /// Entries registered in declaration order.
        /// </summary>
        public static readonly Table0038 A = new Table0038("A", "Some, but not all, results available", "einige, aber nicht alle, Resultate verfügbar");
        public static readonly Table0038 CA = new Table0038("CA", "Order was canceled", "Auftrag storniert");
        public static readonly Table0038 CM = new Table0038("CM", "Order is completed", "Auftrag ausgeführt");
        public static readonly Table0038 DC = new Table0038("DC", "Order was discontinued", "Ausführung des Auftrags abgebrochen");
        public static readonly Table0038 ER = new Table0038("ER", "Error, order not found", "Auftrag nicht gefunden");
        public static readonly Table0038 HD = new Table0038("HD", "Order is on hold", "Auftragsbearbeitung ausgesetzt");
        public static readonly Table0038 IP = new Table0038("IP", "In process, unspecified", "Auftrag in Bearbeitung");
        public static readonly Table0038 RP = new Table0038("RP", "Order has been replaced", "Auftrag ist ersetzt worden");
        public static readonly Table0038 SC = new Table0038("SC", "In process, scheduled", "Auftrag hat Termin oder ist in Ausführung");

        /// <summary>
        /// Formatting CM yields "CM".
        /// </summary>
        public override string ToString()
        {
            return this.Value;
        }
    }
}
