namespace BRARETIA.ICD
{
    /// <summary>
    /// Arten der ICD-Klassen einer ClaML-Datei (ClassKinds).
    /// </summary>
    public enum ICDClassKinds
    {
        /// <summary>
        /// Kapitel
        /// </summary>
        chapter,
        /// <summary>
        /// Gruppe (Block)
        /// </summary>
        block,
        /// <summary>
        /// Schlüsselnummer (Kategorie)
        /// </summary>
        category,
    }
}
