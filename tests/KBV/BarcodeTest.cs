/*
 * Tests Parser.Parse on form barcodes. A header made of form number and variant selects the form
 * class, such as Muster17 or Muster10A. The fields are then read either at fixed widths or split
 * on tabs, and Parse returns null when the text does not fit the form.
 */
using BRARETIA.KBV.Barcode;
using NUnit.Framework;

namespace BRARETIA.KBV.Tests
{
    /// <summary>
    /// Form barcodes in fixed-width and tab-separated layout.
    /// </summary>
    [TestFixture]
    public class BarcodeTest
    {
        /// <summary>
        /// The fixed-width layout is the header "17 02", a 28-character surname, a 15-character
        /// first name, a 7-digit IK and a 12-character insurance number.
        /// </summary>
        private const string Fest = "17 02" + "Mustermann                  " + "Max            " + "1234567" + "A123456780  ";

        [Test]
        public void Parse_FesteBreite()
        {
            var muster = (Muster17)new Parser().Parse(Fest);
            Assert.AreEqual("Mustermann                  ", muster.Familienname);
            Assert.AreEqual("1234567", muster.IKDerKrankenkasse);
            Assert.AreEqual("A123456780  ", muster.Versichertennummer);
        }

        [Test]
        public void Parse_TabGetrennt_MitUndOhneTabAmEnde()
        {
            var parser = new Parser();
            foreach (var text in new[] { "17\t02\tMustermann\tMax\t1234567\tA123456780", "17\t02\tMustermann\tMax\t1234567\tA123456780\t" })
            {
                var muster = (Muster17)parser.Parse(text);
                // Tab-separated values are padded on the left to the fixed width: "Max" becomes 15
                // characters and "A123456780" becomes 12. A trailing tab makes no difference.
                Assert.AreEqual("            Max", muster.Vorname, text);
                Assert.AreEqual("  A123456780", muster.Versichertennummer, text);
            }
        }

        [Test]
        public void Parse_Muster10A_AbnahmedatumUndAuftraege()
        {
            // The Muster10A header is made of three tab-separated parts, "10", "A" and "01". The
            // last two fields, "01" and "23", end up in Auftrag.
            var muster = (Muster10A)new Parser().Parse("10\tA\t01\tX1\tMustermann\tMax\t01011980\t1225\t1234567\tA123456780\t1000\t\t721234567\t000032027\t15032024\t1\t\t\tD\tHauptstr. 1\tBerlin\tAOK\t10115\t72\t1\t0\t\t15032024\t0830\tZ00.0\t\t01\t23");
            Assert.AreEqual("15032024", muster.Abnahmedatum);
            Assert.AreEqual("0830", muster.Abnahmezeit);
            CollectionAssert.AreEqual(new[] { "01", "23" }, muster.Auftrag);
        }

        [Test]
        public void Parse_Fehler()
        {
            var parser = new Parser();
            // In each case Parse returns null rather than throwing: text after the last field, too
            // few fields, the unknown form number 99, and a header with nothing after it.
            Assert.IsNull(parser.Parse(Fest + "X"), "leftover text");
            Assert.IsNull(parser.Parse("17 02Mustermann"), "fields missing");
            Assert.IsNull(parser.Parse("99 01" + Fest), "unknown form");
            Assert.IsNull(parser.Parse("17"), "no header");
        }
    }
}
