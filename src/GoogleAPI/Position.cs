namespace BRARETIA.GoogleAPI
{
  /// <summary>
  /// Ort auf der Karte: eine Adresse (<see cref="Address"/>) oder ein Punkt (<see cref="Location"/>).
  /// </summary>
  public interface Position
  {
    /// <summary>
    /// Der Ort als Text für die Anfrage (Address: "Strasse+Nr,PLZ+Ort"; Location: "Lat,Lng").
    /// </summary>
    string Code { get; }
  }
}
