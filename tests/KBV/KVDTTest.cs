/*
 * Tests XDTBuilder. Each field appended under a Kennnummer becomes one KVDT line made of a length,
 * the field number, the content and CRLF, and the lines are written as ISO-8859-15 bytes.
 */
using System;
using System.Text;
using BRARETIA.KBV.KVDT;
using NUnit.Framework;

namespace BRARETIA.KBV.Tests
{
    /// <summary>
    /// KVDT lines built by XDTBuilder and written as ISO-8859-15.
    /// </summary>
    [TestFixture]
    public class KVDTTest
    {
        [Test]
        public void XDTBuilder_ToBytes()
        {
            var builder = new XDTBuilder();
            builder.AppendText(Kennnummer.Satzart_8000, "con0", -1);
            builder.AppendTextOptional(Kennnummer.Nachname_3101, "Müller\u0007€", 28);
            builder.AppendTextOptional(Kennnummer.Nachname_3101, "", 28);
            builder.AppendTextMultiline((Kennnummer)6220, "eins zwei drei\r\nvier", 10);
            builder.AppendQuartal(Kennnummer.Quartal_4101, new DateTime(2024, 8, 15));
            builder.AppendDecimal(Kennnummer.Multiplikator_5005, 1.5m);

            byte[] bytes = builder.ToXDT().ToBytes();

            var text = Encoding.GetEncoding("iso-8859-15").GetString(bytes);
            // The three-digit length counts the whole line: "0138000con0\r\n" is 3+4+4+2 = 13. The
            // control character becomes a space and the empty optional field is dropped. The
            // multiline text is cut at 10 characters and at line breaks, August 2024 becomes
            // quarter "32024", and 1.5m is written with a point.
            Assert.AreEqual("0138000con0\r\n0173101Müller €\r\n0196220eins zwei \r\n0136220drei\r\n0136220vier\r\n014410132024\r\n01250051.5\r\n", text);
            // The first line takes bytes 0 to 12, "0173101" takes 13 to 19, "Müller " takes 20 to
            // 26, so byte 27 is the €.
            Assert.AreEqual(0xA4, bytes[27], "€ in ISO-8859-15");
            // ToText shows the value as it was given, with the control character not replaced,
            // while a null value is rejected outright.
            StringAssert.Contains("Nachname_3101: Müller\u0007€", builder.ToXDT().ToText());
            Assert.Throws<ArgumentException>(() => builder.AppendText(Kennnummer.Nachname_3101, null, -1));
        }
    }
}
