/*
 * Extends IMuster with string properties for a form's validity date, insurer IK, insured number
 * and status, DMP flag, site number, LANR and issue date. Every value is a plain string, including
 * the dates. The interface therefore imposes no format, length or parsing; each implementer
 * decides how the barcode text is checked.
 */
namespace BRARETIA.KBV.Barcode
{
    public interface IMusterTyp2 : IMuster
    {
        string BisDatumDerGueltigkeit
        {
            get;
            set;
        }

        string IKDerKrankenkasse
        {
            get;
            set;
        }

        string Versichertennummer
        {
            get;
            set;
        }

        string Versichertenstatus
        {
            get;
            set;
        }

        string StatusergaenzungDMPKennzeichnung
        {
            get;
            set;
        }

        string NebenBetriebsstaettennummer
        {
            get;
            set;
        }

        string LANR
        {
            get;
            set;
        }

        string Ausstellungsdatum
        {
            get;
            set;
        }
    }
}
