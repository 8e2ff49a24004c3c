using System.Collections.Generic;
using System;
using BRARETIA.IO;

namespace BRARETIA.Sys
{
  #region YearPeriod

  /// <summary>
  /// Repräsentiert einen Zeitraum (Jahr)
  /// </summary>
  public struct YearPeriod : IYearPeriod, IDatePeriod, IComparable
  {
    /// <summary>
    /// Leeres Jahr 
    /// </summary>
    public readonly static YearPeriod Empty;

    /// <summary>
    /// Jahr der Datumsperiode
    /// </summary>
    public int Year
    {
      get;
    }
    /// <summary>
    /// Anzahl der lb. Tage in dieser Datumsperiode
    /// </summary>
    public int Days
    {
      get
      {
        // An empty year reports zero days rather than the span between two default dates.
        if (IsEmpty)
          return 0;
        // Both dates are midnight, so the +1 below counts the last day, e.g. 2024 gives 365 + 1 =
        // 366 days.
        int days = (LastDate - FirstDate).Days;
        if (days == 0)
          return 0;

        return days + 1;
      }
    }

    /// <summary>
    /// Erstes Datum des Jahres
    /// </summary>
    public DateTime FirstDate
    {
      get => GetFirstDate(Year);
    }
    /// <summary>
    /// Letztes Datum des Jahres
    /// </summary>
    public DateTime LastDate
    {
      get => GetLastDate(Year);
    }
    /// <summary>
    /// Das nächste Jahr vom aktuellen
    /// </summary>
    public YearPeriod NextYearPeriod
    {
      get => IsEmpty ? Empty : GetNextYearPeriod(this);
    }
    /// <summary>
    /// Das vorherige Jahr vom aktuellen
    /// </summary>
    public YearPeriod PreviousYearPeriod
    {
      get => IsEmpty ? Empty : GetPreviousYearPeriod(this);
    }
    /// <summary>
    /// Gibt an, ob es sich um ein leeres Jahr handelt (Default(0))
    /// </summary>
    public bool IsEmpty
    {
      // Only year 0 counts as empty. Negative years are not empty, but their dates are still
      // default.
      get => (Year == 0);
    }

    /// <summary>
    /// Empty is year 0, the same value as default(YearPeriod).
    /// </summary>
    static YearPeriod()
    {
      Empty = new(0);
    }
    /// <summary>
    /// Erstellt eine neue Datumsperiode
    /// </summary>
    /// <param name="year">Jahr</param>
    public YearPeriod(int year)
    {
      Year = year;
    }
    /// <summary>
    /// Erstellt ein neues Jahr vom übergebenen Datum
    /// </summary>
    /// <param name="datum">Datum</param>
    public YearPeriod(DateTime datum)
    {
      Year = datum.Year;
    }
    /// <summary>
    /// Erstellt ein neues Jahr vom übergebenen Jahr.
    /// </summary>
    /// <param name="year">Jahr</param>
    public YearPeriod(string year)
    {
      Year = GetYear(year);
    }

    /// <summary>
    /// Ausgabe als Jahr im Format "yyyy"
    /// </summary>
    /// <returns>Formatiertes Jahr</returns>
    public override string ToString()
    {
      // Years below 1000 are zero-padded, e.g. 987 becomes "0987".
      return Year.ToString("0000");
    }
    /// <summary>
    /// HashCode des Jahr = Jahr (hasCode)
    /// </summary>
    /// <returns>HashCode</returns>
    /// <seealso cref="Object.GetHashCode"/>
    public override int GetHashCode()
    {
      return Year.GetHashCode();
    }
    /// <summary>
    /// Vergleicht dieses Objekt auf Gleichheit mit einem anderen Jahr
    /// </summary>
    /// <param name="obj">Zu vergleichendes Jahr</param>
    /// <returns>true = Jahr bei Jahr gleich</returns>
    public override bool Equals(object? obj)
    {
      // Any IYearPeriod with the same year counts as equal.
      if (obj is not IYearPeriod)
        return false;

      return ((IYearPeriod)obj).Year == Year;
    }
    /// <summary>
    /// Erstellt ein neues Jahr aus übergebenem Datum 
    /// </summary>
    /// <param name="datum">Datum</param>
    public static explicit operator YearPeriod(DateTime datum)
    {
      return new(datum);
    }
    /// <summary>
    /// Vergleicht 2 Jahre auf Gleicheit
    /// </summary>
    /// <param name="qi1">Linke Seite</param>
    /// <param name="qi2">Rechte Seite</param>
    /// <returns>true = Gleich</returns>
    public static bool operator ==(YearPeriod qi1, YearPeriod qi2)
    {
      return (qi1.Year == qi2.Year);
    }
    /// <summary>
    /// Vergleicht 2 Jahre auf Ungleicheit
    /// </summary>
    /// <param name="qi1">Linke Seite</param>
    /// <param name="qi2">Rechte Seite</param>
    /// <returns>false = Gleich</returns>
    public static bool operator !=(YearPeriod qi1, YearPeriod qi2)
    {
      return !(qi1 == qi2);
    }
    /// <summary>
    /// Vergleicht 2 Jahre auf >
    /// </summary>
    /// <param name="qi1">Linke Seite</param>
    /// <param name="qi2">Rechte Seite</param>
    /// <returns>true, falls linkes Jahr > rechtes Jahr</returns>
    public static bool operator >(YearPeriod qi1, YearPeriod qi2)
    {
      // The comparison uses first dates, so all years ≤ 0 compare as equal to each other and below
      // every valid year.
      return (qi1.FirstDate > qi2.FirstDate);
    }
    /// <summary>
    /// Vergleicht 2 Jahre auf >=
    /// </summary>
    /// <param name="qi1">Linke Seite</param>
    /// <param name="qi2">Rechte Seite</param>
    /// <returns>true, falls linkes Jahr >= rechtes Jahr</returns>
    public static bool operator >=(YearPeriod qi1, YearPeriod qi2)
    {
      return (qi1.FirstDate >= qi2.FirstDate);
    }
    /// <summary>
    /// Vergleicht 2 Jahre auf <
    /// </summary>
    /// <param name="qi1">Linke Seite</param>
    /// <param name="qi2">Rechte Seite</param>
    /// <returns>true, falls linkes Jahr < rechtes Jahr</returns>
    public static bool operator <(YearPeriod qi1, YearPeriod qi2)
    {
      return (qi1.FirstDate < qi2.FirstDate);
    }
    /// <summary>
    /// Vergleicht 2 Jahre auf <=
    /// </summary>
    /// <param name="qi1">Linke Seite</param>
    /// <param name="qi2">Rechte Seite</param>
    /// <returns>true, falls linkes Jahr <= rechtes Jahr</returns>
    public static bool operator <=(YearPeriod qi1, YearPeriod qi2)
    {
      return (qi1.FirstDate <= qi2.FirstDate);
    }

    /// <summary>
    /// Holt die Jahr für das übergebene Datum
    /// </summary>
    /// <param name="date">Datum</param>
    /// <returns>Jahr</returns>
    public static int GetYear(DateTime date)
    {
      return date.Year;
    }
    /// <summary>
    /// Holt das Jahr aus der übergebenen Zeichenfolge
    /// </summary>
    /// <param name="year">Jahr Zeichenfolge</param>
    /// <returns>Jahr</returns>
    public static int GetYear(string year)
    {
      // Null, empty or unparsable input gives 0, the empty year.
      if (string.IsNullOrEmpty(year))
        return 0; 

      int y = Content.LoadInt32(year);
      if (y == 0)
        return 0;

      return y;
    }
    /// <summary>
    /// Holt das erste Datum des Jahres.
    /// </summary>
    /// <returns>Datum 1.1.yyyy</returns>
    public static DateTime GetFirstDate(int year)
    {
      // Years ≤ 0 have no date here, so default is returned as the invalid marker.
      if (year <= 0)
        return default;

      return new DateTime(year, 1, 1);
    }
    /// <summary>
    /// Holt das erste Datum des Jahres.
    /// </summary>
    /// <param name="year">Jahr im Format "yyyy"</param>
    /// <returns>Datum 1.1.yyyy</returns>
    public static DateTime GetFirstDate(string year)
    {
      return GetFirstDate(GetYear(year));
    }

    /// <summary>
    /// Holt das letzte Datum des Jahres.
    /// </summary>
    /// <returns>Datum 31.12.yyyy</returns>
    public static DateTime GetLastDate(int year)
    {
      if (year <= 0)
        return default;

      return new DateTime(year, 12, 31);
    }
    /// <summary>
    /// Holt das letzte Datum des Jahres.
    /// </summary>
    /// <param name="year">Jahr im Format "yyyy"</param>
    /// <returns>Datum 31.12.yyyy</returns>
    public static DateTime GetLastDate(string year)
    {
      return GetLastDate(GetYear(year));
    }

    /// <summary>
    /// Holt das nächste Jahr ausgehend vom übergebenen Jahr.
    /// </summary>
    /// <returns>nächstes Jahr im Format "yyyy"</returns>
    public static string? GetNextYear(string year)
    {
      // The input is not validated. An unparsable string becomes 0 and then steps to "0001".
      int y = GetYear(year);
      y++;
      return y.ToString("0000");
    }
    /// <summary>
    /// Holt das vorherige Jahr ausgehend vom übergebenen Jahr.
    /// </summary>
    /// <returns>vorheriges Jahr im Format "yyyy"</returns>
    public static string? GetPreviousYear(string year)
    {
      int y = GetYear(year);
      y--;
      return y.ToString("0000");
    }

    /// <summary>
    /// Gibt eine Liste der Jahre zurück, die jeweils beim Start- und Ende anfangen
    /// </summary>
    /// <param name="start">Start</param>
    /// <param name="ende">Ende</param>
    /// <returns>Liste der Jahre</returns>
    public static List<string> GetYearList(string start, string ende)
    {
      List<string> list = new();
      if (start == null || ende == null)
        return list;

       // Both bounds must give a valid date before the list is built.
       if (GetFirstDate(start) == default || GetFirstDate(ende) == default)
        return list;

      if (String.Equals(start, ende, StringComparison.Ordinal))
      {
        list.Add(start);
        return list;
      }

      // Bounds are swapped by numeric year order, independent of how the strings are written.
      if (GetYear(start) > GetYear(ende))
      {
        string temp = start;
        start = ende;
        ende = temp;
      }

      // The loop stops once the numeric year reaches the end bound, whatever its text format.
      for (string? i = start; GetYear(i!) < GetYear(ende); i = GetNextYear(i!))
      {
        list.Add(i);
      }

      // The end bound is appended because the loop condition excludes it.
      if (!list.Contains(ende))
        list.Add(ende);

      return list;
    }
    /// <summary>
    /// Holt ausgehend von übergebenem Jahr, das nächste Jahr
    /// </summary>
    /// <returns>nächstes Jahr</returns>
    public static YearPeriod GetNextYearPeriod(YearPeriod yearPeriod)
    {
      // Invalid years (≤ 0) step to Empty instead of to a neighbouring year.
      if (yearPeriod.FirstDate == default)
        return Empty;
      return new YearPeriod(yearPeriod.Year + 1);
    }
    /// <summary>
    /// Holt ausgehend von übergebenem Jahr, das vorherige Jahr
    /// </summary>
    /// <returns>vorheriges Jahr</returns>
    public static YearPeriod GetPreviousYearPeriod(YearPeriod yearPeriod)
    {
      if (yearPeriod.FirstDate == default)
        return Empty;
      return new YearPeriod(yearPeriod.Year - 1);
    }

    /// <summary>
    /// Gibt eine Liste der Jahre zurück, die jeweils beim Start- und Ende anfangen
    /// </summary>
    /// <param name="start">Start</param>
    /// <param name="ende">Ende</param>
    /// <returns>Liste der Jahre</returns>
    public static List<YearPeriod> GetYearPeriodList(YearPeriod start, YearPeriod ende)
    {
      List<YearPeriod> yearPeriods = new();

      if (start == Empty || ende == Empty)
        return yearPeriods;

      if (start.FirstDate == default || ende.FirstDate == default)
        return yearPeriods;

      if (start.FirstDate == ende.FirstDate)
      {
        yearPeriods.Add(start);
        return yearPeriods;
      }

      if (start.FirstDate > ende.FirstDate)
      {
        YearPeriod temp = start;
        start = ende;
        ende = temp;
      }

      // The comparison includes the end year, so it is part of the list.
      for (YearPeriod i = start; i.FirstDate <= ende.FirstDate; i = GetNextYearPeriod(i))
      {
        yearPeriods.Add(i);
      }

      return yearPeriods;
    }

    /// <summary>
    /// Vergleicht mit anderen Objekt
    /// </summary>
    /// <param name="obj">Zu vergleichendes Objekt</param>
    /// <returns>Ergebnis des Vergleichs</returns>
    public int CompareTo(object? obj)
    {
      return CompareTo(obj as IYearPeriod);
    }
    /// <summary>
    /// Vergleicht mit anderem Jahr
    /// </summary>
    /// <param name="yearPeriod">Zu vergleichendes Jahr</param>
    /// <returns>Ergebnis des Vergleichs</returns>
    public int CompareTo(IYearPeriod yearPeriod)
    {
      return Compare(this, yearPeriod);
    }
    /// <summary>
    /// Vergleicht 2 Jahre miteinander.
    /// </summary>
    /// <param name="yearPeriodA">Jahr A</param>
    /// <param name="yearPeriodB">Jahr B</param>
    /// <returns>Ergebnis des Vergleichs</returns>
    public static int Compare(IYearPeriod? yearPeriodA, IYearPeriod? yearPeriodB)
    {
      // Null sorts after every non-null year.
      if (yearPeriodA == null && yearPeriodB == null)
        return 0;
      if (yearPeriodA == null)
        return 1;
      if (yearPeriodB == null)
        return -1;

      return yearPeriodA.Year.CompareTo(yearPeriodB.Year);
    }
  }

  #endregion
}
