/*
 * Holds the data of an insured person's card as string and nullable date properties. They are
 * filled either from three XML documents through the XmlDocument constructor or from a KVKarte
 * through the explicit conversion. The static CombineStatus and TrySplitStatus pack several status
 * fields into a four- or five-character code and unpack it again; the KVKarte conversion uses
 * TrySplitStatus to recover the fields packed in the KVKarte's Versichertenstatus. ReadText,
 * ReadDatum and ReadElement walk a slash-separated path below the root element and give
 * string.Empty or null for missing data. Equality and hashing compare cards by value over most of
 * their properties.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml;
using BRARETIA.KVK;

namespace BRARETIA.eGK
{
    /// <summary>
    /// The parameterless constructor leaves every property null, so each loader sets only the
    /// fields it knows.
    /// </summary>
    public class EGKarte
    {
        /// <summary>
        /// Two nulls or the same instance are equal. With a null left side the call becomes
        /// b.Equals(null), which is false; otherwise EGKarte.Equals decides.
        /// </summary>
        public static bool operator ==(EGKarte a, EGKarte b)
        {
            if (ReferenceEquals(a, b))
                return true;

            if (ReferenceEquals(a, null))
                return b.Equals(a);

            return a.Equals(b);
        }

        public static bool operator !=(EGKarte a, EGKarte b)
        {
            return !(a == b);
        }

        /// <summary>
        /// A null KVKarte gives null. Otherwise ToEGK fills a fresh instance, and the properties it
        /// does not set, such as Kartentyp and VersicherungsschutzBeginn, stay null.
        /// </summary>
        public static explicit operator EGKarte(KVKarte karte)
        {
            if (karte == null)
                return null;

            var result = new EGKarte();
            result.ToEGK(karte);
            return result;
        }

        #region [] Status []

        /// <summary>
        /// Builds the code from versichertenart, one character for geschlecht and the RSA status
        /// (with the century for status "1"), two year digits and an optional fifth character.
        /// Example: versichertenart "1", geschlecht "W", RSA status "1", geburtsjahr "1975", empty
        /// besonderePersonengruppe and dmpKennzeichnung, and rechtskreis "1" give "1" + "1" + "75"
        /// + "1" = "11751".
        /// </summary>
        public static string CombineStatus(
            string versichertenart,
            string geschlecht,
            string versichertenstatus_RSA,
            string geburtsjahr,
            string besonderePersonengruppe,
            string dmpKennzeichnung,
            string rechtskreis)
        {
            var result = versichertenart;
            // Only "W", in any case, takes the first character of each pair. Every other value,
            // null included, takes the second.
            bool isFemale = string.Equals(geschlecht, "W", StringComparison.OrdinalIgnoreCase);
            // A null year, or one that is not four characters long, becomes "0000". The year
            // digits are then "00", and for status "1" neither the "18" nor the "20" prefix
            // matches.
            if ((geburtsjahr == null) || (geburtsjahr.Length != 4))
                geburtsjahr = "0000";
            string geburtsjahrKurz = geburtsjahr.Substring(2, 2);

            // Status "1" puts the century into the digit: 5/6 for a year starting "18", 7/8 for
            // "20", 1/2 otherwise, with the "W" digit first. Status "2" uses 3/4 and keeps no
            // century. Any other status, null included, writes "000" and drops geschlecht and the
            // year.
            switch (versichertenstatus_RSA)
            {
                case "1":
                    if (geburtsjahr.StartsWith("18", StringComparison.Ordinal))
                        result += isFemale ? "5" :
                                             "6";
                    else if (geburtsjahr.StartsWith("20", StringComparison.Ordinal))
                        result += isFemale ? "7" :
                                             "8";
                    else
                        result += isFemale ? "1" :
                                             "2";
                    result += geburtsjahrKurz;
                    break;
                case "2":
                    result += isFemale ? "3" :
                                         "4";
                    result += geburtsjahrKurz;
                    break;
                default:
                    result += "0";
                    result += "00";
                    break;
            }

            // This compares with string.Empty, not null. A null besonderePersonengruppe counts as
            // set and appends nothing, so no fifth character is added. A null dmpKennzeichnung
            // makes the switch key just rechtskreis, which falls to the default case.
            if (besonderePersonengruppe != string.Empty)
                result += besonderePersonengruppe;
            else if (dmpKennzeichnung != string.Empty)
            {
                // The key joins the DMP digit and rechtskreis; for example, "2" + "9" = "29"
                // selects "C". TrySplitStatus reads each letter here back into the same pair.
                switch (dmpKennzeichnung + rechtskreis)
                {
                    case "21":
                        result += "A";
                        break;
                    case "29":
                        result += "C";
                        break;
                    case "11":
                        result += "M";
                        break;
                    case "19":
                        result += "X";
                        break;
                    case "31":
                        result += "K";
                        break;
                    case "39":
                        result += "L";
                        break;
                    case "41":
                        result += "E";
                        break;
                    case "49":
                        result += "N";
                        break;
                    case "51":
                        result += "D";
                        break;
                    case "59":
                        result += "F";
                        break;
                    case "61":
                        result += "S";
                        break;
                    case "69":
                        result += "P";
                        break;
                    // Any other combination, such as DMP digit "7", appends rechtskreis alone and
                    // drops the DMP digit.
                    default:
                        result += rechtskreis;
                        break;
                }
            }
            else
                result += rechtskreis;

            return result;
        }


        /// <summary>
        /// Reverses CombineStatus. It returns false only for a null code or one whose length is not
        /// 4 or 5, and any content of the right length is accepted. Example: "11751" gives
        /// versichertenart "1", geschlecht "W", RSA status "1", geburtsjahr "1975" and rechtskreis
        /// "1".
        /// </summary>
        public static bool TrySplitStatus(
            string status,
            out string versichertenart,
            out string geschlecht,
            out string versichertenstatus_RSA,
            out string geburtsjahr,
            out string besonderePersonengruppe,
            out string dmpKennzeichnung,
            out string rechtskreis)
        {
            if ((status == null) || ((status.Length != 4) && (status.Length != 5)))
            {
                versichertenart = null;
                geschlecht = null;
                versichertenstatus_RSA = null;
                geburtsjahr = null;
                besonderePersonengruppe = null;
                dmpKennzeichnung = null;
                rechtskreis = null;
                return false;
            }

            versichertenart = status[0].ToString();

            // The second character gives geschlecht, the RSA status and, for status "1", the
            // century prefix that is later joined with the two year digits.
            switch (status[1])
            {
                case '1':
                    geschlecht = "W";
                    versichertenstatus_RSA = "1";
                    geburtsjahr = "19";
                    break;
                case '5':
                    geschlecht = "W";
                    versichertenstatus_RSA = "1";
                    geburtsjahr = "18";
                    break;
                case '7':
                    geschlecht = "W";
                    versichertenstatus_RSA = "1";
                    geburtsjahr = "20";
                    break;
                case '2':
                    geschlecht = "M";
                    versichertenstatus_RSA = "1";
                    geburtsjahr = "19";
                    break;
                case '6':
                    geschlecht = "M";
                    versichertenstatus_RSA = "1";
                    geburtsjahr = "18";
                    break;
                case '8':
                    geschlecht = "M";
                    versichertenstatus_RSA = "1";
                    geburtsjahr = "20";
                    break;
                case '3':
                    geschlecht = "W";
                    versichertenstatus_RSA = "2";
                    geburtsjahr = null;
                    break;
                case '4':
                    geschlecht = "M";
                    versichertenstatus_RSA = "2";
                    geburtsjahr = null;
                    break;
                // Any other character, "0" included, leaves geschlecht null and gives RSA status
                // "0" with year "00" plus the digits. For example, "1000" gives "0000", which
                // matches what CombineStatus writes for an unknown status.
                default:
                    geschlecht = null;
                    versichertenstatus_RSA = "0";
                    geburtsjahr = "00";
                    break;
            }

            // Completes the prefix with characters three and four, for example "19" + "75" =
            // "1975".
            if (geburtsjahr != null)
                geburtsjahr = geburtsjahr + status.Substring(2, 2);
            else
            {
                // Status "2" codes carry no century, so parsing "yy" takes one from the current
                // culture's two-digit-year rule. If the two characters are not digits, geburtsjahr
                // stays null.
                if (DateTime.TryParseExact(status.Substring(2, 2), "yy", null, DateTimeStyles.None, out var jahr))
                    geburtsjahr = jahr.Year.ToString();
            }

            // These start null, and a four-character code leaves all three null.
            besonderePersonengruppe = null;
            dmpKennzeichnung = null;
            rechtskreis = null;

            if (status.Length == 5)
            {
                // The fifth character fills at most one group. "1" or "9" sets rechtskreis; "4",
                // "6", "7" or "8" sets besonderePersonengruppe; each DMP letter, in upper or lower
                // case, sets both dmpKennzeichnung and rechtskreis.
                switch (char.ToUpperInvariant(status[4]))
                {
                    case '1':
                    case '9':
                        rechtskreis = status[4].ToString();
                        break;
                    case '4':
                    case '6':
                    case '7':
                    case '8':
                        besonderePersonengruppe = status[4].ToString();
                        break;
                    case 'M':
                        dmpKennzeichnung = "1";
                        rechtskreis = "1";
                        break;
                    case 'X':
                        dmpKennzeichnung = "1";
                        rechtskreis = "9";
                        break;
                    case 'A':
                        dmpKennzeichnung = "2";
                        rechtskreis = "1";
                        break;
                    case 'C':
                        dmpKennzeichnung = "2";
                        rechtskreis = "9";
                        break;
                    case 'K':
                        dmpKennzeichnung = "3";
                        rechtskreis = "1";
                        break;
                    case 'L':
                        dmpKennzeichnung = "3";
                        rechtskreis = "9";
                        break;
                    case 'E':
                        dmpKennzeichnung = "4";
                        rechtskreis = "1";
                        break;
                    case 'N':
                        dmpKennzeichnung = "4";
                        rechtskreis = "9";
                        break;
                    case 'D':
                        dmpKennzeichnung = "5";
                        rechtskreis = "1";
                        break;
                    case 'F':
                        dmpKennzeichnung = "5";
                        rechtskreis = "9";
                        break;
                    case 'S':
                        dmpKennzeichnung = "6";
                        rechtskreis = "1";
                        break;
                    case 'P':
                        dmpKennzeichnung = "6";
                        rechtskreis = "9";
                        break;
                    case '2':
                    case '3':
                    case '5':
                    case 'B':
                    case 'G':
                    case 'H':
                    case 'I':
                    case 'J':
                    case 'O':
                    case 'Q':
                    case 'R':
                        // ungültige, aber dennoch kodierte Wahltarife
                        break;
                }
            }

            // A valid length is enough to return true, even when the fifth character matched
            // nothing or the year could not be parsed.
            return true;
        }

        #endregion

        /// <summary>
        /// Returns true only for exactly ten characters with a letter first and numeric characters
        /// after it, such as "A123456789". char.IsLetter and char.IsNumber accept any Unicode
        /// letter or number, not only ASCII.
        /// </summary>
        public static bool IstEgkVersichertennummer(string versichertennummer)
        {
            if (string.IsNullOrEmpty(versichertennummer))
                return false;

            var hatEgkLänge         = versichertennummer.Length == 10;
            var erstesZeichenIstBuch = char.IsLetter(versichertennummer.First());
            var restIstZahl          = versichertennummer.Skip(1).All(char.IsNumber);

            return hatEgkLänge && erstesZeichenIstBuch && restIstZahl;
        }

        /// <summary>
        /// CdmVersion comes from the root attribute in the XML constructor, and the KVKarte
        /// conversion sets it to null. Kartentyp is null in both paths.
        /// </summary>
        public string CdmVersion                    { get; set; }
        public string Kartentyp                     { get; set; }

        /// <summary>
        /// Holds the raw element text when read from XML. From a KVKarte, GeburtsdatumToEGK
        /// rearranges it, or if that does not apply it is built from the status year plus "0000".
        /// </summary>
        public string Geburtsdatum                  { get; set; }
        public string Vorname                       { get; set; }
        public string Name                          { get; set; }
        public string Geschlecht                    { get; set; }
        public string Vorsatzwort                   { get; set; }
        public string Namenszusatz                  { get; set; }
        public string Titel                         { get; set; }


        /// <summary>
        /// The KVKarte conversion sets exactly one of these two numbers, chosen by
        /// IstEgkVersichertennummer. The XML constructor sets only VersichertennummerEGK.
        /// </summary>
        public string VersichertennummerKVK         { get; set; }
        public string VersichertennummerEGK         { get; set; }                     // "Versicherter/Versicherten_ID",

        public string Versichertenstatus_RSA        { get; set; }                     // "Versicherter/Zusatzinfos/ZusatzinfosGKV/Versichertenstatus_RSA"
        public string BesonderePersonengruppe       { get; set; }                     // "Besondere_Personengruppe"

        /// <summary>
        /// Nur verschlüsselt auslesbar
        /// </summary>
        public string DMP_Kennzeichnung             { get; set; }
        /// <summary>
        /// Rechtskreis (1: SGB V; 9 alle anderen)
        /// </summary>
        public string Rechtskreis                   { get; set; }

        
        /// <summary>
        /// After a KVKarte conversion only the street group or only the Postfach group is filled.
        /// The XML constructor reads both groups.
        /// </summary>
        public string PLZ                           { get; set; }
        public string Ort                           { get; set; }
        public string Strasse                       { get; set; }
        public string Hausnummer                    { get; set; }
        public string Anschriftenzusatz             { get; set; }
        public string Wohnsitzlaendercode           { get; set; }

        public string PostfachPLZ                   { get; set; }
        public string PostfachOrt                   { get; set; }
        public string Postfach                      { get; set; }
        public string PostfachWohnsitzlaendercode   { get; set; }

        public string Versichertenart               { get; set; }                     // "Versicherter/Zusatzinfos/ZusatzinfosGKV/Versichertenart"

        public string WOP                           { get; set; }                     // "Versicherter/Zusatzinfos/ZusatzinfosGKV/Zusatzinfos_Abrechnung_GKV/WOP"

        public string Kostentraegername             { get; set; }                     // "Versicherter/Versicherungsschutz/AbrechnenderKostentraeger/Name",
                                                                                      // "Versicherter/Versicherungsschutz/Kostentraeger/Name",
        public string Kostentraegerkennung          { get; set; }                     // "Versicherter/Versicherungsschutz/AbrechnenderKostentraeger/Kostentraegerkennung",
                                                                                      // "Versicherter/Versicherungsschutz/Kostentraeger/Kostentraegerkennung",

        public DateTime? VersicherungsschutzBeginn  { get; set; }                     // "Versicherter/Versicherungsschutz/Beginn"
        public DateTime? VersicherungsschutzEnde    { get; set; }                     // "Versicherter/Versicherungsschutz/Ende"

        /// <summary>
        /// Datum, an dem die Karte eingelesen wird 
        /// </summary>       
        public DateTime Einlesedatum                { get; set; } 

        /// <summary>
        /// Leaves every property null and Einlesedatum at its default, for callers that fill the
        /// properties themselves.
        /// </summary>
        public EGKarte()
        {
        }

        /// <summary>
        /// A missing CDM_VERSION attribute on the allgemeine root leaves CdmVersion null. All three
        /// documents must be non-null.
        /// </summary>
        public EGKarte(XmlDocument allgemeine, XmlDocument persoenliche, XmlDocument geschuetzte)
        {
            CdmVersion = allgemeine.DocumentElement.Attributes["CDM_VERSION"]?.Value;
            Kartentyp = null;

            // The three readers write separate properties, so their order does not change the
            // result. Absent elements arrive as string.Empty, not null.
            ReadAllgemeineVersicherungsdatenInKVK(allgemeine);
            ReadPersoenlicheVersicherungsdatenInKVK(persoenliche);
            ReadGeschuetzteVersicherungsdaten(geschuetzte);
        }

        /// <summary>
        /// Reads the fields of the allgemeine document; dates go through ReadDatum and everything
        /// else through ReadText.
        /// </summary>
        private void ReadAllgemeineVersicherungsdatenInKVK(XmlDocument document)
        {
            Versichertenart                 = ReadText(document,    "Versicherter/Zusatzinfos/ZusatzinfosGKV/Versichertenart");
            Rechtskreis                     = ReadText(document,    "Versicherter/Zusatzinfos/ZusatzinfosGKV/Rechtskreis");
            VersicherungsschutzBeginn       = ReadDatum(document,   "Versicherter/Versicherungsschutz/Beginn");
            VersicherungsschutzEnde         = ReadDatum(document,   "Versicherter/Versicherungsschutz/Ende");
            WOP                             = ReadText(document,    "Versicherter/Zusatzinfos/ZusatzinfosGKV/Zusatzinfos_Abrechnung_GKV/WOP");
            Versichertenstatus_RSA          = ReadText(document,    "Versicherter/Zusatzinfos/ZusatzinfosGKV/Versichertenstatus_RSA");
            Kostentraegername               = ReadText(document,    "Versicherter/Versicherungsschutz/AbrechnenderKostentraeger/Name");
            Kostentraegerkennung            = ReadText(document,    "Versicherter/Versicherungsschutz/AbrechnenderKostentraeger/Kostentraegerkennung");

            // If AbrechnenderKostentraeger has no Kostentraegerkennung, both name and code are
            // taken from Kostentraeger instead, so the pair always comes from the same element.
            if (string.IsNullOrEmpty(Kostentraegerkennung))
            {
                Kostentraegername           = ReadText(document,    "Versicherter/Versicherungsschutz/Kostentraeger/Name");
                Kostentraegerkennung        = ReadText(document,    "Versicherter/Versicherungsschutz/Kostentraeger/Kostentraegerkennung");
            }
        }

        private void ReadPersoenlicheVersicherungsdatenInKVK(XmlDocument document)
        {
            var cct = new Func<IEnumerable<string>,string>(
                values => 
                    string.Join(
                        " ",
                        values.Where(v => v != string.Empty)));

            // Anschriftenzusatz and VersichertennummerKVK are not read here and stay null on cards
            // built from XML.
            VersichertennummerEGK           = ReadText(document, "Versicherter/Versicherten_ID");
            Geburtsdatum                    = ReadText(document, "Versicherter/Person/Geburtsdatum");
            Vorname                         = ReadText(document, "Versicherter/Person/Vorname");
            Name                            = ReadText(document, "Versicherter/Person/Nachname");
            Geschlecht                      = ReadText(document, "Versicherter/Person/Geschlecht");
            Namenszusatz                    = ReadText(document, "Versicherter/Person/Namenszusatz");
            Vorsatzwort                     = ReadText(document, "Versicherter/Person/Vorsatzwort");
            Titel                           = ReadText(document, "Versicherter/Person/Titel");
            
            PLZ                             = ReadText(document, "Versicherter/Person/StrassenAdresse/Postleitzahl");
            Ort                             = ReadText(document, "Versicherter/Person/StrassenAdresse/Ort");
            Strasse                         = ReadText(document, "Versicherter/Person/StrassenAdresse/Strasse");
            Hausnummer                      = ReadText(document, "Versicherter/Person/StrassenAdresse/Hausnummer");
            Wohnsitzlaendercode             = ReadText(document, "Versicherter/Person/StrassenAdresse/Land");

            Postfach                        = ReadText(document, "Versicherter/Person/PostfachAdresse/Postfach");
            PostfachOrt                     = ReadText(document, "Versicherter/Person/PostfachAdresse/Ort");
            PostfachPLZ                     = ReadText(document, "Versicherter/Person/PostfachAdresse/Postleitzahl");
            PostfachWohnsitzlaendercode     = ReadText(document, "Versicherter/Person/PostfachAdresse/Land");
        }

        private void ReadGeschuetzteVersicherungsdaten(XmlDocument geschuetzte)
        {
            // These paths have a single step, so the elements are looked up directly beneath the
            // root of geschuetzte.
            BesonderePersonengruppe         = ReadText(geschuetzte, "Besondere_Personengruppe");
            DMP_Kennzeichnung               = ReadText(geschuetzte, "DMP_Kennzeichnung");
        }

        /// <summary>
        /// A missing element gives string.Empty. InnerText joins the text of all descendants, so an
        /// element with child elements yields their texts run together.
        /// </summary>
        private static string ReadText(XmlDocument document, string path)
        {
            var result = ReadElement(document, path);
            if (result != null)
                return result.InnerText;

            return string.Empty;
        }

        /// <summary>
        /// Absent or empty text gives null, while text that does not parse as yyyyMMdd gives
        /// DateTime.MinValue. This lets callers tell a missing date from an unreadable one.
        /// </summary>
        private static DateTime? ReadDatum(XmlDocument document, string path)
        {
            var datum = ReadText(document,    path);

            if (string.IsNullOrEmpty(datum))
                return null;

            if (!DateTime.TryParseExact(datum, "yyyyMMdd", null, DateTimeStyles.None, out var d))
                d = DateTime.MinValue;
            return d;
        }

        /// <summary>
        /// The path is relative to the root element, whose own name is not checked. Each step takes
        /// the first child element whose LocalName equals the segment, ignoring namespace prefixes,
        /// and any missing step returns null. Example: "Versicherter/Person/Vorname" descends three
        /// levels below the root.
        /// </summary>
        private static XmlElement ReadElement(XmlDocument document, string path)
        {
            var element = document.DocumentElement;

            var names = path.Split('/');
            for (var i = 0; i < names.Length; i++)
            {
                var name = names[i];

                if ((element == null) || (!element.HasChildNodes))
                    return null;

                // FirstOrDefault takes only the first matching child, so later siblings with the
                // same name are never read.
                element = element.ChildNodes.OfType<XmlElement>().FirstOrDefault(e => e.LocalName == name);
            }
            return element;
        }

        /// <summary>
        /// Copies a KVKarte field by field. GeburtsdatumToEGK must run before StatusToEGK, because
        /// StatusToEGK fills Geburtsdatum only when it is still empty.
        /// </summary>
        private void ToEGK(KVKarte karte)
        {
            CdmVersion = null;

            if (IstEgkVersichertennummer(karte.Versichertennummer))
            {
                VersichertennummerEGK = karte.Versichertennummer;
                VersichertennummerKVK = null;
            }
            else
            {
                VersichertennummerEGK = null;
                VersichertennummerKVK = karte.Versichertennummer;
            }

            GeburtsdatumToEGK( karte.Geburtsdatum );

            // Geschlecht and Vorsatzwort start null here. StatusToEGK later fills Geschlecht from
            // the status code, and Vorsatzwort stays null.
            Vorname                     = karte.Vorname;
            Name                        = karte.Nachname;
            Geschlecht                  = null;
            Vorsatzwort                 = null;
            Namenszusatz                = karte.Namenszusatz;
            Titel                       = karte.Titel;

            // A street value containing "Postfach" (case-sensitive) goes to the Postfach fields
            // and leaves the street fields null. Otherwise the street fields are set and
            // Anschriftenzusatz becomes string.Empty.
            if ((karte.Strasse != null) && karte.Strasse.Contains("Postfach"))
            {
                PostfachPLZ             = karte.Postleitzahl;
                PostfachOrt             = karte.Ort;
                Postfach                = karte.Strasse;
                PostfachWohnsitzlaendercode = karte.Landescode;
            }
            else
            {
                PLZ                     = karte.Postleitzahl;
                Ort                     = karte.Ort;
                Anschriftenzusatz       = string.Empty;
                Wohnsitzlaendercode     = karte.Landescode;

                if (karte.Strasse == null)
                {
                    Strasse             = null;
                    Hausnummer          = null;
                }
                else
                {
                    // Splits at the last space, so "A B 12" gives Strasse "A B" and Hausnummer
                    // "12". Without a space, the whole value becomes the street and Hausnummer is
                    // empty.
                    var indexStrasse    = karte.Strasse.LastIndexOf(' ');

                    if (indexStrasse < 0)
                    {
                        Strasse         = karte.Strasse;
                        Hausnummer      = string.Empty;
                    }
                    else
                    {
                        Strasse         = karte.Strasse.Substring(0, indexStrasse);
                        Hausnummer      = karte.Strasse.Substring(indexStrasse + 1);
                    }
                }
            }

            // Fills Versichertenart, Geschlecht, the RSA status, BesonderePersonengruppe,
            // DMP_Kennzeichnung and Rechtskreis from the packed status, replacing the null
            // Geschlecht set above.
            StatusToEGK(karte.Versichertenstatus);

            WOP                         = karte.WOP;

            GueltigkeitendeToEGK( karte.Gueltigkeitende );
            Kostentraegerkennung        = karte.Krankenkassennummer;
            // A seven-character code gets the prefix "10", so "1234567" becomes "101234567". Codes
            // of any other length are kept as they are.
            if ((!string.IsNullOrEmpty(Kostentraegerkennung)) && (Kostentraegerkennung.Length == 7))
                Kostentraegerkennung    = "10" + Kostentraegerkennung;
            Kostentraegername           = karte.Krankenkassenbezeichnung;
        }

        /// <summary>
        /// Ignores the result of TrySplitStatus: an invalid code sets all these fields to null and,
        /// if Geburtsdatum is empty, makes it "0000". With "11751" and no date, Geburtsdatum
        /// becomes "19750000".
        /// </summary>
        private void StatusToEGK( string status )
        {
            string vart;
            string sex;
            string vstatusRSA;
            string gebJahrKurz;
            string besondParGrp;
            string dmpMarker;
            string rechtKreis;

            TrySplitStatus(status, out vart, out sex, out vstatusRSA, out gebJahrKurz, out besondParGrp, out dmpMarker, out rechtKreis);

            Versichertenart         = vart;
            Geschlecht              = sex;
            Versichertenstatus_RSA  = vstatusRSA;

            if (string.IsNullOrEmpty(Geburtsdatum))
                Geburtsdatum        = gebJahrKurz + "0000";

            BesonderePersonengruppe = besondParGrp;
            DMP_Kennzeichnung       = dmpMarker;
            Rechtskreis             = rechtKreis;
        }

        /// <summary>
        /// Reorders an eight-character value so that characters at positions ddmmyyyy come out as
        /// yyyymmdd. A null value or any other length leaves Geburtsdatum untouched, which lets
        /// StatusToEGK supply a year-only value.
        /// </summary>
        private void GeburtsdatumToEGK( string geburtsdatum )
        {
            if ((geburtsdatum == null) || (geburtsdatum.Length != 8))
                return;
            Geburtsdatum = geburtsdatum.Substring(4, 4) + geburtsdatum.Substring(2, 2) + geburtsdatum.Substring(0, 2);
        }

        /// <summary>
        /// Reads four characters as a two-digit month and a two-digit year and rejects months
        /// outside 1 to 12 or a negative year. It then widens the year with the invariant
        /// calendar's two-digit-year rule and sets the end to the last day of that month. Example:
        /// "0226" gives month 2 of the widened year 26, ending on the 28th or 29th.
        /// </summary>
        private void GueltigkeitendeToEGK( string gueltigkeitende )
        {
            if ((gueltigkeitende == null) || (gueltigkeitende.Length != 4))
                return;
            if (!int.TryParse(gueltigkeitende.Substring(0, 2), out var monat))
                return;
            if (!int.TryParse(gueltigkeitende.Substring(2, 2), out var jahr))
                return;
            if ((monat < 1) || (monat > 12) || (jahr < 0))
                return;
            jahr = CultureInfo.InvariantCulture.Calendar.ToFourDigitYear(jahr);
            VersicherungsschutzEnde = new DateTime(jahr, monat, DateTime.DaysInMonth(jahr, monat));
        }

        /// <summary>
        /// Compares every property except Versichertenstatus_RSA, Rechtskreis and Einlesedatum,
        /// which play no part in equality. Strings are compared ordinally, and null and
        /// string.Empty count as different. A field that is empty on one card and null on the other
        /// therefore makes the cards unequal.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (!(obj is EGKarte that))
                return false;

            // Object.Equals on the nullable dates treats two nulls as equal and otherwise compares
            // the DateTime values.
            return 
                string.Equals(CdmVersion                  , that.CdmVersion) &&
                string.Equals(Kartentyp                   , that.Kartentyp) &&
                string.Equals(Geburtsdatum                , that.Geburtsdatum) &&
                string.Equals(Vorname                     , that.Vorname) &&
                string.Equals(Name                        , that.Name) &&
                string.Equals(Geschlecht                  , that.Geschlecht) &&
                string.Equals(Vorsatzwort                 , that.Vorsatzwort) &&
                string.Equals(Namenszusatz                , that.Namenszusatz) &&
                string.Equals(Titel                       , that.Titel) &&
                string.Equals(VersichertennummerKVK       , that.VersichertennummerKVK) &&
                string.Equals(VersichertennummerEGK       , that.VersichertennummerEGK) &&
                string.Equals(BesonderePersonengruppe     , that.BesonderePersonengruppe ) &&
                string.Equals(DMP_Kennzeichnung           , that.DMP_Kennzeichnung ) &&
                string.Equals(PLZ                         , that.PLZ ) &&
                string.Equals(Ort                         , that.Ort ) &&
                string.Equals(Strasse                     , that.Strasse ) &&
                string.Equals(Hausnummer                  , that.Hausnummer ) &&
                string.Equals(Anschriftenzusatz           , that.Anschriftenzusatz ) &&
                string.Equals(Wohnsitzlaendercode         , that.Wohnsitzlaendercode ) &&
                string.Equals(PostfachPLZ                 , that.PostfachPLZ ) &&
                string.Equals(PostfachOrt                 , that.PostfachOrt ) &&
                string.Equals(Postfach                    , that.Postfach ) &&
                string.Equals(PostfachWohnsitzlaendercode , that.PostfachWohnsitzlaendercode ) &&
                string.Equals(Versichertenart             , that.Versichertenart ) &&
                string.Equals(WOP                         , that.WOP ) &&
                string.Equals(Kostentraegername           , that.Kostentraegername ) &&
                string.Equals(Kostentraegerkennung        , that.Kostentraegerkennung ) &&
                Equals(VersicherungsschutzBeginn          , that.VersicherungsschutzBeginn) &&
                Equals(VersicherungsschutzEnde            , that.VersicherungsschutzEnde );
        }

        /// <summary>
        /// Mixes the same properties that Equals compares, treating null as string.Empty,
        /// multiplying by 17 and letting overflow wrap under unchecked. Null and empty hash alike
        /// while being unequal, which is allowed. String hash codes can differ between process
        /// runs, so the value should not be stored.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode =  (CdmVersion                     ?? string.Empty).GetHashCode();
                hashCode     = (hashCode*17) + (Kartentyp                   ?? string.Empty).GetHashCode();
                hashCode     = (hashCode*17) + (Geburtsdatum                ?? string.Empty).GetHashCode();
                hashCode     = (hashCode*17) + (Vorname                     ?? string.Empty).GetHashCode();
                hashCode     = (hashCode*17) + (Name                        ?? string.Empty).GetHashCode();
                hashCode     = (hashCode*17) + (Geschlecht                  ?? string.Empty).GetHashCode();
                hashCode     = (hashCode*17) + (Vorsatzwort                 ?? string.Empty).GetHashCode();
                hashCode     = (hashCode*17) + (Namenszusatz                ?? string.Empty).GetHashCode();
                hashCode     = (hashCode*17) + (Titel                       ?? string.Empty).GetHashCode();
                hashCode     = (hashCode*17) + (VersichertennummerKVK       ?? string.Empty).GetHashCode();
                hashCode     = (hashCode*17) + (VersichertennummerEGK       ?? string.Empty).GetHashCode();
                hashCode     = (hashCode*17) + (BesonderePersonengruppe     ?? string.Empty).GetHashCode();
                hashCode     = (hashCode*17) + (DMP_Kennzeichnung           ?? string.Empty).GetHashCode();
                hashCode     = (hashCode*17) + (PLZ                         ?? string.Empty).GetHashCode();
                hashCode     = (hashCode*17) + (Ort                         ?? string.Empty).GetHashCode();
                hashCode     = (hashCode*17) + (Strasse                     ?? string.Empty).GetHashCode();
                hashCode     = (hashCode*17) + (Hausnummer                  ?? string.Empty).GetHashCode();
                hashCode     = (hashCode*17) + (Anschriftenzusatz           ?? string.Empty).GetHashCode();
                hashCode     = (hashCode*17) + (Wohnsitzlaendercode         ?? string.Empty).GetHashCode();
                hashCode     = (hashCode*17) + (PostfachPLZ                 ?? string.Empty).GetHashCode();
                hashCode     = (hashCode*17) + (PostfachOrt                 ?? string.Empty).GetHashCode();
                hashCode     = (hashCode*17) + (Postfach                    ?? string.Empty).GetHashCode();
                hashCode     = (hashCode*17) + (PostfachWohnsitzlaendercode ?? string.Empty).GetHashCode();
                hashCode     = (hashCode*17) + (Versichertenart             ?? string.Empty).GetHashCode();
                hashCode     = (hashCode*17) + (WOP                         ?? string.Empty).GetHashCode();
                hashCode     = (hashCode*17) + (Kostentraegername           ?? string.Empty).GetHashCode();
                hashCode     = (hashCode*17) + (Kostentraegerkennung        ?? string.Empty).GetHashCode();
                // A nullable date without a value hashes to 0.
                hashCode     = (hashCode*17) + VersicherungsschutzBeginn.GetHashCode();
                hashCode     = (hashCode*17) + VersicherungsschutzEnde.GetHashCode();

                return hashCode;
            }
        }
    }
}
