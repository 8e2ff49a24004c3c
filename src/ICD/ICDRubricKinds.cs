namespace BRARETIA.ICD
{
    /// <summary>
    /// Arten der Rubriken einer ClaML-Datei (RubricKinds); "coding-hint" wird als codinghint gelesen.
    /// </summary>
    public enum ICDRubricKinds
    {
        /// <summary>
        /// Bevorzugte Bezeichnung
        /// </summary>
        preferred,
        /// <summary>
        /// Bevorzugte lange Bezeichnung
        /// </summary>
        preferredLong,
        /// <summary>
        /// Inklusivum
        /// </summary>
        inclusion,
        /// <summary>
        /// Exklusivum
        /// </summary>
        exclusion,
        /// <summary>
        /// Hinweis
        /// </summary>
        note,
        /// <summary>
        /// Text
        /// </summary>
        text,
        /// <summary>
        /// Einführung
        /// </summary>
        introduction,
        /// <summary>
        /// Definition
        /// </summary>
        definition,
        /// <summary>
        /// Kodierhinweis ("coding-hint")
        /// </summary>
        codinghint,
        /// <summary>
        /// Verweis auf einen Modifikator
        /// </summary>
        modifierlink,
        /// <summary>
        /// Fußnote
        /// </summary>
        footnote,
    }
}
