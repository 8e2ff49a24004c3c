namespace BRARETIA.GoogleAPI
{
  /// <summary>
  /// Ausgabeformat des Kartenlinks (output=...); Blank lässt den Parameter weg.
  /// </summary>
  public enum OutputFormats
  {
    Blank,
    Html,
    JavaScript,
    Kml,
    Nl,
    Embed,
    DragDir,
    GeoRSS
  }
}
