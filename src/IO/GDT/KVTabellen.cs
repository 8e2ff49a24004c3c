using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.GDT
{
    /// <summary>
    /// Geltungsbereich der KV-Datei
    /// FK 9113
    /// </summary>
    public class KVGeltungsbereich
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
        public KVGeltungsbereich(string wert, string bedeutung)
        {
            this.Wert = wert;
            this.Bedeutung = bedeutung;
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        /// <summary>
        /// Get a KVGeltungsbereich by name
        /// </summary>
        public static KVGeltungsbereich GetKVGeltungsbereich(string geltungsbereichname)
        {
            if (string.IsNullOrEmpty(geltungsbereichname))
            {
                return null;
            }

            return List
            .Where(item => item != null)
            .Where(item => string.Equals(item.Wert, geltungsbereichname, StringComparison.OrdinalIgnoreCase)
                        || string.Equals(item.Bedeutung, geltungsbereichname, StringComparison.OrdinalIgnoreCase))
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
        /// Alle Werte von KVGeltungsbereich
        /// </summary>
        public static readonly List<KVGeltungsbereich> List = new List<KVGeltungsbereich>();

        // Die KV liefert die Werte dieser Tabelle mit der KV-Datei; eine Bedeutung ist hier für
        // keinen Wert hinterlegt, die Abfrage gibt dann null.
    }

    /// <summary>
    /// Art des Datenpakets
    /// FK 9135, FK 9138
    /// </summary>
    public class KVPaketart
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
        public KVPaketart(string wert, string bedeutung)
        {
            this.Wert = wert;
            this.Bedeutung = bedeutung;
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        /// <summary>
        /// Get a KVPaketart by name
        /// </summary>
        public static KVPaketart GetKVPaketart(string paketartname)
        {
            if (string.IsNullOrEmpty(paketartname))
            {
                return null;
            }

            return List
            .Where(item => item != null)
            .Where(item => string.Equals(item.Wert, paketartname, StringComparison.OrdinalIgnoreCase)
                        || string.Equals(item.Bedeutung, paketartname, StringComparison.OrdinalIgnoreCase))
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
        /// Alle Werte von KVPaketart
        /// </summary>
        public static readonly List<KVPaketart> List = new List<KVPaketart>();

        // Die KV liefert die Werte dieser Tabelle mit der KV-Datei; eine Bedeutung ist hier für
        // keinen Wert hinterlegt, die Abfrage gibt dann null.
    }

    /// <summary>
    /// Handhabung der Tagtrennung
    /// FK 9400
    /// </summary>
    public class KVHandhabungTagtrennung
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
        public KVHandhabungTagtrennung(string wert, string bedeutung)
        {
            this.Wert = wert;
            this.Bedeutung = bedeutung;
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        /// <summary>
        /// Get a KVHandhabungTagtrennung by name
        /// </summary>
        public static KVHandhabungTagtrennung GetKVHandhabungTagtrennung(string handhabungname)
        {
            if (string.IsNullOrEmpty(handhabungname))
            {
                return null;
            }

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
        /// Alle Werte von KVHandhabungTagtrennung
        /// </summary>
        public static readonly List<KVHandhabungTagtrennung> List = new List<KVHandhabungTagtrennung>();

        // Die KV liefert die Werte dieser Tabelle mit der KV-Datei; eine Bedeutung ist hier für
        // keinen Wert hinterlegt, die Abfrage gibt dann null.
    }

    /// <summary>
    /// Handhabung der Wegepauschalen bei Übertragung (EGO, BMÄ)
    /// FK 9401, FK 9409
    /// </summary>
    public class KVHandhabungWegepauschale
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
        public KVHandhabungWegepauschale(string wert, string bedeutung)
        {
            this.Wert = wert;
            this.Bedeutung = bedeutung;
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        /// <summary>
        /// Get a KVHandhabungWegepauschale by name
        /// </summary>
        public static KVHandhabungWegepauschale GetKVHandhabungWegepauschale(string handhabungname)
        {
            if (string.IsNullOrEmpty(handhabungname))
            {
                return null;
            }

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
        /// Alle Werte von KVHandhabungWegepauschale
        /// </summary>
        public static readonly List<KVHandhabungWegepauschale> List = new List<KVHandhabungWegepauschale>();

        // Die KV liefert die Werte dieser Tabelle mit der KV-Datei; eine Bedeutung ist hier für
        // keinen Wert hinterlegt, die Abfrage gibt dann null.
    }

    /// <summary>
    /// Kostenträger-Abrechnungsbereich (KTAB)
    /// FK 4106
    /// </summary>
    public class KVKTAB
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
        public KVKTAB(string wert, string bedeutung)
        {
            this.Wert = wert;
            this.Bedeutung = bedeutung;
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        /// <summary>
        /// Get a KVKTAB by name
        /// </summary>
        public static KVKTAB GetKVKTAB(string ktabname)
        {
            if (string.IsNullOrEmpty(ktabname))
            {
                return null;
            }

            return List
            .Where(item => item != null)
            .Where(item => string.Equals(item.Wert, ktabname, StringComparison.OrdinalIgnoreCase)
                        || string.Equals(item.Bedeutung, ktabname, StringComparison.OrdinalIgnoreCase))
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
        /// Alle Werte von KVKTAB
        /// </summary>
        public static readonly List<KVKTAB> List = new List<KVKTAB>();

        /// <summary>
        /// 00	Primärabrechnung
        /// </summary>
        public static readonly KVKTAB Primaerabrechnung = new KVKTAB("00", "Primärabrechnung");

        /// <summary>
        /// 01	Sozialversicherungsabkommen (SVA)
        /// </summary>
        public static readonly KVKTAB SVA = new KVKTAB("01", "Sozialversicherungsabkommen (SVA)");

        /// <summary>
        /// 02	Bundesversorgungsgesetz (BVG)
        /// </summary>
        public static readonly KVKTAB BVG = new KVKTAB("02", "Bundesversorgungsgesetz (BVG)");

        /// <summary>
        /// 03	Bundesentschädigungsgesetz (BEG)
        /// </summary>
        public static readonly KVKTAB BEG = new KVKTAB("03", "Bundesentschädigungsgesetz (BEG)");

        /// <summary>
        /// 04	Grenzgänger (GG)
        /// </summary>
        public static readonly KVKTAB GG = new KVKTAB("04", "Grenzgänger (GG)");

        /// <summary>
        /// 05	Rheinschiffer (RHS)
        /// </summary>
        public static readonly KVKTAB RHS = new KVKTAB("05", "Rheinschiffer (RHS)");

        /// <summary>
        /// 06	Sozialhilfeträger ohne Asylstellen (SHT)
        /// </summary>
        public static readonly KVKTAB SHT = new KVKTAB("06", "Sozialhilfeträger ohne Asylstellen (SHT)");

        /// <summary>
        /// 07	Bundesvertriebenengesetz (BVFG)
        /// </summary>
        public static readonly KVKTAB BVFG = new KVKTAB("07", "Bundesvertriebenengesetz (BVFG)");

        /// <summary>
        /// 08	Asylstellen (AS)
        /// </summary>
        public static readonly KVKTAB AS = new KVKTAB("08", "Asylstellen (AS)");

        /// <summary>
        /// 09	Schwangerschaftsabbrüche (SSA)
        /// </summary>
        public static readonly KVKTAB SSA = new KVKTAB("09", "Schwangerschaftsabbrüche (SSA)");
    }

    /// <summary>
    /// Scheinuntergruppe
    /// FK 4239
    /// </summary>
    public class KVScheinuntergruppe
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
        public KVScheinuntergruppe(string wert, string bedeutung)
        {
            this.Wert = wert;
            this.Bedeutung = bedeutung;
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        /// <summary>
        /// Get a KVScheinuntergruppe by name
        /// </summary>
        public static KVScheinuntergruppe GetKVScheinuntergruppe(string scheinuntergruppename)
        {
            if (string.IsNullOrEmpty(scheinuntergruppename))
            {
                return null;
            }

            return List
            .Where(item => item != null)
            .Where(item => string.Equals(item.Wert, scheinuntergruppename, StringComparison.OrdinalIgnoreCase)
                        || string.Equals(item.Bedeutung, scheinuntergruppename, StringComparison.OrdinalIgnoreCase))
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
        /// Alle Werte von KVScheinuntergruppe
        /// </summary>
        public static readonly List<KVScheinuntergruppe> List = new List<KVScheinuntergruppe>();

        /// <summary>
        /// 00	Ambulante Behandlung
        /// </summary>
        public static readonly KVScheinuntergruppe AmbulanteBehandlung = new KVScheinuntergruppe("00", "Ambulante Behandlung");

        /// <summary>
        /// 20	Selbstausstellung
        /// </summary>
        public static readonly KVScheinuntergruppe Selbstausstellung = new KVScheinuntergruppe("20", "Selbstausstellung");

        /// <summary>
        /// 21	Auftragsleistungen
        /// </summary>
        public static readonly KVScheinuntergruppe Auftragsleistungen = new KVScheinuntergruppe("21", "Auftragsleistungen");

        /// <summary>
        /// 23	Konsiliaruntersuchung
        /// </summary>
        public static readonly KVScheinuntergruppe Konsiliaruntersuchung = new KVScheinuntergruppe("23", "Konsiliaruntersuchung");

        /// <summary>
        /// 24	Mit-/Weiterbehandlung
        /// </summary>
        public static readonly KVScheinuntergruppe MitWeiterbehandlung = new KVScheinuntergruppe("24", "Mit-/Weiterbehandlung");

        /// <summary>
        /// 26	Stationäre Mitbehandlung, Vergütung nach ambulanten Grundsätzen
        /// </summary>
        public static readonly KVScheinuntergruppe StationaereMitbehandlung = new KVScheinuntergruppe("26", "Stationäre Mitbehandlung, Vergütung nach ambulanten Grundsätzen");

        /// <summary>
        /// 27	Überweisungs-/Abrechnungsschein für Laboratoriumsuntersuchungen als Auftragsleistung
        /// </summary>
        public static readonly KVScheinuntergruppe LaborAuftragsleistung = new KVScheinuntergruppe("27", "Überweisungs-/Abrechnungsschein für Laboratoriumsuntersuchungen als Auftragsleistung");

        /// <summary>
        /// 28	Anforderungsschein für Laboratoriumsuntersuchungen bei Laborgemeinschaften
        /// </summary>
        public static readonly KVScheinuntergruppe LaborLaborgemeinschaft = new KVScheinuntergruppe("28", "Anforderungsschein für Laboratoriumsuntersuchungen bei Laborgemeinschaften");

        /// <summary>
        /// 30	Belegärztliche Behandlung
        /// </summary>
        public static readonly KVScheinuntergruppe BelegaerztlicheBehandlung = new KVScheinuntergruppe("30", "Belegärztliche Behandlung");

        /// <summary>
        /// 31	Belegärztliche Mitbehandlung
        /// </summary>
        public static readonly KVScheinuntergruppe BelegaerztlicheMitbehandlung = new KVScheinuntergruppe("31", "Belegärztliche Mitbehandlung");

        /// <summary>
        /// 32	Urlaubs- bzw. Krankheitsvertretung bei belegärztlicher Behandlung
        /// </summary>
        public static readonly KVScheinuntergruppe BelegaerztlicheVertretung = new KVScheinuntergruppe("32", "Urlaubs- bzw. Krankheitsvertretung bei belegärztlicher Behandlung");

        /// <summary>
        /// 41	Ärztlicher Notfalldienst
        /// </summary>
        public static readonly KVScheinuntergruppe AerztlicherNotfalldienst = new KVScheinuntergruppe("41", "Ärztlicher Notfalldienst");

        /// <summary>
        /// 42	Urlaubs- bzw. Krankheitsvertretung
        /// </summary>
        public static readonly KVScheinuntergruppe Vertretung = new KVScheinuntergruppe("42", "Urlaubs- bzw. Krankheitsvertretung");

        /// <summary>
        /// 43	Notfall
        /// </summary>
        public static readonly KVScheinuntergruppe Notfall = new KVScheinuntergruppe("43", "Notfall");

        /// <summary>
        /// 45	Notarztdienst
        /// </summary>
        public static readonly KVScheinuntergruppe Notarztdienst = new KVScheinuntergruppe("45", "Notarztdienst");

        /// <summary>
        /// 46	Zentraler Notfalldienst
        /// </summary>
        public static readonly KVScheinuntergruppe ZentralerNotfalldienst = new KVScheinuntergruppe("46", "Zentraler Notfalldienst");
    }

    /// <summary>
    /// Abrechnungsgebiet
    /// FK 4122
    /// </summary>
    public class KVAbrechnungsgebiet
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
        public KVAbrechnungsgebiet(string wert, string bedeutung)
        {
            this.Wert = wert;
            this.Bedeutung = bedeutung;
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        /// <summary>
        /// Get a KVAbrechnungsgebiet by name
        /// </summary>
        public static KVAbrechnungsgebiet GetKVAbrechnungsgebiet(string abrechnungsgebietname)
        {
            if (string.IsNullOrEmpty(abrechnungsgebietname))
            {
                return null;
            }

            return List
            .Where(item => item != null)
            .Where(item => string.Equals(item.Wert, abrechnungsgebietname, StringComparison.OrdinalIgnoreCase)
                        || string.Equals(item.Bedeutung, abrechnungsgebietname, StringComparison.OrdinalIgnoreCase))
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
        /// Alle Werte von KVAbrechnungsgebiet
        /// </summary>
        public static readonly List<KVAbrechnungsgebiet> List = new List<KVAbrechnungsgebiet>();

        /// <summary>
        /// 00	Kein besonderes Abrechnungsgebiet
        /// </summary>
        public static readonly KVAbrechnungsgebiet KeinBesonderes = new KVAbrechnungsgebiet("00", "Kein besonderes Abrechnungsgebiet");

        /// <summary>
        /// 01	Dialyse-Arztkosten
        /// </summary>
        public static readonly KVAbrechnungsgebiet DialyseArztkosten = new KVAbrechnungsgebiet("01", "Dialyse-Arztkosten");

        /// <summary>
        /// 02	Dialyse-Sachkosten
        /// </summary>
        public static readonly KVAbrechnungsgebiet DialyseSachkosten = new KVAbrechnungsgebiet("02", "Dialyse-Sachkosten");

        /// <summary>
        /// 03	Methadon-Substitutionsbehandlung
        /// </summary>
        public static readonly KVAbrechnungsgebiet Substitution = new KVAbrechnungsgebiet("03", "Methadon-Substitutionsbehandlung");

        /// <summary>
        /// 04	Persönlich erbrachte Notfallleistungen durch ermächtigte Krankenhausärzte
        /// </summary>
        public static readonly KVAbrechnungsgebiet NotfallErmaechtigte = new KVAbrechnungsgebiet("04", "Persönlich erbrachte Notfallleistungen durch ermächtigte Krankenhausärzte");
    }

    /// <summary>
    /// Kostenträgergruppe
    /// FK 2018
    /// </summary>
    public class KVKostentraegergruppe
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
        public KVKostentraegergruppe(string wert, string bedeutung)
        {
            this.Wert = wert;
            this.Bedeutung = bedeutung;
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        /// <summary>
        /// Get a KVKostentraegergruppe by name
        /// </summary>
        public static KVKostentraegergruppe GetKVKostentraegergruppe(string kostentraegergruppename)
        {
            if (string.IsNullOrEmpty(kostentraegergruppename))
            {
                return null;
            }

            return List
            .Where(item => item != null)
            .Where(item => string.Equals(item.Wert, kostentraegergruppename, StringComparison.OrdinalIgnoreCase)
                        || string.Equals(item.Bedeutung, kostentraegergruppename, StringComparison.OrdinalIgnoreCase))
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
        /// Alle Werte von KVKostentraegergruppe
        /// </summary>
        public static readonly List<KVKostentraegergruppe> List = new List<KVKostentraegergruppe>();

        // Die KV liefert die Werte dieser Tabelle mit der KV-Datei; eine Bedeutung ist hier für
        // keinen Wert hinterlegt, die Abfrage gibt dann null.
    }

    /// <summary>
    /// Abrechnungsart
    /// FK 4107
    /// </summary>
    public class KVAbrechnungsart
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
        public KVAbrechnungsart(string wert, string bedeutung)
        {
            this.Wert = wert;
            this.Bedeutung = bedeutung;
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        /// <summary>
        /// Get a KVAbrechnungsart by name
        /// </summary>
        public static KVAbrechnungsart GetKVAbrechnungsart(string abrechnungsartname)
        {
            if (string.IsNullOrEmpty(abrechnungsartname))
            {
                return null;
            }

            return List
            .Where(item => item != null)
            .Where(item => string.Equals(item.Wert, abrechnungsartname, StringComparison.OrdinalIgnoreCase)
                        || string.Equals(item.Bedeutung, abrechnungsartname, StringComparison.OrdinalIgnoreCase))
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
        /// Alle Werte von KVAbrechnungsart
        /// </summary>
        public static readonly List<KVAbrechnungsart> List = new List<KVAbrechnungsart>();

        // Die KV liefert die Werte dieser Tabelle mit der KV-Datei; eine Bedeutung ist hier für
        // keinen Wert hinterlegt, die Abfrage gibt dann null.
    }

    /// <summary>
    /// Gebührenordnung
    /// FK 4121
    /// </summary>
    public class KVGebuehrenordnung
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
        public KVGebuehrenordnung(string wert, string bedeutung)
        {
            this.Wert = wert;
            this.Bedeutung = bedeutung;
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        /// <summary>
        /// Get a KVGebuehrenordnung by name
        /// </summary>
        public static KVGebuehrenordnung GetKVGebuehrenordnung(string gebuehrenordnungname)
        {
            if (string.IsNullOrEmpty(gebuehrenordnungname))
            {
                return null;
            }

            return List
            .Where(item => item != null)
            .Where(item => string.Equals(item.Wert, gebuehrenordnungname, StringComparison.OrdinalIgnoreCase)
                        || string.Equals(item.Bedeutung, gebuehrenordnungname, StringComparison.OrdinalIgnoreCase))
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
        /// Alle Werte von KVGebuehrenordnung
        /// </summary>
        public static readonly List<KVGebuehrenordnung> List = new List<KVGebuehrenordnung>();

        /// <summary>
        /// 1	BMÄ
        /// </summary>
        public static readonly KVGebuehrenordnung BMAE = new KVGebuehrenordnung("1", "BMÄ");

        /// <summary>
        /// 2	E-GO
        /// </summary>
        public static readonly KVGebuehrenordnung EGO = new KVGebuehrenordnung("2", "E-GO");

        /// <summary>
        /// 3	GOÄ
        /// </summary>
        public static readonly KVGebuehrenordnung GOAE = new KVGebuehrenordnung("3", "GOÄ");
    }
}
