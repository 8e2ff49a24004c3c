namespace BRARETIA.KBV.Barcode
{
    /// <summary>
    /// Forms without the IMusterTyp2 block of insurer and physician (Muster17, Muster30).
    /// </summary>
    public interface IMusterTyp5 : IMuster
    {
    }
}
