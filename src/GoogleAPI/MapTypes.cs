namespace BRARETIA.GoogleAPI
{
  /// <summary>
  /// Kartenansicht des Kartenlinks (t=m, t=k, t=h, t=p).
  /// </summary>
  public enum MapTypes
  {
    Map,
    Satellite,
    Hybrid,
    Terrain
  }
}
