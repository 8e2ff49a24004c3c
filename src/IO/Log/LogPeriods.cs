/*
 * Defines a fixed set of log-rotation periods, from yearly down to per-minute. For a timestamp it
 * gives the start of its period, the start of the next period, and a file name that embeds that
 * start as yyyyMMdd_HHmm followed by the period word. The six static instances are created in the
 * static region, and each registers itself from the private constructor in a case-insensitive name
 * dictionary that List exposes. Get turns free-text English or German spellings into one of these
 * instances. CurrentDate feeds NextDate and both filename builders, and DateByFilename reads the
 * stamp back out of a name built the same way.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace BRARETIA.IO.Log
{
    public class LogPeriods : IEquatable<LogPeriods>
    {
        public readonly string Name;
        public readonly string DescriptionEnglish;
        public readonly string DescriptionGerman;

        /// <summary>
        /// Values of the registry filled by the constructor, in the dictionary's own enumeration
        /// order, which is not necessarily the declaration order below.
        /// </summary>
        public static IReadOnlyCollection<LogPeriods> List => _ByName.Values;

        /// <summary>
        /// Each Is* flag compares Name by ordinal, case-sensitive equality with the matching static
        /// instance. The methods below test them in a fixed order and act on the first that
        /// matches.
        /// </summary>
        public bool IsYearly => Name == Yearly.Name;
        public bool IsDaily => Name == Daily.Name;
        public bool IsWeekly => Name == Weekly.Name;
        public bool IsMonthly => Name == Monthly.Name;
        public bool IsHourly => Name == Hourly.Name;
        public bool IsMinutly => Name == Minutly.Name;


        /// <summary>
        /// Private, so the six statics are the only instances. Registering by name overwrites any
        /// earlier entry whose name is equal ignoring case.
        /// </summary>
        private LogPeriods(string name, string descriptionenglish, string descriptiongerman)
        {
            Name = name;
            DescriptionEnglish = descriptionenglish;
            DescriptionGerman = descriptiongerman;

            _ByName[name] = this;
        }

        /// <summary>
        /// Returns null for null, empty or unrecognised text. Input is lowercased with the current
        /// culture before matching, so 'DAILY' and 'Täglich' both resolve. Single letters mix both
        /// languages: 'j' and 'y' mean yearly, 't' and 'd' daily, 's' (stunde) and 'h' hourly, and
        /// 'm' monthly. Minutes need at least 'min'.
        /// </summary>
        public static LogPeriods Get(string input)
        {
            if (string.IsNullOrEmpty(input))
            {
                return null;
            }

            switch (input.ToLower())
            {
                case "year":
                case "yearly":
                case "jahr":
                case "jährlich":
                case "jaehrlich":
                case "j":
                case "y":
                    return Yearly;

                case "taeglich":
                case "day":
                case "tag":
                case "daily":
                case "täglich":
                case "d":
                case "t":
                    return Daily;

                case "week":
                case "woche":
                case "weekly":
                case "wöchentlich":
                case "woechentlich":
                case "w":
                    return Weekly;

                case "monatlich":
                case "month":
                case "monat":
                case "monthly":
                case "m":
                    return Monthly;

                case "hour":
                case "stündlich":
                case "hourly":
                case "stunde":
                case "stuendlich":
                case "h":
                case "s":
                    return Hourly;

                case "minütlich":
                case "min":
                case "minutly":
                case "minute":
                case "everyminute":
                case "jede minute":
                case "every minute":
                case "minuetlich":
                    return Minutly;

                default:
                    return null;
            }
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>
        /// Equality is by Name ignoring case, and GetHashCode uses the same comparer, so the two
        /// agree in hashed collections. The null test is a reference comparison because no ==
        /// operator is defined here.
        /// </summary>
        public bool Equals(LogPeriods other)
        {
            if (other == null)
            {
                return false;
            }

            if (ReferenceEquals(this, other))
            {
                return true;
            }

            return string.Equals(Name, other.Name, StringComparison.OrdinalIgnoreCase);
        }

        public override bool Equals(object obj)
        {
            return obj is LogPeriods other && Equals(other);
        }

        public override int GetHashCode()
        {
            return StringComparer.OrdinalIgnoreCase.GetHashCode(Name);
        }

        /// <summary>
        /// Truncates a timestamp to the start of the period it falls in. DateTime.MinValue is
        /// treated as no date and returned unchanged, and MinValue is also returned for an instance
        /// matching no flag. Results built from lastwritedate.Date keep the input's Kind, while
        /// Monthly and Yearly build a new DateTime with unspecified Kind.
        /// </summary>
        public DateTime CurrentDate(
            DateTime lastwritedate)
        {
            if (lastwritedate == DateTime.MinValue)
            {
                return DateTime.MinValue;
            }

            if (IsMinutly)
            {
                // Example: 14:37:52 becomes 14:37:00, because the value is rebuilt from the date
                // plus whole hours and minutes, which drops seconds and ticks.
                var internaldate = lastwritedate.Date;
                internaldate = internaldate.AddHours(lastwritedate.Hour);
                return internaldate.AddMinutes(lastwritedate.Minute);
            }

            if (IsHourly)
            {
                var internaldate = lastwritedate.Date;
                return internaldate.AddHours(lastwritedate.Hour);
            }

            if (IsDaily)
            {
                return lastwritedate.Date;
            }

            if (IsWeekly)
            {
                // Steps back one day at a time until Sunday, at most six steps. A Wednesday at
                // 14:37 yields the preceding Sunday at 00:00, and a Sunday yields itself at
                // midnight.
                var day = lastwritedate.Date;
                while (day.DayOfWeek != DayOfWeek.Sunday)
                {
                    day = day.AddDays(-1);
                }

                return day;
            }

            if (IsMonthly)
            {
                return new DateTime(lastwritedate.Year, lastwritedate.Month, 1);
            }

            if (IsYearly)
            {
                return new DateTime(lastwritedate.Year, 1, 1);
            }

            return DateTime.MinValue;
        }

        /// <summary>
        /// Start of the following period, computed as CurrentDate plus one unit, so every moment
        /// inside a period maps to the same boundary. Example: Hourly with 14:37 gives 14:00 plus
        /// one hour, which is 15:00. Monthly adds a month to day 1, so month length never matters.
        /// </summary>
        public DateTime NextDate(DateTime lastwritedate)
        {
            if (lastwritedate == DateTime.MinValue)
            {
                return DateTime.MinValue;
            }

            if (IsMinutly)
            {
                var date = CurrentDate(lastwritedate);
                return date.AddMinutes(1);
            }

            if (IsHourly)
            {
                var date = CurrentDate(lastwritedate);
                return date.AddHours(1);
            }

            if (IsDaily)
            {
                var date = CurrentDate(lastwritedate);
                return date.AddDays(1);
            }

            if (IsWeekly)
            {
                var date = CurrentDate(lastwritedate);
                return date.AddDays(7);
            }

            if (IsMonthly)
            {
                var date = CurrentDate(lastwritedate);
                return date.AddMonths(1);
            }

            if (IsYearly)
            {
                var cd = CurrentDate(lastwritedate);
                return cd.AddYears(1);
            }

            return DateTime.MinValue;
        }

        /// <summary>
        /// Both filename methods return null when their computed date is MinValue, which happens
        /// for a MinValue input.
        /// </summary>
        public string CurrentFilename(string start, DateTime lastwritedate, string end)
        {
            var date = CurrentDate(lastwritedate);
            return Filename(start, date, end);
        }

        public string NextFilename(string start, DateTime lastwritedate, string end)
        {
            var date = NextDate(lastwritedate);
            return Filename(start, date, end);
        }

        /// <summary>
        /// Builds start, then a 13-character stamp, then '_' and the period word, then end.
        /// Example: Daily with start 'Log_' and end '.txt' gives, for any time on a day, 'Log_'
        /// plus that day's yyyyMMdd and then '_0000_Daily.txt'. The final Unknown branch is reached
        /// only by an instance matching no flag.
        /// </summary>
        private string Filename(string start, DateTime date, string end)
        {
            if (date == DateTime.MinValue)
            {
                return null;
            }

            if (IsMinutly)
            {
                return
                    $"{start}{date:yyyyMMdd_HHmm}_Minutly{end}";
            }

            if (IsHourly)
            {
                return
                    $"{start}{date:yyyyMMdd_HHmm}_Hourly{end}";
            }

            if (IsDaily)
            {
                return
                    $"{start}{date:yyyyMMdd_HHmm}_Daily{end}";
            }

            if (IsWeekly)
            {

                return
                    $"{start}{date:yyyyMMdd_HHmm}_Weekly{end}";
            }

            if (IsMonthly)
            {
                return
                    $"{start}{date:yyyyMMdd_HHmm}_Monthly{end}";
            }

            if (IsYearly)
            {
                return
                    $"{start}{date:yyyyMMdd_HHmm}_Yearly{end}";
            }

            return
                $"{start}{date:yyyyMMdd_HHmm}_Unknown{end}";
        }

        /// <summary>
        /// Reverse of Filename. It strips any directory, requires the given start and end ignoring
        /// case, and parses the 13 characters right after start as yyyyMMdd_HHmm with the invariant
        /// culture. Returns MinValue for an empty name, a missing start or end, a name not longer
        /// than start plus 13 characters, or an unparseable stamp. The period word between stamp
        /// and end is not checked, so any instance can read names built by another.
        /// </summary>
        public DateTime DateByFilename(
            string start,
            string filename,
            string end)
        {
            if (String.IsNullOrEmpty(filename))
            {
                return DateTime.MinValue;
            }
            var f = Path.GetFileName(filename);

            var i = 0;
            if (!String.IsNullOrEmpty(start))
            {
                if (!f.StartsWith(start, StringComparison.OrdinalIgnoreCase))
                {
                    return DateTime.MinValue;
                }
                i = start.Length;
            }

            if (!String.IsNullOrEmpty(end))
            {
                if (!f.EndsWith(end, StringComparison.OrdinalIgnoreCase))
                {
                    return DateTime.MinValue;
                }
                _ = end.Length;
            }

            const string format = "yyyyMMdd_HHmm";
            // Strictly greater, so at least one character must follow the stamp. Example: 'Log_'
            // plus stamp plus '_Daily.txt' has length 4 + 13 + 10 = 27, against a bound of 17.
            if (f.Length > i + format.Length)
            {
                var datestr = f.Substring(i, format.Length);
                var date = DateTime.MinValue;
                if (DateTime.TryParseExact(datestr, format,
                    CultureInfo.InvariantCulture, DateTimeStyles.AllowInnerWhite,
                    out date))
                {
                    return date;
                }
            }

            return DateTime.MinValue;
        }



        #region static

        /// <summary>
        /// Declared before the six instances because static initializers run in textual order and
        /// each constructor writes into this dictionary. Placed after them, it would still be null
        /// while they are constructed.
        /// </summary>
        private static readonly Dictionary<string, LogPeriods> _ByName =
                     new Dictionary<string, LogPeriods>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Name is what ToString returns, what the Is* flags compare, and the registry key. The two
        /// descriptions are not read in this class.
        /// </summary>
        public static readonly LogPeriods Yearly = new LogPeriods("Yearly", "Yearly", "Jährlich");
        public static readonly LogPeriods Daily = new LogPeriods("Daily", "Daily", "Täglich");
        public static readonly LogPeriods Weekly = new LogPeriods("Weekly", "Weekly", "Wöchentlich");
        public static readonly LogPeriods Monthly = new LogPeriods("Monthly", "Monthly", "Monatlich");
        public static readonly LogPeriods Hourly = new LogPeriods("Hourly", "Hourly", "Stündlich");
        public static readonly LogPeriods Minutly = new LogPeriods("Minutly", "Minutly", "Minütlich");



        #endregion
    }
}
