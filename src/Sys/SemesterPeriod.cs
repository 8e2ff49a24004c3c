using System;
using System.Collections.Generic;
using System.Linq;
using BRARETIA.IO;

namespace BRARETIA.Sys {
  /// <summary>
  /// Repräsentiert einen Zeitraum (Halbjahr)
  /// </summary>
  public struct SemesterPeriod : ISemesterPeriod, IDatePeriod, IComparable {
    /// <summary>
    /// Zeichen, das zum Zerlegen von Halbjahr/Jahr verwendet wird
    /// </summary>
    public const char Separator	= '/';
    /// <summary>
    /// Leeres Halbjahr mit Wert Default(0)
    /// </summary>
    public readonly static SemesterPeriod Empty;

    /// <summary>
    /// Jahr der Datumsperiode
    /// </summary>
    public int Year
    {
      get;
    }
    /// <summary>
    /// das Halbjahr (Default(0),1,2)
    /// </summary>
    public int SemesterNo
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
        // An empty period has no dates, so it reports zero days instead of a span between two
        // default dates.
        if (IsEmpty)
          return 0;
        // Both dates are midnight, so the difference misses the last day. The +1 below counts it,
        // e.g. 1/2024 is Jan 1 to Jun 30, giving 181 + 1 = 182 days.
        int days = (LastDate - FirstDate).Days;
        // Invalid numbers such as semester 3 turn both dates into default, so the span is 0. That
        // case is reported as 0 days, not 1.
        if (days == 0)
          return 0;

        return days + 1;
      }
    }

    /// <summary>
    /// Erstes Datum des Halbjahres
    /// </summary>
    public DateTime FirstDate
    {
      get => GetFirstDate(SemesterNo, Year);
    }
    /// <summary>
    /// Letztes Datum des Halbjahres
    /// </summary>
    public DateTime LastDate
    {
      get => GetLastDate(SemesterNo, Year);
    }
    /// <summary>
    /// Das nächste Halbjahr von diesem
    /// </summary>
    public SemesterPeriod NextSemesterPeriod
    {
      get => IsEmpty ? Empty : GetNextSemesterPeriod(this);
    }
    /// <summary>
    /// Das voherige Halbjahr vom aktuellen
    /// </summary>
    public SemesterPeriod PreviousSemesterPeriod
    {
      get => IsEmpty ? Empty : GetPreviousSemesterPeriod(this);
    }
    /// <summary>
    /// Gibt an, ob es sich um ein leeres Halbjahr handelt (Default(0)/ 0)
    /// </summary>
    public bool IsEmpty
    {
      // Only 0/0 counts as empty. A value such as 3/2024 is not empty, but its dates are still
      // default.
      get => SemesterNo == 0 && Year == 0;
    }

    /// <summary>
    /// Empty is set to new(0, 0), which holds the same values as default(SemesterPeriod), so a
    /// default-initialized value compares equal to Empty.
    /// </summary>
    static SemesterPeriod()
    {
      Empty = new(0, 0);
    }
    /// <summary>
    /// Erstellt eine neue Datumsperiode
    /// </summary>
    /// <param name="semesterNo">Halbjahr(0,1,2)</param>
    /// <param name="year">Jahr</param>
    public SemesterPeriod(int semesterNo, int year)
    {
      SemesterNo = semesterNo;
      Year = year;
    }
    /// <summary>
    /// Erstellt eine neue Halbjahr vom übergebenen Datum
    /// </summary>
    /// <param name="datum">Datum</param>
    public SemesterPeriod(DateTime datum)
    {
      SemesterNo = GetSemesterNo(datum);
      Year = datum.Year;
    }
    /// <summary>
    /// Erstellt eine neue Halbjahr vom übergebenen Halbjahr/Jahr.
    /// </summary>
    /// <param name="semesterno_year">Halbjahr/Jahr</param>
    /// <seealso cref="SemesterPeriod.Separator"/>
    public SemesterPeriod(string semesterno_year)
    {
      // A struct constructor must assign every auto-property before it ends. These values are
      // replaced right after parsing.
      SemesterNo = 0;
      Year = 0;

      KeyValuePair<int, int> sysem = GetSemesterYear(semesterno_year);
      SemesterNo = sysem.Key;
      Year = sysem.Value;
    }

    /// <summary>
    /// This returns (semester, year) as Key/Value. Any malformed input gives (0, 0), the same pair
    /// as Empty, so callers can test for 0 instead of catching exceptions.
    /// </summary>
    static KeyValuePair<int, int> GetSemesterYear(string semesterno_year)
    {
      if (string.IsNullOrEmpty(semesterno_year))
        return new KeyValuePair<int, int>(0, 0);

      // RemoveEmptyEntries lets "1//2024" parse as two parts. A string with three parts, such as
      // "1/2/2024", is rejected by the length check.
      string[] args = semesterno_year.Split(new[] { SemesterPeriod.Separator }, StringSplitOptions.RemoveEmptyEntries);
      if (args.Length != 2)
        return new KeyValuePair<int, int>(0, 0);

      int semesterno = Content.LoadInt32(args.FirstOrDefault()!);
      // Only semester numbers 1 and 2 are accepted. Any other value is rejected as a whole, even
      // when the year is valid.
      if (semesterno < 1 || semesterno > 2)
        return new KeyValuePair<int, int>(0, 0);

      int year = Content.LoadInt32(args[1]);
      if (year == 0)
        return new KeyValuePair<int, int>(0, 0);

      return new KeyValuePair<int, int>(semesterno, year);
    }

    /// <summary>
    /// Ausgabe als Halbjahr/Jahr im Format "{SemesterNo}/{Year:0000}"
    /// </summary>
    /// <returns>Formatiertes Halbjahr</returns>
    public override string ToString()
    {
      // The year is padded to four digits, e.g. semester 2 of year 987 becomes "2/0987". The
      // parser reads this form back.
      return $"{SemesterNo}/{Year.ToString("0000")}";
    }
    /// <summary>
    /// HashCode des Halbjahr = Halbjahr ^ Jahr
    /// </summary>
    /// <returns>HashCode</returns>
    /// <seealso cref="Object.GetHashCode"/>
    public override int GetHashCode()
    {
      // Equal values give equal hashes, as Equals requires. Distinct periods can share a hash,
      // e.g. 1/2024 and 2/2027 both give 2025.
      return (SemesterNo ^ Year);
    }
    /// <summary>
    /// Vergleicht dieses Objekt auf Gleichheit mit einem anderen Halbjahr
    /// </summary>
    /// <param name="obj">Zu vergleichendes Halbjahr</param>
    /// <returns>true = Halbjahr und Jahr gleich</returns>
    public override bool Equals(object? obj)
    {
      // Any ISemesterPeriod with the same number and year counts as equal, not only this struct.
      if (obj is not ISemesterPeriod)
        return false;

      ISemesterPeriod yp = (ISemesterPeriod)obj;
      return yp.SemesterNo == SemesterNo && yp.Year == Year;
    }
    /// <summary>
    /// Erstellt ein neues Halbjahr aus übergebenem Datum 
    /// </summary>
    /// <param name="datum">Datum</param>
    public static explicit operator SemesterPeriod(DateTime datum)
    {
      return new(datum);
    }
    /// <summary>
    /// Vergleicht 2 Halbjahr auf Gleicheit
    /// </summary>
    /// <param name="s1">Linke Seite</param>
    /// <param name="s2">Rechte Seite</param>
    /// <returns>true = Gleich</returns>
    public static bool operator ==(SemesterPeriod s1, SemesterPeriod s2)
    {
      return (s1.SemesterNo == s2.SemesterNo && s1.Year == s2.Year);
    }
    /// <summary>
    /// Vergleicht 2 Halbjahr auf Ungleicheit
    /// </summary>
    /// <param name="s1">Linke Seite</param>
    /// <param name="s2">Rechte Seite</param>
    /// <returns>false = Gleich</returns>
    public static bool operator !=(SemesterPeriod s1, SemesterPeriod s2)
    {
      return !(s1 == s2);
    }
    /// <summary>
    /// Vergleicht 2 Halbjahr auf >
    /// </summary>
    /// <param name="s1">Linke Seite</param>
    /// <param name="s2">Rechte Seite</param>
    /// <returns>true, falls linkes Halbjahr > rechtes Halbjahr</returns>
    public static bool operator >(SemesterPeriod s1, SemesterPeriod s2)
    {
      // The ordering operators compare first dates. Every invalid or empty period has first date
      // default, so all of them compare as equal to each other and lower than every valid period.
      return (s1.FirstDate > s2.FirstDate);
    }
    /// <summary>
    /// Vergleicht 2 Halbjahr auf >=
    /// </summary>
    /// <param name="s1">Linke Seite</param>
    /// <param name="s2">Rechte Seite</param>
    /// <returns>true, falls linkes Halbjahr >= rechtes Halbjahr</returns>
    public static bool operator >=(SemesterPeriod s1, SemesterPeriod s2)
    {
      return (s1.FirstDate >= s2.FirstDate);
    }
    /// <summary>
    /// Vergleicht 2 Halbjahr auf <
    /// </summary>
    /// <param name="s1">Linke Seite</param>
    /// <param name="s2">Rechte Seite</param>
    /// <returns>true, falls linkes Halbjahr < rechtes Halbjahr</returns>
    public static bool operator <(SemesterPeriod s1, SemesterPeriod s2)
    {
      return (s1.FirstDate < s2.FirstDate);
    }
    /// <summary>
    /// Vergleicht 2 Halbjahr auf <=
    /// </summary>
    /// <param name="s1">Linke Seite</param>
    /// <param name="s2">Rechte Seite</param>
    /// <returns>true, falls linkes Halbjahr <= rechtes Halbjahr</returns>
    public static bool operator <=(SemesterPeriod s1, SemesterPeriod s2)
    {
      return (s1.FirstDate <= s2.FirstDate);
    }
    /// <summary>
    /// Holt die Halbjahrsnummer (1/2) für das übergegbene Datum
    /// </summary>
    /// <param name="date">Datum</param>
    /// <returns>Halbjahresnummer (1/2)</returns>
    public static int GetSemesterNo(DateTime date)
    {
      // Months 1–6 give 1 and months 7–12 give 2, e.g. month 6 gives 5/6+1 = 1 and month 7 gives
      // 6/6+1 = 2.
      return (date.Month - 1) / 6 + 1;
    }
    /// <summary>
    /// Holt von der Datumsperiode das erste Datum des Halbjahres des Jahres.
    /// </summary>
    /// <returns>Erstes Datum</returns>
    public static DateTime GetFirstDate(int semesterno, int year)
    {
      // Out-of-range input returns default(DateTime) rather than throwing. Callers use default as
      // the "invalid" marker.
      if (year <= 0 || semesterno <= 0 || semesterno > 2)
        return default;

      switch (semesterno)
      {
        case 1:
          return new DateTime(year, 1, 1);
        case 2:
          return new DateTime(year, 7, 1);
      }

      return default;
    }
    /// <summary>
    /// Holt von der Datumsperiode das erste Datum des Halbjahres des Jahres.
    /// </summary>
    /// <param name="semesterno_year">Halbjahr im Format "{SemesterNo}/{Year}"</param>
    /// <returns>Erstes Datum</returns>
    /// <see cref="SemesterPeriod(string)"/>
    public static DateTime GetFirstDate(string semesterno_year)
    {
      KeyValuePair<int, int> sysem = GetSemesterYear(semesterno_year);
      int semesterno = sysem.Key;
      int year = sysem.Value;

      // A zero from parsing means the input failed, so default is returned before the numeric
      // overload is reached.
      if (semesterno == 0 || year == 0)
        return default;

      return GetFirstDate(semesterno, year);
    }

    /// <summary>
    /// Holt von der Datumsperiode das letzte Datum des Halbjahres des Jahres.
    /// </summary>
    /// <returns>letzte Datum des Halbjahres</returns>
    public static DateTime GetLastDate(int semesterno, int year)
    {
      if (year <= 0 || semesterno <= 0 || semesterno > 2)
        return default;

      switch (semesterno)
      {
        case 1:
          return new DateTime(year, 6, 30);
        case 2:
          return new DateTime(year, 12, 31);
      }

      return default;
    }
    /// <summary>
    /// Holt von der Datumsperiode das letzte Datum des Halbjahres des Jahres.
    /// </summary>
    /// <param name="semesterno_year">Halbjahr im Format "{SemesterNo}/{Year}"</param>
    /// <returns>letzte Datum des Halbjahres</returns>
    /// <see cref="SemesterPeriod(string)"/>
    public static DateTime GetLastDate(string semesterno_year)
    {
      KeyValuePair<int, int> sysem = GetSemesterYear(semesterno_year);
      int semesterno = sysem.Key;
      int year = sysem.Value;

      if (semesterno == 0 || year == 0)
        return default;

      return GetLastDate(semesterno, year);
    }

    /// <summary>
    /// Holt das nächste Halbjahr ausgehend vom übergebenen Halbjahr.
    /// </summary>
    /// <returns>Halbjahr</returns>
    public static string? GetNextSemester(string semesterno_year)
    {
      DateTime dt = GetFirstDate(semesterno_year);
      if (dt == default)
        return null;
      // Adding six months to Jan 1 or Jul 1 lands on the other half-year's start and carries the
      // year, e.g. 2/2024 moves to 1/2025.
      DateTime dtNext = dt.AddMonths(6);
      return $"{GetSemesterNo(dtNext)}/{dtNext.Year.ToString("0000")}";
    }
    /// <summary>
    /// Holt das vorherige Halbjahr ausgehend vom übergebenen Halbjahr.
    /// </summary>
    /// <returns>Halbjahr</returns>
    public static string? GetPreviousSemester(string semesterno_year)
    {
      DateTime dt = GetFirstDate(semesterno_year);
      if (dt == default)
        return null;
      DateTime dtPrevious = dt.AddMonths(-6);
      return $"{GetSemesterNo(dtPrevious)}/{dtPrevious.Year.ToString("0000")}";
    }

    /// <summary>
    /// Gibt eine Liste der Halbjahre zurück, die jeweils beim Start- und Ende anfangen
    /// </summary>
    /// <param name="start">Start</param>
    /// <param name="ende">Ende</param>
    /// <returns>Liste der Halbjahre</returns>
    public static List<string> GetSemesterList(string start, string ende)
    {
      List<string> list = new();
      if (start == null || ende == null)
        return list;

      // Both bounds must parse. Otherwise the string loop below could never reach the end value.
      if (GetFirstDate(start) == default || GetFirstDate(ende) == default)
        return list;

      // Bounds that are textually equal give a single entry, returned exactly as passed in.
      if (string.Equals(start, ende, StringComparison.Ordinal))
      {
        list.Add(start);
        return list;
      }

      // Bounds are swapped by date rather than by text, so the list always runs in ascending
      // order.
      if (GetFirstDate(start) > GetFirstDate(ende))
      {
        string temp = start;
        start = ende;
        ende = temp;
      }

      // The loop stops once the first date reaches that of the end bound, so any parseable form
      // of the end bound, such as "01/2024", ends it.
      for (string? i = start; GetFirstDate(i!) < GetFirstDate(ende); i = GetNextSemester(i!))
      {
        list.Add(i);
      }

      // The end bound is appended because the loop condition excludes it.
      if (!list.Contains(ende))
        list.Add(ende);

      return list;
    }
    /// <summary>
    /// Holt ausgehend von übergebenem Halbjahr, das nächste Halbjahr
    /// </summary>
    /// <returns>nächstes Halbjahr</returns>
    public static SemesterPeriod GetNextSemesterPeriod(SemesterPeriod semesterPeriod)
    {
      DateTime date = semesterPeriod.FirstDate;

      if (date == default)
        return Empty;
      return new(date.AddMonths(6));
    }
    /// <summary>
    /// Holt ausgehend von übergebenem Halbjahr, das vorherige Halbjahr
    /// </summary>
    /// <returns>vorheriges Halbjahr</returns>
    public static SemesterPeriod GetPreviousSemesterPeriod(SemesterPeriod semesterPeriod)
    {
      DateTime date = semesterPeriod.FirstDate;

      if (date == default)
        return Empty;
      return new(date.AddMonths(-6));
    }

    /// <summary>
    /// Gibt eine Liste der Halbjahre zurück, die jeweils beim Start- und Ende anfangen
    /// </summary>
    /// <param name="start">Start</param>
    /// <param name="ende">Ende</param>
    /// <returns>Liste der Halbjahre</returns>
    public static List<SemesterPeriod> GetSemesterPeriodList(SemesterPeriod start, SemesterPeriod ende)
    {
      List<SemesterPeriod> semesterPeriods = new();

      // This catches only 0/0. Other invalid values are caught by the default-date check that
      // follows.
      if (start == Empty || ende == Empty)
        return semesterPeriods;

      if (start.FirstDate == default || ende.FirstDate == default)
        return semesterPeriods;

      if (start.FirstDate == ende.FirstDate)
      {
        semesterPeriods.Add(start);
        return semesterPeriods;
      }

      if (start.FirstDate > ende.FirstDate)
      {
        SemesterPeriod temp = start;
        start = ende;
        ende = temp;
      }

      // Stepping goes by first date, so the end period is included and no separate append is
      // needed.
      for (SemesterPeriod i = start; i.FirstDate <= ende.FirstDate; i = GetNextSemesterPeriod(i))
      {
        semesterPeriods.Add(i);
      }

      return semesterPeriods;
    }

    /// <summary>
    /// Vergleicht mit anderen Objekt
    /// </summary>
    /// <param name="obj">Zu vergleichendes Objekt</param>
    /// <returns>Ergebnis des Vergleichs</returns>
    public int CompareTo(object? obj)
    {
      return CompareTo(obj as ISemesterPeriod);
    }
    /// <summary>
    /// Vergleicht mit anderen Halbjahr
    /// </summary>
    /// <param name="semesterPeriod">Zu vergleichendes Halbjahr</param>
    /// <returns>Ergebnis des Vergleichs</returns>
    public int CompareTo(ISemesterPeriod semesterPeriod)
    {
      return Compare(this, semesterPeriod);
    }
    /// <summary>
    /// Vergleicht 2 Halbjahre miteinander. Erst nach Jahr, dann nach Halbjahrsnummer
    /// </summary>
    /// <param name="semesterPeriodA">Halbjahr A</param>
    /// <param name="semesterPeriodB">Halbjahr B</param>
    /// <returns>Ergebnis des Vergleichs</returns>
    public static int Compare(ISemesterPeriod? semesterPeriodA, ISemesterPeriod? semesterPeriodB)
    {
      // Null sorts after every non-null period. Otherwise periods order by year first, then by
      // semester number.
      if (semesterPeriodA == null && semesterPeriodB == null)
        return 0;
      if (semesterPeriodA == null)
        return 1;
      if (semesterPeriodB == null)
        return -1;

      int result = semesterPeriodA.Year.CompareTo(semesterPeriodB.Year);
      if (result != 0)
        return result;

      return semesterPeriodA.SemesterNo.CompareTo(semesterPeriodB.SemesterNo);
    }
  }
}
