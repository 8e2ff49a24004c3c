/*
 * Parses a line-based file into one header, a list of entries and one end record, with readers for
 * a stream, a path or text. The stream and path readers only obtain the text and hand it to
 * LadeInhalt, which splits it into lines and turns each line into a Feld. The record type field
 * opens a new record, and the fields after it are written into whichever record is open. Failures
 * are collected in the caller's IValidation, and only a failure raised while reading a line ends
 * parsing early. The record classes hold the parsed values and map codes to readable text.
 */
namespace BRARETIA.IO.GDT
{
    using ACL.Data;
    using ACL.Sys;
    using BRARETIA.IO.Log;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;

    public class PRODatei : Datei
    {
        /// <summary>
        /// Assigned by LadeInhalt once the header is closed by an entry, by the end record or by
        /// the end of input.
        /// </summary>
        public PROHeadersatz Header { get; private set; }

        /// <summary>
        /// LadeInhalt never clears this list, so loading twice on one instance keeps earlier
        /// entries and appends the new ones, while Header and Ende are replaced only when the new
        /// input contains them.
        /// </summary>
        public readonly List<PROStammsatz> StammList = new List<PROStammsatz>();

        public PROEndesatz Ende { get; private set; }

        public void LadeStream(Stream binaryStream, IValidation validation)
        {
            if (binaryStream is null)
            {
                validation?.Fail(this, Error_LoadStream_NotExist, "");
                return;
            }

            string inhalt = null;
            try
            {
                // Byte order mark detection is off, so the text is always decoded with the
                // inherited Encoding, and disposing the reader also closes the caller's stream.
                using (StreamReader reader = new(binaryStream, Encoding, detectEncodingFromByteOrderMarks: false))
                {
                    inhalt = reader.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                validation?.Fail(this, $"{Error_LoadStream_Exception}: {ex}");
                Log.Critical("Fehler beim Lesen vom Stream: " + ex.Message, ex);
                return;
            }
            LadeInhalt(inhalt, validation);
        }

        /// <summary>
        /// Convenience overload that collects failures in a fresh Validation and returns it, so the
        /// caller can inspect it afterwards.
        /// </summary>
        public IValidation LadeDatei(string pfad)
        {
            IValidation ret = new Validation();
            LadeDatei(pfad, ret);
            return ret;
        }

        public void LadeDatei(string pfad, IValidation validation)
        {
            if (string.IsNullOrEmpty(pfad))
            {
                validation?.Fail(this, Error_LoadFile_Empty);
                return;
            }

            if (!File.Exists(pfad))
            {
                validation?.Fail(this, "Lesen vom nichtvorhandenen Pfad ist nicht möglich '" + pfad + "'");
                return;
            }

            // Turns a relative path into an absolute one, resolved against the current working
            // directory.
            pfad = new FileInfo(pfad).FullName;

            string inhalt = null;
            try
            {
                inhalt = ACL.Sys.IO.ReadTextFile(pfad, Encoding);
            }
            catch (Exception ex)
            {
                Log.Critical("Fehler beim Lesen aus Datei: " + ex.Message, ex);
                validation?.Fail(this, $"{Error_LoadFile_Exception}: {ex}");
            }
            // After a read failure inhalt is still null, so LadeInhalt also reports the text as
            // empty.
            LadeInhalt(inhalt, validation);
        }

        public void LadeInhalt(string inhalt, IValidation validation)
        {
            if (string.IsNullOrEmpty(inhalt))
            {
                validation?.Fail(this, Error_LoadText_Empty);
                return;
            }

            // Only CRLF separates lines, so text using bare LF stays one long line. Blank lines
            // are dropped, which is why "\r\n\r\n" alone yields no lines.
            var zeilen = inhalt.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            if (zeilen.Length == 0)
            {
                validation?.Fail(this, Error_LoadText_NoDatasets);
                return;
            }

            // After each record type line at most one of these is non-null: "pro0" leaves only the
            // header open, "prot" only an entry, "pro9" only the end record. Before the first
            // record type line all three are null.
            PROHeadersatz? headersatz = null;
            PROStammsatz? stammsatz = null;
            PROEndesatz? endesatz = null;

            foreach (var zeile in zeilen)
            {
                int fehlerVorher = validation?.FailList.Count ?? 0;
                Feld feld = Feld.LadeZeile(zeile, validation);
                // Only a failure that LadeZeile adds ends parsing; failures reported for earlier
                // lines do not.
                if (validation != null && validation.FailList.Count > fehlerVorher)
                {
                    // Returning here skips the publishing after the loop, so the records open at
                    // this point are never assigned to Header, StammList or Ende.
                    return;
                }

                if (feld.Kennung == 8000)
                {
                    // Matching is case-insensitive: "PRO0" and "pro0" both open a header.
                    switch (feld.Inhalt.ToLower())
                    {
                        case "pro0":
                            // A new header closes any open entry or end record by dropping it
                            // without publishing it.
                            headersatz = new PROHeadersatz();
                            headersatz.Satzart = feld.Inhalt;
                            stammsatz = null;
                            endesatz = null;
                            break;
                        case "prot":
                            // The header is published when the first entry begins, or when
                            // "pro9" or end of input follows it directly.
                            if (headersatz != null)
                            {
                                Header = headersatz;
                            }
                            if (stammsatz != null)
                            {
                                // The previous entry is added to StammList before a new one
                                // replaces it, so entries appear in file order.
                                stammsatz.Satzart = feld.Inhalt;
                                StammList.Add(stammsatz);
                            }
                            stammsatz = new PROStammsatz();
                            stammsatz.Satzart = feld.Inhalt;
                            headersatz = null;
                            endesatz = null;
                            break;
                        case "pro9":
                            if (headersatz != null)
                            {
                                Header = headersatz;
                            }
                            if (stammsatz != null)
                            {
                                StammList.Add(stammsatz);
                            }
                            // The end record is only held here; Ende is assigned after the loop,
                            // so a later record type line would drop it.
                            endesatz = new PROEndesatz();
                            endesatz.Satzart = feld.Inhalt;
                            stammsatz = null;
                            headersatz = null;
                            break;
                        default:
                            // Parsing continues after an unknown record type, and the records
                            // already open stay open.
                            validation?.Fail(this, "Satz mit unbekannter Satzart");
                            break;
                    }
                }

                // Each field is written into the record currently open. A field for a record kind
                // that is not open is reported and skipped, for example 201 before any "pro0".
                object satz = feld.Kennung switch
                {
                    8000 => this,
                    201 or 203 or 9103 or 9236 => headersatz,
                    9230 or 9232 or 9234 or 9235 => endesatz,
                    _ => stammsatz,
                };
                if (satz is null)
                {
                    validation?.Fail(this, "Feld '" + feld.KennungString + "' ohne passenden Satz");
                    continue;
                }
                // The null check above guarantees that the record used in each case below is open.
                switch (feld.Kennung)
                {
                    case 201: headersatz.BSNR = feld.Inhalt; break;
                    case 203: headersatz.NBSNR = feld.Inhalt; break;
                    case 2710: stammsatz.LfdOPNummer = feld.Inhalt; break;
                    case 2711:
                        DateTime opDatum = DateTime.MinValue;
                        // Dates must be exactly eight digits, year, month and day. Anything else
                        // is reported, and the entry keeps DateTime.MinValue.
                        if (!DateTime.TryParseExact(feld.Inhalt, "yyyyMMdd", null, DateTimeStyles.None, out opDatum))
                        {
                            validation?.Fail(this, "Datum in falschem Format: " + feld.Inhalt);
                            // This continue moves to the next line; it skips only the assignment
                            // below.
                            continue;
                        }
                        stammsatz.OPDatum = opDatum;
                        break;
                    case 3000: stammsatz.PatientenNummer = feld.Inhalt; break;
                    case 3003: stammsatz.ScheinID = feld.Inhalt; break;
                    case 3101: stammsatz.PatientenNachname = feld.Inhalt; break;
                    case 3102: stammsatz.PatientenVorname = feld.Inhalt; break;
                    case 3103:
                        DateTime geburtsdatum = DateTime.MinValue;
                        if (!DateTime.TryParseExact(feld.Inhalt, "yyyyMMdd", null, DateTimeStyles.None, out geburtsdatum))
                        {
                            validation?.Fail(this, "Datum in falschem Format: " + feld.Inhalt);
                            continue;
                        }
                        stammsatz.PatientenGeburtsdatum = geburtsdatum;
                        break;
                    case 3108: stammsatz.VersichertenartMFR = feld.Inhalt; break;
                    case 3111: stammsatz.PatientenGeburtsjahr = feld.Inhalt; break;
                    case 4101: stammsatz.Scheinquartal = feld.Inhalt; break;
                    case 4104: stammsatz.VKNR = feld.Inhalt; break;
                    case 4106: stammsatz.KTAB = feld.Inhalt; break;
                    case 4107: stammsatz.Abrechnungsart = feld.Inhalt; break;
                    case 4121: stammsatz.Gebuehrenordnung = feld.Inhalt; break;
                    case 4122: stammsatz.Abrechnungsgebiet = feld.Inhalt; break;
                    case 4239: stammsatz.Scheinuntergruppe = feld.Inhalt; break;
                    case 4262: stammsatz.Anreisetag = feld.Inhalt; break;
                    case 8000:
                        // Writes the record type, with its original casing, into the one record
                        // left open by the switch above.
                        if (headersatz != null)
                        {
                            headersatz.Satzart = feld.Inhalt;
                        }
                        if (stammsatz != null)
                        {
                            stammsatz.Satzart = feld.Inhalt;
                        }
                        if (endesatz != null)
                        {
                            endesatz.Satzart = feld.Inhalt;
                        }
                        break;
                    case 9103:
                        DateTime datum = DateTime.MinValue;
                        if (!DateTime.TryParseExact(feld.Inhalt, "yyyyMMdd", null, DateTimeStyles.None, out datum))
                        {
                            validation?.Fail(this, "Datum in falschem Format: " + feld.Inhalt);
                            continue;
                        }
                        headersatz.Erstellungsdatum = datum;
                        break;
                    case 9230: endesatz.Pruefmodulversion = feld.Inhalt; break;
                    case 9232: endesatz.Pruefergebnis = feld.Inhalt; break;
                    case 9234:
                        DateTime pruefdatum = DateTime.MinValue;
                        // The check date uses day, month, year order, unlike the other dates in
                        // this file.
                        if (!DateTime.TryParseExact(feld.Inhalt, "ddMMyyyy", null, DateTimeStyles.None, out pruefdatum))
                        {
                            validation?.Fail(this, "Datum in falschem Format: " + feld.Inhalt);
                            continue;
                        }
                        endesatz.Pruefdatum = pruefdatum;
                        break;
                    case 9235:
                        DateTime pruefzeit = DateTime.MinValue;
                        // Only hour and minute are given, so .NET fills in the current date:
                        // "0930" becomes today at 9:30.
                        if (!DateTime.TryParseExact(feld.Inhalt, "HHmm", null, DateTimeStyles.None, out pruefzeit))
                        {
                            validation?.Fail(this, "Datum in falschem Format: " + feld.Inhalt);
                            continue;
                        }
                        endesatz.Pruefzeit = pruefzeit;
                        break;
                    case 9236: headersatz.Dateiname = feld.Inhalt; break;
                    case 9420: stammsatz.Nummer = feld.Inhalt; break;
                    case 9421: stammsatz.Errorlevel = feld.Inhalt; break;
                    // These fields may repeat; each occurrence is mapped and appended, and the
                    // order of the lines is kept.
                    case 9422: stammsatz.Parameter.Add(GDTMapper.Map(feld.Inhalt)); break;
                    case 9423: stammsatz.Fehlermeldung.Add(GDTMapper.Map(feld.Inhalt)); break;
                    case 9424: stammsatz.SatzartFehler = feld.Inhalt; break;
                    default:
                        // Unknown field identifiers are reported, but the line is otherwise
                        // ignored and parsing goes on.
                        validation?.Fail(this, "Feld mit unbekannter Kennung '" + feld.KennungString + "'");
                        break;
                }
            }

            // Publishes whatever is still open at the end of input, so a file without "pro9" still
            // yields its header or last entry.
            if (headersatz != null)
            {
                Header = headersatz;
            }
            if (stammsatz != null)
            {
                StammList.Add(stammsatz);
            }
            if (endesatz != null)
            {
                Ende = endesatz;
            }
        }
    }

    /// <summary>
    /// Header record; every string goes through GDTMapper.Map, and the creation date keeps only the
    /// calendar date.
    /// </summary>
    public class PROHeadersatz
    {
        public string Satzart { get { return _Satzart; } set { _Satzart = GDTMapper.Map(value); } }

        public string BSNR { get { return _BSNR; } set { _BSNR = GDTMapper.Map(value); } }

        public string NBSNR { get { return _NBSNR; } set { _NBSNR = GDTMapper.Map(value); } }

        public DateTime Erstellungsdatum { get { return _Erstellungsdatum; } set { _Erstellungsdatum = value.Date; } }

        public string Dateiname { get { return _Dateiname; } set { _Dateiname = GDTMapper.Map(value); } }

        private DateTime _Erstellungsdatum = DateTime.MinValue;
        private string _Satzart;
        private string _BSNR;
        private string _NBSNR;
        private string _Dateiname;
    }

    /// <summary>
    /// Entry record; only Satzart, Nummer and Errorlevel pass through GDTMapper.Map, and the other
    /// strings are stored exactly as read.
    /// </summary>
    public class PROStammsatz
    {
        public string Satzart { get { return _Satzart; } set { _Satzart = GDTMapper.Map(value); } }

        public string Nummer { get { return _Nummer; } set { _Nummer = GDTMapper.Map(value); } }

        public string Errorlevel { get { return _Errorlevel; } set { _Errorlevel = GDTMapper.Map(value); } }

        public string ErrorlevelBedeutung
        {
            get
            {
                // Levels "0" to "3" have a meaning; any other value, including null, gives null.
                switch (Errorlevel)
                {
                    case "0": return "O.k";
                    case "1": return "Warnung";
                    case "2": return "Fehlerhaft";
                    case "3": return "Abbruch";
                    default: return null;
                }
            }
        }

        /// <summary>
        /// Joins the parameters with "; ", so ["a", "b"] becomes "a; b" and an empty list gives an
        /// empty string.
        /// </summary>
        public string ParameterText { get { return string.Join("; ", Parameter); } }

        public string FehlermeldungText { get { return string.Join("; ", Fehlermeldung); } }

        public string SatzartFehler { get; set; }

        public string PatientenNummer { get; set; }

        public DateTime PatientenGeburtsdatum { get; set; } = DateTime.MinValue;

        public string ScheinID { get; set; }

        public string PatientenNachname { get; set; }

        public string PatientenVorname { get; set; }

        public string VKNR { get; set; }

        public string KTAB { get; set; }

        public string VersichertenartMFR { get; set; }

        public string Scheinuntergruppe { get; set; }

        public string Abrechnungsart { get; set; }

        public string Gebuehrenordnung { get; set; }

        public string Abrechnungsgebiet { get; set; }

        public string Scheinquartal { get; set; }

        public string LfdOPNummer { get; set; }

        public DateTime OPDatum { get; set; } = DateTime.MinValue;

        public string PatientenGeburtsjahr { get; set; }

        public string Anreisetag { get; set; }

        /// <summary>
        /// Starts as an empty list so the parser can append to it without a check; replacing it
        /// with null through the setter would make ParameterText throw.
        /// </summary>
        public List<string> Parameter { get; set; } = new List<string>();

        public List<string> Fehlermeldung { get; set; } = new List<string>();

        private string _Satzart;
        private string _Nummer;
        private string _Errorlevel;
    }

    /// <summary>
    /// End record holding the check result; the check date keeps only the calendar date, while the
    /// check time keeps the full value parsed from "HHmm".
    /// </summary>
    public class PROEndesatz
    {
        public string Satzart { get { return _Satzart; } set { _Satzart = GDTMapper.Map(value); } }

        public string Pruefmodulversion { get { return _Pruefmodulversion; } set { _Pruefmodulversion = GDTMapper.Map(value); } }

        public string Pruefergebnis { get { return _Pruefergebnis; } set { _Pruefergebnis = GDTMapper.Map(value); } }

        public string PruefergebnisBedeutung
        {
            get
            {
                // Same code table as ErrorlevelBedeutung: "0" to "3" are known, and anything else
                // gives null.
                switch (Pruefergebnis)
                {
                    case "0": return "O.k";
                    case "1": return "Warnung";
                    case "2": return "Fehlerhaft";
                    case "3": return "Abbruch";
                    default: return null;
                }
            }
        }

        public DateTime Pruefdatum { get { return _Pruefdatum; } set { _Pruefdatum = value.Date; } }

        /// <summary>
        /// Unlike Pruefdatum, the full value is stored, including the date part filled in when the
        /// time was parsed.
        /// </summary>
        public DateTime Pruefzeit { get { return _Pruefzeit; } set { _Pruefzeit = value; } }

        private DateTime _Pruefdatum = DateTime.MinValue;
        private DateTime _Pruefzeit = DateTime.MinValue;
        private string _Satzart;
        private string _Pruefmodulversion;
        private string _Pruefergebnis;
    }

    /// <summary>
    /// Check result record with the same result codes, date handling and time handling as
    /// PROEndesatz, plus several versions and data packets kept as lists.
    /// </summary>
    public class KOMUStammsatz
    {
        public string Satzart { get { return _Satzart; } set { _Satzart = GDTMapper.Map(value); } }

        public string Pruefmodulversion { get { return _Pruefmodulversion; } set { _Pruefmodulversion = GDTMapper.Map(value); } }

        public string Steuerdateiversion { get { return _Steuerdateiversion; } set { _Steuerdateiversion = GDTMapper.Map(value); } }

        /// <summary>
        /// Both text properties join their lists with "; ", for example ["1", "2"] becomes "1; 2".
        /// </summary>
        public string StammdateiversionText { get { return string.Join("; ", Stammdateiversion); } }

        public string DatenpaketeText { get { return string.Join("; ", Datenpakete); } }

        public string Pruefergebnis { get { return _Pruefergebnis; } set { _Pruefergebnis = GDTMapper.Map(value); } }

        public string PruefergebnisBedeutung
        {
            get
            {
                switch (Pruefergebnis)
                {
                    case "0": return "O.k";
                    case "1": return "Warnung";
                    case "2": return "Fehlerhaft";
                    case "3": return "Abbruch";
                    default: return null;
                }
            }
        }

        public DateTime Pruefdatum { get { return _Pruefdatum; } set { _Pruefdatum = value.Date; } }

        public DateTime Pruefzeit { get { return _Pruefzeit; } set { _Pruefzeit = value; } }

        public string Dateiname { get { return _Dateiname; } set { _Dateiname = GDTMapper.Map(value); } }

        public List<string> Stammdateiversion { get; set; } = new List<string>();

        public List<string> Datenpakete { get; set; } = new List<string>();

        private DateTime _Pruefdatum = DateTime.MinValue;
        private DateTime _Pruefzeit = DateTime.MinValue;
        private string _Satzart;
        private string _Pruefmodulversion;
        private string _Steuerdateiversion;
        private string _Pruefergebnis;
        private string _Dateiname;
    }
}
