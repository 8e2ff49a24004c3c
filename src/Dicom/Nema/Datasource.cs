namespace Dicom.Nema
{
    /// <summary>
    /// Where a CID or tag was read from: the HTML or the XML (DocBook) edition of the DICOM
    /// standard, or the old DDIX data dictionary.
    /// </summary>
    public enum Datasource
    {
        HTML,
        XML,
        DDIX,
    }
}
