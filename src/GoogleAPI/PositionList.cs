using System;
using System.Collections.Generic;
using System.Text;

namespace BRARETIA.GoogleAPI
{
  /// <summary>
  /// Liste mit Address und Location
  /// </summary>
  public class PositionList : List<Position>
  {
    #region Construktoren

    /// <summary>
    /// Erstellt die leere Liste
    /// </summary>
    public PositionList() : base() { }

    /// <summary>
    /// Erstellt die leere Liste mit der übergebenen Kapazität
    /// </summary>
    /// <param name="capacity">Kapazität</param>
    public PositionList(int capacity) : base(capacity) { }

    /// <summary>
    /// Erstellt eine Liste mit Address und Location
    /// </summary>
    /// <param name="collection">Liste mit Address und Location</param>
    public PositionList(IEnumerable<Position> collection) : base(collection) { }

    #endregion Construktoren

    #region Public Properties

    /// <summary>
    /// Konvenienzeigenschaft: Liefert einen String im Format Address.Code oder Location.Code mit Trennzeichen getrennt.
    /// </summary>
    public string Code
    {
      get
      {
        // An empty list gives null rather than an empty string.
        if (this.Count == 0)
          return null;

        StringBuilder sb = new();
        foreach (Position address in this)
        {
          // Entries are joined by '|', with no separator before the first. Each entry contributes
          // its own Code unchanged.
          if (sb.Length > 0)
            sb.Append("|");
          // A null entry throws NullReferenceException.
          sb.Append(address.Code);
        }
        return sb.ToString();
      }
    }

    #endregion Public Properties
  }
}
