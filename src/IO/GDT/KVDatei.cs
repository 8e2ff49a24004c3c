/*
 * Reads a KV file made of field lines and builds the section objects KVX0 to KVX9 from it.
 * Feld.LadeZeile splits each line into a numeric Kennung and an Inhalt. The stream, path and
 * byte-array entry points each turn their input into one string with the Encoding member and pass
 * it to LadeInhalt, which does all the parsing in a single pass. A Kennung 8000 line opens a
 * section. Every other field goes into the open section, or into the latest list entry there, as
 * chosen by lastSatzart and the currentKVX0/5/6 markers. Problems go to an optional IValidation;
 * the one-argument overloads create a Validation and return it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using ACL.Data;
using ACL.Sys;

namespace BRARETIA.IO.GDT
{
    /// <summary>
    /// KV-Datei GDT10
    /// </summary>
    public class KVDatei : Datei
    {
        /// <summary>
        /// KV-Datei Satzart 0
        /// </summary>
        public KVX0 KVX0 { get; private set; }

        /// <summary>
        /// KV-Datei Satzart 1
        /// </summary>
        public KVX1 KVX1 { get; private set; }

        /// <summary>
        /// KV-Datei Satzart 2
        /// </summary>
        public KVX2 KVX2 { get; private set; }

        /// <summary>
        /// KV-Datei Satzart 3
        /// </summary>
        public KVX3 KVX3 { get; private set; }

        /// <summary>
        /// KV-Datei Satzart 4
        /// </summary>
        public KVX4 KVX4 { get; private set; }

        /// <summary>
        /// KV-Datei Satzart 5
        /// </summary>
        public KVX5 KVX5 { get; private set; }

        /// <summary>
        /// KV-Datei Satzart 6
        /// </summary>
        public KVX6 KVX6 { get; private set; }

        /// <summary>
        /// KV-Datei Satzart 7
        /// </summary>
        public KVX7 KVX7 { get; private set; }

        /// <summary>
        /// KV-Datei Satzart 8
        /// </summary>
        public KVX8 KVX8 { get; private set; }

        /// <summary>
        /// KV-Datei Satzart 9
        /// </summary>
        public KVX9 KVX9 { get; private set; }

        /// <summary>
        /// Reads the whole stream as text with the Encoding member and hands it to LadeInhalt. A
        /// null stream or a read exception is reported to validation when one is given, and the
        /// call then ends without touching any KVX property. Disposing the StreamReader in the
        /// using block also closes binaryStream, so the caller cannot read from it afterwards.
        /// </summary>
        public void LadeStream(Stream binaryStream, IValidation validation)
        {
            if (binaryStream == null)
            {
                if (validation != null)
                    validation.Fail(this, Error_LoadStream_NotExist);
                return;
            }

            string stringData = null;
            try
            {
                // The false argument turns off byte-order-mark detection, so the reader keeps the
                // given Encoding and does not switch because of a mark in the data.
                using (var sr = new StreamReader(binaryStream, Encoding, false))
                {
                    stringData = sr.ReadToEnd();
                }
            }
            catch (Exception ex)
            {
                // The failure is reported and logged, then the method returns, so LadeInhalt never
                // runs after a failed stream read.
                if (validation != null)
                    validation.Fail(this, $"{Error_LoadStream_Exception}: {ex}");
                Log.Log.Critical("Fehler beim Lesen vom Stream: " + ex.Message, ex);
                return;
            }

            // An empty stream yields an empty string here, which LadeInhalt reports as empty text.
            LadeInhalt(stringData, validation);
        }

        /// <summary>
        /// Creates a fresh Validation, loads through the two-argument overload and returns it, so
        /// the caller reads the outcome from the result instead of passing in a collector.
        /// </summary>
        public IValidation LadeDatei(string pfad)
        {
            IValidation validation = new Validation();
            LadeDatei(pfad, validation);
            return validation;
        }

        /// <summary>
        /// Same pattern as the path overload: a new Validation is filled by the two-argument
        /// byte-array overload and returned.
        /// </summary>
        public IValidation LadeDatei(byte[] data)
        {
            IValidation validation = new Validation();
            LadeDatei(data, validation);
            return validation;
        }

        /// <summary>
        /// The new modifier hides the base method instead of overriding it, so a call made through
        /// a Datei-typed reference runs the base version, not this one. A null or empty path, or a
        /// file that does not exist, is reported and ends the call before any read.
        /// </summary>
        public new void LadeDatei(string pfad, IValidation validation)
        {
            if (string.IsNullOrEmpty(pfad))
            {
                if (validation != null)
                    validation.Fail(this, Error_LoadFile_Empty);
                return;
            }

            // File.Exists also returns false for a malformed path or one the process may not
            // access, so those cases get this same message.
            if (!File.Exists(pfad))
            {
                if (validation != null)
                    validation.Fail(this, "Lesen vom nichtvorhandenen Pfad ist nicht möglich '" + pfad + "'");
                return;
            }
            // Resolves a relative path against the current working directory before the read.
            pfad = new FileInfo(pfad).FullName;

            string stringData = null;
            try
            {
                stringData = ACL.Sys.IO.ReadTextFile(pfad, Encoding);
            }
            catch (Exception ex)
            {
                // No return follows the catch. After a failed read stringData is still null, so
                // LadeInhalt is called anyway, reports its empty-text failure as well, and returns
                // without parsing.
                Log.Log.Critical("Fehler beim Lesen aus Datei: " + ex.Message, ex);
                if (validation != null)
                    validation.Fail(this, $"{Error_LoadFile_Exception}: {ex}");
            }
            LadeInhalt(stringData, validation);
        }

        /// <summary>
        /// Also hides the base overload. A null array is reported and ends the call. A zero-length
        /// array decodes to an empty string, which LadeInhalt reports as empty text.
        /// </summary>
        public new void LadeDatei(byte[] data, IValidation validation)
        {
            if (data == null)
            {
                if (validation != null)
                    validation.Fail(this, Error_LoadFile_Empty);
                return;
            }

            var inhalt = Encoding.GetString(data);
            LadeInhalt(inhalt, validation);
        }

        /// <summary>
        /// Parses the whole text into the KVX properties in one pass over its lines. Most field
        /// cases reach straight into the open record and the last entry of its lists with Last(),
        /// so each field must come after the header, and after the parent field, that creates its
        /// target. A file out of that order cannot be loaded.
        /// </summary>
        public void LadeInhalt(string inhalt, IValidation validation)
        {
            if (string.IsNullOrEmpty(inhalt))
            {
                if (validation != null)
                    validation.Fail(this, Error_LoadText_Empty);
                return;
            }

            // Lines are split only on CRLF, so a text with bare LF endings stays a single line.
            // RemoveEmptyEntries drops blank lines: "a\r\n\r\nb" gives the two lines a and b.
            string[] zeilen = inhalt.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            // Reached when the text is nothing but CRLF pairs, for example two of them in a row,
            // since every entry is empty and has been removed.
            if (zeilen.Length == 0)
            {
                if (validation != null)
                    validation.Fail(this, Error_LoadText_NoDatasets);
                return;
            }

            // The kvxN locals hold the section that is still open. A section is copied to its
            // property when a later section header closes it, and any section still open is copied
            // after the last line. So a property is set only when its closing header, or the end of
            // the text, is reached without an abort. Until then the property keeps its earlier value.
            KVX0 kvx0 = null;
            KVX1 kvx1 = null;
            KVX2 kvx2 = null;
            KVX3 kvx3 = null;
            KVX4 kvx4 = null;
            KVX5 kvx5 = null;
            KVX6 kvx6 = null;
            KVX7 kvx7 = null;
            KVX8 kvx8 = null;
            KVX9 kvx9 = null;
            // Holds the lowercase name of the last header seen. It picks the target for Kennungen
            // that several sections share: 4106, 4122, 4239, 4107, 9470 and 9471. The value is
            // always one of the lowercase literals below, whatever case the file uses.
            string lastSatzart = null;
            // Set to 9135 or 9138 by whichever package field came last, so that 9136 and 9137 land
            // in the combined or the separate package list.
            string currentKVX0 = null;
            // Set to 4106, 4122, 9460 or 9470. It records which kvx5 list received the latest
            // entry, and 4239 and 9462 attach to the last item of that list.
            string currentKVX5 = null;
            // Set to 9464 or 4122 and decides whether 9465 writes Reihenfolge to the last
            // Scheinuntergruppe or the last Abrechnungsgebiet. No header resets any of the three
            // markers, so a value set in one section carries into later ones.
            string currentKVX6 = null;

            foreach (string zeile in zeilen)
            {
                // Each line becomes one Feld. Its Kennung is matched as a number in the switches
                // below, and its Inhalt is stored as text.
                var feld = Feld.LadeZeile(zeile, validation);
                // A null validation object is skipped here. The first line that Feld.LadeZeile
                // marks as an error stops the whole load, and any records gathered so far are
                // never published.
                if (validation != null && validation.Error)
                    return;

                // Header lines are handled twice. This switch opens the new section and closes
                // earlier ones, and then the 8000 case of the second switch writes Inhalt to
                // Satzart again.
                if (feld.Kennung == 8000)
                {
                    // ToLower makes the match case-insensitive, so KVX3 and kvx3 open the same
                    // section, while Satzart keeps the text as written in the file.
                    switch (feld.Inhalt.ToLower())
                    {
                        // A repeated header of the same kind replaces the open record with a fresh
                        // one, and the earlier record is dropped without being published. This
                        // holds for every section, not only kvx0.
                        case "kvx0":
                            kvx0 = new KVX0();
                            kvx0.Satzart = feld.Inhalt;
                            lastSatzart = "kvx0";
                            break;
                        case "kvx1":
                            // Each header closes only the record or records named before it. For
                            // example, kvx4 closes an open kvx2 and kvx3. A section whose expected
                            // successor never appears is published after the last line.
                            if (kvx0 != null)
                            {
                                KVX0 = kvx0;
                                kvx0 = null;
                            }
                            kvx1 = new KVX1();
                            kvx1.Satzart = feld.Inhalt;
                            lastSatzart = "kvx1";
                            break;
                        case "kvx2":
                            if (kvx1 != null)
                            {
                                KVX1 = kvx1;
                                kvx1 = null;
                            }
                            kvx2 = new KVX2();
                            kvx2.Satzart = feld.Inhalt;
                            lastSatzart = "kvx2";
                            break;
                        // kvx3 closes only kvx2. If no kvx1 header came, an open kvx0 stays open
                        // here and is published only after the last line.
                        case "kvx3":
                            if (kvx2 != null)
                            {
                                KVX2 = kvx2;
                                kvx2 = null;
                            }
                            kvx3 = new KVX3();
                            kvx3.Satzart = feld.Inhalt;
                            lastSatzart = "kvx3";
                            break;
                        case "kvx4":
                            if (kvx2 != null)
                            {
                                KVX2 = kvx2;
                                kvx2 = null;
                            }
                            if (kvx3 != null)
                            {
                                KVX3 = kvx3;
                                kvx3 = null;
                            }
                            kvx4 = new KVX4();
                            kvx4.Satzart = feld.Inhalt;
                            lastSatzart = "kvx4";
                            break;
                        // kvx5 closes only kvx4. kvx6 below closes both kvx4 and kvx5, so kvx5 may
                        // be skipped in a file.
                        case "kvx5":
                            if (kvx4 != null)
                            {
                                KVX4 = kvx4;
                                kvx4 = null;
                            }
                            kvx5 = new KVX5();
                            kvx5.Satzart = feld.Inhalt;
                            lastSatzart = "kvx5";
                            break;
                        case "kvx6":
                            if (kvx4 != null)
                            {
                                KVX4 = kvx4;
                                kvx4 = null;
                            }
                            if (kvx5 != null)
                            {
                                KVX5 = kvx5;
                                kvx5 = null;
                            }
                            kvx6 = new KVX6();
                            kvx6.Satzart = feld.Inhalt;
                            lastSatzart = "kvx6";
                            break;
                        case "kvx7":
                            if (kvx6 != null)
                            {
                                KVX6 = kvx6;
                                kvx6 = null;
                            }
                            kvx7 = new KVX7();
                            kvx7.Satzart = feld.Inhalt;
                            lastSatzart = "kvx7";
                            break;
                        case "kvx8":
                            if (kvx7 != null)
                            {
                                KVX7 = kvx7;
                                kvx7 = null;
                            }
                            kvx8 = new KVX8();
                            kvx8.Satzart = feld.Inhalt;
                            lastSatzart = "kvx8";
                            break;
                        // kvx9 closes kvx7 and kvx8, but no header closes kvx9 itself, so it
                        // reaches its property only through the final block after the loop.
                        case "kvx9":
                            if (kvx7 != null)
                            {
                                KVX7 = kvx7;
                                kvx7 = null;
                            }
                            if (kvx8 != null)
                            {
                                KVX8 = kvx8;
                                kvx8 = null;
                            }
                            kvx9 = new KVX9();
                            kvx9.Satzart = feld.Inhalt;
                            lastSatzart = "kvx9";
                            break;
                        // An unknown section name aborts the load. Sections already closed by
                        // earlier headers stay in their properties, and every open record is
                        // dropped.
                        default:
                            if (validation != null)
                                validation.Fail(this, "Satz mit unbekannter Satzart");
                            return;
                    }
                }
                switch (feld.Kennung)
                {
                    // Runs right after the header switch, so the record just created gets its own
                    // text again. Any other record still open gets this newer header's text as its
                    // Satzart. For example, a kvx0 left open because no kvx1 header came ends up
                    // with the kvx2 header's text.
                    case 8000:
                        if (kvx0 != null)
                            kvx0.Satzart = feld.Inhalt;
                        if (kvx1 != null)
                            kvx1.Satzart = feld.Inhalt;
                        if (kvx2 != null)
                            kvx2.Satzart = feld.Inhalt;
                        if (kvx3 != null)
                            kvx3.Satzart = feld.Inhalt;
                        if (kvx4 != null)
                            kvx4.Satzart = feld.Inhalt;
                        if (kvx5 != null)
                            kvx5.Satzart = feld.Inhalt;
                        if (kvx6 != null)
                            kvx6.Satzart = feld.Inhalt;
                        if (kvx7 != null)
                            kvx7.Satzart = feld.Inhalt;
                        if (kvx8 != null)
                            kvx8.Satzart = feld.Inhalt;
                        if (kvx9 != null)
                            kvx9.Satzart = feld.Inhalt;
                        break;
                    // ---------- KVX0 ----------
                    case 9103:
                        // Needs exactly two day digits, two month digits and four year digits. The
                        // null provider makes TryParseExact use the current culture. A value that
                        // does not match aborts the load. Like the other kvx0 fields, this one
                        // writes to kvx0 whatever header came last, so kvx0 must still be open.
                        DateTime dt = DateTime.MinValue;
                        if (!DateTime.TryParseExact(feld.Inhalt, "ddMMyyyy", null, DateTimeStyles.None, out dt))
                        {
                            if (validation != null)
                                validation.Fail(this, "Datum in falschem Format: " + feld.Inhalt);
                            return;
                        }
                        kvx0.Erstellungsdatum = dt;
                        break;
                    case 9106:
                        kvx0.Zeichensatz = feld.Inhalt;
                        break;
                    case 9111:
                        kvx0.Gueltigkeitsquartal = feld.Inhalt;
                        break;
                    case 9113:
                        kvx0.Geltungsbereich = feld.Inhalt;
                        break;
                    case 9212:
                        kvx0.Version = feld.Inhalt;
                        break;
                    // Starts a combined package entry. Later 9136 and 9137 values go to this entry
                    // until a 9138 switches the target to the separate list.
                    case 9135:
                        if (kvx0.KombinierteDatenpakete == null)
                            kvx0.KombinierteDatenpakete = new List<KVX0KombiniertesDatenpaket>();
                        kvx0.KombinierteDatenpakete.Add(new KVX0KombiniertesDatenpaket()
                        {
                            Art = feld.Inhalt,
                        });
                        currentKVX0 = "9135";
                        break;
                    // While neither 9135 nor 9138 has been seen, the value is ignored without a
                    // validation message.
                    case 9136:
                        if (currentKVX0 == "9135")
                            kvx0.KombinierteDatenpakete.Last().ErstesZulaessigesAbgabequartal = feld.Inhalt;
                        else if (currentKVX0 == "9138")
                            kvx0.SeparateDatenpakete.Last().ErstesZulaessigesAbgabequartal = feld.Inhalt;
                        break;
                    case 9137:
                        if (currentKVX0 == "9135")
                            kvx0.KombinierteDatenpakete.Last().LetztesZulaessigesAbgabequartal = feld.Inhalt;
                        else if (currentKVX0 == "9138")
                            kvx0.SeparateDatenpakete.Last().LetztesZulaessigesAbgabequartal = feld.Inhalt;
                        break;
                    case 9138:
                        if (kvx0.SeparateDatenpakete == null)
                            kvx0.SeparateDatenpakete = new List<KVX0SeparatesDatenpaket>();
                        kvx0.SeparateDatenpakete.Add(new KVX0SeparatesDatenpaket()
                        {
                            Art = feld.Inhalt,
                        });
                        currentKVX0 = "9138";
                        break;
                    // Applies only to separate packages. After a 9135 the value is ignored.
                    case 9139:
                        if (currentKVX0 == "9138")
                            kvx0.SeparateDatenpakete.Last().AbweichendeEmpfangendeKV = feld.Inhalt;
                        break;
                    // ---------- KVX1 ----------
                    case 9400:
                        kvx1.Tagtrennung = feld.Inhalt;
                        break;
                    case 9401:
                        kvx1.UebertragungEGO = feld.Inhalt;
                        break;
                    case 9409:
                        kvx1.UebertragungBMAE = feld.Inhalt;
                        break;
                    case 9405:
                        kvx1.UebertragungPseudoGNR = feld.Inhalt;
                        break;
                    case 9410:
                        // Each 9410 starts a new pseudo-GNR entry. The 9411 lines that follow are
                        // collected in order as explanations of the latest entry, so a 9411 needs
                        // an earlier 9410.
                        if (kvx1.PseudoGNRList == null)
                            kvx1.PseudoGNRList = new List<KVX1PseudoGNR>();
                        kvx1.PseudoGNRList.Add(new KVX1PseudoGNR()
                        {
                            PseudoGNR = feld.Inhalt,
                        });
                        break;
                    case 9411:
                        if (kvx1.PseudoGNRList.Last().Erlaeuterungen == null)
                            kvx1.PseudoGNRList.Last().Erlaeuterungen = new List<string>();
                        kvx1.PseudoGNRList.Last().Erlaeuterungen.Add(feld.Inhalt);
                        break;
                    // ---------- KVX2 ----------
                    case 4106:
                        // The last header chooses the target. Under kvx2 this is a plain KTAB.
                        // Under kvx3 it is a KTAB of the latest 2018 group, under kvx4 a KTAB of
                        // the latest 9452 criterion, and under kvx7 a KTAB of the latest 9470
                        // entry. Under kvx5 it also sets currentKVX5, so the next 4239 and 9462
                        // attach to this KTAB.
                        if (lastSatzart == "kvx2")
                        {
                            if (kvx2.KTABList == null)
                                kvx2.KTABList = new List<KVX2KTAB>();
                            kvx2.KTABList.Add(new KVX2KTAB() { KTAB = feld.Inhalt });
                        }
                        else if (lastSatzart == "kvx3")
                        {
                            if (kvx3.KostentraegergruppeList.Last().KTABList == null)
                                kvx3.KostentraegergruppeList.Last().KTABList = new List<KVX3KTAB>();
                            kvx3.KostentraegergruppeList.Last().KTABList.Add(new KVX3KTAB() { KTAB = feld.Inhalt });
                        }
                        else if (lastSatzart == "kvx4")
                        {
                            if (kvx4.Sortierkriterien.Last().SortierungKTABList == null)
                                kvx4.Sortierkriterien.Last().SortierungKTABList = new List<KVX4SortierungKTAB>();
                            kvx4.Sortierkriterien.Last().SortierungKTABList.Add(new KVX4SortierungKTAB() { KTAB = feld.Inhalt });
                        }
                        else if (lastSatzart == "kvx5")
                        {
                            if (kvx5.KTABList == null)
                                kvx5.KTABList = new List<KVX5KTAB>();
                            kvx5.KTABList.Add(new KVX5KTAB() { KTAB = feld.Inhalt });
                            currentKVX5 = "4106";
                        }
                        else if (lastSatzart == "kvx7")
                        {
                            if (kvx7.VKNRSeriennummerList.Last().KTABList == null)
                                kvx7.VKNRSeriennummerList.Last().KTABList = new List<KVX7KTAB>();
                            kvx7.VKNRSeriennummerList.Last().KTABList.Add(new KVX7KTAB() { KTAB = feld.Inhalt });
                        }
                        else
                        {
                            // The field is dropped and the loop goes on to the next line without
                            // returning here. Whether loading stops then depends on the error
                            // check at the top of the loop.
                            if (validation != null)
                                validation.Fail(this, "Feld mit nichtbehandelter Kennung '" + feld.KennungString + "'");
                        }
                        break;
                    case 4122:
                        // Under kvx2 the Abrechnungsgebiet belongs to the latest 4239
                        // Scheinuntergruppe, under kvx4 to the latest criterion. Under kvx5 and
                        // kvx6 it goes to the section's own list and also moves that section's
                        // marker to 4122.
                        if (lastSatzart == "kvx2")
                        {
                            if (kvx2.ScheinuntergruppeList.Last().AbrechnungsgebietList == null)
                                kvx2.ScheinuntergruppeList.Last().AbrechnungsgebietList = new List<KVX2Abrechnungsgebiet>();
                            kvx2.ScheinuntergruppeList.Last().AbrechnungsgebietList.Add(new KVX2Abrechnungsgebiet() { Abrechnungsgebiet = feld.Inhalt });
                        }
                        else if (lastSatzart == "kvx4")
                        {
                            if (kvx4.Sortierkriterien.Last().SortierungAbrechnungsgebietList == null)
                                kvx4.Sortierkriterien.Last().SortierungAbrechnungsgebietList = new List<KVX4SortierungAbrechnungsgebiet>();
                            kvx4.Sortierkriterien.Last().SortierungAbrechnungsgebietList.Add(new KVX4SortierungAbrechnungsgebiet() { Abrechnungsgebiet = feld.Inhalt });
                        }
                        else if (lastSatzart == "kvx5")
                        {
                            if (kvx5.AbrechnungsgebietList == null)
                                kvx5.AbrechnungsgebietList = new List<KVX5Abrechnungsgebiet>();
                            kvx5.AbrechnungsgebietList.Add(new KVX5Abrechnungsgebiet() { Abrechnungsgebiet = feld.Inhalt });
                            currentKVX5 = "4122";
                        }
                        else if (lastSatzart == "kvx6")
                        {
                            if (kvx6.AbrechnungsgebietList == null)
                                kvx6.AbrechnungsgebietList = new List<KVX6Abrechnungsgebiet>();
                            kvx6.AbrechnungsgebietList.Add(new KVX6Abrechnungsgebiet() { Abrechnungsgebiet = feld.Inhalt });
                            currentKVX6 = "4122";
                        }
                        else
                        {
                            if (validation != null)
                                validation.Fail(this, "Feld mit nichtbehandelter Kennung '" + feld.KennungString + "'");
                        }
                        break;
                    case 4239:
                        // Under kvx2 and kvx6 this starts a new Scheinuntergruppe entry. Under
                        // kvx4 and kvx5 the target depends on earlier fields, as set out below.
                        if (lastSatzart == "kvx2")
                        {
                            if (kvx2.ScheinuntergruppeList == null)
                                kvx2.ScheinuntergruppeList = new List<KVX2Scheinuntergruppe>();
                            kvx2.ScheinuntergruppeList.Add(new KVX2Scheinuntergruppe() { Scheinuntergruppe = feld.Inhalt });
                        }
                        else if (lastSatzart == "kvx4")
                        {
                            // 9459 switches the target. Before any 9459, as in 9452 followed by
                            // 4239, the entry goes to the latest sort criterion. Once 9459 has set
                            // Fallzaehlung, it goes to kvx4's own list instead, whose latest entry
                            // then takes the 9451 text.
                            if (kvx4.Fallzaehlung == null)
                            {
                                if (kvx4.Sortierkriterien.Last().SortierungScheinuntergruppeList == null)
                                    kvx4.Sortierkriterien.Last().SortierungScheinuntergruppeList = new List<KVX4SortierungScheinuntergruppe>();
                                kvx4.Sortierkriterien.Last().SortierungScheinuntergruppeList.Add(new KVX4SortierungScheinuntergruppe() { Scheinuntergruppe = feld.Inhalt });
                            }
                            else
                            {
                                if (kvx4.ScheinuntergruppeList == null)
                                    kvx4.ScheinuntergruppeList = new List<KVX4Scheinuntergruppe>();
                                kvx4.ScheinuntergruppeList.Add(new KVX4Scheinuntergruppe() { Scheinuntergruppe = feld.Inhalt });
                            }
                        }
                        else if (lastSatzart == "kvx5")
                        {
                            // Example: the sequence 9460, 9461, 4239, 9462 gives one contingent
                            // with Von and Bis, one Scheinuntergruppe under it, and the 9462 value
                            // as that entry's Scheinabgabe.
                            if (currentKVX5 == "9460")
                            {
                                if (kvx5.BSNRKontingentList.Last().ScheinuntergruppeList == null)
                                    kvx5.BSNRKontingentList.Last().ScheinuntergruppeList = new List<KVX5Scheinuntergruppe>();
                                kvx5.BSNRKontingentList.Last().ScheinuntergruppeList.Add(new KVX5Scheinuntergruppe() { Scheinuntergruppe = feld.Inhalt });
                            }
                            else if (currentKVX5 == "9470")
                            {
                                if (kvx5.VKNRSeriennummerList.Last().ScheinuntergruppeList == null)
                                    kvx5.VKNRSeriennummerList.Last().ScheinuntergruppeList = new List<KVX5Scheinuntergruppe>();
                                kvx5.VKNRSeriennummerList.Last().ScheinuntergruppeList.Add(new KVX5Scheinuntergruppe() { Scheinuntergruppe = feld.Inhalt });
                            }
                            else if (currentKVX5 == "4106")
                            {
                                if (kvx5.KTABList.Last().ScheinuntergruppeList == null)
                                    kvx5.KTABList.Last().ScheinuntergruppeList = new List<KVX5Scheinuntergruppe>();
                                kvx5.KTABList.Last().ScheinuntergruppeList.Add(new KVX5Scheinuntergruppe() { Scheinuntergruppe = feld.Inhalt });
                            }
                            else if (currentKVX5 == "4122")
                            {
                                if (kvx5.AbrechnungsgebietList.Last().ScheinuntergruppeList == null)
                                    kvx5.AbrechnungsgebietList.Last().ScheinuntergruppeList = new List<KVX5Scheinuntergruppe>();
                                kvx5.AbrechnungsgebietList.Last().ScheinuntergruppeList.Add(new KVX5Scheinuntergruppe() { Scheinuntergruppe = feld.Inhalt });
                            }
                            else
                            {
                                // Reached only while currentKVX5 is still null, because it is
                                // never set to anything but the four values tested above.
                                if (validation != null)
                                    validation.Fail(this, "Feld mit nichtbehandelter Kennung '" + feld.KennungString + "'");
                            }
                        }
                        else if (lastSatzart == "kvx6")
                        {
                            if (kvx6.ScheinuntergruppeList == null)
                                kvx6.ScheinuntergruppeList = new List<KVX6Scheinuntergruppe>();
                            kvx6.ScheinuntergruppeList.Add(new KVX6Scheinuntergruppe() { Scheinuntergruppe = feld.Inhalt });
                        }
                        else
                        {
                            if (validation != null)
                                validation.Fail(this, "Feld mit nichtbehandelter Kennung '" + feld.KennungString + "'");
                        }
                        break;
                    // ---------- KVX 3 ----------
                    case 2018:
                        // Each 2018 starts a cost-carrier group. A 4106 under kvx3 adds KTABs to
                        // the latest group, and 9402 to 9407 then fill the latest KTAB of that
                        // group.
                        if (kvx3.KostentraegergruppeList == null)
                            kvx3.KostentraegergruppeList = new List<KVX3KTGruppe>();
                        kvx3.KostentraegergruppeList.Add(new KVX3KTGruppe()
                        {
                            Kostentraegergruppe = feld.Inhalt,
                        });
                        break;
                    case 9402:
                        if (kvx3.KostentraegergruppeList.Last().KTABList.Last().Personenkreise == null)
                            kvx3.KostentraegergruppeList.Last().KTABList.Last().Personenkreise = new List<string>();
                        kvx3.KostentraegergruppeList.Last().KTABList.Last().Personenkreise.Add(feld.Inhalt);
                        break;
                    case 9403:
                        kvx3.KostentraegergruppeList.Last().KTABList.Last().SKTZusatzangaben = feld.Inhalt;
                        break;
                    case 9404:
                        if (kvx3.KostentraegergruppeList.Last().KTABList.Last().SKTAbrechnungsinfos == null)
                            kvx3.KostentraegergruppeList.Last().KTABList.Last().SKTAbrechnungsinfos = new List<string>();
                        kvx3.KostentraegergruppeList.Last().KTABList.Last().SKTAbrechnungsinfos.Add(feld.Inhalt);
                        break;
                    case 9406:
                        if (kvx3.KostentraegergruppeList.Last().KTABList.Last().NichtZulaessigeSatzarten == null)
                            kvx3.KostentraegergruppeList.Last().KTABList.Last().NichtZulaessigeSatzarten = new List<KVSatzart010x>();
                        // The text becomes a KVSatzart010x through its static lookup method and is
                        // appended to the latest KTAB. 9407 below does the same with
                        // KVVersichertenart.
                        KVSatzart010x sa = KVSatzart010x.GetKVSatzart010x(feld.Inhalt);
                        kvx3.KostentraegergruppeList.Last().KTABList.Last().NichtZulaessigeSatzarten.Add(sa);
                        break;
                    case 9407:
                        if (kvx3.KostentraegergruppeList.Last().KTABList.Last().NichtZulaessigeVersichertenarten == null)
                            kvx3.KostentraegergruppeList.Last().KTABList.Last().NichtZulaessigeVersichertenarten = new List<KVVersichertenart>();
                        KVVersichertenart nza = KVVersichertenart.GetKVVersichertenart(feld.Inhalt);
                        kvx3.KostentraegergruppeList.Last().KTABList.Last().NichtZulaessigeVersichertenarten.Add(nza);
                        break;
                    // ---------- KVX 4 ----------
                    case 9452:
                        // Each 9452 starts a sort criterion. The 4106, 4107, 4121, 4122 and 4239
                        // entries that follow, and 9458, belong to the latest one.
                        if (kvx4.Sortierkriterien == null)
                            kvx4.Sortierkriterien = new List<KVX4Sortierkriterium>();
                        kvx4.Sortierkriterien.Add(new KVX4Sortierkriterium()
                        {
                            Sortierkriterium = feld.Inhalt,
                        });
                        break;
                    case 9453:
                        // 9453, 9454, 9455, 9456 and 9457 each set Wert on the latest entry of one
                        // list under the latest criterion: KTAB, Abrechnungsart, Gebuehrenordnung,
                        // Abrechnungsgebiet and Scheinuntergruppe. Each therefore needs a matching
                        // entry before it.
                        kvx4.Sortierkriterien.Last().SortierungKTABList.Last().Wert = feld.Inhalt;
                        break;
                    case 4107:
                        // Under kvx4 this adds an Abrechnungsart to the latest criterion. Under
                        // kvx7 it sets Abrechnungsart on the latest KTAB of the latest 9470 entry
                        // rather than adding an entry.
                        if (lastSatzart == "kvx4")
                        {
                            if (kvx4.Sortierkriterien.Last().SortierungAbrechnungsartList == null)
                                kvx4.Sortierkriterien.Last().SortierungAbrechnungsartList = new List<KVX4SortierungAbrechnungsart>();
                            kvx4.Sortierkriterien.Last().SortierungAbrechnungsartList.Add(new KVX4SortierungAbrechnungsart() { Abrechnungsart = feld.Inhalt });
                        }
                        else if (lastSatzart == "kvx7")
                        {
                            kvx7.VKNRSeriennummerList.Last().KTABList.Last().Abrechnungsart = feld.Inhalt;
                        }
                        else
                        {
                            if (validation != null)
                                validation.Fail(this, "Feld mit nichtbehandelter Kennung '" + feld.KennungString + "'");
                        }
                        break;
                    case 9454:
                        kvx4.Sortierkriterien.Last().SortierungAbrechnungsartList.Last().Wert = feld.Inhalt;
                        break;
                    // Not checked against lastSatzart, so it always targets kvx4 and needs an open
                    // kvx4 with at least one 9452 criterion.
                    case 4121:
                        if (kvx4.Sortierkriterien.Last().SortierungGebuehrenordnungList == null)
                            kvx4.Sortierkriterien.Last().SortierungGebuehrenordnungList = new List<KVX4SortierungGebuehrenordnung>();
                        kvx4.Sortierkriterien.Last().SortierungGebuehrenordnungList.Add(new KVX4SortierungGebuehrenordnung() { Gebuehrenordnung = feld.Inhalt });
                        break;
                    case 9455:
                        kvx4.Sortierkriterien.Last().SortierungGebuehrenordnungList.Last().Wert = feld.Inhalt;
                        break;
                    case 9456:
                        kvx4.Sortierkriterien.Last().SortierungAbrechnungsgebietList.Last().Wert = feld.Inhalt;
                        break;
                    case 9457:
                        kvx4.Sortierkriterien.Last().SortierungScheinuntergruppeList.Last().Wert = feld.Inhalt;
                        break;
                    case 9458:
                        kvx4.Sortierkriterien.Last().Quartalsreihenfolge = feld.Inhalt;
                        break;
                    // Besides storing the value, this changes where later kvx4 4239 fields go.
                    case 9459:
                        kvx4.Fallzaehlung = feld.Inhalt;
                        break;
                    // Sets the text of the Scheinuntergruppe most recently added after 9459.
                    case 9451:
                        kvx4.ScheinuntergruppeList.Last().Text = feld.Inhalt;
                        break;
                    // ---------- KVX5 ----------
                    case 9408:
                        // Each 9408 replaces the whole object, so 5001 numbers collected under an
                        // earlier 9408 are dropped.
                        kvx5.AbgabeVonFrueherkennungsdokumenten = new KVX5AFDokument() { Abgabe = feld.Inhalt };
                        break;
                    case 5001:
                        if (kvx5.AbgabeVonFrueherkennungsdokumenten.GNRList == null)
                            kvx5.AbgabeVonFrueherkennungsdokumenten.GNRList = new List<string>();
                        kvx5.AbgabeVonFrueherkennungsdokumenten.GNRList.Add(feld.Inhalt);
                        break;
                    // Each 9460 starts a contingent with its lower bound. 9461 sets the upper
                    // bound of the latest one, and both point currentKVX5 at this list.
                    case 9460:
                        if (kvx5.BSNRKontingentList == null)
                            kvx5.BSNRKontingentList = new List<KVX5BSNRKontingent>();
                        kvx5.BSNRKontingentList.Add(new KVX5BSNRKontingent() { Von = feld.Inhalt });
                        currentKVX5 = "9460";
                        break;
                    case 9461:
                        kvx5.BSNRKontingentList.Last().Bis = feld.Inhalt;
                        currentKVX5 = "9460";
                        break;
                    case 9462:
                        // Sets Scheinabgabe on the latest Scheinuntergruppe of whichever kvx5 list
                        // currentKVX5 names. That list's latest item must already have one from a
                        // 4239.
                        if (currentKVX5 == "9460")
                        {
                            kvx5.BSNRKontingentList.Last().ScheinuntergruppeList.Last().Scheinabgabe = feld.Inhalt;
                        }
                        else if (currentKVX5 == "9470")
                        {
                            kvx5.VKNRSeriennummerList.Last().ScheinuntergruppeList.Last().Scheinabgabe = feld.Inhalt;
                        }
                        else if (currentKVX5 == "4106")
                        {
                            kvx5.KTABList.Last().ScheinuntergruppeList.Last().Scheinabgabe = feld.Inhalt;
                        }
                        else if (currentKVX5 == "4122")
                        {
                            kvx5.AbrechnungsgebietList.Last().ScheinuntergruppeList.Last().Scheinabgabe = feld.Inhalt;
                        }
                        else
                        {
                            if (validation != null)
                                validation.Fail(this, "Feld mit nichtbehandelter Kennung '" + feld.KennungString + "'");
                        }
                        break;
                    // Under kvx5 and kvx7 this starts a new VKNR entry with its lower bound. Only
                    // the kvx5 branch moves currentKVX5.
                    case 9470:
                        if (lastSatzart == "kvx5")
                        {
                            if (kvx5.VKNRSeriennummerList == null)
                                kvx5.VKNRSeriennummerList = new List<KVX5VKNRSeriennummer>();
                            kvx5.VKNRSeriennummerList.Add(new KVX5VKNRSeriennummer() { Von = feld.Inhalt });
                            currentKVX5 = "9470";
                        }
                        else if (lastSatzart == "kvx7")
                        {
                            if (kvx7.VKNRSeriennummerList == null)
                                kvx7.VKNRSeriennummerList = new List<KVX7VKNRSeriennummer>();
                            kvx7.VKNRSeriennummerList.Add(new KVX7VKNRSeriennummer() { Von = feld.Inhalt });
                        }
                        else
                        {
                            if (validation != null)
                                validation.Fail(this, "Feld mit nichtbehandelter Kennung '" + feld.KennungString + "'");
                        }
                        break;
                    case 9471:
                        // Sets the upper bound on the latest VKNR entry of the section named by
                        // the last header.
                        if (lastSatzart == "kvx5")
                        {
                            kvx5.VKNRSeriennummerList.Last().Bis = feld.Inhalt;
                            currentKVX5 = "9470";
                        }
                        else if (lastSatzart == "kvx7")
                        {
                            kvx7.VKNRSeriennummerList.Last().Bis = feld.Inhalt;
                        }
                        else
                        {
                            if (validation != null)
                                validation.Fail(this, "Feld mit nichtbehandelter Kennung '" + feld.KennungString + "'");
                        }
                        break;
                    // 9473 and 9474 write to kvx5 whatever header came last, so kvx5 must still be
                    // open.
                    case 9473:
                        kvx5.Listensteuerung1 = feld.Inhalt;
                        break;
                    case 9474:
                        kvx5.Listensteuerung2 = feld.Inhalt;
                        break;
                    // ---------- KVX6 ----------
                    case 9463:
                        kvx6.KVKlammert = feld.Inhalt;
                        break;
                    // Tags the latest kvx6 Scheinuntergruppe with a Klammergruppe, so a 4239 must
                    // come first. It also points 9465 at that entry.
                    case 9464:
                        kvx6.ScheinuntergruppeList.Last().Klammergruppe = feld.Inhalt;
                        currentKVX6 = "9464";
                        break;
                    // A 4239 alone does not set currentKVX6. A 9465 that follows a 4239 with no
                    // 9464 between them uses whatever marker was set earlier.
                    case 9465:
                        if (currentKVX6 == "9464")
                        {
                            kvx6.ScheinuntergruppeList.Last().Reihenfolge = feld.Inhalt;
                        }
                        else if (currentKVX6 == "4122")
                        {
                            kvx6.AbrechnungsgebietList.Last().Reihenfolge = feld.Inhalt;
                        }
                        else
                        {
                            if (validation != null)
                                validation.Fail(this, "Feld mit nichtbehandelter Kennung '" + feld.KennungString + "'");
                        }
                        break;
                    case 9467:
                        kvx6.StatusTrennt = feld.Inhalt;
                        break;
                    case 9468:
                        kvx6.StatusGeklammerterScheine = feld.Inhalt;
                        break;
                    case 9469:
                        kvx6.TrenneUeberweisungsaerzte = feld.Inhalt;
                        break;
                    case 9480:
                        kvx6.TrenneAbrechnungsgebiet = feld.Inhalt;
                        break;
                    // ---------- KVX8 ----------
                    case 9472:
                        if (kvx8.FreitextList == null)
                            kvx8.FreitextList = new List<string>();
                        kvx8.FreitextList.Add(feld.Inhalt);
                        break;
                    // ---------- KVX9 ----------
                    case 9219:
                        kvx9.Version = feld.Inhalt;
                        break;
                    case 9238:
                        // Stored as text; this method does not compare the checksum with the
                        // content.
                        kvx9.Pruefsumme = feld.Inhalt;
                        break;
                    // Any Kennung without a case aborts the load. Sections published earlier by a
                    // closing header keep their new values, while the open records are lost.
                    default:
                        if (validation != null)
                            validation.Fail(this, "Feld mit unbekannter Kennung '" + feld.KennungString + "'");
                        return;
                }
            }

            // Every record still open, including kvx9, is published here, after all lines were
            // read without an abort.
            if (kvx0 != null)
                KVX0 = kvx0;
            // The properties are never cleared. A second load on the same instance replaces only
            // the sections found in the new text and leaves the others from the earlier file.
            if (kvx1 != null)
                KVX1 = kvx1;
            if (kvx2 != null)
                KVX2 = kvx2;
            if (kvx3 != null)
                KVX3 = kvx3;
            if (kvx4 != null)
                KVX4 = kvx4;
            if (kvx5 != null)
                KVX5 = kvx5;
            if (kvx6 != null)
                KVX6 = kvx6;
            if (kvx7 != null)
                KVX7 = kvx7;
            if (kvx8 != null)
                KVX8 = kvx8;
            if (kvx9 != null)
            {
                KVX9 = kvx9;
                kvx9 = null;
            }
            return;
        }
    }
}
