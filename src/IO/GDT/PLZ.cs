/*
 * Holds the three record kinds of a postal code file: a header with creation date, character set,
 * validity quarter and version; a master entry linking a postal code to a region and a district
 * code; and an end record. Every string setter passes its value through GDTMapper.Map before
 * storing it. The derived Bedeutung properties read the stored codes and turn them into readable
 * text, returning null for codes they do not recognise.
 */
namespace BRARETIA.IO.GDT
{
    using ACL.Data;
    using ACL.Sys;
    using BRARETIA.IO.Log;
    using System;

    public class PLZHeadersatz
    {
        public string Satzart { get { return _Satzart; } set { _Satzart = GDTMapper.Map(value); } }

        /// <summary>
        /// Only the calendar date is stored; any time of day in the assigned value is dropped.
        /// </summary>
        public DateTime Erstellungsdatum { get { return _Erstellungsdatum; } set { _Erstellungsdatum = value.Date; } }

        public string Zeichensatz { get { return _Zeichensatz; } set { _Zeichensatz = GDTMapper.Map(value); } }

        public string ZeichensatzBedeutung
        {
            get
            {
                // Only character set code "3" is known; any other stored value, including null,
                // yields null.
                switch (Zeichensatz)
                {
                    case "3": return "ISO-8859-1";
                    default: return null;
                }
            }
        }

        public string Gueltigkeitsquartal { get { return _Gueltigkeitsquartal; } set { _Gueltigkeitsquartal = GDTMapper.Map(value); } }

        public string Version { get { return _Version; } set { _Version = GDTMapper.Map(value); } }

        private DateTime _Erstellungsdatum = DateTime.MinValue;
        private string _Satzart;
        private string _Zeichensatz;
        private string _Gueltigkeitsquartal;
        private string _Version;
    }

    public class PLZStammsatz
    {
        public string Satzart { get { return _Satzart; } set { _Satzart = GDTMapper.Map(value); } }

        /// <summary>
        /// The postal code is mapped without lowercasing and limited to 5 characters, the region
        /// and district codes below to 2.
        /// </summary>
        public string Postleitzahl { get { return _Postleitzahl; } set { _Postleitzahl = GDTMapper.Map(value, false, 5); } }

        public string KVBereich { get { return _KVBereich; } set { _KVBereich = GDTMapper.Map(value, false, 2); } }

        public string KVBereichBedeutung
        {
            get
            {
                // The code is looked up in the KBV key table; a code not found there gives a null
                // meaning rather than an exception.
                var curr = BRARETIA.KBV.KVSchluessel.GetKVSchluessel(KVBereich);
                return (curr != null) ? curr.Name : null;
            }
        }

        public string Bezirksstelle { get { return _Bezirksstelle; } set { _Bezirksstelle = GDTMapper.Map(value, false, 2); } }

        public string BezirksstelleBedeutung
        {
            get
            {
                // Uses the same key table lookup as KVBereichBedeutung, so a district code is
                // resolved exactly like a region code.
                var bezirk = BRARETIA.KBV.KVSchluessel.GetKVSchluessel(Bezirksstelle);
                return (bezirk != null) ? bezirk.Name : null;
            }
        }

        private string _Satzart;
        private string _Postleitzahl;
        private string _KVBereich;
        private string _Bezirksstelle;
    }

    public class PLZEndesatz
    {
        public string Satzart { get { return _Satzart; } set { _Satzart = GDTMapper.Map(value); } }

        private string _Satzart;
    }
}
