/*
 * Tests building an EGKarte from the card's three XML documents, converting a KVKarte into one,
 * and the status and insurance number helpers. The documents are written inline and parsed by a
 * small helper. Allgemeine takes an attribute string, so one document can be tried both with and
 * without CDM_VERSION.
 */
using System;
using System.Xml;
using BRARETIA.KVK;
using NUnit.Framework;

namespace BRARETIA.eGK.Tests
{
    /// <summary>
    /// The eGK record from the card's three XML documents, the old KVK record and the status code.
    /// </summary>
    [TestFixture]
    public class EGKarteTest
    {
        /// <summary>
        /// XmlDocument.LoadXml throws on malformed text, so a bad fixture fails the test at once.
        /// </summary>
        private static XmlDocument Xml(string text)
        {
            var document = new XmlDocument();
            document.LoadXml(text);
            return document;
        }

        /// <summary>
        /// The attribute text goes into the root start tag; an empty string leaves the root with
        /// only its namespace.
        /// </summary>
        private static XmlDocument Allgemeine(string attribute) => Xml(
            "<UC_AllgemeineVersicherungsdatenXML " + attribute + " xmlns=\"http://ws.gematik.de/fa/vsdm/vsd/v5.2\"><Versicherter><Versicherungsschutz><Beginn>20200101</Beginn>" +
            "<Kostentraeger><Kostentraegerkennung>101234561</Kostentraegerkennung><Name>AOK Test</Name></Kostentraeger></Versicherungsschutz>" +
            "<Zusatzinfos><ZusatzinfosGKV><Versichertenart>1</Versichertenart><Zusatzinfos_Abrechnung_GKV><WOP>72</WOP></Zusatzinfos_Abrechnung_GKV></ZusatzinfosGKV></Zusatzinfos></Versicherter></UC_AllgemeineVersicherungsdatenXML>");

        /// <summary>
        /// Has no Ort element, which is what the empty Ort check below depends on.
        /// </summary>
        private static readonly string Persoenliche =
            "<UC_PersoenlicheVersichertendatenXML><Versicherter><Versicherten_ID>A123456780</Versicherten_ID><Person><Geburtsdatum>19750315</Geburtsdatum>" +
            "<Vorname>Max</Vorname><Nachname>Mustermann</Nachname><StrassenAdresse><Postleitzahl>10115</Postleitzahl><Strasse>Hauptstr.</Strasse></StrassenAdresse></Person></Versicherter></UC_PersoenlicheVersichertendatenXML>";

        private static readonly string Geschuetzte =
            "<UC_GeschuetzteVersichertendatenXML><Besondere_Personengruppe>04</Besondere_Personengruppe></UC_GeschuetzteVersichertendatenXML>";

        [Test]
        public void EGKarte_AusXml()
        {
            var karte = new EGKarte(Allgemeine("CDM_VERSION=\"5.2.0\""), Xml(Persoenliche), Xml(Geschuetzte));

            Assert.AreEqual("5.2.0", karte.CdmVersion);
            Assert.AreEqual("A123456780", karte.VersichertennummerEGK);
            Assert.AreEqual("Mustermann", karte.Name);
            Assert.AreEqual("Hauptstr.", karte.Strasse);
            // A missing Ort comes out as an empty string, not null.
            Assert.AreEqual("", karte.Ort);
            Assert.AreEqual("101234561", karte.Kostentraegerkennung);
            Assert.AreEqual("72", karte.WOP);
            Assert.AreEqual(new DateTime(2020, 1, 1), karte.VersicherungsschutzBeginn);
            Assert.AreEqual("04", karte.BesonderePersonengruppe);

            // Without the CDM_VERSION attribute, CdmVersion stays null.
            Assert.IsNull(new EGKarte(Allgemeine(""), Xml(Persoenliche), Xml(Geschuetzte)).CdmVersion);
        }

        [Test]
        public void EGKarte_AusKVKarte()
        {
            var kvk = new KVKarte
            {
                Krankenkassennummer = "1234561", Vertragskassennummer = "00072", Nachname = "Mustermann", Geburtsdatum = "15031975",
                Strasse = "Am Markt 12a", Postleitzahl = "10115", Versichertennummer = "123456789012", Versichertenstatus = "1000", Gueltigkeitende = "0225",
            };
            // DisplayInfo is the surname in capitals followed by the birth date as given.
            Assert.AreEqual("MUSTERMANN 15031975", kvk.DisplayInfo);

            // Uses EGKarte's explicit conversion from KVKarte.
            var karte = (EGKarte)kvk;
            Assert.AreEqual("123456789012", karte.VersichertennummerKVK);
            // The KVK birth date "15031975" in day-month-year order becomes "19750315" in
            // year-month-day order.
            Assert.AreEqual("19750315", karte.Geburtsdatum);
            // "Am Markt 12a" is split into the street "Am Markt" and the house number "12a".
            Assert.AreEqual("Am Markt", karte.Strasse);
            Assert.AreEqual("12a", karte.Hausnummer);
            // The seven-digit Krankenkassennummer "1234561" becomes "101234561" by putting "10" in
            // front.
            Assert.AreEqual("101234561", karte.Kostentraegerkennung);
            // Gueltigkeitende "0225" is read as month 02 of 2025, and the end is the last day of
            // that month, 28 February.
            Assert.AreEqual(new DateTime(2025, 2, 28), karte.VersicherungsschutzEnde);
            // With "00072" as Vertragskassennummer, WOP is expected to be "72".
            Assert.AreEqual("72", karte.WOP);

            // A street that starts with "Postfach" is moved to Postfach, its postal code to
            // PostfachPLZ, and Strasse is left null.
            kvk.Strasse = "Postfach 123";
            karte = (EGKarte)kvk;
            Assert.AreEqual("Postfach 123", karte.Postfach);
            Assert.AreEqual("10115", karte.PostfachPLZ);
            Assert.IsNull(karte.Strasse);
        }

        [Test]
        public void Status_UndVersichertennummer()
        {
            // Seven parts go in and a five-character code "1175A" comes out; TrySplitStatus gives
            // six of them back, but gruppe is not compared.
            var status = EGKarte.CombineStatus("1", "W", "1", "1975", "", "2", "1");
            Assert.AreEqual("1175A", status);
            Assert.IsTrue(EGKarte.TrySplitStatus(status, out var art, out var geschlecht, out var rsa, out var jahr, out var gruppe, out var dmp, out var rechtskreis));
            Assert.AreEqual(new[] { "1", "W", "1", "1975", "2", "1" }, new[] { art, geschlecht, rsa, jahr, dmp, rechtskreis });
            // Other inputs ("M", "2003", DMP "9") give "18031".
            Assert.AreEqual("18031", EGKarte.CombineStatus("1", "M", "1", "2003", "", "9", "1"));
            // A two-character string cannot be split, so the call returns false.
            Assert.IsFalse(EGKarte.TrySplitStatus("12", out art, out geschlecht, out rsa, out jahr, out gruppe, out dmp, out rechtskreis));

            // A letter followed by nine digits is accepted; ten digits are rejected.
            Assert.IsTrue(EGKarte.IstEgkVersichertennummer("A123456780"));
            Assert.IsFalse(EGKarte.IstEgkVersichertennummer("1234567890"));
        }
    }
}
