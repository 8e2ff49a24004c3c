using System;

namespace BRARETIA.Grouper
{
  /// <summary>
  /// Objekt zur Beschreibung einer Sortierung.
  /// </summary>
  public class SortProperty<T> : IComparable where T : IComparable
  {
    /// <summary>
    /// Im DataGrid angezeigter Name des Sortiervorgangs.
    /// </summary>
    public string DisplayName { get; set; }

    /// <summary>
    /// Funktion, die die zu sortierenden Eigenschaften (Properties) zurückgibt.
    /// </summary>
    private System.Func<T, object> _SortFunction;

    /// <summary>
    /// Funktion, die das zu sortierende Property bereitstellt.
    /// </summary>
    public System.Func<T, object> SortFunction
    {
      get
      {
        return _SortFunction;
      }
      set
      {
        // The setter checks as well, so a later assignment can never leave a SortProperty without
        // a function.
        if (value == null)
          throw new ArgumentNullException("value",
                                         "A SortProperty cannot have an empty SortFunction.");
        _SortFunction = value;
      }
    }

    /// <summary>
    /// Sortierreihenfolge.
    /// </summary>
    public bool Descending { get; set; }

    /// <summary>
    /// Konvenienz-Eigenschaft, bezeichnet aufsteigende Sortierreihenfolge.
    /// </summary>
    public bool Ascending { get { return !Descending; } set { Descending = !value; } }

    /// <summary>
    /// Konvenienz-Eigenschaft: Name der Sortierreihenfolge.
    /// </summary>
    public string DescendingName
    {
      get
      {
        if (!Descending)
          return "ASC";
        return "DESC";
      }
    }

    #region Constructors

    /// <summary>
    /// No display name and ascending order. ToString then gives " ASC", because a null name
    /// concatenates as empty.
    /// </summary>
    public SortProperty(Func<T, object> sortFunction) : this(null, sortFunction, false) { }
    public SortProperty(string displayName, Func<T, object> sortFunction) : this(displayName, sortFunction, false) { }
    /// <summary>
    /// Konstruktor.
    /// </summary>
    /// <param name="displayName">Display-Name im DataGrid+</param>
    /// <param name="sortFunction">Sortierfunktion</param>
    /// <param name="sortDescending">Absteigend(true), aufsteigend(false)</param>
    public SortProperty(string displayName, Func<T, object> sortFunction, bool sortDescending)
    {
      // Checked here first so the exception names sortFunction rather than the setter's value
      // parameter.
      if (sortFunction == null)
        throw new ArgumentNullException("sortFunction",
                                        "A SortProperty cannot have an empty SortFunction.");
      DisplayName = displayName;
      SortFunction = sortFunction;
      Descending = sortDescending;
    }

    #endregion
    //------------------------------------------------------------------------
    //
    // Object Overrides
    //
    //------------------------------------------------------------------------

    /// <summary>
    /// Sortierrichtung als String ausgeben.
    /// </summary>
    /// <returns>Sortierrichtung</returns>
    public override string ToString()
    {
      return DisplayName + " " + DescendingName;
    }

    #region Implicit Conversions

    /// <summary>
    /// Wandelt ein SortProperty in eine entsprechende SortFunction um.
    /// </summary>
    /// <param name="value">SortProperty</param>
    /// <returns>SortFunction</returns>
    public static implicit operator System.Func<T, object>(SortProperty<T> value)
    {
      // A null SortProperty throws NullReferenceException here instead of converting to null.
      return value.SortFunction;
    }

    /// <summary>
    /// Wandelt eine SortFunction in ein (absteigendes) SortProperty um.
    /// </summary>
    /// <param name="value">SortFunction</param>
    /// <returns>SortProperty</returns>
    public static implicit operator SortProperty<T>(System.Func<T, object> value)
    {
      // Goes through the one-argument constructor, so the result is ascending and unnamed. A null
      // function throws ArgumentNullException.
      return new SortProperty<T>(value);
    }

    #endregion Implicit Conversions

    #region IComparable Members

    /// <summary>
    /// Implementierung der IComparable-Schnittstelle um das SortProperty sortieren zu können.
    /// </summary>
    /// <param name="obj">Vergleichsobjekt</param>
    /// <returns>Vergleichsergebnis</returns>
    public int CompareTo(object obj)
    {
      // Anything that is not a SortProperty<T>, including one with another T, becomes null and
      // sorts after this instance.
      return CompareTo(obj as SortProperty<T>);
    }

    /// <summary>
    /// Implementierung der IComparable-Schnittstelle um das SortProperty sortieren zu können.
    /// </summary>
    /// <param name="sortproperty">Vergleichsobjekt</param>
    /// <returns>Vergleichsergebnis</returns>
    public int CompareTo(SortProperty<T> sortproperty)
    {
      return Compare(this, sortproperty);
    }

    /// <summary>
    /// Implementierung der statischen Compare-Methode.
    /// </summary>
    /// <param name="sortpropertyA">Linkes SortProperty</param>
    /// <param name="sortpropertyB">Rechtes SortProperty</param>
    /// <returns>Vergleichsergebnis</returns>
    public static int Compare(SortProperty<T> sortpropertyA, SortProperty<T> sortpropertyB)
    {
      // Null entries sort last, and two nulls are equal.
      if (sortpropertyA == null && sortpropertyB == null)
        return 0;
      if (sortpropertyA == null)
        return 1;
      if (sortpropertyB == null)
        return -1;

      // Only DisplayName decides, compared ordinally. Direction and function are ignored, so "Jahr
      // ASC" and "Jahr DESC" compare as 0. A null name sorts before any text.
      int result = string.Compare(sortpropertyA.DisplayName, sortpropertyB.DisplayName, StringComparison.Ordinal);

      return result;
    }

    #endregion IComparable Members

  }
}
