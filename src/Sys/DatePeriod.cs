/*
 * Holds a first and a last date as an immutable date range, with equality, ordering and
 * containment tests. Equality and Compare look at both dates, while the <, >, <= and >= operators
 * look only at FirstDate. Contains checks a date against the two bounds, and the caller picks for
 * each side whether that bound counts as inside. Overlaps builds on Contains: it tests both ends
 * of period2 and then walks each day of period2. Empty is the pair of DateTime.MinValue dates,
 * which IsEmpty detects and Days counts as zero.
 */
using System;

namespace BRARETIA.Sys
{
	public struct DatePeriod : IDatePeriod, IComparable
	{
		public readonly static DatePeriod Empty = new DatePeriod(DateTime.MinValue, DateTime.MinValue);

		/// <summary>
		/// Anzahl Tage in der <see cref="DatePeriod"/>.
		/// </summary>
		public int Days
		{
			get
			{
				if (IsEmpty) return 0;
				// Both ends are counted, so 1 to 3 January gives a difference of 2 and a result of
				// 3 days.
				var days = (LastDate - FirstDate).Days;
				// When both dates fall on the same day the difference is 0, and the result is 0
				// rather than 1.
				if (days == 0) return 0;
				return days + 1;
			}
		}
		public DateTime FirstDate { get; }
		public DateTime LastDate { get; }

		public bool IsEmpty => FirstDate == DateTime.MinValue && LastDate == DateTime.MinValue;

		/// <summary>
		/// 	Constructor
		/// </summary>
		/// <param name = "firstdate"></param>
		/// <param name = "lastdate"></param>
		public DatePeriod(DateTime firstdate, DateTime lastdate)
		{
			FirstDate = firstdate;
			LastDate = lastdate;
		}

		public override string ToString() => $"{FirstDate}-{LastDate}";
		public string ToString(string format) => $"{FirstDate.ToString(format)}-{LastDate.ToString(format)}";

		public override int GetHashCode() => FirstDate.GetHashCode() ^ LastDate.GetHashCode();

		public override bool Equals(object obj)
		{
			// Any IDatePeriod with the same two dates is equal to this period, not only another
			// DatePeriod.
			if (!(obj is IDatePeriod)) return false;
			var period = (IDatePeriod)obj;
			return period.FirstDate == FirstDate && period.LastDate == LastDate;
		}

		#region Implicit Operators

		public static implicit operator DatePeriod(YearPeriod period) => new DatePeriod(period.FirstDate, period.LastDate);
		public static implicit operator DatePeriod(SemesterPeriod period) => new DatePeriod(period.FirstDate, period.LastDate);
		public static implicit operator DatePeriod(QuarterPeriod period) => new DatePeriod(period.FirstDate, period.LastDate);
		public static implicit operator DatePeriod(MonthPeriod period) => new DatePeriod(period.FirstDate, period.LastDate);
		public static implicit operator DatePeriod(WeekPeriod period) => new DatePeriod(period.FirstDate, period.LastDate);

		#endregion

		#region Operators

		public static bool operator ==(DatePeriod p1, DatePeriod p2) => p1.FirstDate == p2.FirstDate && p1.LastDate == p2.LastDate;
		public static bool operator !=(DatePeriod p1, DatePeriod p2) => !(p1 == p2);

		/// <summary>
		/// These operators compare only FirstDate. Two periods with the same start but different
		/// ends are neither &lt; nor &gt; each other, yet == treats them as different.
		/// </summary>
		public static bool operator >(DatePeriod p1, DatePeriod p2) => p1.FirstDate > p2.FirstDate;
		public static bool operator >=(DatePeriod p1, DatePeriod p2) => p1.FirstDate >= p2.FirstDate;

		public static bool operator <(DatePeriod p1, DatePeriod p2) => p1.FirstDate < p2.FirstDate;
		public static bool operator <=(DatePeriod p1, DatePeriod p2) => p1.FirstDate <= p2.FirstDate;

		#endregion

		#region Contains / Overlaps

		/// <summary>
		/// Each flag picks an inclusive bound (&lt;=, &gt;=) or an exclusive one (&lt;, &gt;) for
		/// its side. With both flags false, a date equal to either end is outside the period.
		/// </summary>
		public static bool Contains(DatePeriod period, bool inclFistDate, bool inclLastDate, DateTime date)
		{
			if (inclFistDate && !inclLastDate) return period.FirstDate <= date && period.LastDate > date;
			if (inclFistDate && inclLastDate) return period.FirstDate <= date && period.LastDate >= date;
			if (!inclFistDate && !inclLastDate) return period.FirstDate < date && period.LastDate > date;
			// This is the remaining case: the first date is exclusive and the last date is
			// inclusive.
			return period.FirstDate < date && period.LastDate >= date;
		}
		public bool Contains(bool inclFistDate, bool inclLastDate, DateTime date) => Contains(this, inclFistDate, inclLastDate, date);

		public static bool Contains(DatePeriod period, bool inclFistDate, bool inclLastDate, DatePeriod innerperiod)
		{
			// Both ends of innerperiod must pass the same bound rules. The days between them are
			// not tested.
			if (!period.Contains(inclFistDate, inclLastDate, innerperiod.FirstDate)) return false;
			return period.Contains(inclFistDate, inclLastDate, innerperiod.LastDate);
		}
		public bool Contains(bool inclFistDate, bool inclLastDate, DatePeriod innerperiod) => Contains(this, inclFistDate, inclLastDate, innerperiod);

		public static bool Overlaps(DatePeriod period1, bool inclFistDate, bool inclLastDate, DatePeriod period2)
		{
			if (period1.Contains(inclFistDate, inclLastDate, period2.FirstDate)) return true;
			if (period1.Contains(inclFistDate, inclLastDate, period2.LastDate)) return true;
			// This walks period2 one day at a time, so the cost grows with its length. The walk
			// finds the case where period2 encloses period1, in which neither end of period2 lies
			// inside.
			for (var date = period2.FirstDate; date <= period2.LastDate; date = date.AddDays(1))
				if (period1.Contains(inclFistDate, inclLastDate, date)) return true;
			return false;
		}
		public bool Overlaps(bool inclFistDate, bool inclLastDate, DatePeriod period) => Overlaps(this, inclFistDate, inclLastDate, period);

		#endregion

		/// <summary>
		/// An argument that is not an IDatePeriod becomes null, and Compare ranks null last, so the
		/// result is -1.
		/// </summary>
		public int CompareTo(object obj) => CompareTo(obj as IDatePeriod);
		public int CompareTo(IDatePeriod datePeriod) => Compare(this, datePeriod);

		public static int Compare(IDatePeriod datePeriodA, IDatePeriod datePeriodB)
		{
			if (datePeriodA == null && datePeriodB == null) return 0;
			// A null period sorts after any non-null one.
			if (datePeriodA == null) return 1;
			if (datePeriodB == null) return -1;
			var result = DateTime.Compare(datePeriodA.FirstDate, datePeriodB.FirstDate);
			return result != 0 ? result : DateTime.Compare(datePeriodA.LastDate, datePeriodB.LastDate);
		}
	}
}
