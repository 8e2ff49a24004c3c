/*
 * Holds a three-level tree: the record lists Kostentraegergruppe entries, and each of those lists
 * KVX3KTAB entries. A KVX3KTAB carries its own codes, two string lists, and lists of excluded
 * KVSatzart010x and KVVersichertenart objects. Each ...Bedeutung getter resolves its code through
 * a static lookup on each read and yields null when nothing is found.
 */
using System.Collections.Generic;

namespace BRARETIA.IO.GDT
{
    public class KVX3
    {
        public string Satzart { get { return _Satzart; } set { _Satzart = GDTMapper.Map(value); } }
        public List<KVX3KTGruppe> KostentraegergruppeList { get; set; } = new();


        private string _Satzart;

    }

    public class KVX3KTGruppe
    {
        /// <summary>
        /// Stored unmapped, so KVKostentraegergruppe receives exactly the assigned string.
        /// </summary>
        public string Kostentraegergruppe { get; set; }
        public string KostentraegergruppeBedeutung { get { var kvkostentraegergruppe = KVKostentraegergruppe.GetKVKostentraegergruppe(this.Kostentraegergruppe); if (kvkostentraegergruppe != null) return kvkostentraegergruppe.Bedeutung;  else return null; } }
        public List<KVX3KTAB> KTABList { get; set; } = new();

    }

    public class KVX3KTAB
    {
        public string KTAB { get; set; }
        public string KTABBedeutung { get { var kvktab = KVKTAB.GetKVKTAB(this.KTAB); if (kvktab != null) return kvktab.Bedeutung;  else return null; } }
        /// <summary>
        /// Only this field in the class is mapped, with argument 2, before
        /// SKTZusatzangabenBedeutung looks it up.
        /// </summary>
        public string SKTZusatzangaben { get { return _SKTZusatzangaben; } set { _SKTZusatzangaben = GDTMapper.Map(value, false, 2); } }
        public string SKTZusatzangabenBedeutung { get { var kvsktzusatzangaben = KVSKTZusatzangabe.GetKVSKTZusatzangabe(this.SKTZusatzangaben); if (kvsktzusatzangaben != null) return kvsktzusatzangaben.Bedeutung;  else return null; } }
        public List<string> Personenkreise { get; set; } = new();
        public List<string> SKTAbrechnungsinfos { get; set; } = new();
        /// <summary>
        /// These two lists hold lookup objects rather than code strings, so their entries bypass
        /// GDTMapper.Map and need no Bedeutung resolution here.
        /// </summary>
        public List<KVSatzart010x> NichtZulaessigeSatzarten { get; set; } = new();
        public List<KVVersichertenart> NichtZulaessigeVersichertenarten { get; set; } = new();


        private string _SKTZusatzangaben;
    }
}
