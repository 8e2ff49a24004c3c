using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

/// <summary>
/// Identifier scheme codes, registered into List in declaration order. Several entries share one
/// description.
/// </summary>
public class Table0301
{
    /// <summary>
    /// Must precede the entry fields, or the constructors would call Contains on null.
    /// </summary>
    public static readonly List<Table0301> List = [];
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;

    public Table0301(string value, string description, string germanInterpretation)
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
    /// Returns the first code or description match in declaration order. For the shared description
    /// "These are reserved for locally defined coding schemes", that is always L, never M, N or
    /// "L,M,N". Null or empty input returns null.
    /// </summary>
    public static Table0301 GetTable0301(string matchname)
    {
        if (string.IsNullOrEmpty(matchname)) return null;
        return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
    }
    public static readonly Table0301 CAP = new Table0301("CAP", "CAP", "CAP"); // CAP
    public static readonly Table0301 CLIA = new Table0301("CLIA", "Clinical Laboratory Improvement Amendments", "CLIA"); // Clinical Laboratory Improvement Amendments
    public static readonly Table0301 CLIP = new Table0301("CLIP", "Clinical laboratory Improvement Program", "CLIP"); // Clinical laboratory Improvement Program
    public static readonly Table0301 DNS = new Table0301("DNS", "An Internet dotted name. Either in ASCII or as integers", "DNS"); // An Internet dotted name. Either in ASCII or as integers
    public static readonly Table0301 EUI64 = new Table0301("EUI64", "EUI64", "EUI64"); // EUI64
    /// <summary>
    /// Only the code "GUID" or "Same as UUID" finds this entry. The lookup does not map it to UUID.
    /// </summary>
    public static readonly Table0301 GUID = new Table0301("GUID", "Same as UUID", "GUID"); // Same as UUID
    public static readonly Table0301 HCD = new Table0301("HCD", "The CEN Healthcare Coding Scheme Designator. (Identifiers used in DICOM follow this assignment scheme.)", "HCD"); // The CEN Healthcare Coding Scheme Designator
    public static readonly Table0301 HL7 = new Table0301("HL7", "Reserved for future HL7 registration schemes", "HL7"); // Reserved for future HL7 registration schemes
    public static readonly Table0301 ISO = new Table0301("ISO", "An International Standards Organization Object Identifier", "ISO"); // An International Standards Organization Object Identifier
    /// <summary>
    /// Declared first of the four entries sharing this description, so a description lookup always
    /// resolves here.
    /// </summary>
    public static readonly Table0301 L = new Table0301("L", "These are reserved for locally defined coding schemes", "L"); // These are reserved for locally defined coding schemes
    public static readonly Table0301 M = new Table0301("M", "These are reserved for locally defined coding schemes", "M"); // These are reserved for locally defined coding schemes
    public static readonly Table0301 N = new Table0301("N", "These are reserved for locally defined coding schemes", "N"); // These are reserved for locally defined coding schemes
    /// <summary>
    /// The stored code contains commas, "L,M,N". Lookup by "L" returns L, not this entry. It is
    /// reachable only by the exact text "L,M,N", in any case.
    /// </summary>
    public static readonly Table0301 LMN = new Table0301("L,M,N", "These are reserved for locally defined coding schemes", "LMN"); // These are reserved for locally defined coding schemes
    public static readonly Table0301 NPI = new Table0301("NPI", "NPI", "NPI"); // NPI
    public static readonly Table0301 Random = new Table0301("Random", "Usually a base64 encoded string of random bits", "Random"); // Usually a base64 encoded string of random bits
    public static readonly Table0301 URI = new Table0301("URI", "Uniform Resource Identifier", "URI"); // Uniform Resource Identifier
    public static readonly Table0301 UUID = new Table0301("UUID", "The DCE Universal Unique Identifier", "UUID"); // The DCE Universal Unique Identifier
    /// <summary>
    /// Codes compare case-insensitively, so "X400" also matches.
    /// </summary>
    public static readonly Table0301 x400 = new Table0301("x400", "An X.400 MHS format identifier", "x400"); // An X.400 MHS format identifier
    public static readonly Table0301 x500 = new Table0301("x500", "An X.500 directory name", "x500"); // An X.500 directory name
    public override string ToString() { return Value; }
}
