/*
 * Tests loading an EHD XML document into Ehd and checking the header, body and keytab values it
 * reads. Further tests cover the interface version check, the unknown-element switch, a wrong
 * root, an empty file name and a period with an open start. The two load switches are static on
 * Ehd, so SetUp saves them and TearDown restores them, keeping a test that changes them from
 * altering the results of later tests.
 */
using System;
using System.IO;
using System.Text;
using ACL.Data;
using NUnit.Framework;

namespace BRARETIA.IO.XDT
{
    [TestFixture]
    public class EhdTest
    {
        /// <summary>
        /// Builds a document whose interface version and kapitel_liste content can be swapped; with
        /// the defaults the first test expects it to load without any validation failure.
        /// </summary>
        private static string Xml(string version = "1.4", string kapitel = "<kapitel/>") => $@"<?xml version=""1.0"" encoding=""ISO-8859-15""?>
<ehd xmlns=""urn:ehd/001"" ehd_version=""1.40"">
  <header>
    <id EX=""ICD10GM2024"" RT=""1.2.276.0.76.5.100""/>
    <document_type_cd V=""ICD"" S=""1.2.276.0.76.5.100""/>
    <origination_dttm V=""2024-01-15""/>
    <interface>
      <id EX=""SDICD"" RT=""1.2.276.0.76.5.109""/>
      <interface.nm V=""ICD-10-GM Stammdatei""/>
      <version V=""{version}""/>
    </interface>
    <provider>
      <provider.type_cd V=""KBV"" S=""1.2.276.0.76.5.104""/>
      <organization><local_header/></organization>
    </provider>
  </header>
  <body>
    <icd_stammdaten>
      <kapitel_liste>{kapitel}</kapitel_liste>
      <diagnosethesaurus_liste><diagnosethesaurus/></diagnosethesaurus_liste>
    </icd_stammdaten>
  </body>
  <keytabs><keytab/></keytabs>
</ehd>";

        /// <summary>
        /// Values of the static Ehd switches as they were when the test started.
        /// </summary>
        private bool _UnknownAttributeValue;
        private bool _UnknownElement;

        [SetUp]
        public void SetUp()
        {
            _UnknownAttributeValue = Ehd.UnknownAttributeValueIsLoadError;
            _UnknownElement = Ehd.UnknownElementIsLoadError;
        }

        [TearDown]
        public void TearDown()
        {
            // Restores the switches that Ehd_LoadXmlText_InterfaceVersionCheck and
            // Ehd_LoadXmlText_UnknownElementInBodyFollowsEhdSwitch change.
            Ehd.UnknownAttributeValueIsLoadError = _UnknownAttributeValue;
            Ehd.UnknownElementIsLoadError = _UnknownElement;
        }

        [Test]
        public void Ehd_LoadXmlStream_ReadsHeaderBodyKeyTabs()
        {
            var ehd = new Ehd();
            var validation = new Validation();
            // Goes through the stream path, with the text encoded by Ehd.XmlEncoding; failures are
            // collected in validation rather than thrown.
            ehd.LoadXmlStream(new MemoryStream(Ehd.XmlEncoding.GetBytes(Xml())), validation);

            Assert.IsTrue(validation.Ok, validation.ToString());
            Assert.AreEqual("1.40", ehd.EhdVersion);
            Assert.AreEqual("ICD-10-GM Stammdatei", ehd.Header.Interface.Name.V);
            Assert.AreEqual("1.4", ehd.Header.Interface.Version.V);
            Assert.AreEqual("1.2.276.0.76.5.104", ehd.Header.ProviderList[0].Typ.S);
            Assert.AreEqual(1, ehd.Header.ProviderList[0].OrganizationList[0].LocalHeaderList.Count);
            // The origination V value "2024-01-15" is expected to be parsed into a DateTime.
            Assert.AreEqual(new DateTime(2024, 1, 15), ehd.Header.Origination.Datum);
            Assert.AreEqual(1, ehd.Body.KapitelList.Count);
            Assert.AreEqual(1, ehd.Body.DiagnoseThesaurusList.Count);
            Assert.AreEqual(1, ehd.KeyTabList.Count);
        }

        [Test]
        public void Ehd_LoadXmlText_InterfaceVersionCheck()
        {
            var ehd = new Ehd();
            var ohneSchalter = new Validation();
            // With the switch off, version "1.1" loads without failure, but its value is dropped,
            // so Version.V stays null.
            ehd.LoadXmlText(Xml("1.1"), ohneSchalter);
            Assert.IsTrue(ohneSchalter.Ok, ohneSchalter.ToString());
            Assert.IsNull(ehd.Header.Interface.Version.V);

            // With the switch on, the same value becomes a failure whose text names the attribute
            // and its value.
            Ehd.UnknownAttributeValueIsLoadError = true;
            var mitSchalter = new Validation();
            new Ehd().LoadXmlText(Xml("1.1"), mitSchalter);
            StringAssert.Contains("'V'='1.1'", mitSchalter.FailText);
        }

        [Test]
        public void Ehd_LoadXmlText_UnknownElementInBodyFollowsEhdSwitch()
        {
            var fehler = new Validation();
            // Expects a failure before the switch is touched, so it relies on the switch being on
            // when the test starts.
            new Ehd().LoadXmlText(Xml(kapitel: "<unbekannt/>"), fehler);
            StringAssert.Contains("'unbekannt' in 'kapitel_liste'", fehler.FailText);

            Ehd.UnknownElementIsLoadError = false;
            var aus = new Validation();
            new Ehd().LoadXmlText(Xml(kapitel: "<unbekannt/>"), aus);
            Assert.IsTrue(aus.Ok, aus.ToString());
        }

        [Test]
        public void Ehd_Load_WrongRootOrEmpty()
        {
            var root = new Validation();
            // A root other than ehd fails, and the message names the root found.
            new Ehd().LoadXmlText("<kbv/>", root);
            Assert.AreEqual("Falscher Hauptknotenpunkt im Xml 'kbv'", root.FailText);

            var leer = new Validation();
            // An empty file name gives the Ehd.Error_LoadXmlFile_Empty text as the whole failure.
            new Ehd().LoadXmlFile("", leer);
            Assert.AreEqual(Ehd.Error_LoadXmlFile_Empty, leer.FailText);
        }

        [Test]
        public void VZeitraumTyp_OpenStartKeepsEnd()
        {
            var doc = new System.Xml.XmlDocument();
            // ".." with nothing before it marks an open start: Von becomes DateTime.MinValue and
            // Bis keeps 2024-12-31.
            doc.LoadXml("<gueltigkeit V=\"..2024-12-31\"/>");
            var zeitraum = new VZeitraumTyp();
            zeitraum.LoadXml(doc.DocumentElement, new Validation());

            Assert.AreEqual(DateTime.MinValue, zeitraum.Von);
            Assert.AreEqual(new DateTime(2024, 12, 31), zeitraum.Bis);
        }
    }
}
