/*
 * Checks that DDILogEntry survives its text and XML forms. GenText lines and embedded XML, either
 * a bare entry or one inside a store request, are read back by LoadTextFromFile and LoadFromText.
 * Broken tags leave intact entries readable, dates parse the same under several cultures, and an
 * entry converts to DDISimpleLogEntry and back. Each test starts under de-DE, set in SetUp, and
 * Entry supplies the sample with awkward content.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using ACL.Data;
using BRARETIA.IO.Log;
using NUnit.Framework;

namespace BRARETIA.IO.DDI
{
    [TestFixture]
    public class DDILogEntryTest
    {
        [SetUp]
        public void SetUp() => CultureInfo.CurrentCulture = new CultureInfo("de-DE");

        /// <summary>
        /// A new instance is built on every call, so assertions never compare against a mutated
        /// object. Message and Info hold commas, an umlaut and a line break to stress the text
        /// format.
        /// </summary>
        static DDILogEntry Entry() => new DDILogEntry
        {
            Date = new DateTime(2024, 3, 5, 14, 7, 9), Level = AuditLevels.Warning, Sender = "Archiv",
            Message = "Platte voll, bitte räumen", Info = "Zeile 1" + Environment.NewLine + "Zeile, 2", StackTrace = "at X.Y()"
        };

        [Test]
        public void LoadTextFromFile_ReadsTextLinesAndEmbeddedXml()
        {
            var plain = new DDILogEntry { Date = new DateTime(2024, 3, 6, 8, 0, 0), Level = AuditLevels.Info, Sender = "B", Message = "ohne info" };
            var stored = new DDILogEntry { Date = new DateTime(2024, 3, 7, 9, 0, 0), Level = AuditLevels.Err, Sender = "C", Message = "im store" };
            string store = DDIBuilder.CreateRequest_SyslogStorage_Store(stored, true, "a", "b").FirstRequest.GenXml();
            string file = Path.GetTempFileName();
            try
            {
                // Four lines in this order: a text entry, the store request XML, a text entry
                // without Info, and the bare entry XML. The assertions expect both XML-borne
                // entries at indexes 0 and 1, ahead of the text entries, so the result does not
                // follow file order.
                File.WriteAllLines(file, new[] { Entry().GenText(), store, plain.GenText(), stored.GenXml(false) });
                var entries = DDILogEntry.LoadTextFromFile(file);

                Assert.AreEqual(4, entries.Count);
                Assert.AreEqual("im store", entries[0].Message);
                Assert.AreEqual(AuditLevels.Err, entries[1].Level);
                DDILogEntry first = entries[2];
                Assert.AreEqual(new DateTime(2024, 3, 5, 14, 7, 9), first.Date);
                Assert.AreEqual(AuditLevels.Warning, first.Level);
                Assert.AreEqual("Archiv", first.Sender);
                Assert.AreEqual("Platte voll, bitte räumen", first.Message);
                Assert.AreEqual(Entry().Info, first.Info);
                Assert.AreEqual("at X.Y()", first.StackTrace);
                Assert.AreEqual("ohne info", entries[3].Message);
                Assert.IsNull(entries[3].Info);
                // A missing file yields null, not an empty list.
                Assert.IsNull(DDILogEntry.LoadTextFromFile(file + ".missing"));
            }
            finally
            {
                File.Delete(file);
            }
        }

        [Test]
        public void GenText_SenderWithComma_ReadsBack()
        {
            var entry = new DDILogEntry { Date = new DateTime(2024, 3, 5, 14, 7, 9), Level = AuditLevels.Info, Sender = "PACS,Knoten 2", Message = "Studie empfangen" };
            var read = DDILogEntry.LoadFromText(entry.GenText());
            Assert.AreEqual("PACS,Knoten 2", read[0].Sender);
            Assert.AreEqual("Studie empfangen", read[0].Message);
            // An entry without Sender reads back an empty string. One without Message still puts
            // its Sender into Sender instead of shifting fields.
            Assert.AreEqual("", DDILogEntry.LoadFromText(new DDILogEntry { Level = AuditLevels.Info, Message = "ohne Absender" }.GenText())[0].Sender);
            Assert.AreEqual("ohne Meldung", DDILogEntry.LoadFromText(new DDILogEntry { Level = AuditLevels.Info, Sender = "ohne Meldung" }.GenText())[0].Sender);
        }

        [Test]
        public void LoadFromText_UnclosedOrStrayTags_KeepTheEntries()
        {
            // Single also proves that the unclosed trailing fragment adds no entry of its own.
            Assert.AreEqual("Archiv", DDILogEntry.LoadFromText(Entry().GenText() + "<lge>abgebrochen").Single().Sender);
            Assert.AreEqual("Archiv", DDILogEntry.LoadFromText(Entry().GenText() + "<store>abgebrochen").Single().Sender);
            Assert.AreEqual("Archiv", DDILogEntry.LoadFromText("</lge>" + Entry().GenXml(false)).Single().Sender);
        }

        [Test]
        public void LoadFromText_ReadsTheFixedDateUnderAnyCultureAndInQuotes()
        {
            // A hand-written line in the layout being read: quoted date, level code 4 read as
            // Warning, an empty field, sender, message, and an empty last field.
            DDILogEntry quoted = DDILogEntry.LoadFromText("\"05.03.2024 14:07:09\",\"4\",,Archiv,Platte voll,").Single();
            Assert.AreEqual(Entry().Date, quoted.Date);
            Assert.AreEqual(AuditLevels.Warning, quoted.Level);
            foreach (string culture in new[] { "en-US", "fi-FI", "th-TH" })
            {
                // Reading must not depend on the current culture. th-TH defaults to a Buddhist
                // calendar, yet the same Gregorian date is expected.
                CultureInfo.CurrentCulture = new CultureInfo(culture);
                Assert.AreEqual(Entry().Date, DDILogEntry.LoadFromText(Entry().GenText()).Single().Date, culture);
            }
        }

        [Test]
        public void GenXml_LoadXmlText_AndSimpleEntry_RoundTrip()
        {
            var read = new DDILogEntry();
            read.LoadXmlText(Entry().GenXml(false), new Validation());
            Assert.AreEqual(Entry().Date, read.Date);
            Assert.AreEqual(Entry().Info, read.Info);
            Assert.AreEqual("at X.Y()", read.StackTrace);

            // The conversion turns the Level enum into its name string, and the cast back parses
            // it into the enum again.
            var simple = (DDISimpleLogEntry)read;
            Assert.AreEqual("Warning", simple.Level);
            var back = (DDILogEntry)simple;
            Assert.AreEqual(AuditLevels.Warning, back.Level);
            Assert.AreEqual(read.Message, back.Message);
        }
    }
}
