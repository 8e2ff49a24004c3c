/*
 * Holds grouping settings: four yes/no codes, one status code, and lists of Scheinuntergruppe and
 * Abrechnungsgebiet entries. The yes/no codes are read back as booleans through KVJaNein, while
 * StatusGeklammerterScheine resolves to text. Reihenfolge on each entry is a plain string, and
 * nothing here sorts by it.
 */
using System.Collections.Generic;

namespace BRARETIA.IO.GDT
{
    public class KVX6
    {
        public string Satzart { get { return _Satzart; } set { _Satzart = GDTMapper.Map(value); } }
        /// <summary>
        /// Unlike the flag codes in KVX5, these are auto-properties that skip GDTMapper.Map, so the
        /// lookup sees exactly the assigned string.
        /// </summary>
        public string KVKlammert { get; set; }
        /// <summary>
        /// Gives false when KVJaNein has no entry for the code, so an unset flag cannot be told
        /// apart from an explicit no.
        /// </summary>
        public bool KVKlammertBedeutung { get { var kvjanein = KVJaNein.GetKVJaNein(this.KVKlammert); if (kvjanein != null) return kvjanein.BoolscherWert;  else return false; } }
        public string StatusTrennt { get; set; }
        public bool StatusTrenntBedeutung { get { var kvjanein = KVJaNein.GetKVJaNein(this.StatusTrennt); if (kvjanein != null) return kvjanein.BoolscherWert;  else return false; } }
        public string StatusGeklammerterScheine { get; set; }
        /// <summary>
        /// Returns null for an unknown or unset status code.
        /// </summary>
        public string StatusGeklammerterScheineBedeutung { get { var kvstatusgeklammerterscheine = KVStatusGeklammerterScheine.GetKVStatusGeklammerterScheine(this.StatusGeklammerterScheine); if (kvstatusgeklammerterscheine != null) return kvstatusgeklammerterscheine.Bedeutung;  else return null; } }
        public string TrenneUeberweisungsaerzte { get; set; }
        public bool TrenneUeberweisungsaerzteBedeutung { get { var kvjanein = KVJaNein.GetKVJaNein(this.TrenneUeberweisungsaerzte); if (kvjanein != null) return kvjanein.BoolscherWert;  else return false; } }
        public string TrenneAbrechnungsgebiet { get; set; }
        public bool TrenneAbrechnungsgebietBedeutung { get { var kvjanein = KVJaNein.GetKVJaNein(this.TrenneAbrechnungsgebiet); if (kvjanein != null) return kvjanein.BoolscherWert;  else return false; } }
        public List<KVX6Scheinuntergruppe> ScheinuntergruppeList { get; set; } = new();
        public List<KVX6Abrechnungsgebiet> AbrechnungsgebietList { get; set; } = new();


        private string _Satzart;

    }

    public class KVX6Scheinuntergruppe
    {
        public string Scheinuntergruppe { get { return _Scheinuntergruppe; } set { _Scheinuntergruppe = GDTMapper.Map(value, false, 2); } }
        public string ScheinuntergruppeBedeutung { get { var kvscheinuntergruppe = KVScheinuntergruppe.GetKVScheinuntergruppe(this.Scheinuntergruppe); if (kvscheinuntergruppe != null) return kvscheinuntergruppe.Bedeutung;  else return null; } }
        /// <summary>
        /// Klammergruppe and Reihenfolge are unvalidated strings, so two entries may share the same
        /// Reihenfolge.
        /// </summary>
        public string Klammergruppe { get; set; }
        public string Reihenfolge { get; set; }


        private string _Scheinuntergruppe;

    }

    public class KVX6Abrechnungsgebiet
    {
        public string Abrechnungsgebiet { get; set; }
        public string AbrechnungsgebietBedeutung { get { var kvabrechnungsgebiet = KVAbrechnungsgebiet.GetKVAbrechnungsgebiet(this.Abrechnungsgebiet); if (kvabrechnungsgebiet != null) return kvabrechnungsgebiet.Bedeutung;  else return null; } }
        /// <summary>
        /// Stored as given, with no check against the Reihenfolge values in ScheinuntergruppeList.
        /// </summary>
        public string Reihenfolge { get; set; }


    }
}
