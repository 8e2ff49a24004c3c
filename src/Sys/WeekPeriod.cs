/*
 * Represents a week as a week number and year, validated against
 * System.Globalization.ISOWeek.GetWeeksInYear. It offers string parsing, formatting, stepping and
 * range operations. Week numbers and first/last dates come from ACL.Sys.RelativeDateParser, and
 * this type adds the range checks around those calls. Next/previous move FirstDate by seven days
 * and convert back through the DateTime constructor. Unlike the month and quarter types, the int
 * constructor throws for out-of-range values, and every comparison operator goes through Compare
 * instead of FirstDate.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRARETIA;
using BRARETIA.IO;

namespace BRARETIA.Sys
{
    public struct WeekPeriod : IWeekPeriod, IDatePeriod, IComparable
    {
        /// <summary>
        /// Set to (0, 0) by the static constructor; this is the only pair outside the week range
        /// that the validating constructor accepts.
        /// </summary>
        public static readonly WeekPeriod Empty;

        public const char Separator = '/';

        public int Year { get; }

        public int WeekNo { get; }

        /// <summary>
        /// Fixed at seven for any non-empty week.
        /// </summary>
        public int Days => IsEmpty ? 0 : 7;

        public DateTime FirstDate => GetFirstDate(WeekNo, Year);

        public DateTime LastDate => GetLastDate(WeekNo, Year);

        public WeekPeriod NextWeekPeriod => (IsEmpty ? Empty : GetNextWeekPeriod(this));

        public WeekPeriod PreviousWeekPeriod => (IsEmpty ? Empty : GetPreviousWeekPeriod(this));

        public bool IsEmpty => WeekNo == 0 && Year == 0;

        static WeekPeriod()
        {
            Empty = new WeekPeriod(0, 0);
        }

        /// <summary>
        /// Accepts (0, 0) for Empty, or a year in 1..9999 with a week from 1 up to that year's week
        /// count; anything else throws ArgumentOutOfRangeException for weekno. The year range is
        /// tested first because GetWeeksInYear itself throws outside 1..9999, and &amp;&amp; stops
        /// before reaching it.
        /// </summary>
        public WeekPeriod(int weekno, int year)
        {
            if ((weekno == 0 && year == 0)
                || ((year >= 1) && (year <= 9999) && (weekno >= 1) && (weekno <= System.Globalization.ISOWeek.GetWeeksInYear(year))))
            {
                WeekNo = weekno;
                Year = year;
            }

            else
            {
                throw new System.ArgumentOutOfRangeException(nameof(weekno), weekno, $"Woche {weekno}/{year} ist nicht darstellbar (erlaubt sind Woche 52/53 bzw. 0/0 für Empty).");
            }
        }

        /// <summary>
        /// Both parts come from RelativeDateParser and are assigned without the int constructor's
        /// range check; the year is the one GetWeekYear returns, not datum.Year.
        /// </summary>
        public WeekPeriod(DateTime datum)
        {
            WeekNo = GetWeekNo(datum);
            Year = GetWeekYear(datum);
        }

        /// <summary>
        /// Calls the string overload of GetWeekYear, which is the parser; a rejected string leaves
        /// the value equal to Empty.
        /// </summary>
        public WeekPeriod(string weekno_year)
        {
            WeekNo = 0;
            Year = 0;

            var monthno_year = GetWeekYear(weekno_year);
            WeekNo = monthno_year.Key;
            Year = monthno_year.Value;
        }

        /// <summary>
        /// Returns the week as Key and the year as Value. It returns (0, 0) for null or whitespace,
        /// for anything other than two non-empty parts, for a week outside 1..53 and for a year
        /// outside 1..9999.
        /// </summary>
        internal static KeyValuePair<int, int> GetWeekYear(string weekno_year)
        {
            if (string.IsNullOrWhiteSpace(weekno_year))
            {
                return new KeyValuePair<int, int>(0, 0);
            }

            var spl = weekno_year.Split(new char[] { Separator }, StringSplitOptions.RemoveEmptyEntries);
            if (spl.Length != 2)
            {
                return new KeyValuePair<int, int>(0, 0);
            }

            int weekno = Content.LoadInt32(spl.FirstOrDefault());
            if ((weekno < 1) || (weekno > 53))
            {
                return new KeyValuePair<int, int>(0, 0);
            }

            int year = Content.LoadInt32(spl[1]);
            if ((year < 1) || (year > 9999))
            {
                return new KeyValuePair<int, int>(0, 0);
            }

            // Checks the week against the year's actual count of 52 or 53: week 53 passes for 2020
            // but fails for 2024, which has 52 weeks. The year check above keeps GetWeeksInYear
            // from throwing.
            if (weekno > System.Globalization.ISOWeek.GetWeeksInYear(year))
            {
                return new KeyValuePair<int, int>(0, 0);
            }

            return new KeyValuePair<int, int>(weekno, year);
        }

        public override string ToString()
        {
            // The week is unpadded and the year four digits: (5, 987) gives "5/0987".
            return WeekNo.ToString() + Separator + Year.ToString("0000");
        }

        public override int GetHashCode()
        {
            // Equal weeks hash equally; 5/2024 gives 5 XOR 2024 = 2029.
            return WeekNo ^ Year;
        }

        public override bool Equals(object obj)
        {
            if (!(obj is IWeekPeriod))
            {
                return false;
            }

            var wp = (IWeekPeriod)obj;
            return (wp.WeekNo == WeekNo) && (wp.Year == Year);
        }

        public static explicit operator WeekPeriod(DateTime datum)
        {
            return new WeekPeriod(datum);
        }

        /// <summary>
        /// The operators box both operands to IWeekPeriod and use Compare, so they order by Year,
        /// then WeekNo, and never compute dates.
        /// </summary>
        public static bool operator ==(WeekPeriod w1, WeekPeriod w2)
        {
            return Compare(w1, w2) == 0;
        }

        public static bool operator !=(WeekPeriod w1, WeekPeriod w2)
        {
            return Compare(w1, w2) != 0;
        }

        public static bool operator >(WeekPeriod w1, WeekPeriod w2)
        {
            return Compare(w1, w2) > 0;
        }

        public static bool operator >=(WeekPeriod w1, WeekPeriod w2)
        {
            return Compare(w1, w2) >= 0;
        }

        public static bool operator <(WeekPeriod w1, WeekPeriod w2)
        {
            return Compare(w1, w2) < 0;
        }

        public static bool operator <=(WeekPeriod w1, WeekPeriod w2)
        {
            return Compare(w1, w2) <= 0;
        }

        public static int GetWeekNo(DateTime date)
        {
            return ACL.Sys.RelativeDateParser.GetWeek(date);
        }

        public static int GetWeekYear(DateTime date)
        {
            return ACL.Sys.RelativeDateParser.GetWeekYear(date);
        }

        public static DateTime GetFirstDate(int weekno, int year)
        {
            // The short-circuit order keeps GetWeeksInYear from receiving a year outside 1..9999;
            // an invalid pair yields the default DateTime.
            if ((year < 1) || (year > 9999) || (weekno < 1) || (weekno > System.Globalization.ISOWeek.GetWeeksInYear(year)))
            {
                return new DateTime();
            }

            return ACL.Sys.RelativeDateParser.FirstDateInWeek(year, weekno);
        }

        public static DateTime GetFirstDate(string weekno_year)
        {
            var weekno_year_v = GetWeekYear(weekno_year);
            var weekno = weekno_year_v.Key;
            var year = weekno_year_v.Value;
            if ((weekno == 0) || (year == 0))
            {
                return new DateTime();
            }

            return GetFirstDate(weekno, year);
        }

        public static DateTime GetLastDate(int weekno, int year)
        {
            if ((year < 1) || (year > 9999) || (weekno < 1) || (weekno > System.Globalization.ISOWeek.GetWeeksInYear(year)))
            {
                return new DateTime();
            }

            return ACL.Sys.RelativeDateParser.LastDateInWeek(year, weekno);
        }

        public static DateTime GetLastDate(string weekno_year)
        {
            var weekno_year_v = GetWeekYear(weekno_year);
            var weekno = weekno_year_v.Key;
            var year = weekno_year_v.Value;
            if ((weekno == 0) || (year == 0))
            {
                return new DateTime();
            }

            return GetLastDate(weekno, year);
        }

        /// <summary>
        /// Returns null for unparsable input. Otherwise it returns the week containing the first
        /// day plus seven days, formatted by ToString, so GetWeekNo and GetWeekYear decide how a
        /// year boundary is crossed.
        /// </summary>
        public static string GetNextWeek(string weekno_year)
        {
            var first = GetFirstDate(weekno_year);
            if (first == new DateTime())
            {
                return null;
            }

            return (new WeekPeriod(first.AddDays(7))).ToString();
        }

        public static string GetPreviousWeek(string weekno_year)
        {
            var first = GetFirstDate(weekno_year);
            if (first == new DateTime())
            {
                return null;
            }

            return (new WeekPeriod(first.AddDays(-7))).ToString();
        }

        /// <summary>
        /// Unlike GetMonthList, this parses both bounds into WeekPeriod values first, so every
        /// entry, start and ende included, comes back in ToString form. Returns an empty list for
        /// null or unparsable bounds.
        /// </summary>
        public static List<string> GetWeekList(string start, string ende)
        {
            var weekList = new List<string>();
            if ((start == null) || (ende == null))
            {
                return weekList;
            }

            var startWeek = new WeekPeriod(start);
            var endeWeek = new WeekPeriod(ende);
            if ((startWeek.FirstDate == default(DateTime)) || (endeWeek.FirstDate == default(DateTime)))
            {
                return weekList;
            }

            if (startWeek == endeWeek)
            {
                weekList.Add(startWeek.ToString());
                return weekList;
            }

            // Uses the Compare-based operator; reversed bounds are swapped so the walk always
            // moves forward.
            if (endeWeek < startWeek)
            {
                var swap = startWeek;
                startWeek = endeWeek;
                endeWeek = swap;
            }

            // The walk stops when it reaches ende by equality, and the FirstDate check ends it if
            // a step passes ende without matching. The loop never adds ende itself, so it is
            // appended below.
            for (var currentWeek = startWeek; currentWeek != endeWeek; currentWeek = currentWeek.NextWeekPeriod)
            {
                if (currentWeek.FirstDate > endeWeek.FirstDate)
                {
                    break;
                }

                weekList.Add(currentWeek.ToString());
            }

            if (!weekList.Contains(endeWeek.ToString()))
            {
                weekList.Add(endeWeek.ToString());
            }

            return weekList;
        }

        /// <summary>
        /// Invalid periods give Empty; otherwise the result is the week seven days after FirstDate,
        /// converted back through the DateTime constructor.
        /// </summary>
        public static WeekPeriod GetNextWeekPeriod(WeekPeriod weekPeriod)
        {
            var first = weekPeriod.FirstDate;
            if (first == default(DateTime))
            {
                return Empty;
            }

            return new WeekPeriod(first.AddDays(7));
        }

        public static WeekPeriod GetPreviousWeekPeriod(WeekPeriod weekPeriod)
        {
            var first = weekPeriod.FirstDate;
            if (first == default(DateTime))
            {
                return Empty;
            }

            return new WeekPeriod(first.AddDays(-7));
        }

        /// <summary>
        /// Builds an inclusive list; the &lt;= loop condition on FirstDate adds ende itself. Empty
        /// or invalid bounds give an empty list, and reversed bounds are swapped.
        /// </summary>
        public static List<WeekPeriod> GetWeekPeriodList(WeekPeriod start, WeekPeriod ende)
        {
            var weekList = new List<WeekPeriod>();
            if ((start == Empty) || (ende == Empty))
            {
                return weekList;
            }

            if ((start.FirstDate == default(DateTime)) || (ende.FirstDate == default(DateTime)))
            {
                return weekList;
            }

            if (start.FirstDate == ende.FirstDate)
            {
                weekList.Add(start);
                return weekList;
            }

            if (start.FirstDate > ende.FirstDate)
            {
                var swap = start;
                start = ende;
                ende = swap;
            }

            for (var currentWeek = start; currentWeek.FirstDate <= ende.FirstDate; currentWeek = GetNextWeekPeriod(currentWeek))
            {
                weekList.Add(currentWeek);
            }

            return weekList;
        }

        /// <summary>
        /// An object that is not an IWeekPeriod becomes null, and this instance returns -1 against
        /// it.
        /// </summary>
        public int CompareTo(object obj)
        {
            return CompareTo(obj as IWeekPeriod);
        }

        public int CompareTo(IWeekPeriod weekPeriod)
        {
            return Compare(this, weekPeriod);
        }

        /// <summary>
        /// Orders by Year, then WeekNo; null sorts after non-null values and two nulls compare
        /// equal. Because the operators rely on this, Empty (0/0) sorts before every valid week.
        /// </summary>
        public static int Compare(IWeekPeriod weekPeriodA, IWeekPeriod weekPeriodB)
        {
            if (weekPeriodA == null && weekPeriodB == null)
            {
                return 0;
            }

            if (weekPeriodA == null)
            {
                return 1;
            }

            if (weekPeriodB == null)
            {
                return -1;
            }

            int compare = weekPeriodA.Year.CompareTo(weekPeriodB.Year);
            if (compare != 0)
            {
                return compare;
            }

            return weekPeriodA.WeekNo.CompareTo(weekPeriodB.WeekNo);
        }
    }
}
