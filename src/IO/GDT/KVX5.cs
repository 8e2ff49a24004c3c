/*
 * Holds delivery settings: an optional KVX5AFDokument with its GNR list, two flag codes read back
 * as booleans, and four lists that each group KVX5Scheinuntergruppe entries. The same
 * KVX5Scheinuntergruppe type is reused under BSNR ranges, VKNR ranges, KTAB codes and
 * Abrechnungsgebiet codes. Each of those entries pairs a mapped code with a Scheinabgabe string.
 */
using System.Collections.Generic;

namespace BRARETIA.IO.GDT
{
    public class KVX5
    {
        public string Satzart { get { return _Satzart; } set { _Satzart = GDTMapper.Map(value); } }
        /// <summary>
        /// Unlike the lists, this reference has no initializer and stays null until assigned, so
        /// readers must check it.
        /// </summary>
        public KVX5AFDokument AbgabeVonFrueherkennungsdokumenten { get; set; }
        public string Listensteuerung1 { get { return _Listensteuerung1; } set { _Listensteuerung1 = GDTMapper.Map(value, false, 1); } }
        /// <summary>
        /// Returns BoolscherWert of the KVJaNein entry for the mapped code. An unknown or unset
        /// code gives false, so a missing value reads the same as an explicit no.
        /// </summary>
        public bool Listensteuerung1Bedeutung { get { var kvjanein = KVJaNein.GetKVJaNein(this.Listensteuerung1); if (kvjanein != null) return kvjanein.BoolscherWert;  else return false; } }
        public string Listensteuerung2 { get { return _Listensteuerung2; } set { _Listensteuerung2 = GDTMapper.Map(value, false, 1); } }
        public bool Listensteuerung2Bedeutung { get { var kvjanein = KVJaNein.GetKVJaNein(this.Listensteuerung2); if (kvjanein != null) return kvjanein.BoolscherWert;  else return false; } }
        public List<KVX5BSNRKontingent> BSNRKontingentList { get; set; } = new();
        public List<KVX5VKNRSeriennummer> VKNRSeriennummerList { get; set; } = new();
        public List<KVX5KTAB> KTABList { get; set; } = new();
        public List<KVX5Abrechnungsgebiet> AbrechnungsgebietList { get; set; } = new();


        private string _Satzart;
        private string _Listensteuerung1;
        private string _Listensteuerung2;

    }

    public class KVX5AFDokument
    {
        public string Abgabe { get; set; }
        public List<string> GNRList { get; set; } = new();

    }

    public class KVX5BSNRKontingent
    {
        /// <summary>
        /// Von and Bis are unchecked strings: neither must be set, and nothing ensures Von does not
        /// exceed Bis.
        /// </summary>
        public string Von { get; set; }
        public string Bis { get; set; }
        public List<KVX5Scheinuntergruppe> ScheinuntergruppeList { get; set; } = new();

    }

    public class KVX5VKNRSeriennummer
    {
        public string Von { get; set; }
        public string Bis { get; set; }
        public List<KVX5Scheinuntergruppe> ScheinuntergruppeList { get; set; } = new();

    }

    public class KVX5KTAB
    {
        public string KTAB { get; set; }
        public string KTABBedeutung { get { var kvktab = KVKTAB.GetKVKTAB(this.KTAB); if (kvktab != null) return kvktab.Bedeutung;  else return null; } }
        public List<KVX5Scheinuntergruppe> ScheinuntergruppeList { get; set; } = new();

    }

    public class KVX5Abrechnungsgebiet
    {
        public string Abrechnungsgebiet { get; set; }
        public string AbrechnungsgebietBedeutung { get { var kvabrechnungsgebiet = KVAbrechnungsgebiet.GetKVAbrechnungsgebiet(this.Abrechnungsgebiet); if (kvabrechnungsgebiet != null) return kvabrechnungsgebiet.Bedeutung;  else return null; } }
        public List<KVX5Scheinuntergruppe> ScheinuntergruppeList { get; set; } = new();

    }

    public class KVX5Scheinuntergruppe
    {
        public string Scheinuntergruppe { get { return _Scheinuntergruppe; } set { _Scheinuntergruppe = GDTMapper.Map(value, false, 2); } }
        public string ScheinuntergruppeBedeutung { get { var kvscheinuntergruppe = KVScheinuntergruppe.GetKVScheinuntergruppe(this.Scheinuntergruppe); if (kvscheinuntergruppe != null) return kvscheinuntergruppe.Bedeutung;  else return null; } }
        /// <summary>
        /// Scheinabgabe is stored unmapped and has no Bedeutung lookup.
        /// </summary>
        public string Scheinabgabe { get; set; }


        private string _Scheinuntergruppe;

    }
}
