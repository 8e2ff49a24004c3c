namespace BRARETIA.GoogleAPI
{
  /// <summary>
  /// Suchform des Kartenlinks (f=q, f=d, f=l).
  /// </summary>
  public enum QueryForms
  {
    SingleInput,
    Direction,
    Local
  }
}
