namespace BRARETIA.GoogleAPI
{
  /// <summary>
  /// Coordinate pair, where X=Latitude and Y=Longitude.
  /// </summary>
  public class Coordinate
  {
    /// <summary>
    /// Latitude
    /// </summary>
    public double Latitude { get; set; }
    /// <summary>
    /// Longitude
    /// </summary>
    public double Longitude { get; set; }
    /// <summary>
    /// Latitude (horizontal position on a map)
    /// </summary>
    public double X { get { return Latitude; } set { Latitude = value; } }
    /// <summary>
    /// Longitude (vertical position on a map)
    /// </summary>
    public double Y { get { return Longitude; } set { Longitude = value; } }

    public Coordinate(double lat, double lng)
    {
      Latitude = lat;
      Longitude = lng;
    }

    public Coordinate(Location location)
    {
      // The values come from a Location, so they are already inside the clamped ranges. Converting
      // the other way, Location clamps.
      Latitude = location.Lat;
      Longitude = location.Lng;
    }

    /// <summary>
    /// Return a string with the latitude,longitude pair.
    /// </summary>
    /// <returns></returns>
    public override string ToString()
    {
      // Numbers use the current culture, unlike Location.Code's invariant "38.5,-120.2". Under a
      // comma-decimal culture this prints "38,5, -120,2".
      return $"{X}, {Y}";
    }
  }
}
