/*
 * Lists four dispensing codes as static instances, each added to the shared List by its
 * constructor, and looks them up by code or English description. Each interpretation text repeats
 * the code.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0321
{
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;

    public Table0321(string value, string description, string germanInterpretation)
    {
        this.Value = value;
        this.Description = description;
        this.GermanInterpretation = germanInterpretation;
        if (!List.Contains(this))
        {
            List.Add(this);
        }
    }

    public static Table0321 GetTable0321(string matchname)
    {
        if (string.IsNullOrEmpty(matchname))
        {
            return null;
        }

        // Accepts either column, ignoring case: "ad" and "automatic dispensing" both return
        // AutomaticDispensing, and "f" returns FloorStock.
        return List
            .Where(item => item is not null)
            .Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase))
            .FirstOrDefault();
    }

    public override string ToString() => this.Value;

    /// <summary>
    /// Public and mutable, so callers can add entries, including null; the lookup above skips null
    /// entries.
    /// </summary>
    public static readonly List<Table0321> List = [];

    public static readonly Table0321 Traditional = new("TR", "Traditional", "TR");

    public static readonly Table0321 UnitDose = new("UD", "Unit Dose", "UD");

    public static readonly Table0321 FloorStock = new("F", "Floor Stock", "F");

    public static readonly Table0321 AutomaticDispensing = new("AD", "Automatic Dispensing", "AD");
}
