/*
 * Reads line-based GDT text into one header, a list of master records and one end record, then
 * answers lookups on the loaded practice and doctor numbers. Every loader ends in LadeInhalt. A
 * stream is read with a StreamReader, a path is checked and read through ACL.Sys.IO.ReadTextFile,
 * and a byte array is decoded with Encoding. The one-argument LadeDatei overloads create a
 * Validation, pass it on and return it. LadeInhalt parses each line into a field, opens a record
 * on field 8000 and fills that record from the fields that follow. The lookup methods can only
 * find numbers after a load has filled StammList.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;

using ACL;
using ACL.Data;
using ACL.Sys;
using System.Globalization;

namespace BRARETIA.IO.GDT
{
    /// <summary>
    /// Abrechnungsvolldatensatz
    /// </summary>
    public class AVDatei : Datei
    {
		/// <summary>
        /// AVS0 Header
        /// </summary>
        public AVHeadersatz Header { get; private set; }

        /// <summary>
        /// Liste mit Stammdaten
        /// </summary>
        public readonly List<AVStammsatz> StammList = new List<AVStammsatz>();

        /// <summary>
        /// AVS9 Ende
        /// </summary>
        public AVEndesatz Ende { get; private set; }

        #region *** Metadaten ***

        /// <summary>
        /// Prüft ob eine BSNR bekannt ist
        /// </summary>
        /// <param name="bsnr">BSNR</param>
        /// <returns></returns>
        public bool BSNRBekannt(string bsnr)
        {
            // Null or empty input returns false before the list is scanned, so a record whose BSNR
            // is null or empty can never be matched.
            if (string.IsNullOrEmpty(bsnr))
                return false;
            if (StammList == null)
                return false;

            // Uses an exact, case-sensitive comparison with each record's single BSNR. The
            // argument is compared as given, while the stored values went through GDTMapper.Map in
            // the BSNR setter.
            return StammList.Select(kbv => kbv.BSNR).Any(kbvBSNR => kbvBSNR == bsnr);
        }

        /// <summary>
        /// Prüft ob eine NBSNR bekannt ist
        /// </summary>
        /// <param name="nbsnr">NBSNR</param>
        /// <returns></returns>
        public bool NBSNRBekannt(string nbsnr)
        {
            if (string.IsNullOrEmpty(nbsnr))
                return false;
            if (StammList == null)
                return false;

            // SelectMany flattens the NBSNR lists of all records, so a match in any record's list
            // counts.
            return StammList.SelectMany(kbv => kbv.NBSNR).Any(kbvNBSNR => kbvNBSNR == nbsnr);
        }

        /// <summary>
        /// Prüft ob eine LANR bekannt ist
        /// </summary>
        /// <param name="lanr">LANR</param>
        /// <returns></returns>
        public bool LANRBekannt(string lanr)
        {
            if (string.IsNullOrEmpty(lanr))
                return false;
            if (StammList == null)
                return false;

            // True if any master record lists the number, whichever BSNR that record has.
            return StammList.SelectMany(kbv => kbv.LANR).Any(kbvLANR => kbvLANR == lanr);
        }

        /// <summary>
        /// Kombination BSNR und LANR bekannt.
        /// </summary>
        /// <param name="bsnr"></param>
        /// <param name="lanr"></param>
        /// <returns></returns>
        public bool KombinationBekannt(string bsnr, string lanr)
        {
            if (string.IsNullOrEmpty(bsnr) || string.IsNullOrEmpty(lanr)) return false;
            if (StammList == null) return false;

            // The first pass looks at records whose main BSNR equals bsnr and is true if one of
            // them lists lanr. Example: a record with BSNR A, NBSNR [B] and LANR [L] gives true
            // for (A, L).
            if (StammList.Where(kbv => kbv.BSNR == bsnr).SelectMany(kbv => kbv.LANR).Any(kbvLANR => kbvLANR == lanr)) return true;
            // The second pass treats bsnr as an NBSNR, so the same record also gives true for (B,
            // L). (A, M) fails both passes. The pair must sit in one record: A in one record and L
            // in another does not count.
            if (StammList.Where(kbv => kbv.NBSNR.Any(kbvNBSNR => kbvNBSNR == bsnr)).SelectMany(kbv => kbv.LANR).Any(kbvLANR => kbvLANR == lanr)) return true;

            return false;
        }

	#endregion *** Metadaten ***

		#region *** Laden ***


        /// <summary>
        /// Laden eines GDT im Stream.
        /// </summary>
        /// <param name="binaryStream"></param>
        public void LadeStream(Stream binaryStream, IValidation validation)
        {
            // A null stream is reported through validation when one is given, and nothing is
            // loaded. Without a validation the call returns silently.
            if (binaryStream == null)
            {
                if (validation != null) validation.Fail(this, Error_LoadStream_NotExist);
                return;
            }

            string inhalt = null;
            try
            {
                // Byte order marks are not used to detect the encoding, so the bytes are always
                // decoded with the Encoding member. Disposing the reader also closes the caller's
                // stream.
                using (StreamReader reader = new StreamReader(binaryStream, Encoding, false))
                {
                    inhalt = reader.ReadToEnd();
                }
            }
            catch (Exception e)
            {
                // A read failure is both reported, with the full exception text, and logged, and
                // LadeInhalt is not reached.
                if (validation != null) validation.Fail(this, $"{Error_LoadStream_Exception}: {e}");
                Log.Log.Critical("Fehler beim Lesen vom Stream: " + e.Message, e);
                return;
            }

            this.LadeInhalt(inhalt, validation);
        }

        /// <summary>
        /// Laden einer Datei.
        /// </summary>
        /// <param name="pfad">Lage der Datei</param>
        public ACL.Data.IValidation LadeDatei(string pfad)
        {
            // A fresh Validation collects every failure of this load and is returned so the caller
            // can inspect it.
            ACL.Data.IValidation v = new Validation();
            this.LadeDatei(pfad, v);
            return v;
        }

        /// <summary>
        /// Laden der Datei im data.
        /// </summary>
        /// <param name="data"></param>
        public ACL.Data.IValidation LadeDatei(byte[] data)
        {
            ACL.Data.IValidation v = new ACL.Data.Validation();
            this.LadeDatei(data, v);

            return v;
        }

        /// <summary>
        /// Laden einer Datei.
        /// </summary>
        /// <param name="pfad">Lage der Datei</param>
        public void LadeDatei(string pfad, IValidation validation)
        {
            // An empty path and a missing file are reported separately. The missing-file message
            // includes the path as the caller gave it.
            if (string.IsNullOrEmpty(pfad))
            {
                if (validation != null) validation.Fail(this, Error_LoadFile_Empty);
                return;
            }

            if (!File.Exists(pfad))
            {
                if (validation != null) validation.Fail(this, "Lesen vom nichtvorhandenen Pfad ist nicht möglich '" + pfad + "'");
                return;
            }

            // The path is made absolute, relative to the process's current directory, before it is
            // read.
            pfad = new FileInfo(pfad).FullName;

            string inhalt = null;
            try
            {
                inhalt = ACL.Sys.IO.ReadTextFile(pfad, Encoding);
            }
            catch (Exception e)
            {
                Log.Log.Critical("Fehler beim Lesen aus Datei: " + e.Message, e);
                if (validation != null) validation.Fail(this, $"{Error_LoadFile_Exception}: {e}");
            }

            this.LadeInhalt(inhalt, validation);
        }

        /// <summary>
        /// Laden der Datei im data.
        /// </summary>
        /// <param name="data"></param>
        public void LadeDatei(byte[] data, IValidation validation)
        {
            if (data == null)
            {
                if (validation != null) validation.Fail(this, Error_LoadFile_Empty);
                return;
            }

            // The whole array is decoded at once. An empty array gives an empty string, which
            // LadeInhalt then reports as empty text.
            string inhalt = Encoding.GetString(data);
            this.LadeInhalt(inhalt, validation);
        }

        /// <summary>
        /// Laden eines GDT im String.
        /// </summary>
        /// <param name="inhalt">GDT Inhalt</param>
        public void LadeInhalt(string inhalt, IValidation validation)
        {
            // Null or empty text fails before any member is touched.
            if (string.IsNullOrEmpty(inhalt))
            {
                if (validation != null) validation.Fail(this, Error_LoadText_Empty);
                return;
            }

            // Lines are split on CRLF only, and blank lines are dropped. "a\r\n\r\nb" gives two
            // lines, while text that uses a bare LF stays one single entry.
            string[] saetze = inhalt.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            // Reached only when the text consists of nothing but CRLF pairs, such as "\r\n\r\n".
            if (saetze.Length == 0)
            {
                if (validation != null) validation.Fail(this, Error_LoadText_NoDatasets);
                return;
            }

            // These hold the records being built. A record is copied to Header or StammList only
            // when the next record type starts or the text ends, so a load that stops early keeps
            // only what was committed. StammList is appended to and never cleared, so a second
            // load adds to the first.
            AVHeadersatz header = null;
            AVStammsatz stamm = null;
            AVEndesatz ende = null;

            foreach (string s in saetze)
            {
                // Each line becomes one field with a numeric Kennung and its text Inhalt.
                Feld f = Feld.LadeZeile(s, validation);
                // When validation is given, its Error flag is read after every
                // line.
                if (validation != null && validation.Error) return;

                //Stammdatensätze
                if (f.Kennung == 8000)
                {
                    // The record type is compared in lower case, so AVS0 and avs0 both open a
                    // header. Satzart keeps the text as it was read.
                    switch (f.Inhalt.ToLower())
                    {
                        case "avs0":
                            // A new header replaces any header that is still pending.
                            header = new AVHeadersatz();
                            header.Satzart = f.Inhalt;

                            stamm = null;
                            ende = null;
                            break;

                        // The header is stored when the first 1450 record arrives, or at avs9 or
                        // the end of the text. The record added here is the previous master record.
                        case "1450":
                            if (header != null) this.Header = header;
                            if (stamm != null)
                            {
                                stamm.Satzart = f.Inhalt;
                                this.StammList.Add(stamm);
                            }

							// The new master record becomes current. Clearing header and ende
							// means that header or end fields appearing inside this record are
							// reported as lacking their record.
							stamm = new AVStammsatz();
                            stamm.Satzart = f.Inhalt;

                            header = null;
                            ende = null;
                            break;

                        case "avs9":
                            if (header != null) this.Header = header;
                            if (stamm != null) this.StammList.Add(stamm);

                            // The end record stays pending and is assigned to Ende only after the
                            // last line.
                            ende = new AVEndesatz();
                            ende.Satzart = f.Inhalt;

                            stamm = null;
                            header = null;
                            break;

                        default:
                            // Any other 8000 value stops loading at once, and records still
                            // pending are not committed.
                            if (validation != null) validation.Fail(this, "Satz mit unbekannter Satzart");
                            return;
                    }
                }

                // Each field needs its matching record to be current. A field that comes
                // before its record type is reported and stops loading.
                object satz = f.Kennung switch
                {
                    201 or 200 or 212 or 9901 => stamm,
                    9103 or 9106 or 9111 or 9212 or 9222 => header,
                    9208 => ende,
                    _ => this,
                };
                if (satz == null)
                {
                    if (validation != null) validation.Fail(this, "Feld '" + f.KennungString + "' ohne passenden Satz");
                    return;
                }

                //Feldinhalte
                switch (f.Kennung)
                {
                    // The lookup above has already confirmed that the needed record exists, so
                    // these cases can dereference it. A second 201 in one record overwrites the
                    // first.
                    case 201: stamm.BSNR = f.Inhalt; break;
                    // Repeated 200 and 212 fields add to the lists instead of replacing each
                    // other.
                    case 200: stamm.NBSNR.Add(GDTMapper.Map(f.Inhalt, false, 9)); break;
                    case 212: stamm.LANR.Add(GDTMapper.Map(f.Inhalt)); break;


                    // After the record switch above, exactly one of the three records is non-null:
                    // the one just created. Satzart is written to it again here.
                    case 8000:
                        if (header != null) header.Satzart = f.Inhalt;
                        if (stamm != null) stamm.Satzart = f.Inhalt;
                        if (ende != null) ende.Satzart = f.Inhalt;
                        break;

                    //AVS0 Header
                    case 9103:
                        {
                            DateTime dt = DateTime.MinValue;
                            // Needs exactly eight digits (day, month, four-digit year) with no
                            // separators. Any other shape fails and stops loading.
                            bool b = DateTime.TryParseExact(f.Inhalt, "ddMMyyyy", null, System.Globalization.DateTimeStyles.None, out dt);
                            if (b == false)
                            {
                                if (validation != null) validation.Fail(this, "Datum in falschem Format: " + f.Inhalt);
                                return;
                            }
                            header.Erstellungsdatum = dt;

                            break;
                        }
                    case 9106: header.Zeichensatz = f.Inhalt; break;
                    case 9111: header.Gueltigkeitsquartal = f.Inhalt; break;
                    case 9212: header.Version = f.Inhalt; break;

                    //AVS9 Ende
                    case 9208: ende.Gesamtzahl = f.Inhalt; break;

                    //Stammdatei
                    case 9901: stamm.SysteminternesFeld.Add(GDTMapper.Map(f.Inhalt)); break;
                    case 9222: header.ADTVersion = f.Inhalt; break;

                    // Identifiers routed to this in the lookup above end up here unless a case
                    // above handles them, and they stop loading.
                    default:
                        if (validation != null) validation.Fail(this, "Feld mit unbekannter Kennung '" + f.KennungString + "'");
                        return;
                }
            }

            // Commits whatever is still pending when the text ends, so a text without avs9 still
            // keeps its last header and master record.
            if (header != null) this.Header = header;
            if (stamm != null) this.StammList.Add(stamm);
            if (ende != null) this.Ende = ende;
        }

        #endregion *** Laden ***
    }
}
