/*
 * Lists preference indicators for appointment timing: a preferred start, a preferred end and each
 * weekday. Each constructor registers its entry in the shared List as the static fields initialize
 * in order. GetTable0294 resolves a code or the full Description text to the first matching entry,
 * ignoring case, and ToString returns the code.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0294
{
    /// <summary>
    /// Must stay above the entry fields so that it already exists when their constructors add to
    /// it.
    /// </summary>
    public static readonly List<Table0294> List = [];
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;

    public Table0294(string value, string description, string germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;

        if (!List.Contains(this))
        {
            List.Add(this);
        }
    }

    public static Table0294 GetTable0294(string matchname)
    {
        if (string.IsNullOrEmpty(matchname)) return null;
        return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
    }
    public static readonly Table0294 Prefstart = new Table0294("Prefstart", "An indicator that there is a preferred start time for the appointment request, service or resource.", "Prefstart"); // Preferred Start Time
    /// <summary>
    /// The field CO carries the Value "Prefend", DE carries "Mon" and UC carries "Sat". Lookups go
    /// by Value or Description, never by field name, so "mon" returns DE while "CO" or "DE" matches
    /// nothing.
    /// </summary>
    public static readonly Table0294 CO = new Table0294("Prefend", "An indicator that there is a preferred end time for the appointment request, service or resource.", "Prefend"); // Preferred End Time
    public static readonly Table0294 DE = new Table0294("Mon", "An indicator that Monday is or is not preferred for the day on which the appointment will occur.", "Mon"); // Monday
    public static readonly Table0294 Tue = new Table0294("Tue", "An indicator that Tuesday is or is not preferred for the day on which the appointment will occur.", "Tue"); // Tuesday
    public static readonly Table0294 Wed = new Table0294("Wed", "An indicator that Wednesday is or is not preferred for the day on which the appointment will occur.", "Wed"); // Wednesday
    public static readonly Table0294 Thu = new Table0294("Thu", "An indicator that Thursday is or is not preferred for the day on which the appointment will occur.", "Thu"); // Thursday
    /// <summary>
    /// The Fri and Sat descriptions end in whitespace, and the description comparison keeps it. The
    /// sentence typed without that whitespace does not find them, but "Fri" and "Sat" do.
    /// </summary>
    public static readonly Table0294 Fri = new Table0294("Fri", "An indicator that Friday is or is not preferred for the day on which the appointment will occur. \t", "Fri"); // Friday
    public static readonly Table0294 UC = new Table0294("Sat", "An indicator that Saturday is or is not preferred for the day on which the appointment will occur. ", "Sat"); // Saturday
    public static readonly Table0294 Sun = new Table0294("Sun", "An indicator that Sunday is or is not preferred for the day on which the appointment will occur.", "Sun"); // Sunday
    public override string ToString() { return Value; }
}
