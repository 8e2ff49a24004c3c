using System;
using System.Text;
using System.Web;

namespace BRARETIA.GoogleAPI
{
  /// <summary>
  /// Address strucure
  /// </summary>
  public class Address : Position
  {
    #region Private Fields

    /// <summary>
    /// There are two exclusive ways to describe a place: the six address parts, or a single POI.
    /// Setting a non-null value on one side clears the other side.
    /// </summary>
    private string _Street;
    private string _HouseNo;
    private string _Postcode;
    private string _City;
    private string _State;
    private string _Country;
    private string _POI;

    #endregion Private Fields

    #region Public Properties

    /// <summary>
    /// Strasse
    /// </summary>
    public string Street
    {
      get
      {
        return _Street;
      }
      set
      {
        _Street = value;

        // An empty string is not null, so it clears the POI even though Code treats it as absent.
        if (value != null)
        {
          // Werden beide Adresstypen gesetzt, setze den anderen zurück
          ClearPOI();
        }
      }
    }

    /// <summary>
    /// Hausnummer
    /// </summary>
    public string HouseNo
    {
      get
      {
        return _HouseNo;
      }
      set
      {
        _HouseNo = value;
        if (value != null)
        {
          // Werden beide Adresstypen gesetzt, setze den anderen zurück
          ClearPOI();
        }
      }
    }

    /// <summary>
    /// Postleitzahl
    /// </summary>
    public string Postcode
    {
      get
      {
        return _Postcode;
      }
      set
      {
        _Postcode = value;
        if (value != null)
        {
          // Werden beide Adresstypen gesetzt, setze den anderen zurück
          ClearPOI();
        }
      }
    }

    /// <summary>
    /// Stadt
    /// </summary>
    public string City
    {
      get
      {
        return _City;
      }
      set
      {
        _City = value;
        if (value != null)
        {
          // Werden beide Adresstypen gesetzt, setze den anderen zurück
          ClearPOI();
        }
      }
    }

    /// <summary>
    /// Bundesland
    /// </summary>
    public string State
    {
      get
      {
        return _State;
      }
      set
      {
        _State = value;
        if (value != null)
        {
          // Werden beide Adresstypen gesetzt, setze den anderen zurück
          ClearPOI();
        }
      }
    }

    /// <summary>
    /// Land
    /// </summary>
    public string Country
    {
      get
      {
        return _Country;
      }
      set
      {
        _Country = value;
        if (value != null)
        {
          // Werden beide Adresstypen gesetzt, setze den anderen zurück
          ClearPOI();
        }
      }
    }

    /// <summary>
    /// Writes the fields directly, so clearing runs no setter logic.
    /// </summary>
    private void ClearAddress()
    {
      _Street = null;
      _HouseNo = null;
      _Postcode = null;
      _City = null;
      _State = null;
      _Country = null;
    }

    /// <summary>
    /// Ort
    /// </summary>
    public string POI
    {
      get
      {
        return _POI;
      }
      set
      {
        _POI = value;
        if (value != null)
        {
          // Werden beide Adresstypen gesetzt, setze den anderen zurück
          ClearAddress();
        }
      }
    }

    private void ClearPOI()
    {
      _POI = null;
    }

    #endregion Public Properties

    #region Construktoren

    /// <summary>
    /// Erstellt das Objekt mit dem übergebenen Ort
    /// </summary>
    /// <param name="poi">Ort</param>
    public Address(string poi)
    {
      // A null poi leaves every part null, and Code then returns an empty string.
      POI = poi;
    }

    /// <summary>
    /// Erstellt das Objekt mit den übergebenen Adressbestandteilen
    /// </summary>
    /// <param name="street">Strasse</param>
    /// <param name="houseno">Hausnummer</param>
    /// <param name="postcode">Postleitzahl</param>
    /// <param name="city">Stadt</param>
    public Address(string street, string houseno, string postcode, string city)
      : this(street, houseno, postcode, city, null, null) { }

    /// <summary>
    /// Erstellt das Objekt mit den übergebenen Adressbestandteilen
    /// </summary>
    /// <param name="street">Strasse</param>
    /// <param name="houseno">Hausnummer</param>
    /// <param name="postcode">Postleitzahl</param>
    /// <param name="city">Stadt</param>
    /// <param name="state">Bundesland</param>
    public Address(string street, string houseno, string postcode, string city, string state)
      : this(street, houseno, postcode, city, state, null) { }

    /// <summary>
    /// Erstellt das Objekt mit den übergebenen Adressbestandteilen
    /// </summary>
    /// <param name="street">Strasse</param>
    /// <param name="houseno">Hausnummer</param>
    /// <param name="postcode">Postleitzahl</param>
    /// <param name="city">Stadt</param>
    /// <param name="state">Bundesland</param>
    /// <param name="country">Land</param>
    public Address(string street, string houseno, string postcode, string city, string state, string country)
    {
      // The setters skip null parts, so those clear nothing. Any non-null part clears the POI.
      Street = street;
      HouseNo = houseno;
      Postcode = postcode;
      City = city;
      State = state;
      Country = country;
    }

    #endregion Construktoren

    #region Properties

    /// <summary>
    /// Konvenienz-Eigenschaft, nicht serialisierbar.
    /// Liefert einen String mit den verketteten Werten (POI | Street + HouseNo, Postcode City, State, Country).
    /// </summary>
    public string Code
    {
      // Example: Street "A B", HouseNo "1", Postcode "P", City "C D", State "S" gives
      // "A+B+1,P+C+D,S".
      get
      {
        StringBuilder sb = new();

        string s = POI;
        // A non-empty POI replaces the whole address in the output. Each part is URL-encoded, so
        // spaces turn into '+' and "&", "#" or "+" in a part cannot split the query.
        if (!String.IsNullOrEmpty(s))
        {
          // POI = Point of Interest
          sb.Append(HttpUtility.UrlEncode(s.Trim()));
        }
        else
        {
          s = Street;
          if (!String.IsNullOrEmpty(s))
          {
            sb.Append(HttpUtility.UrlEncode(s.Trim()));
            s = HouseNo;
            // The house number is written only after a non-empty street.
            if (!String.IsNullOrEmpty(s))
            {
              sb.Append("+");
              sb.Append(HttpUtility.UrlEncode(s.Trim()));
            }
          }

          if (sb.Length > 0)
            sb.Append(",");

          string postCode = Postcode;
          if (!String.IsNullOrEmpty(postCode))
          {
            // The postcode is trimmed but keeps its inner spaces, unlike the other parts.
            sb.Append(postCode.Trim());
            sb.Append("+");
          }

          string city = City;
          if (!String.IsNullOrEmpty(city))
            sb.Append(HttpUtility.UrlEncode(city.Trim()));

          string state = State;
          if (!String.IsNullOrEmpty(state))
          {
            // Commas only separate parts, so no comma leads when the earlier parts are empty.
            if (sb.Length > 0)
              sb.Append(",");

            sb.Append(HttpUtility.UrlEncode(state.Trim()));
          }

          string country = Country;
          if (!String.IsNullOrEmpty(country))
          {
            if (sb.Length > 0)
              sb.Append(",");

            sb.Append(HttpUtility.UrlEncode(country.Trim()));
          }
        }

        return sb.ToString();
      }
    }

    #endregion Properties

    #region Object Overrides

    /// <summary>
    /// Prüft, ob dieselben Koordinaten in beiden Objekten liegen.
    /// </summary>
    /// <param name="obj">Vergleichsobjekt</param>
    /// <returns>true, wenn gleich</returns>
    public override bool Equals(object obj)
    {
      if (!(obj is Position))
        return false;
      // Equal when the other Position's Code text matches this Code.
      return object.Equals((obj as Position).Code, Code);
    }

    /// <summary>
    /// Bestimmt einen Hash Code.
    /// </summary>
    /// <returns>Hash Code</returns>
    public override int GetHashCode()
    {
      // Derived from mutable parts, so changing an address while it sits in a hashed collection
      // makes it unfindable.
      return Code?.GetHashCode() ?? 0;
    }

    #endregion Object Overrides
  }
}
