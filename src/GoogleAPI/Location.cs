using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml;

namespace BRARETIA.GoogleAPI
{
  /// <summary>
  /// Location class
  /// Latitude [-90, 90] / Longitude [-180, 180]
  /// </summary>
  public class Location : Position
  {
    #region Private Fields

    private double _Lat;
    private double _Lng;

    #endregion Private Fields

    #region Public Properties

    /// <summary>
    /// Breitengrad der Position.
    /// </summary>
    public double Lat
    {
      get
      {
        return _Lat;
      }
      set
      {
        // Out-of-range values are clamped, not rejected: 95 becomes 90 and -100 becomes -90.
        if (value < -90)
          value = -90;
        if (value > 90)
          value = 90;
        _Lat = value;
      }
    }

    /// <summary>
    /// Konvenienzeigenschaft, nicht serialisierbar.
    /// Liefert die Latitude als String.
    /// </summary>
    public string Latitude
    {
      get
      {
        // Invariant culture keeps '.' as the decimal separator, e.g. "38.5", whatever the thread
        // culture is.
        return Lat.ToString(CultureInfo.InvariantCulture);
      }
    }

    /// <summary>
    /// Konvenienzeigenschaft, nicht serialisierbar.
    /// Liefert die Latitude in GMS.
    /// </summary>
    public string LatitudeGMS
    {
      get
      {
        return GMS("NS", (decimal)_Lat);
      }
    }

    public double X { get { return Lat; } set { Lat = value; } }

    /// <summary>
    /// Längengrad der Position.
    /// </summary>
    public double Lng
    {
      get
      {
        return _Lng;
      }
      set
      {
        if (value < -180)
          value = -180;
        if (value > 180)
          value = 180;
        _Lng = value;
      }
    }

    /// <summary>
    /// Konvenienzeigenschaft, nicht serialisierbar.
    /// Liefert die Longitude als String.
    /// </summary>
    public string Longitude
    {
      get
      {
        return Lng.ToString(CultureInfo.InvariantCulture);
      }
    }

    /// <summary>
    /// Konvenienzeigenschaft, nicht serialisierbar.
    /// Liefert die Longitude in GMS.
    /// </summary>
    public string LongitudeGMS
    {
      get
      {
        return GMS("EW", (decimal)_Lng);
      }
    }

    public double Y { get { return Lng; } set { Lng = value; } }

    /// <summary>
    /// Konvenienzeigenschaft, nicht serialisierbar.
    /// Liefert einen String im Format Latitude,Longitude.
    /// </summary>
    public string Code
    {
      get
      {
        // Example: (38.5, -120.2) gives "38.5,-120.2", with no space. Equals and GetHashCode
        // depend on this text.
        return Latitude + "," + Longitude;
      }
    }

    /// <example>
    /// _p~iF~ps|U_ulLnnqC_mqNvxq`@ for (38.5,-120.2), (40.7,-120.95) and (43.252,-126.453).
    /// </example>
    public string Enc
    {
      get
      {
        // Encodes this single point against zero, so (38.5, -120.2) gives "_p~iF~ps|U", the start
        // of the three-point example.
        return PointEncoder.Encode(this);
      }
    }

    #endregion Public Properties

    #region Construktoren

    /// <summary>
    /// Erstellt das leere Objekt
    /// </summary>
    public Location() { }

    /// <summary>
    /// Erstellt das Objekt mit den gegebenen Werten für Latitude, Longitude
    /// </summary>
    /// <param name="lat">Breitengrad</param>
    /// <param name="lng">Längengrad</param>
    public Location(double lat, double lng)
    {
      Lat = lat;
      Lng = lng;
    }

    /// <summary>
    /// Erstellt das Objekt mit den gegebenen Werten für Latitude, Longitude
    /// </summary>
    /// <param name="coord">Koordinaten</param>
    public Location(Coordinate coord)
    {
      Lat = coord.Latitude;
      Lng = coord.Longitude;
    }

    #endregion Construktoren

    #region IXmlSerializable

    public void LoadXml(XmlNode xmlLocation)
    {
      if (xmlLocation == null)
        return;

      foreach (XmlNode element in xmlLocation.ChildNodes)
      {
        // Unknown elements are logged at debug level and skipped; nothing is thrown.
        if (!LoadXmlElements(element.Name, element))
        {
          BRARETIA.IO.Log.Log.Debug(GetType().FullName + " unknown Element '" + element.Name + "'");
        }
      }
    }

    private bool LoadXmlElements(string name, XmlNode element)
    {
      if (element == null)
        return false;

      // Element names match ignoring case, and several spellings map to each coordinate.
      switch (name?.ToLower())
      {
        case "lat":
        case "latitude":
          {
            // Parsed values go straight to the fields and bypass the clamps in Lat and Lng. A
            // value that does not parse keeps the old one, and the element still counts as known.
            if (double.TryParse(element.InnerText, NumberStyles.Any, CultureInfo.InvariantCulture, out double i))
              _Lat = i;
          }
          break;
        case "lng":
        case "lon":
        case "longitude":
          {
            if (double.TryParse(element.InnerText, NumberStyles.Any, CultureInfo.InvariantCulture, out double i))
              _Lng = i;
          }
          break;
        // Comment nodes appear as children with this name. Accepting them keeps them out of the
        // unknown-element log.
        case "#comment":
          {
            // ignore
          }
          break;
        default:
          return false;
      }

      return true;
    }

    #endregion IXmlSerializable

    /// <summary>
    /// Gibt den Code zu Location zurück.
    /// </summary>
    /// <returns>Location</returns>
    public override string ToString()
    {
      return Code;
    }

    #region Private - GMS

    /// <summary>
    /// Erstellt einen String, der das übergebenen Double in GMS-Format enthält.
    /// <para>
    /// z.B. N37° 54' 19"
    /// für Latitude: 37.905488461458704
    /// </para>
    /// </summary>
    /// <param name="type">Typ um die Richtung anzugeben</param>
    /// <param name="val">Gleitkommazahl</param>
    /// <returns>String</returns>
    static string GMS(string type, decimal val)
    {
      // type must hold two letters: the first for values at or above zero, the second for negative
      // ones.
      if (String.IsNullOrEmpty(type) || type.Length != 2)
        return null;

      string postfix = type[0].ToString();

      if (val < 0)
        postfix = type[1].ToString();

      // Each part is truncated, not rounded, so 19.76 seconds prints as 19.
      int part1 = (int)val;
      decimal minute = Math.Abs(val - part1) * 60;
      int part2 = (int)minute;
      decimal partsec = Math.Abs(minute - part2) * 60;
      int part3 = (int)partsec;

      return $"{postfix}{Math.Abs(part1)}° {part2}' {part3}\"";
    }

    #endregion  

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
      // Equal when the formatted Code texts match, so equality follows the invariant text of the
      // clamped values.
      return object.Equals((obj as Position).Code, this.Code);
    }

    /// <summary>
    /// Bestimmt einen Hash Code.
    /// </summary>
    /// <returns>Hash Code</returns>
    public override int GetHashCode()
    {
      // Follows mutable coordinates, so changing a Location held in a hashed collection loses it.
      return Code?.GetHashCode() ?? 0;
    }

    #endregion Object Overrides

    #region Implicit

    public static implicit operator Location(Coordinate coord)
    {
      return new Location(coord);
    }

    public static implicit operator Coordinate(Location location)
    {
      return new Coordinate(location);
    }

    #endregion
  }

  /// <summary>
  /// Liste mit Location
  /// </summary>
  public class LocationList : List<Location>
  {
    #region Construktoren

    /// <summary>
    /// Erstellt die leere Liste
    /// </summary>
    public LocationList() : base() { }

    /// <summary>
    /// Erstellt die leere Liste mit der übergebenen Kapazität
    /// </summary>
    /// <param name="capacity">Kapazität</param>
    public LocationList(int capacity) : base(capacity) { }

    /// <summary>
    /// Erstellt eine Liste von Location
    /// </summary>
    /// <param name="collection">Liste mit Location</param>
    public LocationList(IEnumerable<Location> collection) : base(collection) { }

    #endregion Construktoren

    #region Public Properties

    /// <summary>
    /// Konvenienzeigenschaft: Liefert einen String im Format Location.Code mit Trennzeichen getrennt.
    /// </summary>
    public string Code
    {
      get
      {
        if (Count == 0)
          return null;

        StringBuilder sb = new();
        foreach (Location location in this)
        {
          if (sb.Length > 0)
            sb.Append("|");
          sb.Append(location.Code);
        }
        return sb.ToString();
      }
    }

    /// <summary>
    /// Konvenienzeigenschaft: Liefert einen String im Format PointEncoder.Encode(this).
    /// </summary>
    public string Enc
    {
      get
      {
        // Checked here because Encode itself returns an empty string for an empty list.
        if (Count == 0)
          return null;

        return PointEncoder.Encode(this);
      }
    }

    #endregion Public Properties
  }

  public class PointEncoder
  {
    public static string Encode(Location location)
    {
      return Encode(new List<Location>() { location });
    }

    public static string Encode(List<Location> locationList)
    {
      // Both start at zero, so the first point is written as an absolute value and each later one
      // as a difference from its predecessor.
      int preLat = 0;
      int preLng = 0;

      // Create blank StringBuilder to append our results to
      StringBuilder result = new();

      foreach (Location location in locationList)
      {
        // Convert the current location to signed integer and multiply by 1e5
        int lat5 = (int)Math.Round(location.Lat * 100000.0);
        int lng5 = (int)Math.Round(location.Lng * 100000.0);

        // Calculate the change (delta) between our value and the last value
        int deltaLat = lat5 - preLat;
        int deltaLng = lng5 - preLng;

        // Encode our delta's and add them to the result StringBuilder
        result.Append(PointEncoder.EncodeSignedNumber(deltaLat));
        result.Append(PointEncoder.EncodeSignedNumber(deltaLng));

        // Set our previous values to our current
        preLat = lat5;
        // Stores the rounded integers, not the doubles, so the encoded deltas sum back exactly
        // to each point.
        preLng = lng5;
      }

      return result.ToString();
    }

    /// <summary>
    /// Worked values: 1 becomes 2, and -1 becomes -2 and then 1. -12020000 becomes -24040000 and
    /// then 24039999. Small magnitudes of either sign give small non-negative values.
    /// </summary>
    private static string EncodeSignedNumber(int num)
    {
      // Shift our signed num 1 bit left-wise (sign will be zero-filled)
      int sgn_num = num << 1;

      // If num is negative, complement (N.O.T) our bits
      if (num < 0)
        sgn_num = ~(sgn_num);

      return EncodeNumber(sgn_num);
    }

    private static string EncodeNumber(int num)
    {
      StringBuilder encodeString = new();

      // Emits five bits at a time, lowest first. 0x20 marks that more chunks follow, and adding 63
      // keeps every character between '?' and '~'. For clamped values a delta reaches at most
      // 36,000,000, doubled 72,000,000, so num fits in int and is never negative.
      while (num >= 0x20)
      {
        int nextValue = (0x20 | (num & 0x1f)) + 63;
        encodeString.Append((char)(nextValue));
        num >>= 5;
      }

      encodeString.Append((char)(num + 63));

      // That range includes the backslash, which is doubled here, so the returned text must be
      // unescaped before it is decoded.
      return encodeString.ToString().Replace(@"\", @"\\");
    }
  }
}
