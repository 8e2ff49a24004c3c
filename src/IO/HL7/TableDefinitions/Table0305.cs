/*
 * Holds location kinds with English and German labels, each added to the shared List by its
 * constructor as the static fields initialize in order. GetTable0305 maps a code or English label
 * to its entry, ignoring case, and returns null for anything else. ToString gives back the
 * one-letter code.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0305
{
    public static readonly List<Table0305> List = [];
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;

    public Table0305(string value, string description, string germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;

        if (!List.Contains(this))
        {
            List.Add(this);
        }
    }

    public static Table0305 GetTable0305(string matchname)
    {
        if (string.IsNullOrEmpty(matchname)) return null;
        return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
    }
    /// <summary>
    /// Lookups ignore GermanInterpretation, so "Klinik" returns null while "c" or "clinic" returns
    /// C.
    /// </summary>
    public static readonly Table0305 C = new Table0305("C", "Clinic", "Klinik"); // Clinic
    public static readonly Table0305 D = new Table0305("D", "Department", "Abteilung"); // Department
    public static readonly Table0305 H = new Table0305("H", "Home", "zu Hause"); // Home
    public static readonly Table0305 N = new Table0305("N", "Nursing Unit", "Station"); // Nursing Unit
    public static readonly Table0305 O = new Table0305("O", "Provider's Office", "Sprechzimmer"); // Provider's Office
    public static readonly Table0305 P = new Table0305("P", "Phone", "Telefon(zelle)"); // Phone
    /// <summary>
    /// S uses its code as its German text, so "S" and "SNF" are the only texts that reach it.
    /// </summary>
    public static readonly Table0305 S = new Table0305("S", "SNF", "S"); // SNF
    public override string ToString() { return Value; }
}
