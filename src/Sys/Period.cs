/*
 * Declares read-only contracts for date ranges. IDatePeriod exposes first and last date, a day
 * count and an emptiness flag, and inherits IComparable so periods can be ordered. The derived
 * interfaces add the numbers that place a period in a month, quarter, semester, week, year or
 * decade. How Days relates to the two dates, and when IsEmpty holds, is left to implementers.
 */
using System;

namespace BRARETIA.Sys
{
    public interface IDatePeriod : IComparable
    {
        DateTime FirstDate
        {
            get;
        }

        DateTime LastDate
        {
            get;
        }

        int Days
        {
            get;
        }

        bool IsEmpty
        {
            get;
        }
    }

    public interface IMonthPeriod : IDatePeriod
    {
        int Year
        {
            get;
        }

        int MonthNo
        {
            get;
        }
    }

    public interface IDecadePeriod : IDatePeriod
    {
        int Decade
        {
            get;
        }
    }

    public interface IQuarterPeriod : IDatePeriod
    {
        /// <summary>
        /// Year is declared separately in several of these interfaces; one public Year property on
        /// a class implementing them all satisfies every one.
        /// </summary>
        int Year
        {
            get;
        }

        int QuarterNo
        {
            get;
        }
    }
    public interface ISemesterPeriod : IDatePeriod
    {
        int Year
        {
            get;
        }

        int SemesterNo
        {
            get;
        }
    }

    public interface IWeekPeriod : IDatePeriod
    {
        int Year
        {
            get;
        }

        int WeekNo
        {
            get;
        }
    }

    public interface IYearPeriod : IDatePeriod
    {
        int Year
        {
            get;
        }
    }
}
