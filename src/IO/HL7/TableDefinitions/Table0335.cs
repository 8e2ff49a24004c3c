/*
 * Defines timing and frequency codes as static instances, each appended to List by its
 * constructor, and resolves text to them by exact code or description. The strings are matched
 * whole and never parsed, so codes whose descriptions speak of a frequency or number are only
 * literal codes here. Most entries pass null as the interpretation text; only MealRelatedTimings
 * and Once carry one.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0335
{
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;

    public Table0335(string value, string description, string germanInterpretation)
    {
        this.Value = value;
        this.Description = description;
        this.GermanInterpretation = germanInterpretation;
        if (!List.Contains(this))
        {
            List.Add(this);
        }
    }

    public static Table0335 GetTable0335(string matchname)
    {
        if (string.IsNullOrEmpty(matchname))
        {
            return null;
        }

        // Whole-string matching only: "prn" returns PRN and never PRNxxx, "c" returns C, and "c
        // (_cum_)" returns MealRelatedTimings through its description. "Q2D" returns null. The
        // interpretation text is never compared, so the null values cause no error here.
        return List
            .Where(item => item is not null)
            .Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase))
            .FirstOrDefault();
    }

    public override string ToString() => this.Value;

    public static readonly List<Table0335> List = [];

    /// <summary>
    /// Null interpretation, so callers reading GermanInterpretation on this and most other entries
    /// receive null.
    /// </summary>
    public static readonly Table0335 A = new("A", "Ante (before)", null);

    public static readonly Table0335 BID = new("BID", "twice a day at institution-specified times", null);

    public static readonly Table0335 C = new("C", "service is provided continuously between start time and stop time", null);

    public static readonly Table0335 D = new("D", "Cibus Diurnus (lunch)", null);

    public static readonly Table0335 I = new("I", "Inter", null);

    public static readonly Table0335 M = new("M", "Cibus Matutinus (breakfast)", null);

    /// <summary>
    /// The code is the whole word "MealRelatedTimings", which is what ToString returns; the short
    /// text "C (_cum_)" is in the description slot.
    /// </summary>
    public static readonly Table0335 MealRelatedTimings = new("MealRelatedTimings", "C (_cum_)", "Meal Related Timings");

    public static readonly Table0335 P = new("P", "Post (after)", null);

    public static readonly Table0335 PRN = new("PRN", "given as needed", null);

    /// <summary>
    /// Matched literally: only "PRNxxx" in any case finds it, not a code such as "PRN8".
    /// </summary>
    public static readonly Table0335 PRNxxx = new("PRNxxx", "where xxx is some frequency code", null);

    public static readonly Table0335 QD = new("QD", "every days", null);

    public static readonly Table0335 QH = new("QH", "Data", null);

    public static readonly Table0335 QHS = new("QHS", "every day before the hour of sleep", null);

    public static readonly Table0335 QJ = new("QJ", "repeats on a particular day of the week,", null);

    public static readonly Table0335 QL = new("QL", "every months (Lunar cycle)", null);

    public static readonly Table0335 QM = new("QM", "every minutes", null);

    public static readonly Table0335 QS = new("QS", "every seconds", null);

    public static readonly Table0335 QW = new("QW", "every weeks", null);

    public static readonly Table0335 QAM = new("QAM", "in the morning at institution-specified time", null);

    public static readonly Table0335 QID = new("QID", "four times a day at institution-specified times", null);

    public static readonly Table0335 QOD = new("QOD", "every other day", null);

    public static readonly Table0335 QPM = new("QPM", "in the evening at institution-specified time", null);

    public static readonly Table0335 QSHIFT = new("QSHIFT", "during each of three eight-hour shifts at institution-specified times", null);

    public static readonly Table0335 TID = new("TID", "three times a day at institution-specified times", null);

    public static readonly Table0335 U = new("U", "for future use, where is an interval specification as defined by the UNIX cron specification.", null);

    public static readonly Table0335 V = new("V", "Cibus Vespertinus (dinner)", null);

    /// <summary>
    /// Only the literal "xid" in any case matches; "5ID" returns null.
    /// </summary>
    public static readonly Table0335 xID = new("xID", "\"X\" times per day at institution-specified times, where X is a numeral 5 or greater.", null);

    /// <summary>
    /// One of two entries with a non-null interpretation, here repeating the description.
    /// </summary>
    public static readonly Table0335 Once = new("Once", "one time only", "one time only");
}
