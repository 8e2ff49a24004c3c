/*
 * Holds a record made of two lists: KTAB codes, and Scheinuntergruppe entries that each list
 * Abrechnungsgebiet codes. Every code is resolved to text on each read through a static lookup,
 * and the result is null when the lookup finds nothing.
 */
using System.Collections.Generic;

namespace BRARETIA.IO.GDT
{
    public class KVX2
    {
        public string Satzart { get { return _Satzart; } set { _Satzart = GDTMapper.Map(value); } }
        public List<KVX2KTAB> KTABList { get; set; } = new();
        public List<KVX2Scheinuntergruppe> ScheinuntergruppeList { get; set; } = new();


        private string _Satzart;

    }

    public class KVX2KTAB
    {
        /// <summary>
        /// KTAB is an auto-property, so the lookup sees the raw assigned string, not a mapped one.
        /// </summary>
        public string KTAB { get; set; }
        public string KTABBedeutung { get { var kvktab = KVKTAB.GetKVKTAB(this.KTAB); if (kvktab != null) return kvktab.Bedeutung;  else return null; } }

    }

    public class KVX2Scheinuntergruppe
    {
        /// <summary>
        /// The code is mapped with argument 2 before ScheinuntergruppeBedeutung resolves it.
        /// </summary>
        public string Scheinuntergruppe { get { return _Scheinuntergruppe; } set { _Scheinuntergruppe = GDTMapper.Map(value, false, 2); } }
        public string ScheinuntergruppeBedeutung { get { var kvscheinuntergruppe = KVScheinuntergruppe.GetKVScheinuntergruppe(this.Scheinuntergruppe); if (kvscheinuntergruppe != null) return kvscheinuntergruppe.Bedeutung;  else return null; } }
        public List<KVX2Abrechnungsgebiet> AbrechnungsgebietList { get; set; } = new();


        private string _Scheinuntergruppe;

    }

    public class KVX2Abrechnungsgebiet
    {
        /// <summary>
        /// Stored unmapped, like KTAB above.
        /// </summary>
        public string Abrechnungsgebiet { get; set; }
        public string AbrechnungsgebietBedeutung { get { var kvabrechnungsgebiet = KVAbrechnungsgebiet.GetKVAbrechnungsgebiet(this.Abrechnungsgebiet); if (kvabrechnungsgebiet != null) return kvabrechnungsgebiet.Bedeutung;  else return null; } }

    }
}
