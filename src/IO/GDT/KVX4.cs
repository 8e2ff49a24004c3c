/*
 * Holds sorting and case-count settings: a mapped Fallzaehlung code, a list of sort criteria and a
 * list of Scheinuntergruppe texts. Each KVX4Sortierkriterium names a criterion and a
 * Quartalsreihenfolge and holds five lists of code/value pairs, one list per kind of code. In
 * every pair, Wert is a plain string. Each ...Bedeutung getter looks its code up on each read and
 * returns null when the lookup returns null.
 */
using System.Collections.Generic;

namespace BRARETIA.IO.GDT
{
    public class KVX4
    {
        public string Satzart { get { return _Satzart; } set { _Satzart = GDTMapper.Map(value); } }
        /// <summary>
        /// Fallzaehlung is stored as GDTMapper.Map returns it with argument 2. Unlike most codes
        /// here, it has no Bedeutung lookup.
        /// </summary>
        public string Fallzaehlung { get { return _Fallzaehlung; } set { _Fallzaehlung = GDTMapper.Map(value, false, 2); } }
        public List<KVX4Sortierkriterium> Sortierkriterien { get; set; } = new();
        public List<KVX4Scheinuntergruppe> ScheinuntergruppeList { get; set; } = new();


        private string _Satzart;
        private string _Fallzaehlung;

    }

    public class KVX4Sortierkriterium
    {
        /// <summary>
        /// Sortierkriterium and Quartalsreihenfolge are auto-properties, so their lookups see the
        /// raw assigned strings.
        /// </summary>
        public string Sortierkriterium { get; set; }
        public string SortierkriteriumBedeutung { get { var kvsortierkriterium = KVSortierkriterium.GetKVSortierkriterium(this.Sortierkriterium); if (kvsortierkriterium != null) return kvsortierkriterium.Bedeutung;  else return null; } }
        public string Quartalsreihenfolge { get; set; }
        public string QuartalsreihenfolgeBedeutung { get { var kvquartalsreihenfolge = KVQuartalsreihenfolge.GetKVQuartalsreihenfolge(this.Quartalsreihenfolge); if (kvquartalsreihenfolge != null) return kvquartalsreihenfolge.Bedeutung;  else return null; } }
        /// <summary>
        /// All five lists start empty. The list a pair sits in decides which table resolves its
        /// code, so the same string can give different text, or null, in the KTAB list than in the
        /// Abrechnungsart list.
        /// </summary>
        public List<KVX4SortierungKTAB> SortierungKTABList { get; set; } = new();
        public List<KVX4SortierungAbrechnungsart> SortierungAbrechnungsartList { get; set; } = new();
        public List<KVX4SortierungGebuehrenordnung> SortierungGebuehrenordnungList { get; set; } = new();
        public List<KVX4SortierungAbrechnungsgebiet> SortierungAbrechnungsgebietList { get; set; } = new();
        public List<KVX4SortierungScheinuntergruppe> SortierungScheinuntergruppeList { get; set; } = new();

    }

    public class KVX4SortierungKTAB
    {
        public string KTAB { get; set; }
        public string KTABBedeutung { get { var kvktab = KVKTAB.GetKVKTAB(this.KTAB); if (kvktab != null) return kvktab.Bedeutung;  else return null; } }
        /// <summary>
        /// Wert is neither mapped nor validated; any string, including null, is accepted.
        /// </summary>
        public string Wert { get; set; }

    }

    public class KVX4SortierungAbrechnungsart
    {
        public string Abrechnungsart { get; set; }
        public string AbrechnungsartBedeutung { get { var kvabrechnungsart = KVAbrechnungsart.GetKVAbrechnungsart(this.Abrechnungsart); if (kvabrechnungsart != null) return kvabrechnungsart.Bedeutung;  else return null; } }
        public string Wert { get; set; }

    }

    public class KVX4SortierungGebuehrenordnung
    {
        public string Gebuehrenordnung { get; set; }
        public string GebuehrenordnungBedeutung { get { var kvgebuehrenordnung = KVGebuehrenordnung.GetKVGebuehrenordnung(this.Gebuehrenordnung); if (kvgebuehrenordnung != null) return kvgebuehrenordnung.Bedeutung;  else return null; } }
        public string Wert { get; set; }

    }

    public class KVX4SortierungAbrechnungsgebiet
    {
        public string Abrechnungsgebiet { get; set; }
        public string AbrechnungsgebietBedeutung { get { var kvabrechnungsgebiet = KVAbrechnungsgebiet.GetKVAbrechnungsgebiet(this.Abrechnungsgebiet); if (kvabrechnungsgebiet != null) return kvabrechnungsgebiet.Bedeutung;  else return null; } }
        public string Wert { get; set; }

    }

    public class KVX4SortierungScheinuntergruppe
    {
        /// <summary>
        /// This is the only pair kind that maps its code on assignment, using argument 2 like the
        /// other Scheinuntergruppe fields. The other four pair kinds store their codes unmapped.
        /// </summary>
        public string Scheinuntergruppe { get { return _Scheinuntergruppe; } set { _Scheinuntergruppe = GDTMapper.Map(value, false, 2); } }
        public string ScheinuntergruppeBedeutung { get { var kvscheinuntergruppe = KVScheinuntergruppe.GetKVScheinuntergruppe(this.Scheinuntergruppe); if (kvscheinuntergruppe != null) return kvscheinuntergruppe.Bedeutung;  else return null; } }
        public string Wert { get; set; }


        private string _Scheinuntergruppe;

    }

    /// <summary>
    /// Pairs a mapped Scheinuntergruppe code with a free Text that is stored unmapped.
    /// </summary>
    public class KVX4Scheinuntergruppe
    {
        public string Scheinuntergruppe { get { return _Scheinuntergruppe; } set { _Scheinuntergruppe = GDTMapper.Map(value, false, 2); } }
        public string ScheinuntergruppeBedeutung { get { var kvscheinuntergruppe = KVScheinuntergruppe.GetKVScheinuntergruppe(this.Scheinuntergruppe); if (kvscheinuntergruppe != null) return kvscheinuntergruppe.Bedeutung;  else return null; } }
        public string Text { get; set; }


        private string _Scheinuntergruppe;

    }
}
