/*
 * Keeps four party-role codes as static instances that register themselves in List, and resolves a
 * two-letter code or an English description to an instance. List precedes the entries because
 * static initializers run top to bottom.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0334
{
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;

    public Table0334(string value, string description, string germanInterpretation)
    {
        this.Value = value;
        this.Description = description;
        this.GermanInterpretation = germanInterpretation;
        if (!List.Contains(this))
        {
            List.Add(this);
        }
    }

    public static Table0334 GetTable0334(string matchname)
    {
        if (string.IsNullOrEmpty(matchname))
        {
            return null;
        }

        // "ap" and "Associated Party" both return AssociatedParty. Text such as "patient " with a
        // trailing space matches nothing and returns null.
        return List
            .Where(item => item is not null)
            .Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase))
            .FirstOrDefault();
    }

    public override string ToString() => this.Value;

    public static readonly List<Table0334> List = [];

    public static readonly Table0334 Patient = new("PT", "Patient", "Patient");

    public static readonly Table0334 Guarantor = new("GT", "Guarantor", "Guarantor");

    public static readonly Table0334 Insured = new("IN", "Insured", "Insured");

    public static readonly Table0334 AssociatedParty = new("AP", "Associated party", "Associated party");
}
