/*
 * Holds a settings record whose codes are normalised by GDTMapper.Map on assignment and translated
 * to text on each read by lookups into KVHandhabung... tables. The record owns a list of
 * KVX1PseudoGNR entries, each pairing one mapped code with free explanation lines.
 */
using System.Collections.Generic;

namespace BRARETIA.IO.GDT
{
    public class KVX1
    {
        public string Satzart { get { return _Satzart; } set { _Satzart = GDTMapper.Map(value); } }
        public string Tagtrennung { get { return _Tagtrennung; } set { _Tagtrennung = GDTMapper.Map(value, false, 1); } }
        public string TagtrennungBedeutung { get { var kvtagtrennung = KVHandhabungTagtrennung.GetKVHandhabungTagtrennung(this.Tagtrennung); if (kvtagtrennung != null) return kvtagtrennung.Bedeutung;  else return null; } }
        public string UebertragungEGO { get { return _UebertragungEGO; } set { _UebertragungEGO = GDTMapper.Map(value, false, 2); } }
        /// <summary>
        /// UebertragungEGO and UebertragungBMAE both resolve through KVHandhabungWegepauschale, so
        /// equal codes in the two fields give the same text. An unknown code gives null.
        /// </summary>
        public string UebertragungEGOBedeutung { get { var kvuebertragungego = KVHandhabungWegepauschale.GetKVHandhabungWegepauschale(this.UebertragungEGO); if (kvuebertragungego != null) return kvuebertragungego.Bedeutung;  else return null; } }
        public string UebertragungBMAE { get { return _UebertragungBMAE; } set { _UebertragungBMAE = GDTMapper.Map(value, false, 2); } }
        public string UebertragungBMAEBedeutung { get { var kvuebertragungbmae = KVHandhabungWegepauschale.GetKVHandhabungWegepauschale(this.UebertragungBMAE); if (kvuebertragungbmae != null) return kvuebertragungbmae.Bedeutung;  else return null; } }
        public string UebertragungPseudoGNR { get { return _UebertragungPseudoGNR; } set { _UebertragungPseudoGNR = GDTMapper.Map(value, false, 1); } }
        public string UebertragungPseudoGNRBedeutung { get { var kvuebertragungpseudognr = KVHandhabungPseudoGNR.GetKVHandhabungPseudoGNR(this.UebertragungPseudoGNR); if (kvuebertragungpseudognr != null) return kvuebertragungpseudognr.Bedeutung;  else return null; } }
        /// <summary>
        /// The list starts empty so entries can be added directly. Nothing checks that the
        /// PseudoGNR codes in it are unique.
        /// </summary>
        public List<KVX1PseudoGNR> PseudoGNRList { get; set; } = new();



        private string _Satzart;
        private string _Tagtrennung;
        private string _UebertragungEGO;
        private string _UebertragungBMAE;
        private string _UebertragungPseudoGNR;

    }

    public class KVX1PseudoGNR
    {
        public string PseudoGNR { get { return _PseudoGNR; } set { _PseudoGNR = GDTMapper.Map(value, false, 6); } }
        /// <summary>
        /// Explanation lines are stored as given and do not pass through GDTMapper.Map.
        /// </summary>
        public List<string> Erlaeuterungen { get; set; } = new();


        private string _PseudoGNR;

    }
}
