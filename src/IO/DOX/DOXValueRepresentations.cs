/*
 * Defines a closed set of DICOM value representations, each created once at type initialization
 * and registered under both its full name and its two-letter code. Get resolves either form
 * regardless of case. GetValue parses a raw string into a .NET value according to the
 * representation, and SetValue formats dates back into strings. The constructor is private, so
 * these instances are the only ones, which lets GetValue pick its branch by reference comparison
 * with ==.
 */
namespace BRARETIA.IO.DOX;

using System;
using System.Collections.Generic;
using System.Globalization;
using System.Numerics;

/// <summary>
/// Represents a DICOM Value Representation (VR), which defines the data type and
/// formatting of a Data Element's Value in a DICOM data set.
/// </summary>
/// <remarks>
/// <para>
/// VR is defined in <a href="https://dicom.nema.org/medical/dicom/current/output/chtml/part05/chapter_6.html#sect_6.2">DICOM PS3.5, Section 6.2 (Value Representation)</a>,
/// with a full list of all defined VRs given in <a href="https://dicom.nema.org/medical/dicom/current/output/chtml/part05/sect_6.2.html#table_6.2-1">Table 6.2-1</a>.
/// </para>
/// <para>
/// <strong>Examples</strong>
/// <code>
/// DOXValueRepresentations vr = DOXValueRepresentations.Get("UI");
/// </code>
/// </para>
/// </remarks>
public class DOXValueRepresentations : IEquatable<DOXValueRepresentations>
{
    /// <summary>
    /// Both dictionaries must be declared before the static instances below. Static initializers
    /// run in text order and each constructor writes into these dictionaries, so moving them lower
    /// would leave them null during registration. Keys ignore case.
    /// </summary>
    static readonly Dictionary<string, DOXValueRepresentations> _ByName = new(StringComparer.OrdinalIgnoreCase);
    static readonly Dictionary<string, DOXValueRepresentations> _ByCode = new(StringComparer.OrdinalIgnoreCase);

    public static readonly DOXValueRepresentations AE = new("Application Entity", "AE");
    public static readonly DOXValueRepresentations AS = new("Age String", "AS");
    public static readonly DOXValueRepresentations AT = new("Attribute Tag", "AT");
    public static readonly DOXValueRepresentations CS = new("Code String", "CS");
    public static readonly DOXValueRepresentations DA = new("Date", "DA");
    public static readonly DOXValueRepresentations DL = new("Delimitation", "DL");
    public static readonly DOXValueRepresentations DS = new("Decimal String", "DS");
    public static readonly DOXValueRepresentations DT = new("Date Time", "DT");
    public static readonly DOXValueRepresentations FL = new("Floating Point Single", "FL");
    public static readonly DOXValueRepresentations FD = new("Floating Point Double", "FD");
    public static readonly DOXValueRepresentations IS = new("Integer String", "IS");
    public static readonly DOXValueRepresentations LO = new("Long String", "LO");
    public static readonly DOXValueRepresentations LT = new("Long Text", "LT");
    public static readonly DOXValueRepresentations OB = new("Other Byte String", "OB");
    public static readonly DOXValueRepresentations OF = new("Other Float String", "OF");
    public static readonly DOXValueRepresentations OW = new("Other Word String", "OW");
    public static readonly DOXValueRepresentations PN = new("Person Name", "PN");
    public static readonly DOXValueRepresentations SH = new("Short String", "SH");
    public static readonly DOXValueRepresentations SL = new("Signed Long", "SL");
    public static readonly DOXValueRepresentations SQ = new("Sequence of Items", "SQ");
    public static readonly DOXValueRepresentations SS = new("Signed Short", "SS");
    public static readonly DOXValueRepresentations ST = new("Short Text", "ST");
    public static readonly DOXValueRepresentations TM = new("Time", "TM");
    public static readonly DOXValueRepresentations UI = new("Unique Identifier", "UI");
    public static readonly DOXValueRepresentations UL = new("Unsigned Long", "UL");
    public static readonly DOXValueRepresentations UN = new("Unknown", "UN");
    public static readonly DOXValueRepresentations US = new("Unsigned Short", "US");
    public static readonly DOXValueRepresentations UT = new("Unlimited Text", "UT");

    /// <summary>
    /// The DICOM-defined full name of the value, e.g. "Application Entity" for AE
    /// </summary>
    public readonly string Name;
    /// <summary>
    /// The DICOM-defined code for the value, e.g. "AE" for Application Entity
    /// </summary>
    public readonly string Code;

    /// <summary>
    /// List the known value representations
    /// </summary>
    public static IReadOnlyCollection<DOXValueRepresentations> List => _ByName.Values;

    /// <summary>
    /// Uses the indexer rather than Add, so a repeated name or code would silently replace the
    /// earlier entry instead of throwing.
    /// </summary>
    private DOXValueRepresentations(string name, string code)
    {
        Name = name;
        Code = code;
        _ByName[name] = this;
        _ByCode[code] = this;
    }

    /// <summary>
    /// Return the DOXValueRepresentations instance for either the short or long name.
    ///
    /// Returns null if the name is empty or unknown.
    /// </summary>
    public static DOXValueRepresentations Get(string input)
    {
        // Full names are tried before codes; for example "Unique Identifier" and "ui" both return
        // UI. Input is not trimmed, so " UI" with a leading space returns null.
        if (string.IsNullOrWhiteSpace(input))
            return null;
        if (_ByName.TryGetValue(input, out var vrByName))
            return vrByName;
        if (_ByCode.TryGetValue(input, out var vrByCode))
            return vrByCode;
        return null;
    }

    public override string ToString()
    {
        return Name;
    }

    public bool Equals(DOXValueRepresentations other)
    {
        if (other == null)
            return false;
        if (ReferenceEquals(this, other))
            return true;
        return string.Equals(Name, other.Name, StringComparison.OrdinalIgnoreCase);
    }

    public override bool Equals(object obj)
    {
        return obj is DOXValueRepresentations vr && Equals(vr);
    }

    public override int GetHashCode()
    {
        // Equals compares Name ignoring case, and this hashes Name with the same comparer, so
        // equal instances always share a hash code.
        return StringComparer.OrdinalIgnoreCase.GetHashCode(Name);
    }

    /// <summary>
    /// The class defines no operator ==, so each == below is a reference comparison. Text-like,
    /// binary and sequence representations return the input string unchanged. A null vr, or a null
    /// or empty value, returns null before any parsing.
    /// </summary>
    public static object GetValue(DOXValueRepresentations vr, string value)
    {
        if (vr == null)
            return null;
        if (string.IsNullOrEmpty(value))
            return null;
        /*
         * DICOM Standard
         * https://dicom.nema.org/medical/dicom/current/output/chtml/part05/sect_6.2.html#table_6.2-1
         */
        if (vr == AE)
            return value;
        if (vr == AS)
            return value;
        if (vr == AT)
            return value;
        if (vr == CS)
            return value;
        // A value containing a dot is read as yyyy.MM.dd, and any other value as yyyyMMdd.
        // TryParseExact leaves DateTime.MinValue on failure, so a malformed date returns MinValue
        // instead of throwing.
        if (vr == DA)
        {
            if (value.Contains("."))
            {
                var result = DateTime.MinValue;
                DateTime.TryParseExact(value, "yyyy.MM.dd", CultureInfo.InvariantCulture, DateTimeStyles.None,
                    out result);
                return result;
            }
            else
            {
                var result = DateTime.MinValue;
                DateTime.TryParseExact(value, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None,
                    out result);
                return result;
            }
        }
        if (vr == DL)
            return value;
        // Every numeric branch uses TryParse with NumberStyles.Any and the invariant culture, so
        // input such as "1,000" or "(5)" is accepted. Unparsable or out-of-range text yields a
        // boxed 0 of the target type; for example, IS with "2147483648" exceeds int and returns 0.
        if (vr == DS)
        {
            decimal.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out var result);
            return result;
        }
        // A 26-character value is yyyyMMddHHmmss.ffffff plus an offset such as "+0100": 14 + 1 + 6
        // + 5 = 26. A colon goes in before the last two characters to make "+01:00", the form zzz
        // expects, and the result is converted to local time. A 14-character value has no fraction
        // or offset. Both paths use ParseExact, which throws FormatException on malformed input.
        if (vr == DT)
        {
            // PS3.5 Table 6.2-1
            if (value.Length == 26)
                return DateTime.ParseExact(value.Substring(0, 24) + ":" + value.Substring(24, 2),
                    "yyyyMMddHHmmss.ffffffzzz", CultureInfo.InvariantCulture);
            else
            if (value.Length == 14)
                return DateTime.ParseExact(value,
                    "yyyyMMddHHmmss", CultureInfo.InvariantCulture);
            // Any other length, such as a shorter fraction or no offset, is handed to
            // Content.LoadDateTime.
            return Content.LoadDateTime(value);
        }
        if (vr == FL)
        {
            float.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out var result);
            return result;
        }
        if (vr == FD)
        {
            double.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out var result);
            return result;
        }
        if (vr == IS)
        {
            int.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out var result);
            return result;
        }
        if (vr == LO)
            return value;
        if (vr == LT)
            return value;
        if (vr == OB)
            return value;
        if (vr == OF)
            return value;
        if (vr == OW)
            return value;
        if (vr == PN)
            return value;
        if (vr == SH)
            return value;
        if (vr == SL)
        {
            int.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out var result);
            return result;
        }
        if (vr == SQ)
            return value;
        if (vr == SS)
        {
            short.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out var result);
            return result;
        }
        if (vr == ST)
            return value;
        if (vr == TM)
        {
            // The value is parsed with a prefix of "HHmmss.ffffff" as long as the value: "1230"
            // uses "HHmm" and "123045.5" uses "HHmmss.f". Values longer than thirteen characters
            // make Substring throw, and ParseExact throws on mismatches. With no date in the
            // format, the result carries the current date.
            if (value.Length < 3)
                return null;
            var format = "HHmmss.ffffff";
            format = format.Substring(0, value.Length);
            return DateTime.ParseExact(value, format, CultureInfo.InvariantCulture);
        }
        if (vr == UI)
            return value;
        if (vr == UL)
        {
            ulong.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out var result);
            return result;
        }
        if (vr == UN)
            return value;
        if (vr == US)
        {
            ushort.TryParse(value, NumberStyles.Any, CultureInfo.InvariantCulture, out var result);
            return result;
        }
        if (vr == UT)
            return value;
        return null;
    }

    /// <summary>
    /// Instance form of the static GetValue, applied with this representation.
    /// </summary>
    public object GetValue(string value)
    {
        return GetValue(this, value);
    }

    /// <summary>
    /// Only DateTime values under DA or DT produce a string; every other combination, including a
    /// null vr, returns null.
    /// </summary>
    public static string SetValue(DOXValueRepresentations vr, object value)
    {
        if (vr == DA)
        {
            if (value is DateTime v)
            {
                // MinValue is what GetValue returns for an unparsable DA value, so it is written
                // back as null rather than as a year-one date.
                if (v == DateTime.MinValue)
                    return null;
                // This uses the invariant culture's calendar, like the parser above.
                return v.ToString("yyyyMMdd", CultureInfo.InvariantCulture);
            }
        }
        else
        if (vr == DT)
        {
            if (value is DateTime)
            {
                // Removing the colon turns "+01:00" into "+0100", the 26-character form that
                // GetValue reads back. The invariant culture keeps the calendar Gregorian.
                return ((DateTime)value).ToString("yyyyMMddHHmmss.ffffffzzz", CultureInfo.InvariantCulture).Replace(":","");
            }
        }
        return null;
    }
}
