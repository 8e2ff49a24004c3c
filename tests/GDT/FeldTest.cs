/*
 * Tests Feld, one line of a GDT-style line file, and GDTMapper's text and decimal helpers. A line
 * is a three-digit total length, a four-digit Kennung, the content and CR LF.
 */
using ACL.Data;
using NUnit.Framework;

namespace BRARETIA.IO.GDT
{
    [TestFixture]
    public class FeldTest
    {
        [Test]
        public void Feld_LadeZeile_ToString_ToBytes()
        {
            var validation = new Validation();
            // The length 014 counts the whole line: 3 digits of length + 4 of Kennung + 5 of
            // "Meier" + CR LF = 14.
            Feld feld = Feld.LadeZeile("0143101Meier\r\n", validation);

            Assert.IsTrue(validation.Ok, validation.ToString());
            Assert.AreEqual(3101, feld.Kennung);
            Assert.AreEqual("Meier", feld.Inhalt);
            Assert.AreEqual("0143101Meier\r\n", feld.ToString());

            // ISO-8859-15 puts the euro sign at 0xA4; a control character in the content is
            // blanked, the line ending is kept.
            byte[] bytes = new Feld { Kennung = 6220, Inhalt = "5€\t" }.ToBytes();
            // ToBytes works out the length itself: 3 + 4 + 3 content bytes + 2 = 12, written as
            // "012".
            CollectionAssert.AreEqual(new byte[] { (byte)'0', (byte)'1', (byte)'2', (byte)'6', (byte)'2', (byte)'2', (byte)'0', (byte)'5', 0xA4, 32, 13, 10 }, bytes);
        }

        [Test]
        public void Feld_LadeZeile_Faults()
        {
            var laenge = new Validation();
            // A length that does not match (020 for a 14-byte line) is reported, but the field is
            // still returned with its content.
            Assert.AreEqual("Meier", Feld.LadeZeile("0203101Meier\r\n", laenge).Inhalt);
            Assert.AreEqual("Fehler beim Lesen aus Zeile: Feldlänge stimmt nicht überein", laenge.FailText);

            var kurz = new Validation();
            // A line too short to hold a length and a Kennung yields null and sets Error.
            Assert.IsNull(Feld.LadeZeile("014\r\n", kurz));
            Assert.IsTrue(kurz.Error);

            var kennung = new Validation();
            Assert.IsNull(Feld.LadeZeile("01431x1Meier\r\n", kennung));
            Assert.AreEqual("Fehler beim Lesen aus Zeile: Feldkennung ungültig", kennung.FailText);
        }

        [Test]
        public void GDTMapper_MapAndCutDecimal()
        {
            // The leading spaces are dropped, the en dash becomes '-', the no-break space becomes
            // a blank, and the result is cut to 5 characters. With true, the result here also
            // comes out lower-case.
            Assert.AreEqual("ab-c ", GDTMapper.Map("  Ab\u2013c\u00A0d\r\n", true, 5));
            // CR and LF each become a space; an empty input gives null.
            Assert.AreEqual("a  b", GDTMapper.Map("a\r\nb"));
            Assert.IsNull(GDTMapper.Map(""));
            // CutDecimal truncates to two places toward zero: -1.239 gives -1.23, not -1.24.
            Assert.AreEqual(1.23m, GDTMapper.CutDecimal(1.239m));
            Assert.AreEqual(-1.23m, GDTMapper.CutDecimal(-1.239m));
        }
    }
}
