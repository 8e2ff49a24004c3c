/*
 * Defines the allowed codes as static instances, each holding a code, an English description and
 * an interpretation text. Each constructor call appends the new instance to the shared static
 * List, and GetTable0316 searches that list, so a lookup sees only entries that have already been
 * constructed. List must stay declared above the entries: static initializers run in text order,
 * and without that order the constructor would call Add on a null list.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0316
{
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;

    public Table0316(string value, string description, string germanInterpretation)
    {
        this.Value = value;
        this.Description = description;
        this.GermanInterpretation = germanInterpretation;
        // Equals is not overridden, so Contains compares references and never finds a brand-new
        // instance; every construction appends, including any made outside this class.
        if (!List.Contains(this))
        {
            List.Add(this);
        }
    }

    public static Table0316 GetTable0316(string matchname)
    {
        if (string.IsNullOrEmpty(matchname))
        {
            return null;
        }

        // Compares against Value and Description, ignoring case, and returns the first hit in
        // declaration order: "y" gives Y and "unknown" gives U. Text that matches nothing gives
        // null, as null or empty input already does above.
        return List
            .Where(item => item is not null)
            .Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase))
            .FirstOrDefault();
    }

    /// <summary>
    /// Returns the bare code, so interpolating N yields "N" rather than its description.
    /// </summary>
    public override string ToString() => this.Value;

    public static readonly List<Table0316> List = [];

    public static readonly Table0316 F = new("F", "Yes, patient is a documented donor, but documentation is not on file", "F");

    public static readonly Table0316 I = new("I", "No, patient is not a documented donor, but information was provided", "I");

    public static readonly Table0316 N = new("N", "No, patient has not agreed to be a donor", "N");

    public static readonly Table0316 P = new("P", "Patient leaves organ donation decision to a specific person", "P");

    public static readonly Table0316 R = new("R", "Patient leaves organ donation decision to relatives", "R");

    public static readonly Table0316 U = new("U", "Unknown", "U");

    public static readonly Table0316 Y = new("Y", "Yes, patient is a documented donor and documentation is on file", "Y");
}
