using System;
using System.Globalization;

namespace ACL.Sys
{
    /// <summary>
    /// Calendar helpers; weeks follow ISO 8601 (weeks start on Monday, week 1 holds the first
    /// Thursday of the year).
    /// </summary>
    public static class RelativeDateParser
    {
        public static int GetWeek(DateTime date) => ISOWeek.GetWeekOfYear(date);

        /// <summary>The ISO week-based year, which differs from the calendar year around New Year.</summary>
        public static int GetWeekYear(DateTime date) => ISOWeek.GetYear(date);

        public static int GetYear(DateTime date) => date.Year;

        public static int GetMonth(DateTime date) => date.Month;

        /// <summary>The Monday of the ISO week.</summary>
        public static DateTime FirstDateInWeek(int year, int week) => ISOWeek.ToDateTime(year, week, DayOfWeek.Monday);

        /// <summary>The Sunday of the ISO week.</summary>
        public static DateTime LastDateInWeek(int year, int week) => ISOWeek.ToDateTime(year, week, DayOfWeek.Sunday);
    }
}
