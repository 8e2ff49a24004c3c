/*
 * Holds a header record with scalar fields and two lists of packet entries, all filled and read by
 * a caller; nothing here parses or writes text. Each setter stores whatever GDTMapper.Map returns
 * for the input, so reading a field back can differ from what was assigned. Each ...Bedeutung
 * getter turns the stored code into text on every read, so it always reflects the last assignment.
 * The two packet classes repeat this pattern for their own codes and quarter bounds.
 */
using System;
using System.Collections.Generic;

namespace BRARETIA.IO.GDT
{
    public class KVX0
    {
        /// <summary>
        /// Satzart uses the Map overload without extra arguments. Most other fields pass false plus
        /// a number, here 1, 5, 2 or 11.
        /// </summary>
        public string Satzart { get { return _Satzart; } set { _Satzart = GDTMapper.Map(value); } }
        /// <summary>
        /// Only the date part is kept, so assigning 14:30 on some day stores midnight of that day.
        /// Until it is set, the field keeps its initial DateTime.MinValue.
        /// </summary>
        public DateTime Erstellungsdatum { get { return _Erstellungsdatum; } set { _Erstellungsdatum = value.Date; } }
        public string Zeichensatz { get { return _Zeichensatz; } set { _Zeichensatz = GDTMapper.Map(value, false, 1); } }
        /// <summary>
        /// This compares the mapped Zeichensatz, not the raw input. "3" yields "ISO-8859-1", and
        /// any other value, including null, yields null.
        /// </summary>
        public string ZeichensatzBedeutung { get { return Zeichensatz == "3" ? "ISO-8859-1" : null; } }
        public string Gueltigkeitsquartal { get { return _Gueltigkeitsquartal; } set { _Gueltigkeitsquartal = GDTMapper.Map(value, false, 5); } }
        public string Geltungsbereich { get { return _Geltungsbereich; } set { _Geltungsbereich = GDTMapper.Map(value, false, 2); } }
        /// <summary>
        /// The code is looked up in KVGeltungsbereich on each read. An unknown or unset code gives
        /// null rather than throwing.
        /// </summary>
        public string GeltungsbereichBedeutung { get { var kvgeltungsprofil = KVGeltungsbereich.GetKVGeltungsbereich(this.Geltungsbereich); if (kvgeltungsprofil != null) return kvgeltungsprofil.Bedeutung;  else return null; } }
        public string Version { get { return _Version; } set { _Version = GDTMapper.Map(value, false, 11); } }
        /// <summary>
        /// Both lists start empty, so callers can Add without a null check. Assigning null through
        /// the setter removes that guarantee.
        /// </summary>
        public List<KVX0KombiniertesDatenpaket> KombinierteDatenpakete { get; set; } = new();
        public List<KVX0SeparatesDatenpaket> SeparateDatenpakete { get; set; } = new();



        private string _Satzart;
        private DateTime _Erstellungsdatum = DateTime.MinValue;
        private string _Zeichensatz;
        private string _Gueltigkeitsquartal;
        private string _Geltungsbereich;
        private string _Version;

    }

    /// <summary>
    /// The first and last quarter bounds are mapped with argument 5, the same as
    /// Gueltigkeitsquartal. ArtBedeutung resolves Art through KVPaketart and returns null when no
    /// entry exists.
    /// </summary>
    public class KVX0KombiniertesDatenpaket
    {
        public string Art { get { return _Art; } set { _Art = GDTMapper.Map(value, false, 1); } }
        public string ArtBedeutung { get { var kvpaketart = KVPaketart.GetKVPaketart(this.Art); if (kvpaketart != null) return kvpaketart.Bedeutung;  else return null; } }
        public string ErstesZulaessigesAbgabequartal { get { return _ErstesZulaessigesAbgabequartal; } set { _ErstesZulaessigesAbgabequartal = GDTMapper.Map(value, false, 5); } }
        public string LetztesZulaessigesAbgabequartal { get { return _LetztesZulaessigesAbgabequartal; } set { _LetztesZulaessigesAbgabequartal = GDTMapper.Map(value, false, 5); } }


        private string _Art;
        private string _ErstesZulaessigesAbgabequartal;
        private string _LetztesZulaessigesAbgabequartal;

    }

    /// <summary>
    /// This has the same fields as KVX0KombiniertesDatenpaket plus AbweichendeEmpfangendeKV, which
    /// is mapped with argument 2.
    /// </summary>
    public class KVX0SeparatesDatenpaket
    {
        public string Art { get { return _Art; } set { _Art = GDTMapper.Map(value, false, 1); } }
        public string ArtBedeutung { get { var kvpaketart = KVPaketart.GetKVPaketart(this.Art); if (kvpaketart != null) return kvpaketart.Bedeutung;  else return null; } }
        public string ErstesZulaessigesAbgabequartal { get { return _ErstesZulaessigesAbgabequartal; } set { _ErstesZulaessigesAbgabequartal = GDTMapper.Map(value, false, 5); } }
        public string LetztesZulaessigesAbgabequartal { get { return _LetztesZulaessigesAbgabequartal; } set { _LetztesZulaessigesAbgabequartal = GDTMapper.Map(value, false, 5); } }
        public string AbweichendeEmpfangendeKV { get { return _AbweichendeEmpfangendeKV; } set { _AbweichendeEmpfangendeKV = GDTMapper.Map(value, false, 2); } }
        /// <summary>
        /// Only the mapped code "20" yields a fixed text; every other value, including null, gives
        /// null.
        /// </summary>
        public string AbweichendeEmpfangendeKVBedeutung { get { return AbweichendeEmpfangendeKV == "20" ? "KV Westfalen-Lippe" : null; } }


        private string _Art;
        private string _ErstesZulaessigesAbgabequartal;
        private string _LetztesZulaessigesAbgabequartal;
        private string _AbweichendeEmpfangendeKV;
    }
}
