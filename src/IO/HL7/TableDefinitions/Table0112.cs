using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

/// <summary>
/// DischargeDisposition
/// </summary>
public class Table0112
{
    /// <summary>
    /// Register of Table Definition
    /// </summary>
    public static readonly List<Table0112> List = new();
    /// <summary>
    /// The Value of the Table Definition
    /// </summary>
    public readonly string Value;
    /// <summary>
    /// The Description of the Table Definition
    /// </summary>
    public readonly string Description;
    /// <summary>
    /// The GermanInterpretation of the Table Definition
    /// </summary>
    public readonly string GermanInterpretation;
        /// <summary>
        /// Discharge to home or self care. 
        /// </summary>
        public static readonly Table0112 DD01 = new("01", "Discharged to home or self care (routine discharge)", "01");
        /// <summary>
        /// Discharged/transferred to another short-term general hospital for inpatient care.
        /// </summary>
        public static readonly Table0112 DD02 = new("02", "Discharged/transferred to another short term general hospital for inpatient care", "02");
        /// <summary>
        /// Discharged/transferred to a skilled nursing facility (SNF).
        /// </summary>
        public static readonly Table0112 DD03 = new("03", "Discharged/transferred to skilled nursing facility (SNF)", "03");
        /// <summary>
        /// Discharged/transferred to an intermediate care facility (ICF).
        /// </summary>
        public static readonly Table0112 DD04 = new("04", "Discharged/transferred to an intermediate care facility (ICF)", "04");
        /// <summary>
        /// Discharged/transferred to another type of institution for inpatient care or referred for outpatient services to another institution
        /// </summary>
        public static readonly Table0112 DD05 = new("05", "Discharged/transferred to another type of institution for inpatient care or referred for outpatient services to another institution", "05");
        /// <summary>
        /// Discharged/transferred to home under care of organized home health service organization
        /// </summary>
        public static readonly Table0112 DD06 = new("06", "Discharged/transferred to home under care of organized home health service organization", "06");
        /// <summary>
        /// Left against medical advice or discontinued care.
        /// </summary>
        public static readonly Table0112 DD07 = new("07", "Left against medical advice or discontinued care", "07");
        /// <summary>
        /// Discharged/transferred to home under care of Home IV Provider
        /// </summary>
        public static readonly Table0112 DD08 = new("08", "Discharged/transferred to home under care of Home IV provider", "08");
        /// <summary>
        /// Admitted as an inpatient to this hospital
        /// </summary>
        public static readonly Table0112 DD09 = new("09", "Admitted as an inpatient to this hospital", "09");
        /// <summary>
        /// Discharge to be defined at state level, if necessary
        /// </summary>
        public static readonly Table0112 DD10 = new("10", "Discharge to be defined at state level, if necessary", "10");
        /// <summary>
        /// Discharge to be defined at state level, if necessary
        /// </summary>
        public static readonly Table0112 DD11 = new("11", "Discharge to be defined at state level, if necessary", "11");
        /// <summary>
        /// Discharge to be defined at state level, if necessary
        /// </summary>
        public static readonly Table0112 DD12 = new("12", "Discharge to be defined at state level, if necessary", "12");
        /// <summary>
        /// Discharge to be defined at state level, if necessary
        /// </summary>
        public static readonly Table0112 DD13 = new("13", "Discharge to be defined at state level, if necessary", "13");
        /// <summary>
        /// Discharge to be defined at state level, if necessary
        /// </summary>
        public static readonly Table0112 DD14 = new("14", "Discharge to be defined at state level, if necessary", "14");
        /// <summary>
        /// Discharge to be defined at state level, if necessary
        /// </summary>
        public static readonly Table0112 DD15 = new("15", "Discharge to be defined at state level, if necessary", "15");
        /// <summary>
        /// Discharge to be defined at state level, if necessary
        /// </summary>
        public static readonly Table0112 DD16 = new("16", "Discharge to be defined at state level, if necessary", "16");
        /// <summary>
        /// Discharge to be defined at state level, if necessary
        /// </summary>
        public static readonly Table0112 DD17 = new("17", "Discharge to be defined at state level, if necessary", "17");
        /// <summary>
        /// Discharge to be defined at state level, if necessary
        /// </summary>
        public static readonly Table0112 DD18 = new("18", "Discharge to be defined at state level, if necessary", "18");
        /// <summary>
        /// Discharge to be defined at state level, if necessary
        /// </summary>
        public static readonly Table0112 DD19 = new("19", "Discharge to be defined at state level, if necessary", "19");
        /// <summary>
        /// Expired
        /// </summary>
        public static readonly Table0112 DD20 = new("20", "Expired (i.e. dead)", "20");
        /// <summary>
        /// Expired to be defined at state level, if necessary
        /// </summary>
        public static readonly Table0112 DD21 = new("21", "Expired to be defined at state level, if necessary", "21");
        /// <summary>
        /// Expired to be defined at state level, if necessary
        /// </summary>
        public static readonly Table0112 DD22 = new("22", "Expired to be defined at state level, if necessary", "22");
        /// <summary>
        /// Expired to be defined at state level, if necessary
        /// </summary>
        public static readonly Table0112 DD23 = new("23", "Expired to be defined at state level, if necessary", "23");
        /// <summary>
        /// Expired to be defined at state level, if necessary
        /// </summary>
        public static readonly Table0112 DD24 = new("24", "Expired to be defined at state level, if necessary", "24");
        /// <summary>
        /// Expired to be defined at state level, if necessary
        /// </summary>
        public static readonly Table0112 DD25 = new("25", "Expired to be defined at state level, if necessary", "25");
        /// <summary>
        /// Expired to be defined at state level, if necessary
        /// </summary>
        public static readonly Table0112 DD26 = new("26", "Expired to be defined at state level, if necessary", "26");
        /// <summary>
        /// Expired to be defined at state level, if necessary
        /// </summary>
        public static readonly Table0112 DD27 = new("27", "Expired to be defined at state level, if necessary", "27");
        /// <summary>
        /// Expired to be defined at state level, if necessary
        /// </summary>
        public static readonly Table0112 DD28 = new("28", "Expired to be defined at state level, if necessary", "28");
        /// <summary>
        /// Expired to be defined at state level, if necessary
        /// </summary>
        public static readonly Table0112 DD29 = new("29", "Expired to be defined at state level, if necessary", "29");
        /// <summary>
        /// Still patient or expected to return for outpatient services
        /// </summary>
        public static readonly Table0112 DD30 = new("30", "Still patient or expected to return for outpatient services (i.e. still a patient)", "30");
        /// <summary>
        /// Still patient to be defined at state level, if necessary
        /// </summary>
        public static readonly Table0112 DD31 = new("31", "Still patient to be defined at state level, if necessary (i.e. still a patient)", "31");
        /// <summary>
        /// Still patient to be defined at state level, if necessary
        /// </summary>
        public static readonly Table0112 DD32 = new("32", "Still patient to be defined at state level, if necessary (i.e. still a patient)", "32");
        /// <summary>
        /// Still patient to be defined at state level, if necessary
        /// </summary>
        public static readonly Table0112 DD33 = new("33", "Still patient to be defined at state level, if necessary (i.e. still a patient)", "33");
        /// <summary>
        /// Still patient to be defined at state level, if necessary
        /// </summary>
        public static readonly Table0112 DD34 = new("34", "Still patient to be defined at state level, if necessary (i.e. still a patient)", "34");
        /// <summary>
        /// Still patient to be defined at state level, if necessary
        /// </summary>
        public static readonly Table0112 DD35 = new("35", "Still patient to be defined at state level, if necessary (i.e. still a patient)", "35");
        /// <summary>
        /// Still patient to be defined at state level, if necessary
        /// </summary>
        public static readonly Table0112 DD36 = new("36", "Still patient to be defined at state level, if necessary (i.e. still a patient)", "36");
        /// <summary>
        /// Still patient to be defined at state level, if necessary
        /// </summary>
        public static readonly Table0112 DD37 = new("37", "Still patient to be defined at state level, if necessary (i.e. still a patient)", "37");
        /// <summary>
        /// Still patient to be defined at state level, if necessary
        /// </summary>
        public static readonly Table0112 DD38 = new("38", "Still patient to be defined at state level, if necessary (i.e. still a patient)", "38");
        /// <summary>
        /// Still patient to be defined at state level, if necessary
        /// </summary>
        public static readonly Table0112 DD39 = new("39", "Still patient to be defined at state level, if necessary (i.e. still a patient)", "39");
        /// <summary>
        /// Expired at home
        /// </summary>
        public static readonly Table0112 DD40 = new("40", "Expired (i.e. died) at home", "40");
        /// <summary>
        /// Expired in a medical facility; e.g., hospital, SNF, ICF, or free-standing hospice
        /// </summary>
        public static readonly Table0112 DD41 = new("41", "Expired (i.e. died) in a medical facility; e.g., hospital, SNF, ICF, or free standing hospice", "41");
        /// <summary>
        /// Expired - place unknown
        /// </summary>
        public static readonly Table0112 DD42 = new("42", "Expired (i.e. died) - place unknown", "42");
    /// <summary>
    /// Constructor
    /// </summary>
    public Table0112(string value, string description, string germanInterpretation)
    {
        // The register List is declared above the entries on purpose. Static field initializers
        // run in textual order, so moving List below the entries would leave it null while the
        // entries run this constructor, and type initialization would fail.
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        // Table0112 does not override Equals, so Contains compares references and a new instance
        // is never found. Every constructed instance is therefore appended, including ones made
        // through this public constructor outside the class. Such an instance with an existing
        // Value is added after the built-in entry and is never returned by lookup, because the
        // earlier entry matches first.
        if (!List.Contains(this)) List.Add(this);
    }
    /// <summary>
    /// Get Table Definition by Value or Description
    /// </summary>
    public static Table0112 GetTable0112(string matchname)
    {
        // A null or empty argument returns null without scanning. A code or description that is
        // not found also returns null, so callers must handle null either way.
        if (string.IsNullOrEmpty(matchname)) return null;
        // Matching is ordinal and ignores case, but it compares the whole string with no trimming
        // or padding. "01" finds DD01, while "1" or " 01" finds nothing. A description match works
        // too. Entries DD10 to DD19 share one description, so looking up that text always returns
        // DD10 because the first match in registration order wins. The same applies to DD21 to
        // DD29 and to DD31 to DD39. The null filter exists because List is public and mutable, so
        // callers can add null to it.
        return List
            .Where(item => item != null)
            .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
            .FirstOrDefault();
    }
    /// <summary>
    /// Get Value
    /// </summary>
    public override string ToString()
    {
        // Returning only the code means string formatting and interpolation emit the code, for
        // example "20" for DD20, and never the description.
        return Value;
    }
}
