/*
 * Two-member enum: A has value 0, N has value 1.
 */
namespace BRARETIA.KBV.Barcode
{
    public enum Typ
    {
        A,
        N
    }
}
