/*
 * Each test builds a line file as text with Feld, so lengths and line ends are exactly what the
 * loaders parse. Where bytes are needed, the text is encoded with Datei.Encoding, and it is loaded
 * into a fresh loader. A field 8000 starts a record whose type is its content, and the following
 * fields belong to that record until the next 8000. The loaders map codes to their meanings, parse
 * dates, and report faults in a validation. LadeDatei returns that validation; LadeStream and
 * LadeInhalt are passed one, and LadeInhalt also accepts null.
 */
using System;
using System.IO;
using System.Linq;
using ACL.Data;
using NUnit.Framework;

namespace BRARETIA.IO.GDT
{
    /// <summary>
    /// The four KBV line-file readers (KV, AV, PLZ, check protocol) on files the tests build
    /// with Feld.
    /// </summary>
    [TestFixture]
    public class GDTDateiTest
    {
        /// <summary>Builds a line file from Kennung/Inhalt pairs, one Feld a line.</summary>
        internal static string Text(params (int Kennung, string Inhalt)[] felder)
        {
            // Feld.ToString supplies each line's length prefix and CR LF, so the text stays
            // well-formed unless a test appends a broken line by hand.
            return string.Concat(felder.Select(f => new Feld { Kennung = f.Kennung, Inhalt = f.Inhalt }.ToString()));
        }

        [Test]
        public void KVDatei_LadeDatei_FillsRecordsAndMeanings()
        {
            string text = Text(
                (8000, "kvx0"), (9103, "01042024"), (9111, "22024"), (9135, "1"), (9136, "12024"),
                (8000, "kvx1"), (9410, "99999"), (9411, "Erläuterung"),
                (8000, "kvx2"), (4106, "00"), (4239, "00"), (4122, "01"),
                (8000, "kvx3"), (2018, "1"), (4106, "02"), (9406, "0101"), (9407, "3"),
                (8000, "kvx4"), (9452, "1"), (4106, "00"), (9453, "1"),
                (8000, "kvx5"), (9470, "00000"), (9471, "99999"), (4239, "24"), (9462, "1"),
                (8000, "kvx6"), (9463, "1"), (4239, "30"), (9464, "A"), (9465, "1"),
                (8000, "kvx7"), (9470, "00000"), (4106, "00"), (4107, "1"),
                (8000, "kvx8"), (9472, "Hinweis"),
                (8000, "kvx9"), (9219, "1.00"), (9238, "123"));

            var kv = new KVDatei();
            // LadeDatei takes the file's bytes and returns its own validation.
            IValidation validation = kv.LadeDatei(Datei.Encoding.GetBytes(text));

            Assert.IsTrue(validation.Ok, validation.ToString());
            // In the KV file, date field 9103 is day-month-year: 01042024 is 1 April 2024.
            Assert.AreEqual(new DateTime(2024, 4, 1), kv.KVX0.Erstellungsdatum);
            Assert.AreEqual("12024", kv.KVX0.KombinierteDatenpakete.Single().ErstesZulaessigesAbgabequartal);
            Assert.AreEqual("Erläuterung", kv.KVX1.PseudoGNRList.Single().Erlaeuterungen.Single());
            // The KTAB code 00 is mapped to its meaning. Scheinuntergruppe 00 and
            // Abrechnungsgebiet 01 (field 4122) are mapped the same way, with the
            // Abrechnungsgebiet nested under its Scheinuntergruppe.
            Assert.AreEqual("Primärabrechnung", kv.KVX2.KTABList.Single().KTABBedeutung);
            Assert.AreEqual("Ambulante Behandlung", kv.KVX2.ScheinuntergruppeList.Single().ScheinuntergruppeBedeutung);
            Assert.AreEqual("Dialyse-Arztkosten", kv.KVX2.ScheinuntergruppeList.Single().AbrechnungsgebietList.Single().AbrechnungsgebietBedeutung);
            var ktab3 = kv.KVX3.KostentraegergruppeList.Single().KTABList.Single();
            Assert.AreEqual("Bundesversorgungsgesetz (BVG)", ktab3.KTABBedeutung);
            // Codes 0101 (field 9406) and 3 (field 9407) map to shared static values, so AreSame
            // checks identity.
            Assert.AreSame(KVSatzart010x.AmbulanteBehandlung, ktab3.NichtZulaessigeSatzarten.Single());
            Assert.AreSame(KVVersichertenart.Familienversicherter, ktab3.NichtZulaessigeVersichertenarten.Single());
            Assert.AreEqual("1", kv.KVX4.Sortierkriterien.Single().SortierungKTABList.Single().Wert);
            // KVX5 nests Scheinuntergruppe 24 under its VKNR series entry from fields 9470 and
            // 9471.
            Assert.AreEqual("Mit-/Weiterbehandlung", kv.KVX5.VKNRSeriennummerList.Single().ScheinuntergruppeList.Single().ScheinuntergruppeBedeutung);
            // Field 9463 set to "1" makes KVKlammertBedeutung true.
            Assert.IsTrue(kv.KVX6.KVKlammertBedeutung);
            Assert.AreEqual("Belegärztliche Behandlung", kv.KVX6.ScheinuntergruppeList.Single().ScheinuntergruppeBedeutung);
            Assert.AreEqual("1", kv.KVX7.VKNRSeriennummerList.Single().KTABList.Single().Abrechnungsart);
            Assert.AreEqual("Hinweis", kv.KVX8.FreitextList.Single());
            Assert.AreEqual("123", kv.KVX9.Pruefsumme);
        }

        [Test]
        public void KVDatei_LadeDatei_PublishesSectionWithoutSuccessor()
        {
            // kvx7 is left out, so no later header closes kvx6.
            string text = Text((8000, "kvx6"), (9463, "1"), (8000, "kvx8"), (9472, "Hinweis"), (8000, "kvx9"), (9238, "123"));

            var kv = new KVDatei();
            // kvx6 is stored once the kvx8 header starts the next section.
            Assert.IsTrue(kv.LadeDatei(Datei.Encoding.GetBytes(text)).Ok);
            Assert.IsTrue(kv.KVX6.KVKlammertBedeutung);
            Assert.AreEqual("Hinweis", kv.KVX8.FreitextList.Single());
        }

        [Test]
        public void Loaders_StopAtFirstFault()
        {
            // A line whose length field is not a number: Fail must set Error, or the loaders
            // would go on with the null Feld.
            string kaputt = Text((8000, "kvx0")) + "xx38000kvx1\r\n" + Text((8000, "kvx2"));
            var kv = new KVDatei();
            Assert.IsTrue(kv.LadeDatei(Datei.Encoding.GetBytes(kaputt)).Error);
            // The broken line stops loading before any later header could store kvx0, so KVX0
            // stays null.
            Assert.IsNull(kv.KVX0);

            var av = new AVDatei();
            // "avs7" is not a record type the AV loader knows, so the load fails with this
            // message.
            IValidation unbekannt = av.LadeDatei(Datei.Encoding.GetBytes(Text((8000, "avs7"))));
            Assert.AreEqual("Satz mit unbekannter Satzart", ((Validation)unbekannt).FailText);

            var plz = new PLZDatei();
            // An empty file is an error for the PLZ loader. For the PRO loader, a path that does
            // not exist (a fresh GUID in the temp folder) is one.
            Assert.IsTrue(plz.LadeDatei(new byte[0]).Error);
            Assert.IsTrue(new PRODatei().LadeDatei(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).Error);
        }

        [Test]
        public void Loaders_LoadWithoutValidation()
        {
            var av = new AVDatei();
            // With a null validation the loaders still parse and store. Record 1450 gives a Stamm
            // entry whose BSNR comes from field 201.
            av.LadeInhalt(Text((8000, "1450"), (201, "201234500")), null);
            Assert.AreEqual("201234500", av.StammList.Single().BSNR);

            var kv = new KVDatei();
            kv.LadeInhalt(Text((8000, "kvx9"), (9238, "123")), null);
            Assert.AreEqual("123", kv.KVX9.Pruefsumme);

            var plz = new PLZDatei();
            // Record type 2150 with field 150 makes that postal code known.
            plz.LadeInhalt(Text((8000, "2150"), (150, "12345")), null);
            Assert.IsTrue(plz.PLZBekannt("12345"));

            var pro = new PRODatei();
            pro.LadeInhalt(Text((8000, "prot"), (9420, "7")), null);
            Assert.AreEqual("7", pro.StammList.Single().Nummer);
        }

        [Test]
        public void AVDatei_LadeDatei_KnowsBSNRNBSNRLANR()
        {
            // An avs0 header, one 1450 record with BSNR (201), NBSNR (200) and LANR (212), and an
            // avs9 end record with total count 9208.
            string text = Text(
                (8000, "avs0"), (9103, "01042024"), (9212, "1.0"),
                (8000, "1450"), (201, "201234500"), (200, "211111100"), (212, "123456601"),
                (8000, "avs9"), (9208, "1"));

            var av = new AVDatei();
            Assert.IsTrue(av.LadeDatei(Datei.Encoding.GetBytes(text)).Ok);

            Assert.AreEqual("1.0", av.Header.Version);
            Assert.AreEqual("1", av.Ende.Gesamtzahl);
            Assert.IsTrue(av.BSNRBekannt("201234500"));
            Assert.IsTrue(av.NBSNRBekannt("211111100"));
            Assert.IsTrue(av.LANRBekannt("123456601"));
            // True for the NBSNR and LANR of the loaded record; false when the NBSNR is one no
            // record holds.
            Assert.IsTrue(av.KombinationBekannt("211111100", "123456601"));
            Assert.IsFalse(av.KombinationBekannt("209999900", "123456601"));
        }

        [Test]
        public void PLZDatei_LadeDatei_ResolvesKVBereichAndBezirksstelle()
        {
            string text = Text(
                (8000, "plz0"), (9103, "01042024"),
                (8000, "2150"), (150, "12345"), (3116, "17"), (3117, "09"),
                (8000, "plz9"));

            var plz = new PLZDatei();
            Assert.IsTrue(plz.LadeDatei(Datei.Encoding.GetBytes(text)).Ok);

            Assert.IsTrue(plz.PLZBekannt("12345"));
            Assert.IsFalse(plz.PLZBekannt("54321"));
            // KV-Bereich code 17 (field 3116) and Bezirksstelle code 09 (field 3117) are mapped to
            // their names.
            Assert.AreEqual("Niedersachsen", plz.StammList.Single().KVBereichBedeutung);
            Assert.AreEqual("Hannover", plz.StammList.Single().BezirksstelleBedeutung);
        }

        [Test]
        public void PRODatei_LadeStream_ReadsHeaderEntriesEnd()
        {
            // Unlike the KV file, the PRO header's 9103 is year-month-day (20240315 is 15 March
            // 2024), while the end record's 9234 is day-month-year.
            string text = Text(
                (8000, "pro0"), (201, "201234500"), (9103, "20240315"),
                (8000, "prot"), (9420, "7"), (9421, "2"), (9423, "Feld fehlt"), (9423, "Satz falsch"),
                (8000, "pro9"), (9232, "1"), (9234, "15032024"));

            var pro = new PRODatei();
            var validation = new Validation();
            // LadeStream writes into the caller's Validation rather than returning one.
            pro.LadeStream(new MemoryStream(Datei.Encoding.GetBytes(text)), validation);

            Assert.IsTrue(validation.Ok, validation.ToString());
            Assert.AreEqual("201234500", pro.Header.BSNR);
            Assert.AreEqual(new DateTime(2024, 3, 15), pro.Header.Erstellungsdatum);
            // Errorlevel 2 (field 9421) means "Fehlerhaft". Repeated 9423 messages are joined in
            // order with "; ".
            Assert.AreEqual("Fehlerhaft", pro.StammList.Single().ErrorlevelBedeutung);
            Assert.AreEqual("Feld fehlt; Satz falsch", pro.StammList.Single().FehlermeldungText);
            // Check result 1 (field 9232) means "Warnung".
            Assert.AreEqual("Warnung", pro.Ende.PruefergebnisBedeutung);
            Assert.AreEqual(new DateTime(2024, 3, 15), pro.Ende.Pruefdatum);
        }

        [Test]
        public void PRODatei_LadeStream_ReportsFieldAndGoesOn()
        {
            // A header field before any header and an unknown field are reported; the lines after
            // them are still read.
            string text = Text(
                (201, "201234500"),
                (8000, "prot"), (9999, "x"), (9420, "7"),
                (8000, "pro9"), (9232, "1"));

            var pro = new PRODatei();
            var validation = new Validation();
            pro.LadeStream(new MemoryStream(Datei.Encoding.GetBytes(text)), validation);

            // Exactly two entries, so the 8000 and 9420 lines around the unknown field raised
            // none.
            Assert.AreEqual(2, validation.FailList.Count, validation.ToString());
            Assert.AreEqual("7", pro.StammList.Single().Nummer);
            Assert.AreEqual("1", pro.Ende.Pruefergebnis);
        }

        [Test]
        public void PRODatei_LadeStream_KeepsHeaderWithoutEntries()
        {
            string text = Text((8000, "pro0"), (201, "201234500"), (8000, "pro9"), (9232, "0"));

            var pro = new PRODatei();
            var validation = new Validation();
            pro.LadeStream(new MemoryStream(Datei.Encoding.GetBytes(text)), validation);

            Assert.IsTrue(validation.Ok, validation.ToString());
            // A header followed directly by the end record is kept, and an empty entry list is no
            // fault.
            Assert.AreEqual("201234500", pro.Header.BSNR);
        }
    }
}
