/*
 * Adds Familienname, Vorname and Geburtsdatum strings on top of IMusterTyp2, so an implementer
 * must supply all of these.
 */
namespace BRARETIA.KBV.Barcode
{
    public interface IMusterTyp1 : IMuster, IMusterTyp2
    {
        string Familienname
        {
            get;
            set;
        }

        string Vorname
        {
            get;
            set;
        }

        string Geburtsdatum
        {
            get;
            set;
        }
    }
}
