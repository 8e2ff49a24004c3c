/*
 * Represents one calendar month as a month number and year. It converts to and from "month/year"
 * strings and DateTime, steps to neighbouring months and builds inclusive month ranges. Every
 * string helper parses through GetMonthYear, which turns any rejected input into (0, 0); the
 * DateTime helpers turn that pair into the default DateTime. Callers detect failure by comparing
 * against new DateTime(), or by getting null or an empty list. Instance members follow the same
 * path: FirstDate and LastDate delegate to the static int overloads, and the next/previous and
 * range walks step from FirstDate with AddMonths.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRARETIA;
using BRARETIA.IO;

namespace BRARETIA.Sys
{
    public struct MonthPeriod : IMonthPeriod, IDatePeriod, IComparable
    {
        /// <summary>
        /// Set to (0, 0) by the static constructor; IsEmpty, the next/previous properties and
        /// GetMonthPeriodList treat this value as "no month".
        /// </summary>
        public static readonly MonthPeriod Empty;

        public const char Separator = '/';

        public int Year { get; }

        public int MonthNo { get; }

        /// <summary>
        /// For Empty this returns 0 instead of passing month 0 to DateTime.DaysInMonth; for 2/2024
        /// it returns 29.
        /// </summary>
        public int Days => IsEmpty ? 0 : DateTime.DaysInMonth(Year, MonthNo);

        public DateTime FirstDate => GetFirstDate(MonthNo, Year);

        public DateTime LastDate => GetLastDate(MonthNo, Year);

        /// <summary>
        /// Empty stays Empty; otherwise the step goes through FirstDate, so 12/2024 becomes 1/2025.
        /// </summary>
        public MonthPeriod NextMonthPeriod => (IsEmpty ? Empty : GetNextMonthPeriod(this));

        public MonthPeriod PreviousMonthPeriod => (IsEmpty ? Empty : GetPreviousMonthPeriod(this));

        public bool IsEmpty => MonthNo == 0 && Year == 0;

        static MonthPeriod()
        {
            Empty = new MonthPeriod(0, 0);
        }

        /// <summary>
        /// Stores both values unchecked; a month outside 1..12 makes FirstDate and LastDate fall
        /// back to the default DateTime.
        /// </summary>
        public MonthPeriod(int monthno, int year)
        {
            MonthNo = monthno;
            Year = year;
        }

        public MonthPeriod(DateTime datum)
        {
            MonthNo = GetMonthNo(datum);
            Year = datum.Year;
        }

        /// <summary>
        /// The string form is "month/year"; any input GetMonthYear rejects leaves the value equal
        /// to Empty.
        /// </summary>
        public MonthPeriod(string monthno_year)
        {
            MonthNo = 0;
            Year = 0;

            var monthno_year_v = GetMonthYear(monthno_year);
            MonthNo = monthno_year_v.Key;
            Year = monthno_year_v.Value;
        }

        /// <summary>
        /// Returns the month as Key and the year as Value. It returns (0, 0) for null or
        /// whitespace, for a split that does not give exactly two parts, for a month outside 1..12
        /// and for a year outside 1..9999. RemoveEmptyEntries means "3//2024" still splits into two
        /// parts, while "3/2024/1" splits into three and is rejected.
        /// </summary>
        internal static KeyValuePair<int, int> GetMonthYear(string monthno_year)
        {
            if (string.IsNullOrWhiteSpace(monthno_year))
            {
                return new KeyValuePair<int, int>(0, 0);
            }

            var spl = monthno_year.Split(new char[] { Separator }, StringSplitOptions.RemoveEmptyEntries);
            if (spl.Length != 2)
            {
                return new KeyValuePair<int, int>(0, 0);
            }

            int monthno = Content.LoadInt32(spl.FirstOrDefault());
            if ((monthno < 1) || (monthno > 12))
            {
                return new KeyValuePair<int, int>(0, 0);
            }

            int year = Content.LoadInt32(spl[1]);
            if ((year < 1) || (year > 9999))
            {
                return new KeyValuePair<int, int>(0, 0);
            }

            return new KeyValuePair<int, int>(monthno, year);
        }

        public override string ToString()
        {
            // The month is written without padding and the year with four digits, so (3, 987)
            // becomes "3/0987"; GetNextMonth and GetPreviousMonth build the same shape.
            return MonthNo.ToString() + Separator + Year.ToString("0000");
        }

        public override int GetHashCode()
        {
            // Equal periods give equal hashes; for 3/2024 the value is 3 XOR 2024 = 2027.
            return MonthNo ^ Year;
        }

        /// <summary>
        /// Accepts any IMonthPeriod, including a boxed MonthPeriod, and compares only month number
        /// and year.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is IMonthPeriod))
            {
                return false;
            }

            var mp = (IMonthPeriod)obj;
            return (mp.MonthNo == MonthNo) && (mp.Year == Year);
        }

        public static explicit operator MonthPeriod(DateTime datum)
        {
            return new MonthPeriod(datum);
        }

        public static bool operator ==(MonthPeriod qi1, MonthPeriod qi2)
        {
            return (qi1.MonthNo == qi2.MonthNo) && (qi1.Year == qi2.Year);
        }

        public static bool operator !=(MonthPeriod qi1, MonthPeriod qi2)
        {
            return !(qi1 == qi2);
        }

        /// <summary>
        /// The ordering operators compare FirstDate, so Empty, whose FirstDate is the default
        /// DateTime, sorts before every valid month.
        /// </summary>
        public static bool operator >(MonthPeriod qi1, MonthPeriod qi2)
        {
            return qi1.FirstDate > qi2.FirstDate;
        }

        public static bool operator >=(MonthPeriod qi1, MonthPeriod qi2)
        {
            return qi1.FirstDate >= qi2.FirstDate;
        }

        public static bool operator <(MonthPeriod qi1, MonthPeriod qi2)
        {
            return qi1.FirstDate < qi2.FirstDate;
        }

        public static bool operator <=(MonthPeriod qi1, MonthPeriod qi2)
        {
            return qi1.FirstDate <= qi2.FirstDate;
        }

        public static int GetMonthNo(DateTime date)
        {
            return date.Month;
        }

        public static DateTime GetFirstDate(int monthno, int year)
        {
            // Year 0, month 0 or month 13 yields the default DateTime, which the other members of
            // this type treat as invalid.
            if ((year <= 0) || (monthno <= 0) || (monthno > 12))
            {
                return new DateTime();
            }

            return new DateTime(year, monthno, 1);
        }

        public static DateTime GetFirstDate(string monthno_year)
        {
            var monthno_year_v = GetMonthYear(monthno_year);
            var monthno = monthno_year_v.Key;
            var year = monthno_year_v.Value;
            if ((monthno == 0) || (year == 0))
            {
                return new DateTime();
            }

            return GetFirstDate(monthno, year);
        }

        public static DateTime GetLastDate(int monthno, int year)
        {
            if ((year <= 0) || (monthno <= 0) || (monthno > 12))
            {
                return new DateTime();
            }

            // DaysInMonth accounts for leap years: "2/2023" ends on the 28th and "2/2024" on the
            // 29th.
            int dayno = DateTime.DaysInMonth(year, monthno);
            return new DateTime(year, monthno, dayno);
        }

        public static DateTime GetLastDate(string monthno_year)
        {
            var monthno_year_v = GetMonthYear(monthno_year);
            var monthno = monthno_year_v.Key;
            var year = monthno_year_v.Value;
            if ((monthno == 0) || (year == 0))
            {
                return new DateTime();
            }

            return GetLastDate(monthno, year);
        }

        /// <summary>
        /// Returns null for an unparsable string. Otherwise it steps from the first day: "12/2024"
        /// gives 1 December 2024, then 1 January 2025, and the method returns "1/2025".
        /// </summary>
        public static string GetNextMonth(string monthno_year)
        {
            var first = GetFirstDate(monthno_year);
            if (first == new DateTime())
            {
                return null;
            }

            var next = first.AddMonths(1);
            return GetMonthNo(next).ToString() + Separator + next.Year.ToString("0000");
        }

        public static string GetPreviousMonth(string monthno_year)
        {
            var first = GetFirstDate(monthno_year);
            if (first == new DateTime())
            {
                return null;
            }

            var previous = first.AddMonths(-1);
            return GetMonthNo(previous).ToString() + Separator + previous.Year.ToString("0000");
        }

        /// <summary>
        /// Builds an inclusive list of month strings between the two bounds, given in either order;
        /// returns an empty list when either bound is null or unparsable.
        /// </summary>
        public static List<string> GetMonthList(string start, string ende)
        {
            var monthList = new List<string>();
            if ((start == null) || (ende == null))
            {
                return monthList;
            }

            if ((GetFirstDate(start) == new DateTime()) || (GetFirstDate(ende) == new DateTime()))
            {
                return monthList;
            }

            // Ordinal equality only catches identical text; months written differently fall
            // through to the walk.
            if (string.Equals(start, ende, StringComparison.Ordinal))
            {
                monthList.Add(start);
                return monthList;
            }

            // Reversed bounds are swapped, so ("2/2025", "11/2024") gives the same list as
            // ("11/2024", "2/2025").
            if (GetFirstDate(start) > GetFirstDate(ende))
            {
                string swap = start;
                start = ende;
                ende = swap;
            }

            // The walk compares first dates, and each step is produced in the same format that ToString
            // uses.
            for (string currentMonth = start; GetFirstDate(currentMonth) < GetFirstDate(ende); currentMonth = GetNextMonth(currentMonth))
            {
                monthList.Add(currentMonth);
            }

            // The loop stops before ende, so ende is appended here. For "11/2024" to "2/2025" the
            // loop adds 11/2024, 12/2024 and 1/2025, and this step adds "2/2025".
            if (!monthList.Contains(ende))
            {
                monthList.Add(ende);
            }

            return monthList;
        }

        /// <summary>
        /// Steps via FirstDate and AddMonths(1), so month 12 rolls into month 1 of the next year; a
        /// period whose FirstDate is the default DateTime gives Empty.
        /// </summary>
        public static MonthPeriod GetNextMonthPeriod(MonthPeriod monthPeriod)
        {
            var first = monthPeriod.FirstDate;
            if (first == default(DateTime))
            {
                return Empty;
            }

            return new MonthPeriod(first.AddMonths(1));
        }

        public static MonthPeriod GetPreviousMonthPeriod(MonthPeriod monthPeriod)
        {
            var first = monthPeriod.FirstDate;
            if (first == default(DateTime))
            {
                return Empty;
            }

            return new MonthPeriod(first.AddMonths(-1));
        }

        /// <summary>
        /// Builds an inclusive list of MonthPeriod values; unlike GetMonthList, the loop condition
        /// uses &lt;=, so the loop itself adds ende. Returns an empty list if either bound is Empty
        /// or has no valid first date, and swaps reversed bounds.
        /// </summary>
        public static List<MonthPeriod> GetMonthPeriodList(MonthPeriod start, MonthPeriod ende)
        {
            var monthList = new List<MonthPeriod>();
            if ((start == Empty) || (ende == Empty))
            {
                return monthList;
            }

            if ((start.FirstDate == default(DateTime)) || (ende.FirstDate == default(DateTime)))
            {
                return monthList;
            }

            if (start.FirstDate == ende.FirstDate)
            {
                monthList.Add(start);
                return monthList;
            }

            if (start.FirstDate > ende.FirstDate)
            {
                var swap = start;
                start = ende;
                ende = swap;
            }

            for (var currentMonth = start; currentMonth.FirstDate <= ende.FirstDate; currentMonth = GetNextMonthPeriod(currentMonth))
            {
                monthList.Add(currentMonth);
            }

            return monthList;
        }

        /// <summary>
        /// An object that is not an IMonthPeriod becomes null, and by Compare this instance then
        /// returns -1 against it.
        /// </summary>
        public int CompareTo(object obj)
        {
            return CompareTo(obj as IMonthPeriod);
        }

        public int CompareTo(IMonthPeriod monthPeriod)
        {
            return Compare(this, monthPeriod);
        }

        /// <summary>
        /// Orders by Year, then MonthNo; null sorts after any non-null value and two nulls compare
        /// equal.
        /// </summary>
        public static int Compare(IMonthPeriod monthPeriodA, IMonthPeriod monthPeriodB)
        {
            if (monthPeriodA == null && monthPeriodB == null)
            {
                return 0;
            }

            if (monthPeriodA == null)
            {
                return 1;
            }

            if (monthPeriodB == null)
            {
                return -1;
            }

            int compare = monthPeriodA.Year.CompareTo(monthPeriodB.Year);
            if (compare != 0)
            {
                return compare;
            }

            return monthPeriodA.MonthNo.CompareTo(monthPeriodB.MonthNo);
        }
    }
}
