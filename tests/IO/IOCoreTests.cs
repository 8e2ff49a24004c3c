/*
 * Checks that Content decrypts an AES data block with its XmlCryptoPassword and reads the header
 * elements inside it, that a primitive's LoadXmlText skips an XML declaration before the root, and
 * that EncodingHelper.DetectEncoding picks Latin-1 for a capital umlaut and tells UTF-32 from
 * UTF-16 by their byte order marks.
 */
using System.Text;
using ACL.Cryptography;
using ACL.Data;
using BRARETIA.IO;
using BRARETIA.IO.DDI;
using NUnit.Framework;

namespace BRARETIA.Tests.IO
{
    [TestFixture]
    public class IOCoreTests
    {
        [Test]
        public void Content_LoadsItsDecryptedDataBlock()
        {
            // The block is encrypted with the same password that is set on Content, so it decrypts
            // to the callingae and user elements.
            string secret = CryptoAdapter.TextEncode("<callingae>PRAXIS</callingae><user>anna</user>", CryptoModes.AES, "pw");
            var content = new Content { XmlCryptoPassword = "pw" };
            var v = new Validation();

            content.LoadXmlText($"<DDiXContent><data cryptomode=\"aes\">{secret}</data></DDiXContent>", v);

            Assert.AreEqual(("PRAXIS", "anna"), (content.CallingAE, content.Username));
        }

        [Test]
        public void Primitive_LoadXmlText_ReadsTheRootPastADeclaration()
        {
            // The store is built without a parent request, and its log entries load from the lge
            // element.
            var store = new DDIStore((DDIRequest)null);

            store.LoadXmlText("<?xml version=\"1.0\" encoding=\"utf-8\"?><store><lge><l>Err</l><m>Fehler X</m></lge></store>", new Validation());

            Assert.AreEqual("Fehler X", store.LogEntryList.Single().Message);
        }

        [Test]
        public void DetectEncoding_FindsACapitalUmlaut()
        {
            using var stream = new MemoryStream(Encoding.Latin1.GetBytes("ÜBERWEISUNG"));

            // Only ASCII and Latin-1 are offered, and the non-ASCII byte of the umlaut is expected
            // to rule out ASCII.
            Assert.AreEqual(Encoding.Latin1, EncodingHelper.DetectEncoding(stream, new[] { Encoding.ASCII, Encoding.Latin1 }));
        }

        [Test]
        public void DetectEncoding_TellsUtf32FromUtf16ByTheirMarks()
        {
            using var utf32 = new MemoryStream(Encoding.UTF32.GetPreamble().Concat(Encoding.UTF32.GetBytes("Befund")).ToArray());
            using var utf16 = new MemoryStream(Encoding.Unicode.GetPreamble().Concat(Encoding.Unicode.GetBytes("Befund")).ToArray());

            // The UTF-32 little-endian mark starts with the same two bytes as the UTF-16 one, so
            // the longer mark must be matched first.
            Assert.AreEqual(Encoding.UTF32, EncodingHelper.DetectEncoding(utf32));
            Assert.AreEqual(Encoding.Unicode, EncodingHelper.DetectEncoding(utf16));
        }
    }
}
