/*
 * Builds an oBDS report in code, writes it with XmlSerializer and checks its elements in the oBDS
 * namespace. It then reads the XML back and writes it again, expecting the same text. The second
 * test adds a death entry without a date, checks how the unset date is written and read back, and
 * corrupts a date to show that reading fails.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using BRARETIA.IO.OBDS;
using NUnit.Framework;

namespace BRARETIA.Tests.OBDS
{
    [TestFixture]
    public class OBDSTests
    {
        /// <summary>
        /// Every element name checked below lies in this namespace, so each lookup combines Ns with
        /// a local name.
        /// </summary>
        private static readonly XNamespace Ns = "http://www.basisdatensatz.de/oBDS/XML";

        private static string Write(oBDS doc)
        {
            var sw = new StringWriter();
            new XmlSerializer(typeof(oBDS)).Serialize(sw, doc);
            return sw.ToString();
        }

        private static oBDS Read(string xml)
        {
            return (oBDS)new XmlSerializer(typeof(oBDS)).Deserialize(new StringReader(xml));
        }

        private static oBDS Report()
        {
            // The residual status is a value type, and XmlSerializer writes it only because its
            // Specified flag is true.
            var meldung = new oBDSPatientMeldung
            {
                Meldung_ID = "ME1",
                Melder_ID = "M1",
                Tumorzuordnung = new Tumorzuordnung_Typ { Tumor_ID = "1", Diagnosedatum = new Datum_Datumsgenauigkeit { Datum = new DateTime(2024, 3, 5), Datumsgenauigkeit = "E" } },
                OP = new oBDSPatientMeldungOP { Datum = new DateTime(2024, 3, 20), Residualstatus = new Residualstatus_Typ { Lokale_Beurteilung_Residualstatus = R_Typ.R0, Lokale_Beurteilung_ResidualstatusSpecified = true } },
                ST = new oBDSPatientMeldungST { Menge_Bestrahlung = new[] { new ST_TypBestrahlung { Beginn = new DateTime(2024, 4, 1), Applikationsart = new ST_TypBestrahlungApplikationsart { Item = new ST_TypBestrahlungApplikationsartPerkutan { Gesamtdosis = new Strahlendosis_Typ { Dosis = 50.4m } } } } } },
                Tumorkonferenz = new oBDSPatientMeldungTumorkonferenz { Therapieempfehlung = new Tumorkonferenz_TypTherapieempfehlung { Abweichung_Patientenwunsch = JNU_Typ.N } },
            };
            return new oBDS
            {
                Schema_Version = oBDSSchema_Version.Version_3_0_0,
                Absender = new oBDSAbsender { Absender_ID = "A1" },
                Menge_Melder = new[] { new oBDSMelder { ID = "M1" } },
                Menge_Patient = new[] { new oBDSPatient { Patient_ID = "P1", Menge_Meldung = new[] { meldung } } },
            };
        }

        /// <summary>
        /// A report built from the classes writes the oBDS elements once each and reads back to
        /// the same XML.
        /// </summary>
        [Test]
        public void Report_WritesAndReadsBack()
        {
            var xml = Write(Report());
            var x = XDocument.Parse(xml);

            Assert.AreEqual(Ns + "oBDS", x.Root.Name);
            // The enum member Version_3_0_0 is written as the text "3.0.0" in the attribute.
            Assert.AreEqual("3.0.0", (string)x.Root.Attribute("Schema_Version"));
            var diagnosedatum = x.Descendants(Ns + "Diagnosedatum").Single();
            // Dates are written as yyyy-MM-dd with no time part, and the precision goes into an
            // attribute of the same element.
            Assert.AreEqual("2024-03-05", diagnosedatum.Value);
            Assert.AreEqual("E", (string)diagnosedatum.Attribute("Datumsgenauigkeit"));
            Assert.AreEqual("2024-03-20", x.Descendants(Ns + "OP").Single().Element(Ns + "Datum").Value);
            // The decimal 50.4 is written with a dot whatever the current culture.
            Assert.AreEqual("50.4", x.Descendants(Ns + "Gesamtdosis").Single().Element(Ns + "Dosis").Value);
            // Backing fields must not be written beside their properties.
            Assert.IsEmpty(x.Descendants().Where(e => e.Name.LocalName.StartsWith("_")).Select(e => e.Name.LocalName));
            // The element is expected once; a second copy would mean it was written twice.
            Assert.AreEqual(1, x.Descendants(Ns + "Abweichung_Patientenwunsch").Count());

            var back = Read(xml);
            Assert.AreEqual(new DateTime(2024, 3, 20), back.Menge_Patient[0].Menge_Meldung[0].OP.Datum);
            // Writing the read-back object gives the same text, so nothing set in Report is lost
            // in the round trip.
            Assert.AreEqual(xml, Write(back));
        }

        /// <summary>
        /// An unset DateTime leaves its element out and reads back unset; a date that is no
        /// "yyyy-MM-dd" text fails the read.
        /// </summary>
        [Test]
        public void Dates_UnsetLeftOut_BadTextFails()
        {
            var doc = Report();
            // Only Tod_tumorbedingt is set, so Sterbedatum stays at its default value.
            doc.Menge_Patient[0].Menge_Meldung[0].Tod = new oBDSPatientMeldungTod { Tod_tumorbedingt = JNU_Typ.U };
            var xml = Write(doc);

            var tod = XDocument.Parse(xml).Descendants(Ns + "Tod").Single();
            Assert.IsNull(tod.Element(Ns + "Sterbedatum"));
            // The missing element reads back as DateTime.MinValue, the default it was written
            // from.
            Assert.AreEqual(DateTime.MinValue, Read(xml).Menge_Patient[0].Menge_Meldung[0].Tod.Sterbedatum);

            // "2024-03-20" occurs only as the OP date, so only that date is corrupted.
            // XmlSerializer reports the FormatException as the inner exception of an
            // InvalidOperationException.
            var ex = Assert.Throws<InvalidOperationException>(() => Read(xml.Replace("2024-03-20", "2024-13-45")));
            Assert.IsInstanceOf<FormatException>(ex.InnerException);
        }
    }
}
