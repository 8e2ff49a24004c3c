/*
 * Lets a barcode type expose a readable, writable Geschlecht string.
 */
namespace BRARETIA.KBV.Barcode
{
    public interface IHatGeschlecht
    {
        string Geschlecht
        {
            get;
            set;
        }
    }
}
