namespace BRARETIA.KBV.Barcode
{
    /// <summary>
    /// Forms that start without patient name or birth date (Muster1A).
    /// </summary>
    public interface IMusterTyp4 : IMuster
    {
    }
}
