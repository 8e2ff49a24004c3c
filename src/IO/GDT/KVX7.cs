/*
 * Holds a list of VKNR serial-number ranges, each listing KTAB codes paired with an Abrechnungsart
 * code. Both codes are stored raw and resolved to text on each read, giving null when unknown.
 */
using System.Collections.Generic;

namespace BRARETIA.IO.GDT
{
    public class KVX7
    {
        public string Satzart { get { return _Satzart; } set { _Satzart = GDTMapper.Map(value); } }
        public List<KVX7VKNRSeriennummer> VKNRSeriennummerList { get; set; } = new();


        private string _Satzart;

    }

    public class KVX7VKNRSeriennummer
    {
        /// <summary>
        /// Von and Bis are unchecked strings, with no ordering enforced between them.
        /// </summary>
        public string Von { get; set; }
        public string Bis { get; set; }
        public List<KVX7KTAB> KTABList { get; set; } = new();

    }

    public class KVX7KTAB
    {
        public string KTAB { get; set; }
        public string KTABBedeutung { get { var kvktab = KVKTAB.GetKVKTAB(this.KTAB); if (kvktab != null) return kvktab.Bedeutung;  else return null; } }
        public string Abrechnungsart { get; set; }
        public string AbrechnungsartBedeutung { get { var kvabrechnungsart = KVAbrechnungsart.GetKVAbrechnungsart(this.Abrechnungsart); if (kvabrechnungsart != null) return kvabrechnungsart.Bedeutung;  else return null; } }

    }
}
