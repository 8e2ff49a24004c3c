/*
 * Holds forty-two edit codes, stored as strings "1" to "42" behind fields OCE1 to OCE42; the
 * constructor adds each to List in declaration order as the type initializes. GetTable0458 returns
 * the first entry whose code or whole English description matches the input under ordinal,
 * case-insensitive comparison, and returns null for null, empty or unmatched input. ToString
 * returns the code, so an entry written to output appears as its number string. Nothing in this
 * class parses numbers, so codes are matched purely as text.
 */
namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0458
{
    /// <summary>
    /// This is declared before OCE1 because each entry's constructor appends to it during static
    /// initialization; moved below the entries, it would still be null while they are built.
    /// </summary>
    public static readonly List<Table0458> List = [];

    /// <summary>
    /// The single-line and multi-line entries differ only in layout. All go through the same
    /// constructor in textual order, so List index 0 holds OCE1 and index 41 holds OCE42.
    /// </summary>
    public static readonly Table0458 OCE1 = new("1", "Invalid diagnosis code", "Invalid diagnosis code");
    public static readonly Table0458 OCE2 = new("2", "Diagnosis and age conflict", "Diagnosis and age conflict");
    public static readonly Table0458 OCE3 = new("3", "Diagnosis and sex conflict", "Diagnosis and sex conflict");
    public static readonly Table0458 OCE4 = new("4", "Medicare secondary payer alert", "Medicare secondary payer alert");
    public static readonly Table0458 OCE5 = new("5", "E-code as reason for visit", "E-code as reason for visit");
    public static readonly Table0458 OCE6 = new("6", "Invalid procedure code", "Invalid procedure code");
    public static readonly Table0458 OCE7 = new("7", "Procedure and age conflict", "Procedure and age conflict");
    public static readonly Table0458 OCE8 = new("8", "Procedure and sex conflict", "Procedure and sex conflict");
    public static readonly Table0458 OCE9 = new("9", "Nov-covered service", "Nov-covered service");

    /// <summary>
    /// Because matching is whole-string, "10" finds OCE10 and not OCE1, and "1" does not find
    /// OCE10; a code with a leading zero such as "01" matches nothing.
    /// </summary>
    public static readonly Table0458 OCE10 =
        new(
            "10",
            "Non-covered service submitted for verification of denial (condition code 21 from header information on claim)",
            "Non-covered service submitted for verification of denial (condition code 21 from header information on claim)");

    /// <summary>
    /// The parenthetical is part of Description, so a lookup by description must include it
    /// verbatim.
    /// </summary>
    public static readonly Table0458 OCE11 =
        new(
            "11",
            "Non-covered service submitted for FI review (condition code 20 from header information on claim)",
            "Non-covered service submitted for FI review (condition code 20 from header information on claim)");

    public static readonly Table0458 OCE12 = new("12", "Questionable covered service", "Questionable covered service");
    public static readonly Table0458 OCE13 = new("13", "Additional payment for service not provided by Medicare", "Additional payment for service not provided by Medicare");
    public static readonly Table0458 OCE14 = new("14", "Code indicates a site of service not included in OPPS", "Code indicates a site of service not included in OPPS");
    public static readonly Table0458 OCE15 = new("15", "Service unit out of range for procedure", "Service unit out of range for procedure");

    /// <summary>
    /// OCE16 and OCE17 differ only by "without" versus "with" in the description, so a lookup by
    /// description has to be exact to tell them apart.
    /// </summary>
    public static readonly Table0458 OCE16 =
        new(
            "16",
            "Multiple bilateral procedures without modifier 50 (see Appendix A)",
            "Multiple bilateral procedures without modifier 50 (see Appendix A)");

    public static readonly Table0458 OCE17 =
        new(
            "17",
            "Multiple bilateral procedures with modifier 50 (see Appendix A)",
            "Multiple bilateral procedures with modifier 50 (see Appendix A)");

    public static readonly Table0458 OCE18 = new("18", "Inpatient procedure", "Inpatient procedure");

    public static readonly Table0458 OCE19 =
        new(
            "19",
            "Mutually exclusive procedure that is not allowed even if appropriate modifier present",
            "Mutually exclusive procedure that is not allowed even if appropriate modifier present");

    public static readonly Table0458 OCE20 =
        new(
            "20",
            "Component of a comprehensive procedure that is not allowed even if appropriate modifier present",
            "Component of a comprehensive procedure that is not allowed even if appropriate modifier present");

    /// <summary>
    /// The escaped quotes put literal quote characters around T and S in the stored description,
    /// and a lookup by description must include them.
    /// </summary>
    public static readonly Table0458 OCE21 =
        new(
            "21",
            "Medical visit on same day as a type \"T\" or \"S\" procedure without modifier 25 (see Appendix B)",
            "Medical visit on same day as a type \"T\" or \"S\" procedure without modifier 25 (see Appendix B)");

    /// <summary>
    /// OCE22 through OCE30 are one-line entries, and their order still sets their List positions,
    /// 21 to 29.
    /// </summary>
    public static readonly Table0458 OCE22 = new("22", "Invalid modifier", "Invalid modifier");
    public static readonly Table0458 OCE23 = new("23", "Invalid date", "Invalid date");
    public static readonly Table0458 OCE24 = new("24", "Date out of OCE range", "Date out of OCE range");
    public static readonly Table0458 OCE25 = new("25", "Invalid age", "Invalid age");
    public static readonly Table0458 OCE26 = new("26", "Invalid sex", "Invalid sex");
    public static readonly Table0458 OCE27 = new("27", "Only incidental services reported", "Only incidental services reported");
    public static readonly Table0458 OCE28 = new("28", "Code not recognized by Medicare; alternate code for same service available", "Code not recognized by Medicare; alternate code for same service available");
    public static readonly Table0458 OCE29 = new("29", "Partial hospitalization service for non-mental health diagnosis", "Partial hospitalization service for non-mental health diagnosis");
    public static readonly Table0458 OCE30 = new("30", "Insufficient services on day of partial hospitalization", "Insufficient services on day of partial hospitalization");

    public static readonly Table0458 OCE31 =
        new(
            "31",
            "Partial hospitalization on same day as ECT or type \"T\" procedure",
            "Partial hospitalization on same day as ECT or type \"T\" procedure");

    /// <summary>
    /// This description is long and contains digits, but lookups never parse it; only an exact,
    /// case-insensitive copy of the whole sentence matches.
    /// </summary>
    public static readonly Table0458 OCE32 =
        new(
            "32",
            "Partial hospitalization claim spans 3 or less days with in-sufficient services, or ECT or significant procedure on at least one of the days",
            "Partial hospitalization claim spans 3 or less days with in-sufficient services, or ECT or significant procedure on at least one of the days");

    public static readonly Table0458 OCE33 =
        new(
            "33",
            "Partial hospitalization claim spans more than 3 days with insufficient number of days having mental health services",
            "Partial hospitalization claim spans more than 3 days with insufficient number of days having mental health services");

    public static readonly Table0458 OCE34 =
        new(
            "34",
            "Partial hospitalization claim spans more than 3 days with insufficient number of days meeting partial hospitalization criteria",
            "Partial hospitalization claim spans more than 3 days with insufficient number of days meeting partial hospitalization criteria");

    public static readonly Table0458 OCE35 =
        new(
            "35",
            "Only activity therapy and/or occupational therapy services provided",
            "Only activity therapy and/or occupational therapy services provided");

    public static readonly Table0458 OCE36 =
        new(
            "36",
            "Extensive mental health services provided on day of ECT or significant procedure",
            "Extensive mental health services provided on day of ECT or significant procedure");

    public static readonly Table0458 OCE37 =
        new(
            "37",
            "Terminated bilateral procedure or terminated procedure with units greater than one",
            "Terminated bilateral procedure or terminated procedure with units greater than one");

    public static readonly Table0458 OCE38 =
        new(
            "38",
            "Inconsistency between implanted device and implantation procedure",
            "Inconsistency between implanted device and implantation procedure");

    /// <summary>
    /// OCE39 and OCE40 mirror OCE19 and OCE20 with "would be allowed" wording. Each is a separate
    /// entry, reached only through its own code or exact text.
    /// </summary>
    public static readonly Table0458 OCE39 =
        new(
            "39",
            "Mutually exclusive procedure that would be allowed if appropriate modifier were present",
            "Mutually exclusive procedure that would be allowed if appropriate modifier were present");

    public static readonly Table0458 OCE40 =
        new(
            "40",
            "Component of a comprehensive procedure that would be allowed if appropriate modifier were present",
            "Component of a comprehensive procedure that would be allowed if appropriate modifier were present");

    public static readonly Table0458 OCE41 = new("41", "Invalid revenue code", "Invalid revenue code");

    public static readonly Table0458 OCE42 =
        new(
            "42",
            "Multiple medical visits on same day with same revenue code without condition code G0 (see Appendix B)",
            "Multiple medical visits on same day with same revenue code without condition code G0 (see Appendix B)");

    /// <summary>
    /// This code string is what GetTable0458 compares and ToString returns.
    /// </summary>
    public readonly string Value;
    public readonly string Description;
    /// <summary>
    /// For every entry in this table, this repeats the English description, and it takes no part in
    /// lookups.
    /// </summary>
    public readonly string GermanInterpretation;

    /// <summary>
    /// Contains checks reference identity because Equals is not overridden, so a new instance
    /// reusing a code like "5" is still appended. Lookups for "5" return whichever matching entry
    /// is first in List, which is OCE5 while it stays ahead.
    /// </summary>
    public Table0458(string value, string description, string germanInterpretation)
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
    /// For example, GetTable0458("inpatient PROCEDURE") returns OCE18, GetTable0458("18") returns
    /// the same entry, and GetTable0458("") returns null without touching List. The null filter
    /// matters only if a caller has added null to the public List.
    /// </summary>
    public static Table0458? GetTable0458(string matchname)
    {
        return string.IsNullOrEmpty(matchname)
            ? null
            : List.Where(item => item != null)
                .Where(
                    item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                            string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault();
    }

    /// <summary>
    /// This yields the code, for example "42" for OCE42, not the field name.
    /// </summary>
    public override string ToString()
    {
        return Value;
    }
}
