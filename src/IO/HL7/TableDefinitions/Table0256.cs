/*
 * Lists timing codes relative to a challenge or dose as static entries; each constructor call
 * appends to List, and GetTable0256 scans that list for the first entry whose code or full
 * description equals the input ignoring case. Codes like "1H" repeat codes of Table0255, yet
 * resolve only against this class's own List. ToString returns the code, so an entry written out
 * and looked up again gives the same entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0256
    {
        public static readonly List<Table0256> List = new List<Table0256>();

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        /// <summary>
        /// The field name differs from the code "BS"; "bs" resolves to Baseline, but "baseline"
        /// returns null because the description is the longer text in parentheses.
        /// </summary>
        public static readonly Table0256 Baseline = new("BS", "Baseline (time just before the challenge)", "Baseline (time just before the challenge)"); 
        /// <summary>
        /// PEAK, TROUGH and RANDOM use words as codes, so "peak" resolves through the code without
        /// the long description.
        /// </summary>
        public static readonly Table0256 PEAK = new("PEAK", "The time post drug dose at which the highest drug level is reached (differs by drug)", "The time post drug dose at which the highest drug level is reached (differs by drug)"); 
        public static readonly Table0256 TROUGH = new("TROUGH", "The time post drug dose at which the lowest drug level is reached (varies with drug)", "The time post drug dose at which the lowest drug level is reached (varies with drug)"); 
        public static readonly Table0256 RANDOM = new("RANDOM", "Time from the challenge, or dose not specified. (random)", "Time from the challenge, or dose not specified. (random)"); 
        /// <summary>
        /// Minute codes end in M while month codes end in L, so "1M" resolves to Minute1 and "1L"
        /// to Month1.
        /// </summary>
        public static readonly Table0256 Minute1 = new("1M", "1 minute post challenge", "1 minute post challenge"); 
        public static readonly Table0256 Minutes2 = new("2M", "2 minutes post challenge", "2 minutes post challenge"); 
        public static readonly Table0256 Minutes3 = new("3M", "3 minutes post challenge", "3 minutes post challenge"); 
        public static readonly Table0256 Minutes4 = new("4M", "4 minutes post challenge", "4 minutes post challenge"); 
        public static readonly Table0256 Minutes5 = new("5M", "5 minutes post challenge", "5 minutes post challenge"); 
        public static readonly Table0256 Minutes6 = new("6M", "6 minutes post challenge", "6 minutes post challenge"); 
        public static readonly Table0256 Minutes7 = new("7M", "7 minutes post challenge", "7 minutes post challenge"); 
        public static readonly Table0256 Minutes8 = new("8M", "8 minutes post challenge", "8 minutes post challenge"); 
        public static readonly Table0256 Minutes9 = new("9M", "9 minutes post challenge", "9 minutes post challenge"); 
        public static readonly Table0256 Minutes10 = new("10M", "10 minutes post challenge", "10 minutes post challenge"); 
        public static readonly Table0256 Minutes15 = new("15M", "15 minutes post challenge", "15 minutes post challenge"); 
        public static readonly Table0256 Minutes20 = new("20M", "20 minutes post challenge", "20 minutes post challenge"); 
        public static readonly Table0256 Minutes25 = new("25M", "25 minutes post challenge", "25 minutes post challenge"); 
        public static readonly Table0256 Minutes30 = new("30M", "30 minutes post challenge", "30 minutes post challenge"); 
        /// <summary>
        /// The code "1H" is shared with Table0255.Hour1, but GetTable0256 searches only this
        /// class's List and returns Hours1.
        /// </summary>
        public static readonly Table0256 Hours1 = new("1H", "1 hour post challenge", "1 hour post challenge"); 
        public static readonly Table0256 Hours2 = new("2H", "2 hours post challenge", "2 hours post challenge"); 
        public static readonly Table0256 Hours2_5 = new("2.5H", "2 1/2 hours post challenge", "2 1/2 hours post challenge"); 
        public static readonly Table0256 Hours3 = new("3H", "3 hours post challenge", "3 hours post challenge"); 
        public static readonly Table0256 Hours4 = new("4H", "4 hours post challenge", "4 hours post challenge"); 
        public static readonly Table0256 Hours5 = new("5H", "5 hours post challenge", "5 hours post challenge"); 
        public static readonly Table0256 Hours6 = new("6H", "6 hours post challenge", "6 hours post challenge"); 
        public static readonly Table0256 Hours7 = new("7H", "7 hours post challenge", "7 hours post challenge"); 
        public static readonly Table0256 Hours8 = new("8H", "8 hours post challenge", "8 hours post challenge"); 
        /// <summary>
        /// The code contains a space and input is not trimmed or collapsed, so "8h shift" matches
        /// while "8HSHIFT" and "8H  SHIFT" return null.
        /// </summary>
        public static readonly Table0256 Hours8Shift = new("8H SHIFT", "8 hours aligned on nursing shifts", "8 hours aligned on nursing shifts"); 
        public static readonly Table0256 Hours12 = new("12H", "12 hours post challenge", "12 hours post challenge"); 
        public static readonly Table0256 Hours24 = new("24H", "24 hours post challenge", "24 hours post challenge"); 
        /// <summary>
        /// Unlike the minute, hour and month entries, the day descriptions lack "post challenge",
        /// so "2 days post challenge" returns null while "2 days" resolves to Days2.
        /// </summary>
        public static readonly Table0256 Days2 = new("2D", "2 days", "2 days"); 
        public static readonly Table0256 Days3 = new("3D", "3 days", "3 days"); 
        public static readonly Table0256 Days4 = new("4D", "4 days", "4 days"); 
        public static readonly Table0256 Days5 = new("5D", "5 days", "5 days"); 
        public static readonly Table0256 Days6 = new("6D", "6 days", "6 days"); 
        public static readonly Table0256 Days7 = new("7D", "7 days", "7 days"); 
        /// <summary>
        /// 7D and 1W are separate entries and no span is converted, so "7D" returns Days7 and "1W"
        /// returns Week1; 10D sits between them and 2W in List order.
        /// </summary>
        public static readonly Table0256 Week1 = new("1W", "1 week", "1 week"); 
        public static readonly Table0256 Days10 = new("10D", "10 days", "10 days"); 
        public static readonly Table0256 Weeks2 = new("2W", "2 weeks", "2 weeks"); 
        public static readonly Table0256 Weeks3 = new("3W", "3 weeks", "3 weeks"); 
        public static readonly Table0256 Weeks4 = new("4W", "4 weeks", "4 weeks"); 
        public static readonly Table0256 Month1 = new("1L", "1 month (30 days) post challenge", "1 month (30 days) post challenge"); 
        public static readonly Table0256 Months2 = new("2L", "2 months (60 days) post challenge", "2 months (60 days) post challenge"); 
        public static readonly Table0256 Months3 = new("3L", "3 months (90 days) post challenge", "3 months (90 days) post challenge");

        public Table0256(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            if (!List.Contains(this)) List.Add(this);
        }

        public static Table0256 GetTable0256(string matchname)
        {
            // Null or empty input returns null before List is scanned; otherwise the first match
            // in List order is returned, or null if none.
            if (String.IsNullOrEmpty(matchname)) return null;
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString()
        {
            // Returns the code, such as "8H SHIFT", not the description.
            return Value;
        }
    }
}
