/*
 * Defines seven location-relationship codes as static instances registered in List by their
 * constructor. GetTable0325 maps a code or description back to an instance. The interpretation
 * texts are the codes themselves.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0325
{
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;

    public Table0325(string value, string description, string germanInterpretation)
    {
        this.Value = value;
        this.Description = description;
        this.GermanInterpretation = germanInterpretation;
        if (!List.Contains(this))
        {
            List.Add(this);
        }
    }

    public static Table0325 GetTable0325(string matchname)
    {
        if (string.IsNullOrEmpty(matchname))
        {
            return null;
        }

        // Equality is exact apart from case, so "rx" returns RX and never RX2, and "second nearest
        // lab" returns LB2. A partial string such as "pharmacy" returns null.
        return List
            .Where(item => item is not null)
            .Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase))
            .FirstOrDefault();
    }

    public override string ToString() => this.Value;

    public static readonly List<Table0325> List = [];

    public static readonly Table0325 RX = new("RX", "Nearest pharmacy", "RX");

    public static readonly Table0325 RX2 = new("RX2", "Second nearest pharmacy", "RX2");

    public static readonly Table0325 LAB = new("LAB", "Nearest lab", "LAB");

    public static readonly Table0325 LB2 = new("LB2", "Second nearest lab", "LB2");

    public static readonly Table0325 DTY = new("DTY", "Nearest dietary location", "DTY");

    /// <summary>
    /// A lookup by description needs the literal "(es)" suffix; "location alias" returns null.
    /// </summary>
    public static readonly Table0325 ALI = new("ALI", "Location Alias(es)", "ALI");

    /// <summary>
    /// ToString on this entry yields "PAR".
    /// </summary>
    public static readonly Table0325 PAR = new("PAR", "Parent location", "PAR");
}
