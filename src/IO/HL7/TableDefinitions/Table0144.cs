/*
 * Defines seven coded entries whose codes are the digits "1" to "7", each with an English
 * description and a German text. Each entry adds itself to the static List as it is built, and
 * GetTable0144 searches that list. ToString returns the bare digit.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0144
{
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;

    public Table0144(string value, string description, string germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        // This runs during static initialization for the declared entries, so List must already be
        // assigned at that point.
        if (!List.Contains(this)) List.Add(this);
    }
    /// <summary>
    /// Gets an instance from a specified name
    /// </summary>
    public static Table0144 GetTable0144(string matchname)
    {
        // Returns null for null or empty input before the list is read.
        if (string.IsNullOrEmpty(matchname)) return null;
        // Only code and description are compared, so "2" or "employer" returns ES2, while the
        // German "Arbeitgeber" returns null.
        return List.Where(item => item != null)
            .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                           string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
            .FirstOrDefault();
    }

    public override string ToString()
    {
        return Value;
    }

    /// <summary>
    /// Declared before the entries so that it exists when their constructors add to it.
    /// </summary>
    public static readonly List<Table0144> List = new List<Table0144>();

    /// <summary>
    /// The field names carry an ES prefix, but the stored codes are the bare digits, and lookup and
    /// ToString both use the digits.
    /// </summary>
    public static readonly Table0144 ES1 = new Table0144("1","Insurance company" ,"Versicherung / Krankenkasse");
    public static readonly Table0144 ES2 = new Table0144("2","Employer" ,"Arbeitgeber");
    public static readonly Table0144 ES3 = new Table0144("3","Insured presented policy" ,"vorgelegte Versicherungspolice");
    public static readonly Table0144 ES4 = new Table0144("4","Insured presented card" ,"Vorgelegte Krankenversichertenkarte (KVK)");
    public static readonly Table0144 ES5 = new Table0144("5","Signed statement on file" ,"Unterschriebenene Bestätigung");
    public static readonly Table0144 ES6 = new Table0144("6","Verbal information" ,"mündliche Angabe");
    public static readonly Table0144 ES7 = new Table0144("7","None" ,"keine");
}
