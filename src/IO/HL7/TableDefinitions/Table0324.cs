/*
 * Defines twelve location-characteristic codes, each a three-letter code with an English
 * description. Every instance adds itself to List as it is constructed. GetTable0324 resolves text
 * against that list, so List must be declared before the entries for their constructors to have a
 * list to add to.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0324
{
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;

    public Table0324(string value, string description, string germanInterpretation)
    {
        this.Value = value;
        this.Description = description;
        this.GermanInterpretation = germanInterpretation;
        if (!List.Contains(this))
        {
            List.Add(this);
        }
    }

    public static Table0324 GetTable0324(string matchname)
    {
        if (string.IsNullOrEmpty(matchname))
        {
            return null;
        }

        // The whole string must match a whole code or a whole description. "gen" returns Gender,
        // but "Gender" returns null: it is neither "GEN" nor the full description "Gender of
        // patient(s)".
        return List
            .Where(item => item is not null)
            .Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase))
            .FirstOrDefault();
    }

    public override string ToString() => this.Value;

    /// <summary>
    /// Filled in declaration order, so a lookup scans Smoking first and TeachingLocation last.
    /// </summary>
    public static readonly List<Table0324> List = [];

    public static readonly Table0324 Smoking = new("SMK", "Smoking", "SMK");

    public static readonly Table0324 Licensed = new("LIC", "Licensed", "LIC");

    public static readonly Table0324 Implant = new("IMP", "Implant", "IMP");

    public static readonly Table0324 Shadow = new("SHA", "Shadow", "SHA");

    public static readonly Table0324 InfectiousDisease = new("INF", "Infectious disease", "INF");

    public static readonly Table0324 PrivacyLevel = new("PRL", "Privacy level", "PRL");

    public static readonly Table0324 LevelOfCare = new("LCR", "Level of care", "LCR");

    public static readonly Table0324 Overflow = new("OVR", "Overflow", "OVR");

    public static readonly Table0324 BedIsStaffed = new("STF", "Bed is staffed", "STF");

    public static readonly Table0324 BedIsSetUp = new("SET", "Bed is set up", "SET");

    /// <summary>
    /// A lookup by description must include the parenthesized suffix exactly, although case is
    /// ignored.
    /// </summary>
    public static readonly Table0324 Gender = new("GEN", "Gender of patient(s)", "GEN");

    public static readonly Table0324 TeachingLocation = new("TEA", "Teaching location", "TEA");
}
