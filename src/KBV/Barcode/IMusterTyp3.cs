namespace BRARETIA.KBV.Barcode
{
    /// <summary>
    /// Forms with patient name, birth date and the IMusterTyp2 block; those with a referring
    /// physician map its LANR and BSNR explicitly onto IMusterTyp2.
    /// </summary>
    public interface IMusterTyp3 : IMusterTyp1, IMusterTyp2
    {
    }
}
