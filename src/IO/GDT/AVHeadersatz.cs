/*
 * Holds the header record's fields as the GDT loader fills them. The string setters store the
 * value returned by GDTMapper.Map, and the date setter keeps only the date part.
 * ZeichensatzBedeutung derives a label from the stored character-set code.
 */
using System;

namespace BRARETIA.IO.GDT
{
    /// <summary>
    /// AVS0 Header
    /// </summary>
    public class AVHeadersatz
    {
        private string _Satzart = null;
        private DateTime _Erstellungsdatum = DateTime.MinValue;
        private string _Zeichensatz = null;
        private string _Gueltigkeitsquartal = null;
        private string _Version = null;
        private string _ADTVersion = null;

        /// <summary>
        /// Satzart
        /// </summary>
        public string Satzart
        {
            get { return _Satzart; }
            set { _Satzart = GDTMapper.Map(value); }
        }

        /// <summary>
        /// Erstellungsdatum
        /// </summary>
        public DateTime Erstellungsdatum
        {
            get { return _Erstellungsdatum; }
            // The time of day is dropped, so any value set here reads back at midnight. Until it
            // is set, the field holds DateTime.MinValue.
            set { _Erstellungsdatum = value.Date; }
        }

        /// <summary>
        /// Zeichensatz
        /// </summary>
        public string Zeichensatz
        {
            get { return _Zeichensatz; }
            set { _Zeichensatz = GDTMapper.Map(value); }
        }

        /// <summary>
        /// Zeichensatz Bedeutung
        /// </summary>
        public string ZeichensatzBedeutung
        {
            // Compares the mapped Zeichensatz. Only code "3" yields ISO-8859-1; every other code,
            // and an unset value, gives null.
            get { if (Zeichensatz == "3") return "ISO-8859-1"; else return null; }
        }

        /// <summary>
        /// Gültigkeitsquartal
        /// </summary>
        public string Gueltigkeitsquartal
        {
            get { return _Gueltigkeitsquartal; }
            set { _Gueltigkeitsquartal = GDTMapper.Map(value); }
        }

        /// <summary>
        /// Version
        /// </summary>
        public string Version
        {
            get { return _Version; }
            set { _Version = GDTMapper.Map(value); }
        }

        /// <summary>
        /// ADT Version
        /// </summary>
        public string ADTVersion
        {
            get { return _ADTVersion; }
            set { _ADTVersion = GDTMapper.Map(value); }
        }
    }
}
