using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.GDT
{
    /// <summary>
    /// Personenkreisverschlüsselung für Vorsorgeuntersuchungen
    /// </summary>
    public class KVPersonenkreis
    {
        /// <summary>
        /// Wert im GDT angegeben
        /// </summary>
        public readonly string Wert;

        /// <summary>
        /// bezeichnung des Wertes
        /// </summary>
        public readonly string Bedeutung;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public KVPersonenkreis(string wert, string bedeutung)
        {
            // Each instance registers itself in the static List, so every static field declared
            // below becomes findable through the Get method without a separate registry.
            this.Wert = wert;
            this.Bedeutung = bedeutung;
            // List.Contains compares references here because no Equals override is declared. It
            // only skips the very same instance, so a second instance with an equal Wert is still
            // added.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        /// <summary>
        /// GEt a KVPersonenkreis by name
        /// </summary>
        public static KVPersonenkreis GetKVPersonenkreis(string personenkreisname)
        {
            // Null or empty input returns null instead of matching anything.
            if (string.IsNullOrEmpty(personenkreisname))
            {
                return null;
            }

            // Matches either the code or the meaning, ignoring case. "02" and "schwerbeschädigter"
            // both return Schwerbeschaedigter. If more than one entry matches, the one registered
            // first wins, and no match returns null.
            return List
            .Where(item => item != null)
            .Where(item => string.Equals(item.Wert, personenkreisname, StringComparison.OrdinalIgnoreCase)
                        || string.Equals(item.Bedeutung, personenkreisname, StringComparison.OrdinalIgnoreCase))
            .FirstOrDefault();
        }

        /// <summary>
        /// Bezeichnung des Wertes
        /// </summary>
        public override string ToString()
        {
            return Bedeutung;
        }

        /// <summary>
        /// Alle Werte von KVPersonenkreis
        /// </summary>
        public static readonly List<KVPersonenkreis> List = new List<KVPersonenkreis>();

        /// <summary>
        /// 01	Beschädigter
        /// </summary>
        public static readonly KVPersonenkreis Beschaedigter = new KVPersonenkreis("01", "Beschädigter");

        /// <summary>
        /// 02	Schwerbeschädigter
        /// </summary>
        public static readonly KVPersonenkreis Schwerbeschaedigter = new KVPersonenkreis("02", "Schwerbeschädigter");

        /// <summary>
        /// 03	Angehöriger
        /// </summary>
        public static readonly KVPersonenkreis Angehoeriger = new KVPersonenkreis("03", "Angehöriger");

        /// <summary>
        /// 04	Hinterbliebener
        /// </summary>
        public static readonly KVPersonenkreis Hinterbliebener = new KVPersonenkreis("04", "Hinterbliebener");

        /// <summary>
        /// 05	Pflegeperson
        /// </summary>
        public static readonly KVPersonenkreis Pflegeperson = new KVPersonenkreis("05", "Pflegeperson");

        /// <summary>
        /// 06	Tauglichkeitsuntersuchung
        /// </summary>
        public static readonly KVPersonenkreis Tauglichkeitsuntersuchung = new KVPersonenkreis("06", "Tauglichkeitsuntersuchung");

        /// <summary>
        /// 07	ärztl. Versorgung
        /// </summary>
        public static readonly KVPersonenkreis AerztlVersorgung = new KVPersonenkreis("07", "ärztl. Versorgung");

        /// <summary>
        /// 08	Bewerber
        /// </summary>
        public static readonly KVPersonenkreis Bewerber = new KVPersonenkreis("08", "Bewerber");

        /// <summary>
        /// 09	Erstuntersuchung
        /// </summary>
        public static readonly KVPersonenkreis Erstuntersuchung = new KVPersonenkreis("09", "Erstuntersuchung");

        /// <summary>
        /// 10	Nachuntersuchung
        /// </summary>
        public static readonly KVPersonenkreis Nachuntersuchung = new KVPersonenkreis("10", "Nachuntersuchung");

        /// <summary>
        /// 11	Ergänzungsuntersuchung
        /// </summary>
        public static readonly KVPersonenkreis Ergaenzungsuntersuchung = new KVPersonenkreis("11", "Ergänzungsuntersuchung");

        /// <summary>
        /// 12	Verfolgte
        /// </summary>
        public static readonly KVPersonenkreis Verfolgte = new KVPersonenkreis("12", "Verfolgte");
    }

    /// <summary>
    /// SKT-Zusatzangabe
    /// </summary>
    public class KVSKTZusatzangabe
    {
        /// <summary>
        /// Wert im GDT angegeben
        /// </summary>
        public readonly string Wert;

        /// <summary>
        /// bezeichnung des Wertes
        /// </summary>
        public readonly string Bedeutung;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public KVSKTZusatzangabe(string wert, string bedeutung)
        {
            // Registers the instance in List like the other code tables, so the static values
            // below are returned by GetKVSKTZusatzangabe.
            this.Wert = wert;
            this.Bedeutung = bedeutung;
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        /// <summary>
        /// GEt a KVSKTZusatzangabe by name
        /// </summary>
        public static KVSKTZusatzangabe GetKVSKTZusatzangabe(string zusatzangabename)
        {
            // Null or empty input returns null.
            if (string.IsNullOrEmpty(zusatzangabename))
            {
                return null;
            }

            // Looks up by code or meaning, ignoring case. "9" and
            // "schule/universität/kindergarten" give the same entry, and the first registered
            // match wins.
            return List
            .Where(item => item != null)
            .Where(item => string.Equals(item.Wert, zusatzangabename, StringComparison.OrdinalIgnoreCase)
                        || string.Equals(item.Bedeutung, zusatzangabename, StringComparison.OrdinalIgnoreCase))
            .FirstOrDefault();
        }

        /// <summary>
        /// Bezeichnung des Wertes
        /// </summary>
        public override string ToString()
        {
            return Bedeutung;
        }

        /// <summary>
        /// Alle Werte von KVSKTZusatzangabe
        /// </summary>
        public static readonly List<KVSKTZusatzangabe> List = new List<KVSKTZusatzangabe>();

        /// <summary>
        /// 1	Grundlistennummer Versorgungsamt
        /// </summary>
        public static readonly KVSKTZusatzangabe Beschaedigter = new KVSKTZusatzangabe("1", "Grundlistennummer Versorgungsamt");

        /// <summary>
        /// 2	Registriernummer
        /// </summary>
        public static readonly KVSKTZusatzangabe Registriernummer = new KVSKTZusatzangabe("2", "Registriernummer");

        /// <summary>
        /// 3	Aktenzeichen der Entschädigungsbehörde
        /// </summary>
        public static readonly KVSKTZusatzangabe AktenzeichenDerEntschaedigungsbehörde = new KVSKTZusatzangabe("3", "Aktenzeichen der Entschädigungsbehörde");

        /// <summary>
        /// 4	Aktenzeichen der Kostenstelle
        /// </summary>
        public static readonly KVSKTZusatzangabe AktenzeichenDerKostenstelle = new KVSKTZusatzangabe("4", "Aktenzeichen der Kostenstelle");

        /// <summary>
        /// 5	Name des Auslands
        /// </summary>
        public static readonly KVSKTZusatzangabe NameDesAuslands = new KVSKTZusatzangabe("5", "Name des Auslands");

        /// <summary>
        /// 6	Personalnummer
        /// </summary>
        public static readonly KVSKTZusatzangabe Personalnummer = new KVSKTZusatzangabe("6", "Personalnummer");

        /// <summary>
        /// 7	Personenkennnummer
        /// </summary>
        public static readonly KVSKTZusatzangabe Personenkennnummer = new KVSKTZusatzangabe("7", "Personenkennnummer");

        /// <summary>
        /// 8	Dienststelle
        /// </summary>
        public static readonly KVSKTZusatzangabe Dienststelle = new KVSKTZusatzangabe("8", "Dienststelle");

        /// <summary>
        /// 9	Schule/Universität/Kindergarten
        /// </summary>
        public static readonly KVSKTZusatzangabe SchuleUniKita = new KVSKTZusatzangabe("9", "Schule/Universität/Kindergarten");

        /// <summary>
        /// 10	Personalnummer der Dienststelle
        /// </summary>
        public static readonly KVSKTZusatzangabe PersonalnummerDerDienststelle = new KVSKTZusatzangabe("10", "Personalnummer der Dienststelle");
    }

    /// <summary>
    /// Bedeutung der Abrechnungsinformation im Feld „Abrechnungsinformation unter PUM 4 Wert 3“ 
    /// (Feldkennung 4124)
    /// </summary>
    public class KVSKTAbrechnungsinformation
    {
        /// <summary>
        /// Wert im GDT angegeben
        /// </summary>
        public readonly string Wert;

        /// <summary>
        /// bezeichnung des Wertes
        /// </summary>
        public readonly string Bedeutung;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public KVSKTAbrechnungsinformation(string wert, string bedeutung)
        {
            // Registers the instance in List so GetKVSKTAbrechnungsinformation can find it.
            this.Wert = wert;
            this.Bedeutung = bedeutung;
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        /// <summary>
        /// GEt a KVSKTAbrechnungsinformation by name
        /// </summary>
        public static KVSKTAbrechnungsinformation GetKVSKTAbrechnungsinformation(string abrechnungsinformationname)
        {
            // Null or empty input returns null.
            if (string.IsNullOrEmpty(abrechnungsinformationname))
            {
                return null;
            }

            // Code or full meaning, ignoring case. Only codes 1, 2 and 4 exist, so "3" returns
            // null.
            return List
            .Where(item => item != null)
            .Where(item => string.Equals(item.Wert, abrechnungsinformationname, StringComparison.OrdinalIgnoreCase)
                        || string.Equals(item.Bedeutung, abrechnungsinformationname, StringComparison.OrdinalIgnoreCase))
            .FirstOrDefault();
        }

        /// <summary>
        /// Bezeichnung des Wertes
        /// </summary>
        public override string ToString()
        {
            return Bedeutung;
        }

        /// <summary>
        /// Alle Werte von KVSKTAbrechnungsinformation
        /// </summary>
        public static readonly List<KVSKTAbrechnungsinformation> List = new List<KVSKTAbrechnungsinformation>();

        /// <summary>
        /// 1	Gültigkeitszeitraum unter FK 4125 erforderlich
        /// </summary>
        public static readonly KVSKTAbrechnungsinformation Gueltigkeitszeitraum = new KVSKTAbrechnungsinformation("1", "Gültigkeitszeitraum unter FK 4125 erforderlich");

        /// <summary>
        /// 2	Zivildienstdauer unter FK 4125 erforderlich
        /// </summary>
        public static readonly KVSKTAbrechnungsinformation Zivildienstdauer = new KVSKTAbrechnungsinformation("2", "Zivildienstdauer unter FK 4125 erforderlich");

        /// <summary>
        /// 4	Bemerkung der Entschädigungsbehörde unter FK 4126 erforderlich
        /// </summary>
        public static readonly KVSKTAbrechnungsinformation BemerkungDerEntschaedigungsbehörde = new KVSKTAbrechnungsinformation("4", "Bemerkung der Entschädigungsbehörde unter FK 4126 erforderlich");
    }

    /// <summary>
    /// „Kennzeichnung der Abrechnungshandhabung für ermächtigte Einrichtungen“
    /// FK 5023
    /// </summary>
    public class KVHandhabungPseudoGNR
    {
        /// <summary>
        /// Wert im GDT angegeben
        /// </summary>
        public readonly string Wert;

        /// <summary>
        /// bezeichnung des Wertes
        /// </summary>
        public readonly string Bedeutung;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public KVHandhabungPseudoGNR(string wert, string bedeutung)
        {
            // Registers the instance in List so GetKVHandhabungPseudoGNR can find it.
            this.Wert = wert;
            this.Bedeutung = bedeutung;
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        /// <summary>
        /// GEt a KVHandhabungPseudoGNR by name
        /// </summary>
        public static KVHandhabungPseudoGNR GetKVHandhabungPseudoGNR(string handhabungname)
        {
            // Null or empty input returns null.
            if (string.IsNullOrEmpty(handhabungname))
            {
                return null;
            }

            // Looking up by meaning needs the whole sentence, quotes included, so in practice the
            // lookup is by code "1" or "2".
            return List
            .Where(item => item != null)
            .Where(item => string.Equals(item.Wert, handhabungname, StringComparison.OrdinalIgnoreCase)
                        || string.Equals(item.Bedeutung, handhabungname, StringComparison.OrdinalIgnoreCase))
            .FirstOrDefault();
        }

        /// <summary>
        /// Bezeichnung des Wertes
        /// </summary>
        public override string ToString()
        {
            return Bedeutung;
        }

        /// <summary>
        /// Alle Werte von KVHandhabungPseudoGNR
        /// </summary>
        public static readonly List<KVHandhabungPseudoGNR> List = new List<KVHandhabungPseudoGNR>();

        /// <summary>
        /// 1	Enthält der Behandlungstag (FK 5000) eine GNR (FK 5001), muss dem Feld "Sachkosten/ Materialkosten in Cent" (FK 5012) eine Pseudo-GNR für Kosten vorangehen.
        /// </summary>
        public static readonly KVHandhabungPseudoGNR Muss = new KVHandhabungPseudoGNR("1", "Enthält der Behandlungstag (FK 5000) eine GNR (FK 5001), muss dem Feld \"Sachkosten/ Materialkosten in Cent\" (FK 5012) eine Pseudo-GNR für Kosten vorangehen.");

        /// <summary>
        /// 2	Enthält der Behandlungstag (FK 5000) eine GNR (FK 5001), muss dem Feld "Sachkosten/ Materialkosten in Cent" (FK 5012) keine Pseudo-GNR für Kosten vorangehen.
        /// </summary>
        public static readonly KVHandhabungPseudoGNR KeinMuss = new KVHandhabungPseudoGNR("2", "Enthält der Behandlungstag (FK 5000) eine GNR (FK 5001), muss dem Feld \"Sachkosten/ Materialkosten in Cent\" (FK 5012) keine Pseudo-GNR für Kosten vorangehen.");
    }

    /// <summary>
    /// Themenbereich: Satzart 010x
    /// FK 6300
    /// </summary>
    public class KVSatzart010x
    {
        /// <summary>
        /// Wert im GDT angegeben
        /// </summary>
        public readonly string Wert;

        /// <summary>
        /// bezeichnung des Wertes
        /// </summary>
        public readonly string Bedeutung;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public KVSatzart010x(string wert, string bedeutung)
        {
            // Registers the instance in List so GetKVSatzart010x can find it.
            this.Wert = wert;
            this.Bedeutung = bedeutung;
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        /// <summary>
        /// GEt a KVSatzart010x by name
        /// </summary>
        public static KVSatzart010x GetKVSatzart010x(string satzartname)
        {
            // Null or empty input returns null.
            if (string.IsNullOrEmpty(satzartname))
            {
                return null;
            }

            // The code must match with its leading zeros. "0101" finds AmbulanteBehandlung and
            // "101" finds nothing.
            return List
            .Where(item => item != null)
            .Where(item => string.Equals(item.Wert, satzartname, StringComparison.OrdinalIgnoreCase)
                        || string.Equals(item.Bedeutung, satzartname, StringComparison.OrdinalIgnoreCase))
            .FirstOrDefault();
        }

        /// <summary>
        /// Bezeichnung des Wertes
        /// </summary>
        public override string ToString()
        {
            return Bedeutung;
        }

        /// <summary>
        /// Alle Werte von KVSatzart010x
        /// </summary>
        public static readonly List<KVSatzart010x> List = new List<KVSatzart010x>();

        /// <summary>
        /// Satzart 0101: Ambulante Behandlung
        /// </summary>
        public static readonly KVSatzart010x AmbulanteBehandlung = new KVSatzart010x("0101", "Ambulante Behandlung");

        /// <summary>
        /// Satzart 0102: Überweisung
        /// </summary>
        public static readonly KVSatzart010x Ueberweisung = new KVSatzart010x("0102", "Überweisung");

        /// <summary>
        /// Satzart 0103: Belegärztliche Behandlung
        /// </summary>
        public static readonly KVSatzart010x BelegaerztlicheBehandlung = new KVSatzart010x("0103", "Belegärztliche Behandlung");

        /// <summary>
        /// Satzart 0104: Notfalldienst/Vertretung/Notfall
        /// </summary>
        public static readonly KVSatzart010x NotfalldienstVertretungNotfall = new KVSatzart010x("0104", "Notfalldienst / Vertretung / Notfall");
    }

    /// <summary>
    /// Themenbereich: Satzart 010x
    /// FK 6350
    /// </summary>
    public class KVVersichertenart
    {
        /// <summary>
        /// Wert im GDT angegeben
        /// </summary>
        public readonly string Wert;

        /// <summary>
        /// bezeichnung des Wertes
        /// </summary>
        public readonly string Bedeutung;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public KVVersichertenart(string wert, string bedeutung)
        {
            // Registers the instance in List so GetKVVersichertenart can find it.
            this.Wert = wert;
            this.Bedeutung = bedeutung;
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        /// <summary>
        /// Get a KVVersichertenart by name
        /// </summary>
        public static KVVersichertenart GetKVVersichertenart(string versichertenartname)
        {
            // Null or empty input returns null.
            if (string.IsNullOrEmpty(versichertenartname))
            {
                return null;
            }

            // Only codes 1, 3 and 5 are defined, so "2" or "4" return null.
            return List
            .Where(item => item != null)
            .Where(item => string.Equals(item.Wert, versichertenartname, StringComparison.OrdinalIgnoreCase)
                        || string.Equals(item.Bedeutung, versichertenartname, StringComparison.OrdinalIgnoreCase))
            .FirstOrDefault();
        }

        /// <summary>
        /// Bezeichnung des Wertes
        /// </summary>
        public override string ToString()
        {
            return Bedeutung;
        }

        /// <summary>
        /// Alle Werte von KVVersichertenart
        /// </summary>
        public static readonly List<KVVersichertenart> List = new List<KVVersichertenart>();

        /// <summary>
        /// Wert 1: Mitglied
        /// </summary>
        public static readonly KVVersichertenart Mitglied = new KVVersichertenart("1", "Mitglied");

        /// <summary>
        /// Wert 3: Familienversicherter
        /// </summary>
        public static readonly KVVersichertenart Familienversicherter = new KVVersichertenart("3", "Familienversicherter");

        /// <summary>
        /// Wert 5: Rentner
        /// </summary>
        public static readonly KVVersichertenart Rentner = new KVVersichertenart("5", "Rentner");
    }

    /// <summary>
    /// Themenbereich: Satzart 010x
    /// FK 6352
    /// </summary>
    public class KVSortierkriterium
    {
        /// <summary>
        /// Wert im GDT angegeben
        /// </summary>
        public readonly string Wert;

        /// <summary>
        /// bezeichnung des Wertes
        /// </summary>
        public readonly string Bedeutung;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public KVSortierkriterium(string wert, string bedeutung)
        {
            // Registers the instance in List so GetKVSortierkriterium can find it.
            this.Wert = wert;
            this.Bedeutung = bedeutung;
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        /// <summary>
        /// Get a KVSortierkriterium by name
        /// </summary>
        public static KVSortierkriterium GetKVSortierkriterium(string sortierkriteriumname)
        {
            // Null or empty input returns null.
            if (string.IsNullOrEmpty(sortierkriteriumname))
            {
                return null;
            }

            // The meanings are short abbreviations, so "vknr" and "5" both return VKNR.
            return List
            .Where(item => item != null)
            .Where(item => string.Equals(item.Wert, sortierkriteriumname, StringComparison.OrdinalIgnoreCase)
                        || string.Equals(item.Bedeutung, sortierkriteriumname, StringComparison.OrdinalIgnoreCase))
            .FirstOrDefault();
        }

        /// <summary>
        /// Bezeichnung des Wertes
        /// </summary>
        public override string ToString()
        {
            return Bedeutung;
        }

        /// <summary>
        /// Alle Werte von KVSortierkriterium
        /// </summary>
        public static readonly List<KVSortierkriterium> List = new List<KVSortierkriterium>();

        /// <summary>
        /// Wert 1: KTAB
        /// </summary>
        public static readonly KVSortierkriterium KTAB = new KVSortierkriterium("1", "KTAB");

        /// <summary>
        /// Wert 2: AbrA
        /// </summary>
        public static readonly KVSortierkriterium AbrA = new KVSortierkriterium("2", "AbrA");

        /// <summary>
        /// Wert 3: GebO
        /// </summary>
        public static readonly KVSortierkriterium GebO = new KVSortierkriterium("3", "GebO");

        /// <summary>
        /// Wert 4: AbrG
        /// </summary>
        public static readonly KVSortierkriterium AbrG = new KVSortierkriterium("4", "AbrG");

        /// <summary>
        /// Wert 5: VKNR
        /// </summary>
        public static readonly KVSortierkriterium VKNR = new KVSortierkriterium("5", "VKNR");

        /// <summary>
        /// Wert 6: Status
        /// </summary>
        public static readonly KVSortierkriterium Status = new KVSortierkriterium("6", "Status");

        /// <summary>
        /// Wert 7: Name
        /// </summary>
        public static readonly KVSortierkriterium Name = new KVSortierkriterium("7", "Name");

        /// <summary>
        /// Wert 8: Quartal
        /// </summary>
        public static readonly KVSortierkriterium Quartal = new KVSortierkriterium("8", "Quartal");

        /// <summary>
        /// Wert 9: Scheinuntergruppe
        /// </summary>
        public static readonly KVSortierkriterium Scheinuntergruppe = new KVSortierkriterium("9", "Scheinuntergruppe");
    }

    /// <summary>
    /// Themenbereich: Satzart 010x
    /// FK 6354
    /// </summary>
    public class KVQuartalsreihenfolge
    {
        /// <summary>
        /// Wert im GDT angegeben
        /// </summary>
        public readonly string Wert;

        /// <summary>
        /// bezeichnung des Wertes
        /// </summary>
        public readonly string Bedeutung;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public KVQuartalsreihenfolge(string wert, string bedeutung)
        {
            // Registers the instance in List so GetKVQuartalsreihenfolge can find it.
            this.Wert = wert;
            this.Bedeutung = bedeutung;
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        /// <summary>
        /// Get a KVQuartalsreihenfolge by name
        /// </summary>
        public static KVQuartalsreihenfolge GetKVQuartalsreihenfolge(string reihenfolgename)
        {
            // Null or empty input returns null.
            if (string.IsNullOrEmpty(reihenfolgename))
            {
                return null;
            }

            // A meaning match needs the full text. "LQ_VQZA = VQZA_LQ" matches code 3, but
            // "VQZA_LQ" alone does not.
            return List
            .Where(item => item != null)
            .Where(item => string.Equals(item.Wert, reihenfolgename, StringComparison.OrdinalIgnoreCase)
                        || string.Equals(item.Bedeutung, reihenfolgename, StringComparison.OrdinalIgnoreCase))
            .FirstOrDefault();
        }

        /// <summary>
        /// Bezeichnung des Wertes
        /// </summary>
        public override string ToString()
        {
            return Bedeutung;
        }

        /// <summary>
        /// Alle Werte von KVQuartalsreihenfolge
        /// </summary>
        public static readonly List<KVQuartalsreihenfolge> List = new List<KVQuartalsreihenfolge>();

        /// <summary>
        /// Wert 1: LQ_VQAZ
        /// </summary>
        public static readonly KVQuartalsreihenfolge KTAB = new KVQuartalsreihenfolge("1", "LQ_VQAZ");

        /// <summary>
        /// Wert 2: VQAZ_LQ
        /// </summary>
        public static readonly KVQuartalsreihenfolge AbrA = new KVQuartalsreihenfolge("2", "VQAZ_LQ");

        /// <summary>
        /// Wert 3: LQ_VQZA = VQZA_LQ
        /// </summary>
        public static readonly KVQuartalsreihenfolge GebO = new KVQuartalsreihenfolge("3", "LQ_VQZA = VQZA_LQ");
    }

    /// <summary>
    /// Themenbereich: Satzart 010x
    /// FK 6359
    /// </summary>
    public class KVStatusGeklammerterScheine
    {
        /// <summary>
        /// Wert im GDT angegeben
        /// </summary>
        public readonly string Wert;

        /// <summary>
        /// bezeichnung des Wertes
        /// </summary>
        public readonly string Bedeutung;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public KVStatusGeklammerterScheine(string wert, string bedeutung)
        {
            // Registers the instance in List so GetKVStatusGeklammerterScheine can find it.
            this.Wert = wert;
            this.Bedeutung = bedeutung;
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        /// <summary>
        /// Get a KVStatusGeklammerterScheine by name
        /// </summary>
        public static KVStatusGeklammerterScheine GetKVStatusGeklammerterScheine(string statusname)
        {
            // Null or empty input returns null.
            if (string.IsNullOrEmpty(statusname))
            {
                return null;
            }

            // Looks up by code or full meaning, ignoring case, and the first registered match
            // wins.
            return List
            .Where(item => item != null)
            .Where(item => string.Equals(item.Wert, statusname, StringComparison.OrdinalIgnoreCase)
                        || string.Equals(item.Bedeutung, statusname, StringComparison.OrdinalIgnoreCase))
            .FirstOrDefault();
        }

        /// <summary>
        /// Bezeichnung des Wertes
        /// </summary>
        public override string ToString()
        {
            return Bedeutung;
        }

        /// <summary>
        /// Alle Werte von KVStatusGeklammerterScheine
        /// </summary>
        public static readonly List<KVStatusGeklammerterScheine> List = new List<KVStatusGeklammerterScheine>();

        /// <summary>
        /// Wert 0: Status des führenden Scheins
        /// </summary>
        public static readonly KVStatusGeklammerterScheine StatusDesFührendenScheins = new KVStatusGeklammerterScheine("0", "Status des führenden Scheins");

        /// <summary>
        /// Wert 1: Status des ersten Scheins im Quartal
        /// </summary>
        public static readonly KVStatusGeklammerterScheine StatusDesErstenScheinsImQuartal = new KVStatusGeklammerterScheine("1", "Status des ersten Scheins im Quartal");

        /// <summary>
        /// Wert 2: Status des letzten Scheins im Quartal
        /// </summary>
        public static readonly KVStatusGeklammerterScheine StatusDesLetztenScheinsImQuartal = new KVStatusGeklammerterScheine("2", "Status des letzten Scheins im Quartal");
    }

    /// <summary>
    /// Themenbereich: Satzart 010x
    /// FK 6372
    /// </summary>
    public class KVJaNein
    {
        /// <summary>
        /// Wert im GDT angegeben
        /// </summary>
        public readonly string Wert;

        /// <summary>
        /// Boolscher Wert
        /// </summary>
        public readonly bool BoolscherWert;

        /// <summary>
        /// bezeichnung des Wertes
        /// </summary>
        public readonly string Bedeutung;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public KVJaNein(string wert, string bedeutung, bool boolscherWert)
        {
            // Registers the instance in List so GetKVJaNein can find it.
            this.Wert = wert;
            this.Bedeutung = bedeutung;
            this.BoolscherWert = boolscherWert;
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        /// <summary>
        /// Get a KVJaNein by name
        /// </summary>
        public static KVJaNein GetKVJaNein(string statusname)
        {
            // Null or empty input returns null.
            if (string.IsNullOrEmpty(statusname))
            {
                return null;
            }

            // A third way to match: bool.ToString gives "True" or "False", so "true", "1" and "ja"
            // all return Ja.
            return List
            .Where(item => item != null)
            .Where(item => string.Equals(item.Wert, statusname, StringComparison.OrdinalIgnoreCase)
                        || string.Equals(item.BoolscherWert.ToString(), statusname, StringComparison.OrdinalIgnoreCase)
                        || string.Equals(item.Bedeutung, statusname, StringComparison.OrdinalIgnoreCase))
            .FirstOrDefault();
        }

        /// <summary>
        /// Bezeichnung des Wertes
        /// </summary>
        public override string ToString()
        {
            return Bedeutung;
        }

        /// <summary>
        /// Alle Werte von KVJaNein
        /// </summary>
        public static readonly List<KVJaNein> List = new List<KVJaNein>();

        /// <summary>
        /// Wert 0: nein (false)
        /// </summary>
        public static readonly KVJaNein Nein = new KVJaNein("0", "nein", false);

        /// <summary>
        /// Wert 1: ja (true)
        /// </summary>
        public static readonly KVJaNein Ja = new KVJaNein("1", "ja", true);
    }
}
