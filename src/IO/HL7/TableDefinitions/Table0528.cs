#pragma warning disable CS1591
using System;
using System.Linq;
using System.Collections.Generic;

namespace BRARETIA.IO.HL7.TableDefinitions
{
	/// <summary>
    /// HL7 Table 0528 - Time selection (I.e.,  from the hour of sleep to before meals) 
	/// </summary>
    public class Table0528
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0528(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            // Contains compares by reference, since Equals is not overridden here. A newly built
            // instance is therefore never found and is always added, so two instances with the
            // same Value would both end up in the list.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        static public Table0528 GetTable0528(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // Matches Value or Description, ignoring case under ordinal rules, and returns the
            // first hit in List order, or null when nothing matches; GermanInterpretation is not
            // searched. For example, "hs" and "the hour of sleep (e.g., H18-22)" both return HS,
            // while "before meals" returns null because a description must match in full.
            return List.Where(item => item != null)
                .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault();
        }

        public override string ToString()
        {
            // Returns the bare code, so formatting an entry as a string yields, for example, "ACM"
            // rather than its description.
            return Value;
        }

        public static readonly List<Table0528> List = new List<Table0528>();
        public static readonly Table0528 HS = new Table0528("HS", @"the hour of sleep (e.g., H18-22)", @"the hour of sleep (e.g., H18-22)");
        public static readonly Table0528 AC = new Table0528("AC", @"before meal (from lat. ante cibus)", @"vor der Mahlzeit (from lat. Ante cibus)");
        public static readonly Table0528 PC = new Table0528("PC", @"after meal (from lat. post cibus)", @"after meal (from lat. post cibus)");
        public static readonly Table0528 IC = new Table0528("IC", @"between meals (from lat. inter cibus)", @"between meals (from lat. inter cibus)");
        public static readonly Table0528 ACM = new Table0528("ACM", @"before breakfast (from lat. ante cibus matutinus)", @"vor dem Frühstück (from lat. Ante cibus matutinus)");
        public static readonly Table0528 ACD = new Table0528("ACD", @"before lunch (from lat. ante cibus diurnus)", @"vor dem Mittagessen (from lat. Ante cibus diurnus)");
        public static readonly Table0528 ACV = new Table0528("ACV", @"before dinner (from lat. ante cibus vespertinus)", @"vor dem Abendessen (from lat. Ante cibus vespertinus)");
        public static readonly Table0528 PCM = new Table0528("PCM", @"after breakfast (from lat. post cibus matutinus)", @"after breakfast (from lat. post cibus matutinus)");
        public static readonly Table0528 PCD = new Table0528("PCD", @"after lunch (from lat. post cibus diurnus)", @"after lunch (from lat. post cibus diurnus)");
        public static readonly Table0528 PCV = new Table0528("PCV", @"after dinner (from lat. post cibus vespertinus)", @"after dinner (from lat. post cibus vespertinus)");
        public static readonly Table0528 ICM = new Table0528("ICM", @"between breakfast and lunch", @"between breakfast and lunch");
        public static readonly Table0528 ICD = new Table0528("ICD", @"between lunch and dinner", @"between lunch and dinner");
        public static readonly Table0528 ICV = new Table0528("ICV", @"between dinner and the hour of sleep", @"between dinner and the hour of sleep");
    }
}
#pragma warning restore CS1591
