namespace BRARETIA.KBV.Barcode
{
    /// <summary>
    /// Marks a form class; Muster.Create rejects a [Muster] type without it, and Parser.Parse
    /// returns the read form through it.
    /// </summary>
    public interface IMuster
    {
    }
}
