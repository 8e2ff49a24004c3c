/*
 * Lists time-span codes as static entries that register themselves in List through the
 * constructor, and resolves a code or full description string back to its entry. Several codes,
 * such as "30M" and "1H", also appear in Table0256, but each class keeps its own List, so each
 * lookup sees only its own entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0255
    {
        public static readonly List<Table0255> List = new List<Table0255>();

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        /// <summary>
        /// The code is the single character "*", so "*" resolves here; a lookup by description must
        /// include the quote characters around unit.
        /// </summary>
        public static readonly Table0255 Asterisk = new("*", "(asterisk) Life of the \"unit\"", "(asterisk) Life of the \"unit\""); 
        public static readonly Table0255 Minutes30 = new("30M", "30 minutes", "30 minutes"); 
        public static readonly Table0255 Hour1 = new("1H", "1 hour", "1 hour"); 
        public static readonly Table0255 Hours2 = new("2H", "2 hours", "2 hours"); 
        /// <summary>
        /// The code contains a period, and input is not normalized, so "2.5h" matches while "2,5H"
        /// and "2.5 H" return null.
        /// </summary>
        public static readonly Table0255 Hours2_5 = new("2.5H", "2 1/2 hours", "2 1/2 hours"); 
        public static readonly Table0255 Hours3 = new("3H", "3 hours", "3 hours"); 
        public static readonly Table0255 Hours4 = new("4H", "4 hours", "4 hours"); 
        public static readonly Table0255 Hours5 = new("5H", "5 hours", "5 hours"); 
        public static readonly Table0255 Hours6 = new("6H", "6 hours", "6 hours"); 
        public static readonly Table0255 Hours7 = new("7H", "7 hours", "7 hours"); 
        public static readonly Table0255 Hours8 = new("8H", "8 hours", "8 hours"); 
        public static readonly Table0255 Hours12 = new("12H", "12 hours", "12 hours"); 
        public static readonly Table0255 Hours24 = new("24H", "24 hours", "24 hours"); 
        public static readonly Table0255 Days2 = new("2D", "2 days", "2 days"); 
        public static readonly Table0255 Days3 = new("3D", "3 days", "3 days"); 
        public static readonly Table0255 Days4 = new("4D", "4 days", "4 days"); 
        public static readonly Table0255 Days5 = new("5D", "5 days", "5 days"); 
        public static readonly Table0255 Days6 = new("6D", "6 days", "6 days"); 
        public static readonly Table0255 Week1 = new("1W", "1 week", "1 week"); 
        public static readonly Table0255 Weeks2 = new("2W", "2 weeks", "2 weeks"); 
        public static readonly Table0255 Weeks3 = new("3W", "3 weeks", "3 weeks"); 
        public static readonly Table0255 Weeks4 = new("4W", "4 weeks", "4 weeks"); 
        /// <summary>
        /// Month codes end in L, so "1L" resolves to Month1; its description reads "1 months (30
        /// days)", and "1 month" matches neither key and returns null.
        /// </summary>
        public static readonly Table0255 Month1 = new("1L", "1 months (30 days)", "1 months (30 days)"); 
        public static readonly Table0255 Months2 = new("2L", "2 months", "2 months"); 
        public static readonly Table0255 Months3 = new("3L", "3 months", "3 months"); 
        /// <summary>
        /// LU and Asterisk have different descriptions, so a description lookup picks one of them
        /// only by its exact text.
        /// </summary>
        public static readonly Table0255 LU = new("LU", "Life of the \"unit\" (for blood products).", "Life of the \"unit\" (for blood products)."); 
        /// <summary>
        /// Matching by description needs this whole sentence, so "spot" or "random" returns null;
        /// "pt" finds the entry through its code.
        /// </summary>
        public static readonly Table0255 PT = new("PT", "To identify measures at a point in time. This is a synonym for \"spot\" or \"random\" as applied to urine measurements.", "To identify measures at a point in time. This is a synonym for \"spot\" or \"random\" as applied to urine measurements.");

        public Table0255(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            if (!List.Contains(this)) List.Add(this);
        }

        public static Table0255 GetTable0255(string matchname)
        {
            if (String.IsNullOrEmpty(matchname)) return null;
            // No description here equals any code, and all codes and descriptions are distinct, so
            // at most one static entry can match a given input.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString()
        {
            return Value;
        }
    }
}
