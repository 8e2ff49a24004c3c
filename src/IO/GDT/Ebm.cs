/*
 * Describes the XML schema of a fee catalogue document so that XmlSerializer can turn raw bytes
 * into an Ebm object tree. Read is the only way into the tree. Root and body types are in the
 * urn:ehd/001 namespace, and the nested catalogue types are in urn:ehd/go/001. Every leaf value is
 * carried in a V attribute. A Gnr entry gets its points through GetPunkteStationaer. That method
 * passes fixed criteria to the private GetPunkte, which chooses between the entry's
 * region-specific ratings and its general ratings.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Serialization;

namespace BRARETIA.IO.GDT
{
    [XmlRoot("ehd", Namespace = "urn:ehd/001")]
    public class Ebm
    {
        /// <summary>
        /// Namespace strings are constants so that the attribute arguments below can refer to them.
        /// </summary>
        public const string Ehd = "urn:ehd/001";
        public const string EhdGo = "urn:ehd/go/001";

        #region Properties

        public Body body { get; set; }

        #endregion

        #region Public methods

        /// <summary>
        /// The bytes must hold the complete XML document. XmlSerializer throws
        /// InvalidOperationException when the XML does not match this schema.
        /// </summary>
        public static Ebm Read(byte[] bytes)
        {
            using (var stream = new MemoryStream(bytes))
            {
                var serializer = new XmlSerializer(typeof(Ebm));
                return (Ebm)serializer.Deserialize(stream);
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Returns null when no rating passes the filters, so callers must handle a missing value.
        /// </summary>
        private static decimal? GetPunkte(Gnr gnr, string kvBereich, string leistungserbringerArt, string versorgungsGebiet, string leistung_typ)
        {
            IEnumerable<Bewertung> bewertungen;

            // Ratings for a matching KV region replace the general list completely; the lists are
            // not merged. A null kv array also leads to the general list.
            var kv = gnr.kv?.FirstOrDefault(k => k.V == kvBereich);
            if (kv != null)
            {
                bewertungen = kv.kv_bewertung_liste;
            }
            else
            {
                bewertungen = gnr.allgemein.bewertung_liste;
            }

            string punkte = null;
            // Ratings with U equal to "1", or with a leistung_typ or versorgungsgebiet that
            // differs from the request, are skipped. A rating with no such element accepts any
            // request value.
            foreach (var bewertung in bewertungen)
            {
                if (bewertung.U == "1") continue;
                if (bewertung.leistung_typ != null && bewertung.leistung_typ.V != leistung_typ) continue;
                if (bewertung.versorgungsgebiet != null && bewertung.versorgungsgebiet.V != versorgungsGebiet) continue;
                // A rating without leistungserbringerart fills punkte only while nothing is set
                // yet, and a matching leistungserbringerart always overwrites. For the list
                // [generic 100, specific 120], the result is 120, and [specific 120, generic 100]
                // also gives 120. Among several matching specific ratings, the last one wins.
                if (bewertung.leistungserbringerart == null)
                {
                    punkte = punkte ?? bewertung.V;
                }
                else
                {
                    if (bewertung.leistungserbringerart.V == leistungserbringerArt)
                    {
                        punkte = bewertung.V;
                    }
                }
            }
            if (punkte != null)
            {
                // InvariantCulture makes "12.5" parse as 12.5 whatever the machine locale is. A
                // value that is not a number throws FormatException.
                return decimal.Parse(punkte, CultureInfo.InvariantCulture);
            }
            return null;
        }

        #endregion

        [XmlType(Namespace = "urn:ehd/001")]
        public class Body
        {
            /// <summary>
            /// Serializes as a gnr_liste wrapper element in the go namespace, with one gnr child
            /// per entry.
            /// </summary>
            [XmlArray(Namespace = EhdGo)]
            [XmlArrayItem("gnr")]
            public Gnr[] gnr_liste { get; set; }
        }

        [XmlType(Namespace = EhdGo)]
        public class Gnr : Value
        {
            public Allgemein allgemein { get; set; }

            public Bedingung bedingung { get; set; }

            /// <summary>
            /// XmlElement without a wrapper lets kv elements repeat directly inside gnr.
            /// </summary>
            [XmlElement]
            public KV[] kv { get; set; }

            public decimal? GetPunkteStationaer(string kvBereich)
            {
                // The fixed criteria select the stationary rating: leistungserbringerart "2",
                // versorgungsgebiet "2" and leistung_typ "GL".
                return GetPunkte(this, kvBereich, "2", "2", "GL");
            }
        }

        [XmlType(Namespace = EhdGo)]
        public class Allgemein
        {
            [XmlArray(Namespace = EhdGo)]
            [XmlArrayItem("bewertung")]
            public Bewertung[] bewertung_liste { get; set; }
        }

        [XmlType(Namespace = EhdGo)]
        public class Bewertung : Value
        {
            /// <summary>
            /// U is read from an attribute beside V and is used only in GetPunkte to exclude a
            /// rating.
            /// </summary>
            [XmlAttribute]
            public string U { get; set; }
            public Value gebuehrenordnung { get; set; }
            public Value leistungserbringerart { get; set; }
            public Value leistung_typ { get; set; }
            public Value versorgungsgebiet { get; set; }
        }

        [XmlType(Namespace = EhdGo)]
        public class Bedingung
        {
            [XmlArray]
            [XmlArrayItem("gnr_zusatzangaben_liste", Namespace = EhdGo)]
            public GnrZusatzangabenListe[] gnr_zusatzangaben { get; set; }
            public BegruendungenListe begruendungen_liste { get; set; }
        }

        [XmlType(Namespace = EhdGo)]
        public class GnrZusatzangabenListe : Value
        {
            [XmlElement]
            public Value[] gnr_zusatzangabe { get; set; }
        }

        [XmlType(Namespace = EhdGo)]
        public class BegruendungenListe
        {
            public OpsListe ops_liste { get; set; }
            public IcdListe icd_liste { get; set; }
            [XmlArray]
            [XmlArrayItem("gnr", Namespace = EhdGo)]
            public GnrBegruendung[] gnr_liste { get; set; }
        }

        [XmlType(Namespace = EhdGo)]
        public class OpsListe : BoolValue
        {
            [XmlElement]
            public Kategorie[] kategorie { get; set; }
        }

        [XmlType(Namespace = EhdGo)]
        public class Kategorie : Value
        {
            [XmlElement]
            public Ops[] ops { get; set; }
        }

        public class Ops : Value
        {
            [XmlElement]
            public Value seite { get; set; }
            [XmlAttribute]
            public string R { get; set; }
        }

        public class GnrBegruendung : Value
        {
            [XmlAttribute]
            public string DN { get; set; }
        }

        [XmlType(Namespace = EhdGo)]
        public class IcdListe : BoolValue
        {
            [XmlElement]
            public Icd[] icd { get; set; }
        }

        [XmlType(Namespace = EhdGo)]
        public class Icd : Value { }

        [XmlType(Namespace = EhdGo)]
        public class KV : Value
        {
            [XmlArray(Namespace = EhdGo)]
            [XmlArrayItem("kv_bewertung")]
            public Bewertung[] kv_bewertung_liste { get; set; }
        }

        /// <summary>
        /// The V attribute is read as an XML boolean, so values such as "true" or "1" become true.
        /// </summary>
        [XmlType(Namespace = EhdGo)]
        public class BoolValue
        {
            [XmlAttribute]
            public bool V { get; set; }
        }

        [XmlType(Namespace = EhdGo)]
        public class Value
        {
            [XmlAttribute]
            public string V { get; set; }
        }
    }
}
