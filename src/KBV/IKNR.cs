/*
 * Splits a German Institutionskennzeichen (IK), held as a trimmed, upper-cased string, into its
 * parts: classification (positions 1-2), region (3-4), serial number (5-8) and check digit (9).
 * Every part property reads IK, so a number shorter than nine characters yields null everywhere,
 * while a longer one is cut to its first nine. The region name depends on the classification,
 * which picks one of four static lookup tables. Validation runs from Gueltig or IstGueltig into
 * Validate, which checks emptiness, length and digits, then compares position 9 with the digit
 * ErmittelIKPruefziffer computes from positions 3-8.
 */
using System.Text.RegularExpressions;

namespace BRARETIA.KBV
{

    /// <summary>
    /// Institutionskennzeichen (IK)
    /// </summary>
    public class IKNR
    {
        /// <summary>
        /// Set once by the constructor: the trimmed, upper-cased input, or null when null was
        /// passed. It is not shortened, so it may hold more than nine characters.
        /// </summary>
        public readonly string Nummer;

        public override string ToString()
        {
            return Nummer;
        }

        /// <summary>
        /// IK (Stelle 1 - 9)
        /// </summary>
        public string IK
        {
            get
            {
                if (string.IsNullOrEmpty(Nummer))
                    return null;
                // Anything shorter than nine characters yields null. Anything longer is cut to its
                // first nine, so "2612345619" gives "261234561" here, even though Validate rejects
                // the full Nummer for its length.
                if (Nummer.Length < 9)
                    return null;
                return Nummer.Substring(0, 9);
            }
        }

        /// <summary>
        /// Klassifikation (Stelle 1 - 2)
        /// </summary>
        public string IK_Klassifiktation
        {
            get
            {
                // Like the other part properties, this reuses IK, so a missing or too short number
                // makes it null.
                string ik = IK;
                if (string.IsNullOrEmpty(ik))
                    return null;
                if (ik.Length != 9)
                    return null;
                // Positions 1-2, e.g. "26" for "261234561".
                return ik.Substring(0, 2);
            }
        }

        public string IK_KlassifiktationName
        {
            get
            {
                // A null classification and any code not listed, such as "23" or "90", fall to
                // default and give null. The texts for "95" and "96" contain embedded CRLF line
                // breaks, which matters when they are shown in a single line.
                switch (IK_Klassifiktation)
                {
                    case "10": return "Krankenversicherungsträger";
                    case "11": return "Rentenversicherungsträger";
                    case "12": return "Unfallversicherungsträger";
                    case "13": return "Sozialhilfeträger";
                    case "14": return "Bundesagentur für Arbeit ";
                    case "15": return "Versorgungsämter und Orthopädische Versorgungsstellen";
                    case "16": return "Private Krankenversicherungen";
                    case "17": return "Gesundheitsämter";
                    case "18": return "Pflegekassen der Krankenversicherungsträger";
                    case "19": return "Träger der Gemeinschaftsaufgaben und Medizinischer Dienst der Krankenversicherung (MDK) sowie Medizinischer Dienst der Sozialversicherung (MDS) einschließlich SMD-Dienststellen der KBS";
                    case "20": return "Kassenärztliche Vereinigungen und Ärzte einschl. selbstabrechnender Ärzte (z.B. Gutachterärzte)";
                    case "21": return "Kassenzahnärztliche Vereinigungen und Zahnärzte einschl. selbstabrechnender Zahnärzte (z.B. Gutachter)";
                    case "22": return "Privatärztliche Verrechnungsstellen";
                    case "26": return "Krankenhäuser, Krankenhausapotheken";
                    case "27": return "Polikliniken, Integrierte Versorgung, Praxiskliniken";
                    case "29": return "Medizinische und technische Labore, Röntgen- und Zahntechnik, Institut für Pathologie, Strahlen- und Hygieneinstitute";
                    case "30": return "Apotheken";
                    case "31": return "Augenoptiker, Augenärzte (als Erbringer von Leistungen, z.B. Kontaktlinsen)";
                    case "32": return "Hörgeräte-Akustiker, HNO-Ärzte (als Erbringer von Leistungen, z.B. Hörgeräteversorgung)";
                    case "33": return "Orthopädiemechaniker, Bandagisten, Sanitätshäuser, Arzt- und Krankenhausbedarf, Stomafachhandel, Hilfsmittel";
                    case "34": return "Orthopädieschuhmacher, Orthopäden (als Erbringer von Leistungen, z.B. Einlagen)";
                    case "35": return "Perückenmacher (Friseure)";
                    case "39": return "Podologen, med. Fußpfleger";
                    case "40": return "Logopäden, Sprachheilbehandler, Sonderschullehrer";
                    case "42": return "Sehschulen";
                    case "43": return "Med. Bademeister, Masseure, Praxen für physikalische Therapie, Orthopäden (als Erbringer von Leistungen, z.B. Massagen), Kurbäder, Kurpacker";
                    case "44": return "Krankengymnasten, Physiotherapeuten, Praxen für Physiotherapie, Sportvereine, Schwangerschaftsgymnastik, Rehabilitationssport-, Herzsport- und Behindertensportgruppen, Funktionstrainingsgruppen, Sportstudios, Reittherapie";
                    case "45": return "Hebammen";
                    case "46": return "Kranken- und Altenpfleger, Haushaltshilfen, Hauspfleger, Maschinen- und Betriebshilfsring";
                    case "47": return "Kurverwaltungen";
                    case "48": return "Beschäftigungs- und Suchttherapeuten, Gestaltungs- und Kindertherapie, Ergotherapie, Künstlerische Therapie";
                    case "49": return "Sonstige therapeutische Hilfspersonen, Psychologen, Psychotherapeuten, Unterrichtshilfen, Soziotherapie, Frühfördereinrichtung, Sonderpädagogen, Mobilitätstrainer, Gebärdensprachdolmetscher, Heileurythmisten, Sozialpädiatrische Zentren, Nachsorgeeinrichtungen, PEKIP";
                    case "50": return "Caritative Organisationen, Diakonie- und Sozialstationen, Gemeindeschwestern, Selbsthilfegruppen, Kirchengemeinden, Stadtverwaltungen (Pflegedienste, Kranken-, Sozial- und Schwesternstationen)";
                    case "51": return "Alten- und Pflegeheime, Tages-und Kurzzeitpflege, Sonderschulheime, Sozialtherapeutische Zentren";
                    case "52": return "Vertragshäuser ohne medizinische Einrichtungen";
                    case "53": return "Einrichtungen für Maßnahmen der beruflichen Rehabilitation";
                    case "54": return "Ambulante und mobile Rehabilitationseinrichtungen";
                    case "57": return "Stationäre Vorsorge- und Rehabilitationseinrichtungen";
                    case "58": return "DiGA-Hersteller";
                    case "59": return "Sonstige Erbringer von Leistungen i. S. des SGB (als Erbringer von Leistungen, z.B. Medizintechnik, Gesundheitskurse, Sauerstoff-Heilbehandlung, Epilation, Akupunktur, Augenprothetik, Dental-Depot, Schlafbor, Blutdepot, Ernährungsberatung, Diätassistent/in, Hundeschule, Grippeschutzimpfung, Taubblindenassistent/in)";
                    case "60": return "Krankentransportunternehmen, Ärzte als Leistungserbringer in der notfallärztlichen Versorgung";
                    case "65": return "Bestattungsunternehmen";
                    case "66": return "Abrechnungsstellen, Rechenzentren, Rechnungsprüfstellen";
                    case "67": return "Krebsregister gemäß Krebsfrüherkennungs- und -registergesetz (KFRG)";
                    case "68": return "Softwarehersteller im Sozialversicherungswesen für zertifikatsbasierte Testverfahren";
                    case "89": return "Gruppenkennzeichen zur Zusammenfassung mehrerer IK";
                    case "93": return "Beihilfestellen";
                    case "94": return "Pflegekassen außerhalb der gesetzlichen Krankenversicherung";
                    case "95": return "Krankenversicherungsträger\r\naußerhalb der gesetzlichen\r\nKrankenversicherung";
                    case "96": return "Behörden des Bundes und\r\nder Länder, Gerichte";
                    // Codes 97, 98 and 99 share one description.
                    case "97":
                    case "98":
                    case "99":
                        return "Reserviert zur verwaltungsinternen freien Verwendung bei den Institutionen";
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Regionalbereich (Stelle 3 - 4)
        /// </summary>
        public string IK_Regionalbereich
        {
            get
            {
                string ik = IK;
                if (string.IsNullOrEmpty(ik))
                    return null;
                if (ik.Length != 9)
                    return null;
                // Positions 3-4. These two digits are also the first two of the six that
                // ErmittelIKPruefziffer uses for the check digit.
                return ik.Substring(2, 2);
            }
        }

        public string IK_RegionalbereichName
        {
            get
            {
                // The classification decides which table interprets positions 3-4. Most provider
                // and carrier groups use Anlage 21 (federal states). Codes 10, 13, 18, 20, 30, 67
                // and 93 use Anlage 22, code 21 uses Anlage 23 and code 14 uses Anlage 24. For
                // example, "261234561" has classification "26" and region "12", so Anlage 21 gives
                // "Brandenburg".
                switch (IK_Klassifiktation)
                {
                    case "11":
                    case "12":
                    case "15":
                    case "17":
                    case "19":
                    case "22":
                    case "26":
                    case "27":
                    case "29":
                    case "31":
                    case "32":
                    case "33":
                    case "34":
                    case "35":
                    case "39":
                    case "40":
                    case "42":
                    case "43":
                    case "44":
                    case "45":
                    case "46":
                    case "47":
                    case "48":
                    case "49":
                    case "50":
                    case "51":
                    case "52":
                    case "53":
                    case "54":
                    case "57":
                    case "58":
                    case "59":
                    case "60":
                    case "65":
                    case "66":
                    case "68":
                    case "94":
                    case "95":
                    case "96":
                        return IK_RegionalbereichNameNachAnlage21(IK_Regionalbereich);
                    case "10":
                    case "13":
                    case "18":
                    case "20":
                    case "30":
                    case "67":
                    case "93":
                        return IK_RegionalbereichNameNachAnlage22(IK_Regionalbereich);
                    case "21":
                        return IK_RegionalbereichNameNachAnlage23(IK_Regionalbereich);
                    case "14":
                        return IK_RegionalbereichNameNachAnlage24(IK_Regionalbereich);
                    // Classifications 16 and 89, the reserved 97-99, and any unlisted or null
                    // classification have no region name and yield null.
                    case "16":
                        return null;
                    case "89":
                        return null;
                    default:
                        return null;
                }
            }
        }

        /// <summary>
        /// Maps a region code to a federal state. The table repeats every 20: codes n, n+20, n+40,
        /// n+60 and n+80 name the same state, so "45" and "05" both give Nordrhein-Westfalen. "00"
        /// means abroad. The codes "20", "40", "60" and "80", every code whose remainder by 20 is
        /// 17 to 19, and also "36", null or any other string all return null.
        /// </summary>
        public static string IK_RegionalbereichNameNachAnlage21(string value)
        {
            switch (value)
            {
                case "00":
                    return "Ausland";
                case "01":
                case "21":
                case "41":
                case "61":
                case "81":
                    return "Schleswig-Holstein";
                case "02":
                case "22":
                case "42":
                case "62":
                case "82":
                    return "Hamburg";
                case "03":
                case "23":
                case "43":
                case "63":
                case "83":
                    return "Niedersachsen";
                case "04":
                case "24":
                case "44":
                case "64":
                case "84":
                    return "Bremen";
                case "05":
                case "25":
                case "45":
                case "65":
                case "85":
                    return "Nordrhein-Westfalen";
                case "06":
                case "26":
                case "46":
                case "66":
                case "86":
                    return "Hessen";
                case "07":
                case "27":
                case "47":
                case "67":
                case "87":
                    return "Rheinland-Pfalz";
                case "08":
                case "28":
                case "48":
                case "68":
                case "88":
                    return "Baden-Württemberg";
                case "09":
                case "29":
                case "49":
                case "69":
                case "89":
                    return "Bayern";
                case "10":
                case "30":
                case "50":
                case "70":
                case "90":
                    return "Saarland";
                case "11":
                case "31":
                case "51":
                case "71":
                case "91":
                    return "Berlin";
                case "12":
                case "32":
                case "52":
                case "72":
                case "92":
                    return "Brandenburg";
                case "13":
                case "33":
                case "53":
                case "73":
                case "93":
                    return "Mecklenburg-Vorpommern";
                case "14":
                case "34":
                case "54":
                case "74":
                case "94":
                    return "Sachsen";
                case "15":
                case "35":
                case "55":
                case "75":
                case "95":
                    return "Sachsen-Anhalt";
                case "16":
                case "56":
                case "76":
                case "96":
                    return "Thüringen";
                case "36":
                default:
                    return null;
            }
        }

        /// <summary>
        /// Region table with one entry per code. Gaps such as "14", "16", "29" or "98" return null.
        /// Several codes return the text "Verwendung reserviert" rather than null, so a non-null
        /// result alone does not show that a region is assigned.
        /// </summary>
        public static string IK_RegionalbereichNameNachAnlage22(string value)
        {
            switch (value)
            {
                case "00": return "Ausland";
                case "01": return "Mecklenburg (Spitzenverband)";
                case "02": return "Schwerin";
                case "03": return "Rostock";
                case "04": return "Neubrandenburg";
                case "05": return "Brandenburg (Spitzenverband)";
                case "06": return "Potsdam";
                case "07": return "Cottbus";
                case "08": return "Frankfurt an der Oder";
                case "09": return "Sachsen-Anhalt (Spitzenverband)";
                case "10": return "Magdeburg";
                case "11": return "Halle";
                case "12": return "Dessau";
                case "13": return "Schleswig-Holstein";
                case "15": return "Hamburg";
                case "17": return "Niedersachsen (Spitzenverband)";
                case "18": return "Aurich";
                case "19": return "Braunschweig";
                case "20": return "Göttingen";
                case "21": return "Hannover";
                case "22": return "Hildesheim";
                case "23": return "Lüneburg";
                case "24": return "Oldenburg";
                case "25": return "Osnabrück";
                case "26": return "Stade";
                case "27": return "Verden";
                case "28": return "Wilhelmshaven";
                case "30": return "Bremen (Spitzenverband)";
                case "31": return "Bremen";
                case "32": return "Bremerhaven";
                case "34": return "Westfalen (Spitzenverband)";
                case "35": return "Dortmund";
                case "36": return "Verwendung reserviert";
                case "37": return "Münster";
                case "38": return "Verwendung reserviert";
                case "40": return "Nordrhein (Spitzenverband)";
                case "41": return "Aachen";
                case "42": return "Düsseldorf";
                case "43": return "Verwendung reserviert";
                case "44": return "Duisburg";
                case "45": return "Essen";
                case "46": return "Köln";
                case "47": return "Verwendung reserviert";
                case "48": return "Krefeld";
                case "49": return "Wuppertal";
                case "50": return "Thüringen (Spitzenverband zu 59-61)";
                case "51": return "Hessen (Spitzenverband)";
                case "52": return "Darmstadt";
                case "53": return "Frankfurt";
                case "54": return "Gießen";
                case "55": return "Kassel";
                case "56": return "Limburg";
                case "57": return "Marburg";
                case "58": return "Wiesbaden";
                case "59": return "Erfurt";
                case "60": return "Gera";
                case "61": return "Suhl";
                case "62": return "Rheinhessen";
                case "63": return "Koblenz";
                case "64": return "Pfalz";
                case "65": return "Trier";
                case "67": return "Nordbaden (Spitzenverband)";
                case "68": return "Baden-Baden";
                case "69": return "Karlsruhe";
                case "70": return "Mannheim";
                case "71": return "Pforzheim";
                case "72": return "Sachsen (Spitzenverband zu 77, 79,82)";
                case "73": return "Südbaden (Spitzenverband)";
                case "74": return "Freiburg";
                case "75": return "Konstanz";
                case "76": return "Offenburg";
                case "77": return "Chemnitz";
                case "78": return "Süd-Württemberg";
                case "79": return "Dresden";
                case "80": return "Nord-Württemberg";
                case "81": return "Verwendung reserviert";
                case "82": return "Leipzig";
                case "83": return "Bayern (Spitzenverband)";
                case "84": return "München-Stadt";
                case "85": return "Oberbayern";
                case "86": return "Oberfranken";
                case "87": return "Mittelfranken";
                case "88": return "Unterfranken";
                case "89": return "Oberpfalz";
                case "90": return "Niederbayern";
                case "91": return "Schwaben";
                case "93": return "Saarland";
                case "95": return "Berlin";
                case "96": return "Verwendung reserviert";
                case "97": return "(nur bis 30.06.1993) Berlin-Ost";
                case "99": return "Bundesorganisationen (Spitzenverbände der Krankenkassen auf Bundesebene Bundesverwaltungskassen; Knappschaft; Seekrankenkasse/Seekasse";
                default:
                    return null;
            }
        }

        /// <summary>
        /// Region table for classification 21. Several pairs of neighbouring codes, such as "12"
        /// and "13", return the same or a related name. Unlisted codes and null return null.
        /// </summary>
        public static string IK_RegionalbereichNameNachAnlage23(string value)
        {
            switch (value)
            {
                case "00": return "Ausland";
                case "01": return "Mecklenburg";
                case "05": return "Brandenburg";
                case "09": return "Sachsen-Anhalt";
                case "12": return "Schleswig-Holstein";
                case "13": return "Schleswig-Holstein";
                case "14": return "Hamburg";
                case "15": return "Hamburg";
                case "16": return "Niedersachsen";
                case "17": return "Niedersachsen";
                case "29": return "Bremen";
                case "30": return "Land Bremen";
                case "33": return "Westfalen";
                case "34": return "Westfalen-Lippe";
                case "39": return "Nordrhein";
                case "40": return "Nordrhein";
                case "50": return "Thüringen";
                case "51": return "Hessen";
                case "59": return "Rheinhessen";
                case "60": return "Koblenz";
                case "61": return "Pfalz";
                case "62": return "Rheinhessen";
                case "63": return "Koblenz";
                case "64": return "Pfalz";
                case "66": return "Nordbaden";
                case "67": return "Reg.-Bez. Karlsruhe";
                case "72": return "Sachsen";
                case "73": return "Reg.-Bez. Freiburg";
                case "77": return "Süd-Württemberg";
                case "78": return "Reg.-Bez. Tübingen";
                case "79": return "Nord-Württemberg";
                case "80": return "Reg.-Bez. Stuttgart";
                case "82": return "Bayern";
                case "83": return "Bayern";
                case "92": return "Saarland";
                case "93": return "Saarland";
                case "94": return "Berlin";
                case "95": return "Berlin";
                case "97": return "Berlin-Ost";
                case "99": return "KZBV";
                default:
                    return null;
            }
        }

        /// <summary>
        /// Region table for classification 14. It covers "01" to "10", "19" and "29". Every other
        /// value, including "00" and null, returns null.
        /// </summary>
        public static string IK_RegionalbereichNameNachAnlage24(string value)
        {
            switch (value)
            {
                case "01": return "Nord";
                case "02": return "Niedersachsen-Bremen";
                case "03": return "Nordrhein-Westfalen";
                case "04": return "Hessen";
                case "05": return "Rheinland-Pfalz-Saarland";
                case "06": return "Baden-Württemberg";
                case "07": return "Nordbayern";
                case "08": return "Südbayern";
                case "09": return "Berlin-Brandenburg";
                case "10": return "Besondere Dienststellen";
                case "19": return "Sachsen";
                case "29": return "Sachsen-Anhalt/Thüringen";
                default:
                    return null;
            }
        }

        /// <summary>
        /// Seriennummer (Stelle 5 - 8)
        /// </summary>
        public string IK_Seriennummer
        {
            get
            {
                string ik = IK;
                if (string.IsNullOrEmpty(ik))
                    return null;
                if (ik.Length != 9)
                    return null;
                // Positions 5-8, e.g. "3456" for "261234561".
                return ik.Substring(4, 4);
            }
        }

        /// <summary>
        /// Prüfziffer (Stelle 9)
        /// </summary>
        public string IK_Pruefzifffer
        {
            get
            {
                string ik = IK;
                if (string.IsNullOrEmpty(ik))
                    return null;
                if (ik.Length != 9)
                    return null;
                // Position 9 as stored, for comparison with IK_PruefzifferBerechnet, e.g. "1" for
                // "261234561".
                return ik.Substring(8, 1);
            }
        }

        public string IK_PruefzifferBerechnet
        {
            get
            {
                // Passes true as debugoutput, whereas Validate passes false. A null IK gives null,
                // and a non-digit in positions 3-8 makes the computation throw.
                return ErmittelIKPruefziffer(IK, true);
            }
        }

        /// <summary>
        /// Prüfziffer berechnet (mittels Modulus10 über Stelle 3 - 8)
        /// </summary>
        public static string ErmittelIKPruefziffer(string kvnrik, bool debugoutput)
        {
            // Only positions 3-8 enter the result, so positions 1-2 never change the check digit.
            // Null or empty input returns null before any log call.
            if (string.IsNullOrEmpty(kvnrik))
                return null;
            BRARETIA.IO.Log.Log.DebugIf(debugoutput, "==============================");
            BRARETIA.IO.Log.Log.DebugIf(debugoutput, "IK: " + kvnrik);
            // The input is trimmed and upper-cased again, then cut to nine characters, so a longer
            // value is checked on its first nine. Fewer than nine returns null.
            string ik = kvnrik.Trim().ToUpperInvariant();
            if (ik.Length > 9)
                ik = ik.Substring(0, 9);
            if (ik.Length < 9)
                return null;
            string bereich = ik.Substring(2, 6);
            BRARETIA.IO.Log.Log.DebugIf(debugoutput, "Bereich: " + bereich);
            BRARETIA.IO.Log.Log.DebugIf(debugoutput, "-----------------------------");

            // Digits are stored in reverse, so ziffern[0] is position 8 and ziffern[5] is position
            // 3. int.Parse throws FormatException on any character that is not a digit; Validate
            // avoids this by testing for digits first.
            int[] ziffern = new int[bereich.Length];
            for (int i = 0; i < bereich.Length; i++)
            {
                ziffern[i] = int.Parse(bereich[bereich.Length - 1 - i].ToString());
            }
            // Weights alternate from the right: position 8 gets 1, position 7 gets 2, and so on,
            // ending with 2 at position 3. Each product is reduced to its repeated digit sum
            // before it is added. For "261234561" the reversed digits 6,5,4,3,2,1 give products
            // 6,10,4,6,2,2, digit sums 6,1,4,6,2,2 and a total of 21.
            int[] op = new int[] { 1, 2, 1, 2, 1, 2 };
            int sum = 0;
            for (int i = 0; i < op.Length; i++)
            {
                int multi = op[i] * ziffern[i];
                int qs = QuerSumme(multi);
                sum += qs;
                BRARETIA.IO.Log.Log.DebugIf(debugoutput, $"{op[i].ToString().PadLeft(2, ' ')} * {ziffern[i]} = {multi.ToString().PadLeft(3, ' ')} | Q: {qs} | S: [{sum.ToString().PadLeft(3, ' ')}]");
            }
            BRARETIA.IO.Log.Log.DebugIf(debugoutput, "-----------------------------");
            // The check digit is the total modulo 10, used directly: 21 gives 1, which matches
            // position 9 of "261234561".
            int lastDigit = sum % 10;
            BRARETIA.IO.Log.Log.DebugIf(debugoutput, "                      E: [" + lastDigit.ToString().PadLeft(3, ' ') + "]");
            lastDigit %= 10;
            BRARETIA.IO.Log.Log.DebugIf(debugoutput, "                         [" + lastDigit.ToString().PadLeft(3, ' ') + "]");
            BRARETIA.IO.Log.Log.DebugIf(debugoutput, "==============================");
            // A one-character string, so Validate can compare it with Substring(8, 1).
            return lastDigit.ToString();
        }

        /// <summary>
        /// Repeated digit sum. It adds the decimal digits and recurses whenever the number had more
        /// than one digit, so 10 gives 1, 18 gives 9, and 19 gives 10 and then 1. The products
        /// passed in here range from 0 to 18.
        /// </summary>
        private static int QuerSumme(int zahl)
        {
            string ziffern = zahl.ToString();
            int sum = 0;
            foreach (var co in ziffern)
            {
                sum += int.Parse(co.ToString());
            }
            if (ziffern.Length > 1)
                sum = QuerSumme(sum);
            return sum;
        }

        public IKNR(string nummer)
        {
            // A null argument leaves Nummer null. Otherwise surrounding whitespace is removed and
            // letters are upper-cased, but the length is kept.
            this.Nummer = nummer?.Trim()?.ToUpperInvariant();
        }

        public bool Gueltig
        {
            // Validates the whole Nummer, not only IK, so a number longer than nine characters is
            // invalid here even though the part properties still read its first nine.
            get { return IstGueltig(Nummer); }
        }

        public static bool IstGueltig(string iknr)
        {
            // A fresh validation object collects the result. Callers that need the failure text
            // should use the overload that takes an IValidation.
            ACL.Data.IValidation validation = new ACL.Data.Validation();
            IstGueltig(iknr, validation);
            return validation.Ok;
        }

        public static void IstGueltig(string iknr, ACL.Data.IValidation validation)
        {
            // The number itself is the object the failure is reported against, with no prefix text
            // and no tag.
            Validate(validation, iknr, iknr, null, null);
        }

        /// <summary>
        /// The checks run in a fixed order, and the first failure is reported and ends the method,
        /// so each call adds at most one message. A null validation is accepted: the checks still
        /// run but nothing is recorded. validatePreText is placed directly before each message, so
        /// any separator must be part of it.
        /// </summary>
        public static void Validate(ACL.Data.IValidation validation, string iknr, object validateObject, string validatePreText, string validateTag)
        {
            if (string.IsNullOrEmpty(iknr))
            {
                validation?.Fail(validateObject, validatePreText + "IK-Nummer ist leer.", validateTag);
                return;
            }
            if (iknr.Length != 9)
            {
                validation?.Fail(validateObject, validatePreText + "IK-Nummer muss 9stellig sein.", validateTag);
                return;
            }
            // The pattern is not anchored, but with the length fixed at nine it only matches when
            // all nine characters are digits. This also keeps ErmittelIKPruefziffer from failing
            // to parse.
            if (!Regex.IsMatch(iknr, "[0-9]{9}"))
            {
                validation?.Fail(validateObject, validatePreText + "Format des IK-Nummer stimmt nicht. IK-Nummer besteht nur aus Ziffern.", validateTag);
                return;
            }
            // Compares the stored ninth character with the computed digit as strings. For
            // "261234560" the message states that '1' was expected instead of '0'.
            string pz = iknr.Substring(8, 1);
            string pzBerechnet = ErmittelIKPruefziffer(iknr, false);
            if (pz != pzBerechnet)
            {
                validation?.Fail(validateObject, $"{validatePreText}Prüfziffer der IK-Nummer stimmt nicht. An der Stelle 9 sollte eine '{pzBerechnet}' stehen und nicht '{pz}'.", validateTag);
                return;
            }
        }
    }
}
