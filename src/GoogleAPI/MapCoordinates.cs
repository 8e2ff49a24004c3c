namespace BRARETIA.GoogleAPI
{
  /// <summary>
  /// Min and max coordinates for a map, in geolocation coordinates.
  /// </summary>
  public class MapCoordinates
  {
    /// <summary>
    /// South-west corner coordinate (minX, minY).
    /// </summary>
    public Coordinate SouthWest { get; set; }
    /// <summary>
    /// North-east corner coordinate (maxX, maxY).
    /// </summary>
    public Coordinate NorthEast { get; set; }
  }
}
