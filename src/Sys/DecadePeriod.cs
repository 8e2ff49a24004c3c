using System.Collections.Generic;
using System;

using BRARETIA.IO;
namespace BRARETIA.Sys
{
  #region DecadePeriod

  /// <summary>
  /// Repräsentiert einen Zeitraum (Dezennium)
  /// </summary>
  public struct DecadePeriod : IDecadePeriod, IDatePeriod, IComparable
  {
    /// <summary>
    /// Leeres Dezennium 
    /// </summary>
    public readonly static DecadePeriod Empty;
    /// <summary>
    /// Decade der Dezennium Periode
    /// </summary>
    public int Decade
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
        if (IsEmpty)
          return 0;
        // From the start of the first year to Dec 31 of the ninth year after it, plus 1 for the
        // last day, e.g. 2020 gives 3652 + 1 = 3653 days.
        int days = (LastDate - FirstDate).Days;
        if (days == 0)
          return 0;

        return days + 1;
      }
    }

    /// <summary>
    /// Erstes Datum des Dezenniums
    /// </summary>
    public DateTime FirstDate
    {
      get => GetFirstDate(Decade);
    }
    /// <summary>
    /// Letztes Datum des Dezenniums
    /// </summary>
    public DateTime LastDate
    {
      get => GetLastDate(Decade);
    }
    /// <summary>
    /// Das nächste Dezennium vom aktuellen
    /// </summary>
    public DecadePeriod NextDecadePeriod
    {
      get => IsEmpty ? Empty : GetNextDecadePeriod(this);
    }
    /// <summary>
    /// Das vorherige Dezennium vom aktuellen
    /// </summary>
    public DecadePeriod PreviousDecadePeriod
    {
      get => IsEmpty ? Empty : GetPreviousDecadePeriod(this);
    }
    /// <summary>
    /// Gibt an, ob es sich um ein leeres Dezennium handelt (Default(0))
    /// </summary>
    public bool IsEmpty
    {
      // Years 1–9 also round down to decade 0, so they build an empty period.
      get => (Decade == 0);
    }

    /// <summary>
    /// Empty is decade 0, the same value as default(DecadePeriod).
    /// </summary>
    static DecadePeriod()
    {
      Empty = new(0);
    }
    /// <summary>
    /// Erstellt eine neue Datumsperiode
    /// </summary>
    /// <param name="year">Jahr</param>
    public DecadePeriod(int year)
    {
      // Any year is truncated to its decade, e.g. 2027 stores 2020.
      Decade = GetDecade(year);
    }
    /// <summary>
    /// Erstellt ein neues Dezennium vom übergebenen Datum
    /// </summary>
    /// <param name="datum">Datum</param>
    public DecadePeriod(DateTime datum)
    {
      Decade = GetDecade(datum.Year);
    }
    /// <summary>
    /// Erstellt ein neues Dezennium vom übergebenen Jahr.
    /// </summary>
    /// <param name="year">Jahr</param>
    public DecadePeriod(string year)
    {
      Decade = GetDecade(year);
    }

    /// <summary>
    /// Ausgabe als Dezennium im Format "yyyy"
    /// </summary>
    /// <returns>Formatiertes Dezennium</returns>
    public override string ToString()
    {
      return Decade.ToString("0000");
    }
    /// <summary>
    /// HashCode des Dezenniums = Dezennium (hasCode)
    /// </summary>
    /// <returns>HashCode</returns>
    /// <seealso cref="Object.GetHashCode"/>
    public override int GetHashCode()
    {
      return Decade.GetHashCode();
    }
    /// <summary>
    /// Vergleicht dieses Objekt auf Gleichheit mit einem anderen Dezennium
    /// </summary>
    /// <param name="obj">Zu vergleichendes Dezennium</param>
    /// <returns>true = Dezennium gleich</returns>
    public override bool Equals(object? obj)
    {
      if (obj is not IDecadePeriod)
        return false;

      return ((IDecadePeriod)obj).Decade == Decade;
    }
    /// <summary>
    /// Erstellt ein neues Dezennium aus übergebenem Datum 
    /// </summary>
    /// <param name="datum">Datum</param>
    public static explicit operator DecadePeriod(DateTime datum)
    {
      return new(datum);
    }
    /// <summary>
    /// Vergleicht 2 Dezennien auf Gleicheit
    /// </summary>
    /// <param name="qi1">Linke Seite</param>
    /// <param name="qi2">Rechte Seite</param>
    /// <returns>true = Gleich</returns>
    public static bool operator ==(DecadePeriod qi1, DecadePeriod qi2)
    {
      return (qi1.Decade == qi2.Decade);
    }
    /// <summary>
    /// Vergleicht 2 Dezennien auf Ungleicheit
    /// </summary>
    /// <param name="qi1">Linke Seite</param>
    /// <param name="qi2">Rechte Seite</param>
    /// <returns>false = Gleich</returns>
    public static bool operator !=(DecadePeriod qi1, DecadePeriod qi2)
    {
      return !(qi1 == qi2);
    }
    /// <summary>
    /// Vergleicht 2 Dezennien auf >
    /// </summary>
    /// <param name="qi1">Linke Seite</param>
    /// <param name="qi2">Rechte Seite</param>
    /// <returns>true, falls linkes Dezennium > rechtes Dezennium</returns>
    public static bool operator >(DecadePeriod qi1, DecadePeriod qi2)
    {
      return (qi1.FirstDate > qi2.FirstDate);
    }
    /// <summary>
    /// Vergleicht 2 Dezennien auf >=
    /// </summary>
    /// <param name="qi1">Linke Seite</param>
    /// <param name="qi2">Rechte Seite</param>
    /// <returns>true, falls linkes Dezennium >= rechtes Dezennium</returns>
    public static bool operator >=(DecadePeriod qi1, DecadePeriod qi2)
    {
      return (qi1.FirstDate >= qi2.FirstDate);
    }
    /// <summary>
    /// Vergleicht 2 Dezennien auf <
    /// </summary>
    /// <param name="qi1">Linke Seite</param>
    /// <param name="qi2">Rechte Seite</param>
    /// <returns>true, falls linkes Dezennium < rechtes Dezennium</returns>
    public static bool operator <(DecadePeriod qi1, DecadePeriod qi2)
    {
      return (qi1.FirstDate < qi2.FirstDate);
    }
    /// <summary>
    /// Vergleicht 2 Dezennien auf <=
    /// </summary>
    /// <param name="qi1">Linke Seite</param>
    /// <param name="qi2">Rechte Seite</param>
    /// <returns>true, falls linkes Dezennium <= rechtes Dezennium</returns>
    public static bool operator <=(DecadePeriod qi1, DecadePeriod qi2)
    {
      return (qi1.FirstDate <= qi2.FirstDate);
    }

    /// <summary>
    /// Liefert Dezennium zum Jahr
    /// </summary>
    /// <returns>Dezenni n10 für 2n10 - 2n19 </returns>
    public static int GetDecade(int year)
    {
      // Integer division truncates toward zero, e.g. 2027 → 2020 and -15 → -10.
      return ((year / 10) * 10);
    }
    /// <summary>
    /// Liefert Dezennium zum Jahr
    /// </summary>
    /// <returns>Dezenni n10 for 2n10 - 2n19 </returns>
    public static int GetDecade(DateTime date)
    {
      return GetDecade(date.Year);
    }
    /// <summary>
    /// Liefert Dezennium zum Jahr
    /// </summary>
    /// <param name="year">lfd. Jahr in Ziffern</param>
    /// <returns>Dezenni n10 for 2n10 - 2n19 </returns>
    public static int GetDecade(string year)
    {
      if (string.IsNullOrEmpty(year))
        return 0;

      // Unparsable input gives 0, which is decade 0, the empty value.
      int y = Content.LoadInt32(year);
      if (y == 0)
        return 0;

      return GetDecade(y);
    }
    /// <summary>
    /// Holt vom Dezennium das erste Datum.
    /// </summary>
    /// <returns>erstes Datum für Dezennium </returns>
    public static DateTime GetFirstDate(int year)
    {
      if (year <= 0)
        return default;

      // The year passed in is truncated again, so any year of a decade gives the same first date,
      // e.g. 2027 → Jan 1, 2020.
      return new DateTime(GetDecade(year), 1, 1);
    }
    /// <summary>
    /// Holt vom Dezennium das erste Datum.
    /// </summary>
    /// <param name="year">Jahr im Format "yyyy"</param>
    /// <returns>erstes Datum für Dezennium  year</returns>
    public static DateTime GetFirstDate(string year)
     {
      return GetFirstDate(GetDecade(year));
    }

    /// <summary>
    /// Holt vom  Dezennium das letzte Datum.
    /// </summary>
    /// <returns>letztes Datum für Dezennium Jahr</returns>
    public static DateTime GetLastDate(int year)
    {
      if (year <= 0)
        return default;

      // The last date is Dec 31 of decade + 9, e.g. 2027 → Dec 31, 2029.
      return new DateTime(GetDecade(year) + 9, 12, 31);
    }
    /// <summary>
    /// Holt vom  Dezennium das letzte Datum.
    /// </summary>
    /// <param name="year">Jahr im Format "yyyy"</param>
    /// <returns>letztes Datum für Dezennium Jahr</returns>
    public static DateTime GetLastDate(string year)
    {
      return GetLastDate(GetDecade(year));
    }
    /// <summary>
    /// Holt zu einem Jahr das nächste Dezennium.
    /// </summary>
    /// <returns>nächstes Dezennium </returns>
    public static int GetNextDecade(int year)
    {
      return GetDecade(year) + 10;
    }
    /// <summary>
    /// Holt zu einem Jahr (String) das nächste Dezennium
    /// </summary>
    /// <param name="year">Jahr im Format "yyyy"</param>
    /// <returns>nächstes Dezennium</returns>
    public static string GetNextDecade(string year)
    {
      // The input is truncated to its decade before stepping, e.g. "2027" → "2030".
      int y = GetDecade(year);
      y += 10;
      return y.ToString("0000");
    }
    /// <summary>
    /// Holt zu einem Jahr das vorherige Dezennium.
    /// </summary>
    /// <returns>vorheriges Dezennium </returns>
    public static int GetPreviousDecade(int year)
    {
      return GetDecade(year) - 10;
    }
    /// <summary>
    /// Holt zu einem Jahr (String) das vorherige Dezennium.
    /// </summary>
    /// <param name="year">Jahr im Format "yyyy"</param>
    /// <returns>vorheriges Dezennium </returns>
    public static string GetPreviousDecade(string year)
    {
      int y = GetDecade(year);
      y -= 10;
      return y.ToString("0000");
    }
    /// <summary>
    /// Gibt eine Liste der Dezennien zurück, die jeweils beim Start- und Ende anfangen
    /// </summary>
    /// <param name="start">Start</param>
    /// <param name="ende">Ende</param>
    /// <returns>Liste der Dezennien</returns>
    public static List<string> GetDecadeList(string start, string ende)
    {
      List<string> list = new();
      if (start == null || ende == null)
        return list;

      int s = GetDecade(start);
      int e = GetDecade(ende);

      // Both bounds must lie in a positive decade, so that the step loop below can reach e.
      if (GetFirstDate(s) == default || GetFirstDate(e) == default)
        return list;


      if (s == e)
      {
        // Entries use plain ToString, without the four-digit padding that ToString of the period
        // gives.
        list.Add(s.ToString());
        return list;
      }

      if (s > e)
      {
        int temp = s;
        s = e;
        e = temp;
      }

      // s and e are both multiples of 10 and s < e here, so stepping by 10 reaches e exactly and
      // the loop ends.
      for (int i = s; i != e; i = GetNextDecade(i))
      {
        list.Add(i.ToString());
      }

      // The end decade is appended because the loop condition excludes it.
      if (!list.Contains(e.ToString()))
        list.Add(e.ToString());

      return list;
    }
    /// <summary>
    /// Holt ausgehend von übergebenem Dezennium, das nächste Dezennium
    /// </summary>
    /// <returns>nächstes Dezennium</returns>
    public static DecadePeriod GetNextDecadePeriod(DecadePeriod decadePeriod)
    {
      if (decadePeriod.FirstDate == default)
        return Empty;
      // Decade + 10 is passed as a year and truncated again, so the result stays on a decade
      // boundary.
      return new DecadePeriod(decadePeriod.Decade + 10);
    }
    /// <summary>
    /// Holt ausgehend von übergebenem Dezennium, das vorherige Dezennium
    /// </summary>
    /// <returns>vorheriges Dezennium</returns>
    public static DecadePeriod GetPreviousDecadePeriod(DecadePeriod decadePeriod)
    {
      if (decadePeriod.FirstDate == default)
        return Empty;
      return new DecadePeriod(decadePeriod.Decade - 10);
    }

    /// <summary>
    /// Gibt eine Liste der Dezennien zurück, die jeweils beim Start- und Ende anfangen
    /// </summary>
    /// <param name="start">Start</param>
    /// <param name="ende">Ende</param>
    /// <returns>Liste der Dezennien</returns>
    public static List<DecadePeriod> GetDecadePeriodList(DecadePeriod start, DecadePeriod ende)
    {
      List<DecadePeriod> decadePeriods = new();

      if (start == Empty || ende == Empty)
        return decadePeriods;

      if (start.FirstDate == default || ende.FirstDate == default)
        return decadePeriods;

      if (start.FirstDate == ende.FirstDate)
      {
        decadePeriods.Add(start);
        return decadePeriods;
      }

      if (start.FirstDate > ende.FirstDate)
      {
        DecadePeriod temp = start;
        start = ende;
        ende = temp;
      }

      // The comparison includes the end decade, so it is part of the list.
      for (DecadePeriod i = start; i.FirstDate <= ende.FirstDate; i = GetNextDecadePeriod(i))
      {
        decadePeriods.Add(i);
      }

      return decadePeriods;
    }

    /// <summary>
    /// Vergleicht mit anderen Objekt
    /// </summary>
    /// <param name="obj">Zu vergleichendes Objekt</param>
    /// <returns>Ergebnis des Vergleichs</returns>
    public int CompareTo(object? obj)
    {
      return CompareTo(obj as IDecadePeriod);
    }
    /// <summary>
    /// Vergleicht mit anderem Dezennium
    /// </summary>
    /// <param name="yearPeriod">Zu vergleichendes Dezennium</param>
    /// <returns>Ergebnis des Vergleichs</returns>
    public int CompareTo(IDecadePeriod yearPeriod)
    {
      return Compare(this, yearPeriod);
    }
    /// <summary>
    /// Vergleicht 2 Dezennien miteinander.
    /// </summary>
    /// <param name="yearPeriodA">Dezennium A</param>
    /// <param name="yearPeriodB">Dezennium B</param>
    /// <returns>Ergebnis des Vergleichs</returns>
    public static int Compare(IDecadePeriod? yearPeriodA, IDecadePeriod? yearPeriodB)
    {
      // Null sorts after every non-null decade.
      if (yearPeriodA == null && yearPeriodB == null)
        return 0;
      if (yearPeriodA == null)
        return 1;
      if (yearPeriodB == null)
        return -1;

      return yearPeriodA.Decade.CompareTo(yearPeriodB.Decade);
    }
  }

  #endregion
}
