/*
 * Represents a calendar quarter as a quarter number 1..4 and a year. It offers the same parse,
 * format, step and range operations as the month type, but on three-month blocks. GetQuarterYear
 * parses "quarter/year" strings and returns (0, 0) on any rejection; the string-based date helpers
 * map that pair to the default DateTime and the step helpers to null. FirstDate and LastDate come
 * from fixed quarter boundaries in the int overloads. Next/previous move FirstDate by three months
 * and map the result back through GetQuarterNo.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRARETIA;
using BRARETIA.IO;

namespace BRARETIA.Sys
{
    public struct QuarterPeriod : IQuarterPeriod, IDatePeriod, IComparable
    {
        /// <summary>
        /// Set to (0, 0) by the static constructor; IsEmpty, next/previous and GetQuarterPeriodList
        /// use it as "no quarter".
        /// </summary>
        public static readonly QuarterPeriod Empty;

        public const char Separator = '/';

        public int Year { get; }

        public int QuarterNo { get; }

        /// <summary>
        /// Counts both ends: Q1 2024 runs from 1 January to 31 March, a 90-day difference, so 91
        /// days, and Q1 2023 gives 90. A non-empty but invalid quarter has two default dates, a
        /// difference of 0, and also yields 0.
        /// </summary>
        public int Days => IsEmpty ? 0 : (LastDate - FirstDate).Days == 0 ? 0 : (LastDate - FirstDate).Days + 1;

        public DateTime FirstDate => GetFirstDate(QuarterNo, Year);

        public DateTime LastDate => GetLastDate(QuarterNo, Year);

        public QuarterPeriod NextQuarterPeriod => (IsEmpty ? Empty : GetNextQuarterPeriod(this));

        public QuarterPeriod PreviousQuarterPeriod => (IsEmpty ? Empty : GetPreviousQuarterPeriod(this));

        public bool IsEmpty => QuarterNo == 0 && Year == 0 ;

        static QuarterPeriod()
        {
            Empty = new QuarterPeriod(0, 0);
        }

        /// <summary>
        /// Stores both values unchecked; a quarter number outside 1..4 makes FirstDate and LastDate
        /// return the default DateTime.
        /// </summary>
        public QuarterPeriod(int quarterNo, int year)
        {
            QuarterNo = quarterNo;
            Year = year;
        }

        /// <summary>
        /// The year comes from the date and the quarter from its month through GetQuarterNo.
        /// </summary>
        public QuarterPeriod(DateTime datum)
        {
            QuarterNo = GetQuarterNo(datum);
            Year = datum.Year;
        }

        /// <summary>
        /// Any input GetQuarterYear rejects leaves the value equal to Empty.
        /// </summary>
        public QuarterPeriod(string quarterno_year)
        {
            QuarterNo = 0;
            Year = 0;

            var quarterno_year_v = GetQuarterYear(quarterno_year);
            QuarterNo = quarterno_year_v.Key;
            Year = quarterno_year_v.Value;
        }

        /// <summary>
        /// Returns the quarter as Key and the year as Value. It returns (0, 0) for null or
        /// whitespace, for anything other than two non-empty parts, for a quarter outside 1..4 and
        /// for a year outside 1..9999.
        /// </summary>
        internal static KeyValuePair<int, int> GetQuarterYear(string quarterno_year)
        {
            if (string.IsNullOrWhiteSpace(quarterno_year))
            {
                return new KeyValuePair<int, int>(0, 0);
            }

            var spl = quarterno_year.Split(new char[] { Separator }, StringSplitOptions.RemoveEmptyEntries);
            if (spl.Length != 2)
            {
                return new KeyValuePair<int, int>(0, 0);
            }

            int quarterno = Content.LoadInt32(spl.FirstOrDefault());
            if ((quarterno < 1) || (quarterno > 4))
            {
                return new KeyValuePair<int, int>(0, 0);
            }

            int year = Content.LoadInt32(spl[1]);
            if ((year < 1) || (year > 9999))
            {
                return new KeyValuePair<int, int>(0, 0);
            }

            return new KeyValuePair<int, int>(quarterno, year);
        }

        public override string ToString()
        {
            // The quarter is unpadded and the year padded to four digits: (2, 987) gives "2/0987".
            return QuarterNo.ToString() + Separator + Year.ToString("0000");
        }

        public override int GetHashCode()
        {
            // Equal quarters hash equally; 2/2024 gives 2 XOR 2024 = 2026.
            return QuarterNo ^ Year;
        }

        public override bool Equals(object obj)
        {
            // Accepts any IQuarterPeriod and compares only quarter number and year.
            if (!(obj is IQuarterPeriod))
            {
                return false;
            }

            var qp = (IQuarterPeriod)obj;
            return (qp.QuarterNo == QuarterNo) && (qp.Year == Year);
        }

        public static explicit operator QuarterPeriod(DateTime datum)
        {
            return new QuarterPeriod(datum);
        }

        public static bool operator ==(QuarterPeriod q1, QuarterPeriod q2)
        {
            return (q1.QuarterNo == q2.QuarterNo) && (q1.Year == q2.Year);
        }

        public static bool operator !=(QuarterPeriod q1, QuarterPeriod q2)
        {
            return !(q1 == q2);
        }

        /// <summary>
        /// Ordering by FirstDate puts Empty, whose first date is the default DateTime, before every
        /// valid quarter.
        /// </summary>
        public static bool operator >(QuarterPeriod q1, QuarterPeriod q2)
        {
            return q1.FirstDate > q2.FirstDate;
        }

        public static bool operator >=(QuarterPeriod q1, QuarterPeriod q2)
        {
            return q1.FirstDate >= q2.FirstDate;
        }

        public static bool operator <(QuarterPeriod q1, QuarterPeriod q2)
        {
            return q1.FirstDate < q2.FirstDate;
        }

        public static bool operator <=(QuarterPeriod q1, QuarterPeriod q2)
        {
            return q1.FirstDate <= q2.FirstDate;
        }

        public static int GetQuarterNo(DateTime date)
        {
            // Integer division groups months in threes: month 8 gives (7 / 3) + 1 = 3, and month
            // 12 gives (11 / 3) + 1 = 4.
            return ((date.Month - 1) / 3) + 1;
        }

        public static DateTime GetFirstDate(int quarterno, int year)
        {
            // Out-of-range input returns the default DateTime here, so the switch below only
            // receives 1..4.
            if ((year <= 0) || (quarterno <= 0) || (quarterno > 4))
            {
                return new DateTime();
            }

            // Each quarter starts on the first day of month 1, 4, 7 or 10.
            switch (quarterno)
            {
                case 1:
                    {
                        return new DateTime(year, 1, 1);
                    }
                case 2:
                    {
                        return new DateTime(year, 4, 1);
                    }
                case 3:
                    {
                        return new DateTime(year, 7, 1);
                    }
                case 4:
                    {
                        return new DateTime(year, 10, 1);
                    }

                default:
                    {
                        return new DateTime();
                    }
            }
        }

        /// <summary>
        /// Returns the default DateTime when GetQuarterYear rejects the string.
        /// </summary>
        public static DateTime GetFirstDate(string quarterno_year)
        {
            var quarterno_year_v = GetQuarterYear(quarterno_year);
            var quarterno = quarterno_year_v.Key;
            var year = quarterno_year_v.Value;
            if ((quarterno == 0) || (year == 0))
            {
                return new DateTime();
            }

            return GetFirstDate(quarterno, year);
        }

        public static DateTime GetLastDate(int quarterno, int year)
        {
            if ((year <= 0) || (quarterno <= 0) || (quarterno > 4))
            {
                return new DateTime();
            }

            // End dates are fixed per quarter: 31 March, 30 June, 30 September and 31 December. No
            // leap-year handling is needed, because February lies inside Q1 before its 31 March
            // end.
            switch (quarterno)
            {
                case 1:
                    {
                        return new DateTime(year, 3, 31);
                    }
                case 2:
                    {
                        return new DateTime(year, 6, 30);
                    }
                case 3:
                    {
                        return new DateTime(year, 9, 30);
                    }
                case 4:
                    {
                        return new DateTime(year, 12, 31);
                    }

                default:
                    {
                        return new DateTime();
                    }
            }
        }

        /// <summary>
        /// Mirrors the string overload of GetFirstDate, with the same default DateTime result on
        /// rejected input.
        /// </summary>
        public static DateTime GetLastDate(string quarterno_year)
        {
            var quarterno_year_v = GetQuarterYear(quarterno_year);
            var quarterno = quarterno_year_v.Key;
            var year = quarterno_year_v.Value;
            if ((quarterno == 0) || (year == 0))
            {
                return new DateTime();
            }

            return GetLastDate(quarterno, year);
        }

        /// <summary>
        /// Moves the first day forward three months and rederives the number: "4/2024" starts on 1
        /// October 2024, moves to 1 January 2025 and returns "1/2025". Returns null for unparsable
        /// input.
        /// </summary>
        public static string GetNextQuarter(string quarterno_year)
        {
            var first = GetFirstDate(quarterno_year);
            if (first == new DateTime())
            {
                return null;
            }

            var next = first.AddMonths(3);
            return GetQuarterNo(next).ToString() + Separator + next.Year.ToString("0000");
        }

        /// <summary>
        /// "1/2024" starts on 1 January 2024, moves back to 1 October 2023 and returns "4/2023".
        /// </summary>
        public static string GetPreviousQuarter(string quarterno_year)
        {
            var first = GetFirstDate(quarterno_year);
            if (first == new DateTime())
            {
                return null;
            }

            var next = first.AddMonths(-3);
            return GetQuarterNo(next).ToString() + Separator + next.Year.ToString("0000");
        }

        /// <summary>
        /// Builds an inclusive list of quarter strings between two bounds in either order. It is
        /// empty when either bound is null or unparsable; identical text returns a single entry.
        /// </summary>
        public static List<string> GetQuarterList(string start, string ende)
        {
            var quarterList = new List<string>();
            if ((start == null) || (ende == null))
            {
                return quarterList;
            }

            if ((GetFirstDate(start) == new DateTime()) || (GetFirstDate(ende) == new DateTime()))
            {
                return quarterList;
            }

            if (string.Equals(start, ende, StringComparison.Ordinal))
            {
                quarterList.Add(start);
                return quarterList;
            }

            // Reversed bounds are swapped, so the walk always moves forward in time.
            if (GetFirstDate(start) > GetFirstDate(ende))
            {
                string swap = start;
                start = ende;
                ende = swap;
            }

            // The walk compares first dates, and each step is produced in the same format that
            // ToString uses.
            for (string currentQuarter = start; GetFirstDate(currentQuarter) < GetFirstDate(ende); currentQuarter = GetNextQuarter(currentQuarter))
            {
                quarterList.Add(currentQuarter);
            }

            // The loop ends before ende, so ende is appended here. For "3/2024" to "2/2025" the
            // loop yields 3/2024, 4/2024 and 1/2025, and this step adds "2/2025".
            if (!quarterList.Contains(ende))
            {
                quarterList.Add(ende);
            }

            return quarterList;
        }

        /// <summary>
        /// Stepping three months from FirstDate rolls Q4 into Q1 of the following year; invalid
        /// periods give Empty.
        /// </summary>
        public static QuarterPeriod GetNextQuarterPeriod(QuarterPeriod quarterPeriod)
        {
            var first = quarterPeriod.FirstDate;
            if (first == default(DateTime))
            {
                return Empty;
            }

            return new QuarterPeriod(first.AddMonths(3));
        }

        public static QuarterPeriod GetPreviousQuarterPeriod(QuarterPeriod quarterPeriod)
        {
            var first = quarterPeriod.FirstDate;
            if (first == default(DateTime))
            {
                return Empty;
            }

            return new QuarterPeriod(first.AddMonths(-3));
        }

        /// <summary>
        /// Builds an inclusive list of QuarterPeriod values; the &lt;= condition lets the loop add
        /// ende itself. Empty or invalid bounds give an empty list, and reversed bounds are
        /// swapped.
        /// </summary>
        public static List<QuarterPeriod> GetQuarterPeriodList(QuarterPeriod start, QuarterPeriod ende)
        {
            var monthList = new List<QuarterPeriod>();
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

            for (var currentMonth = start; currentMonth.FirstDate <= ende.FirstDate; currentMonth = GetNextQuarterPeriod(currentMonth))
            {
                monthList.Add(currentMonth);
            }

            return monthList;
        }

        /// <summary>
        /// An object that is not an IQuarterPeriod becomes null, so this instance returns -1
        /// against it.
        /// </summary>
        public int CompareTo(object obj)
        {
            return CompareTo(obj as IQuarterPeriod);
        }

        public int CompareTo(IQuarterPeriod quarterPeriod)
        {
            return Compare(this, quarterPeriod);
        }

        /// <summary>
        /// Orders by Year, then QuarterNo; null sorts after non-null values and two nulls compare
        /// equal.
        /// </summary>
        public static int Compare(IQuarterPeriod quarterPeriodA, IQuarterPeriod quarterPeriodB)
        {
            if (quarterPeriodA == null && quarterPeriodB == null)
            {
                return 0;
            }

            if (quarterPeriodA == null)
            {
                return 1;
            }

            if (quarterPeriodB == null)
            {
                return -1;
            }

            int compare = quarterPeriodA.Year.CompareTo(quarterPeriodB.Year);
            if (compare != 0)
            {
                return compare;
            }

            return quarterPeriodA.QuarterNo.CompareTo(quarterPeriodB.QuarterNo);
        }
    }
}
