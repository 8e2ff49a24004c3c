/*
 * Loads a postal code file from a path, a byte array or a stream, decodes it with Datei.Encoding
 * and hands the text to LadeInhalt. LadeInhalt reads one field per line and groups the fields into
 * one header record, several entry records and one end record. A field of type 8000 opens a new
 * record, and the fields that follow it fill that record. Every problem is reported through the
 * IValidation passed in, and most of them end loading at once. Afterwards PLZBekannt checks a
 * postal code against the entry records that were loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;

using ACL.Data;

namespace BRARETIA.IO.GDT
{
    public class PLZDatei : Datei
    {
        /// <summary>
        /// Loading only appends to this list and never clears it, so loading twice into the same
        /// object keeps the earlier entries, and PLZBekannt searches all of them.
        /// </summary>
        public readonly List<PLZStammsatz> StammList = new List<PLZStammsatz>();

        /// <summary>
        /// Set only when a header record was opened during loading, so it stays null if the text
        /// has none; a second header in the same text replaces the first.
        /// </summary>
        public PLZHeadersatz Header { get; private set; }

        /// <summary>
        /// Set only if the last record opened in the text is the end record, because starting a
        /// header or entry record afterwards discards the pending end record.
        /// </summary>
        public PLZEndesatz Ende { get; private set; }

        /// <summary>
        /// Is Postleitzahl in der geladenen Datei
        /// </summary>
        public bool PLZBekannt(string plz)
        {
            if (string.IsNullOrEmpty(plz))
            {
                return false;
            }
            if (StammList == null)
            {
                return false;
            }

            // Uses exact ordinal string equality with no trimming, so " 12345" does not match
            // "12345".
            return StammList
                .Select(kbv => kbv.Postleitzahl)
                .Any(kbvPLZ => kbvPLZ == plz);
        }

        /// <summary>
        /// Die Datei aus einem Stream laden
        /// </summary>
        public void LadeStream(Stream binaryStream, IValidation validation)
        {
            if (binaryStream == null)
            {
                if (validation is not null)
                {
                    validation.Fail(this, Error_LoadStream_NotExist);
                }
                return;
            }

            string text = null;
            try
            {
                // Disposing the reader also closes binaryStream. A byte order mark is not used to
                // pick the encoding, so the text is always decoded with Datei.Encoding.
                using var streamReader = new StreamReader(binaryStream, Datei.Encoding, detectEncodingFromByteOrderMarks: false);
                text = streamReader.ReadToEnd();
            }
            catch (Exception ex)
            {
                if (validation is not null)
                {
                    validation.Fail(this, $"{Error_LoadStream_Exception}: {ex}");
                }
                Log.Log.Critical("Fehler beim Lesen vom Stream: " + ex.Message, ex);
                return;
            }

            LadeInhalt(text, validation);
        }

        /// <summary>
        /// Die Datei an pfad laden
        /// </summary>
        public IValidation LadeDatei(string pfad)
        {
            // A fresh Validation is created and returned so the caller can inspect the failures.
            var validation = new Validation();
            LadeDatei(pfad, validation);
            return validation;
        }

        /// <summary>
        /// Die Datei aus den Daten laden
        /// </summary>
        public IValidation LadeDatei(byte[] data)
        {
            var validation = new Validation();
            LadeDatei(data, validation);
            return validation;
        }

        /// <summary>
        /// Die Datei an pfad laden
        /// </summary>
        public void LadeDatei(string pfad, IValidation validation)
        {
            if (string.IsNullOrEmpty(pfad))
            {
                if (validation is not null)
                {
                    validation.Fail(this, Error_LoadFile_Empty);
                }
                return;
            }
            if (!File.Exists(pfad))
            {
                if (validation is not null)
                {
                    validation.Fail(this, "Lesen vom nichtvorhandenen Pfad ist nicht möglich '" + pfad + "'");
                }
                return;
            }
            // Turns a relative path into an absolute one against the current directory.
            pfad = new FileInfo(pfad).FullName;

            string text = null;
            try
            {
                text = ACL.Sys.IO.ReadTextFile(pfad, Datei.Encoding);
            }
            catch (Exception ex)
            {
                // If reading throws, text stays null, and LadeInhalt below is still called, so it
                // also reports an empty text.
                Log.Log.Critical("Fehler beim Lesen aus Datei: " + ex.Message, ex);
                if (validation is not null)
                {
                    validation.Fail(this, $"{Error_LoadFile_Exception}: {ex}");
                }
            }

            LadeInhalt(text, validation);
        }

        /// <summary>
        /// Die Datei aus den Daten laden
        /// </summary>
        public void LadeDatei(byte[] data, IValidation validation)
        {
            if (data is null)
            {
                if (validation is not null)
                {
                    validation.Fail(this, Error_LoadFile_Empty);
                }
                return;
            }

            // Decodes the whole array at once and does no byte order mark detection.
            string text = Datei.Encoding.GetString(data);

            LadeInhalt(text, validation);
        }

        /// <summary>
        /// Den Inhalt der Datei laden
        /// </summary>
        public void LadeInhalt(string inhalt, IValidation validation)
        {
            if (string.IsNullOrEmpty(inhalt))
            {
                if (validation is not null)
                {
                    validation.Fail(this, Error_LoadText_Empty);
                }
                return;
            }
            // Only "\r\n" ends a line, so lines separated by a bare "\n" stay joined, and empty
            // lines are dropped.
            string[] zeilen = inhalt.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            // Reached for input made only of line breaks, for example "\r\n\r\n", which splits
            // into zero lines.
            if (zeilen?.Length == 0)
            {
                if (validation is not null)
                {
                    validation.Fail(this, Error_LoadText_NoDatasets);
                }
                return;
            }
            PLZHeadersatz header = null;
            PLZStammsatz stamm = null;
            PLZEndesatz ende = null;
            foreach (string zeile in zeilen)
            {
                // With a null validation, errors from LadeZeile are not checked and parsing goes
                // on.
                Feld feld = Feld.LadeZeile(zeile, validation);
                if (validation is not null && validation.Error)
                {
                    return;
                }
                if (feld.Kennung == 8000)
                {
                    // Lower-casing makes "PLZ0" and "plz0" equivalent.
                    switch (feld.Inhalt.ToLower())
                    {
                        case "plz0":
                            // A header is held back and becomes Header when the first entry
                            // record, the end record or the end of the text follows it.
                            header = new()
                            {
                                Satzart = feld.Inhalt,
                            };
                            stamm = null;
                            ende = null;
                            break;
                        // An entry record commits the pending header and the previous entry.
                        // Clearing header means header fields that come after this point fail as
                        // having no matching record.
                        case "2150":
                            if (header != null)
                            {
                                Header = header;
                            }
                            if (stamm != null)
                            {
                                stamm.Satzart = feld.Inhalt;
                                StammList.Add(stamm);
                            }
                            stamm = new()
                            {
                                Satzart = feld.Inhalt,
                            };
                            header = null;
                            ende = null;
                            break;
                        // The end record commits any pending header and the last entry, then waits
                        // to be stored in Ende after the loop.
                        case "plz9":
                            if (header != null)
                            {
                                Header = header;
                            }
                            if (stamm != null)
                            {
                                StammList.Add(stamm);
                            }
                            ende = new()
                            {
                                Satzart = feld.Inhalt,
                            };
                            stamm = null;
                            header = null;
                            break;
                        // Any other record type stops loading, and the records collected so far
                        // stay uncommitted.
                        default:
                            if (validation is not null)
                            {
                                validation.Fail(this, "Satz mit unbekannter Satzart");
                            }
                            return;
                    }
                }

                // A field whose record is not open is reported and stops loading.
                object satz = feld.Kennung switch
                {
                    150 or 3116 or 3117 => stamm,
                    9103 or 9106 or 9111 or 9212 => header,
                    _ => this,
                };
                // Null means the field's record is not open, for example field 150 before any
                // "2150" or field 9103 after an entry record has started.
                if (satz == null)
                {
                    if (validation is not null)
                    {
                        validation.Fail(this, "Feld '" + feld.KennungString + "' ohne passenden Satz");
                    }
                    return;
                }

                switch (feld.Kennung)
                {
                    case 150:
                        stamm.Postleitzahl = feld.Inhalt;
                        break;
                    case 3116:
                        stamm.KVBereich = feld.Inhalt;
                        break;
                    case 3117:
                        stamm.Bezirksstelle = feld.Inhalt;
                        break;
                    // A type field lands here after the switch above has opened its record,
                    // because it maps to this and passes the check. Only one of the three records
                    // is non-null at this point, and it receives the raw value once more.
                    case 8000:
                        if (header != null)
                        {
                            header.Satzart = feld.Inhalt;
                        }
                        if (stamm != null)
                        {
                            stamm.Satzart = feld.Inhalt;
                        }
                        if (ende != null)
                        {
                            ende.Satzart = feld.Inhalt;
                        }
                        break;
                    // The value must be exactly eight digits in day, month, year order. Separators
                    // or a two-digit year make parsing fail, which stops loading.
                    case 9103: // Erstellungsdatum TTMMJJJJ
                        DateTime t = DateTime.MinValue;
                        if (!DateTime.TryParseExact(feld.Inhalt, "ddMMyyyy", null, System.Globalization.DateTimeStyles.None, out t))
                        {
                            if (validation is not null)
                            {
                                validation.Fail(this, "Datum in falschem Format: " + feld.Inhalt);
                            }
                            return;
                        }
                        // header is known to be non-null because the check above rejected 9103
                        // without an open header.
                        header.Erstellungsdatum = t;
                        break;
                    case 9106: // Zeichensatz
                        header.Zeichensatz = feld.Inhalt;
                        break;
                    case 9111: // Gültigkeitsquartal
                        header.Gueltigkeitsquartal = feld.Inhalt;
                        break;
                    case 9212: // Version
                        header.Version = feld.Inhalt;
                        break;
                    // Any field number not listed above, including one that is valid in another
                    // record type, stops loading.
                    default:
                        if (validation is not null)
                        {
                            validation.Fail(this, "Feld mit unbekannter Kennung '" + feld.KennungString + "'");
                        }
                        return;
                }
            }
            // Commits the record still open after the last line, so a final entry is kept even
            // when no end record follows it.
            if (header != null)
            {
                Header = header;
            }
            if (stamm != null)
            {
                StammList.Add(stamm);
            }
            if (ende != null)
            {
                Ende = ende;
            }
        }
    }
}
