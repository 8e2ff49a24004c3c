/*
 * Holds a closed set of coded entries as static read-only instances, each pairing a short code
 * with an English description and a German text. Every instance adds itself to the shared static
 * List while it is being built. GetTable0141 then searches that list by code or by English
 * description. ToString yields the code, so an entry written into text appears as its code.
 * Reading any static member first runs all the static initializers, which puts every entry in List
 * before the first lookup.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0141
{
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;

    /// <summary>
    /// The constructor is public, so an instance built anywhere else is also appended to the shared
    /// List and stays findable through GetTable0141 for the rest of the process.
    /// </summary>
    public Table0141(string value, string description, string germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        if (!List.Contains(this)) List.Add(this);
    }
    /// <summary>
    /// Gets an instance from a specified name
    /// </summary>
    public static Table0141 GetTable0141(string matchname)
    {
        // Null or empty input returns null without scanning the list, as does any string that
        // matches no entry.
        if (string.IsNullOrEmpty(matchname)) return null;
        // Compares the input with Value and with Description using ordinal, case-insensitive
        // rules, never with GermanInterpretation, and returns the first hit in List order: "e5"
        // gives E5 through its code, and "officers 3" gives O3 through its description.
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
    /// Static fields initialize in textual order, so this list must stay declared above the
    /// entries. If it were moved below them, each constructor would call Contains on a null list
    /// and the type would fail to initialize.
    /// </summary>
    public static readonly List<Table0141> List = new List<Table0141>();

    /// <summary>
    /// These register in declaration order, so List holds the nine E entries, then the nine O
    /// entries, then the four W entries.
    /// </summary>
    public static readonly Table0141 E1 = new Table0141("E1","Enlisted 1","Enlisted 1");
    public static readonly Table0141 E2 = new Table0141("E2","Enlisted 2","Enlisted 2");
    public static readonly Table0141 E3 = new Table0141("E3","Enlisted 3","Enlisted 3");
    public static readonly Table0141 E4 = new Table0141("E4","Enlisted 4","Enlisted 4");
    public static readonly Table0141 E5 = new Table0141("E5","Enlisted 5","Enlisted 5");
    public static readonly Table0141 E6 = new Table0141("E6","Enlisted 6","Enlisted 6");
    public static readonly Table0141 E7 = new Table0141("E7","Enlisted 7","Enlisted 7");
    public static readonly Table0141 E8 = new Table0141("E8","Enlisted 8","Enlisted 8");
    public static readonly Table0141 E9 = new Table0141("E9","Enlisted 9","Enlisted 9");
    public static readonly Table0141 O1 = new Table0141("O1","Officers 1","Officers 1");
    public static readonly Table0141 O2 = new Table0141("O2","Officers 2","Officers 2");
    public static readonly Table0141 O3 = new Table0141("O3","Officers 3","Officers 3");
    public static readonly Table0141 O4 = new Table0141("O4","Officers 4","Officers 4");
    public static readonly Table0141 O5 = new Table0141("O5","Officers 5","Officers 5");
    public static readonly Table0141 O6 = new Table0141("O6","Officers 6","Officers 6");
    public static readonly Table0141 O7 = new Table0141("O7","Officers 7","Officers 7");
    public static readonly Table0141 O8 = new Table0141("O8","Officers 8","Officers 8");
    public static readonly Table0141 O9 = new Table0141("O9","Officers 9","Officers 9");
    public static readonly Table0141 W1 = new Table0141("W1","Warrant Officers 1","Warrant Officers 1");
    public static readonly Table0141 W2 = new Table0141("W2","Warrant Officers 2","Warrant Officers 2");
    public static readonly Table0141 W3 = new Table0141("W3","Warrant Officers 3","Warrant Officers 3");
    public static readonly Table0141 W4 = new Table0141("W4","Warrant Officers 4","Warrant Officers 4");
}
