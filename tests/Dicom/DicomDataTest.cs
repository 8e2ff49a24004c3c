/*
 * Checks two parts of the DICOM dictionary code. DcmDictionaryEntry turns hex group and element
 * strings and a value-multiplicity text into a tag, a mask and VM limits. DicomReader reads UID
 * tables A-1 to A-4 from DocBook XML or HTML into a dictionary keyed by UID. The reader tests
 * write their input to temporary files and delete them in finally. The last test also points the
 * static DicomReader.URL at a temporary folder, so that a link into another part can be resolved,
 * and restores it afterwards.
 */
using System;
using System.IO;
using NUnit.Framework;

namespace Dicom.Data
{
    [TestFixture]
    public class DicomDataTest
    {
        [Test]
        public void DictionaryEntry_TagMaskAndVM()
        {
            // "xx" in the group stands for any two hex digits. The tag takes 00 there, so group
            // 6000 with element 3000 gives 0x60003000, and the mask has zeros over exactly those
            // digits (0xFF00FFFF). The next assert shows that upper-case XX works the same.
            var overlay = new DcmDictionaryEntry("60xx", "3000", "Overlay Data", " ", new[] { new DicomVR("OB"), new DicomVR("OW") }, "1", false);
            Assert.AreEqual(0x60003000u, overlay.Tag);
            Assert.AreEqual(0xFF00FFFFu, overlay.Mask);
            Assert.AreEqual(0x60003000u, new DcmDictionaryEntry("60XX", "3000", "Overlay Data", "", new[] { new DicomVR("OW") }, "1", false).Tag);
            // ToString writes the group with upper-case XX, the element in hex, then the name.
            Assert.AreEqual("(60XX,3000) Overlay Data", overlay.ToString());
            // When several VRs are given, the first one, OB, is the default.
            Assert.AreEqual("OB", overlay.DefaultVR.VR);
            // The entry built with a single space as its fourth argument is not private; the item
            // entry below, with a non-blank text there, is.
            Assert.IsFalse(overlay.IsPrivate);
            Assert.AreEqual(1u, overlay.MaximumVM);

            // VM "2-2n" means at least 2, no upper bound (uint.MaxValue), and counts in steps of
            // 2. The last argument, true, marks the entry retired, which ToString appends.
            var coords = new DcmDictionaryEntry("0070", "0022", "Graphic Data", "", new[] { new DicomVR("FL") }, "2-2n", true);
            Assert.AreEqual(2u, coords.MinimumVM);
            Assert.AreEqual(uint.MaxValue, coords.MaximumVM);
            Assert.AreEqual(2u, coords.MultipleVM);
            Assert.AreEqual("(0070,0022) Graphic Data (Retired)", coords.ToString());
            // A plain range "1-3" gives a maximum of 3.
            Assert.AreEqual(3u, new DcmDictionaryEntry("0020", "0032", "Position", "", new[] { new DicomVR("DS") }, "1-3", false).MaximumVM);

            // An empty VM text gives a minimum of 0. DicomVR.NONE stands in as the VR of the item
            // tag.
            var item = new DcmDictionaryEntry("FFFE", "E000", "Item", "ACME", new[] { DicomVR.NONE }, "", false);
            Assert.AreEqual(0u, item.MinimumVM);
            Assert.IsTrue(item.IsPrivate);
            // "00g0" is not hex, so the constructor throws FormatException instead of building an
            // entry.
            Assert.Throws<FormatException>(() => new DcmDictionaryEntry("00g0", "0010", "x", "", new[] { new DicomVR("LO") }, "1", false));
        }

        [Test]
        public void ReadXmlAndHtmlUIDs_MergeTablesA1ToA4()
        {
            string xml = Path.GetTempFileName(), html = Path.GetTempFileName();
            try
            {
                // A-1 rows hold UID, name, type and part. The third A-1 row has only two cells and
                // adds no entry, and UID 1.2.840.10008.1.2 comes again in A-4, so the four
                // distinct UIDs give 4 entries.
                File.WriteAllText(xml, @"<book xmlns='http://docbook.org/ns/docbook' xmlns:xl='http://www.w3.org/1999/xlink'><chapter xml:id='chapter_A'>
                  <table xml:id='table_A-1'><thead/><tbody>
                   <tr><td>1.2.840.10008.1.1</td><td>Verification SOP Class</td><td>SOP Class</td><td><olink targetdoc='PS3.4' targetptr='PS3.4' xrefstyle='select: labelnumber'/></td></tr>
                   <tr><td>1.2.840.10008.1.2</td><td>Implicit VR Little Endian</td><td>Transfer Syntax</td><td>PS3.5</td></tr>
                   <tr><td>broken</td><td>row</td></tr></tbody></table>
                  <table xml:id='table_A-2'><thead/><tbody><tr><td>1.2.840.10008.1.4.1.1</td><td>Talairach</td><td><link xl:href='http://example.org/t'>Talairach 1988</link></td></tr></tbody></table>
                  <table xml:id='table_A-3'><thead/><tbody><tr><td>1.2.840.10008.6.1.1</td><td>CID 2</td><td>Anatomic Modifier</td></tr></tbody></table>
                  <table xml:id='table_A-4'><thead/><tbody><tr><td>1.2.840.10008.1.2</td><td>Implicit VR</td><td>Transfer Syntax</td><td>PS3.5 (new)</td></tr></tbody></table>
                  </chapter></book>");
                var uids = DicomReader.ReadXmlUIDs(xml);
                Assert.AreEqual(4, uids.Count);
                // An olink with xrefstyle labelnumber becomes "PS 3.4", with a space inserted
                // after PS. PartLink joins targetdoc and targetptr with '#'.
                Assert.AreEqual("PS 3.4", uids["1.2.840.10008.1.1"].Part);
                Assert.AreEqual("PS3.4#PS3.4", uids["1.2.840.10008.1.1"].PartLink);
                // In A-2 the xlink href in the third cell becomes NormativeReferenceLink; in A-3
                // the third cell is the context group name.
                Assert.AreEqual("http://example.org/t", uids["1.2.840.10008.1.4.1.1"].NormativeReferenceLink);
                Assert.AreEqual("Anatomic Modifier", uids["1.2.840.10008.6.1.1"].ContextGroupName);
                // The A-4 row is read after A-1 and overwrites the name and part for the same UID.
                Assert.AreEqual("Implicit VR", uids["1.2.840.10008.1.2"].Name);
                Assert.AreEqual("Transfer Syntax", uids["1.2.840.10008.1.2"].Type);
                Assert.AreEqual("PS3.5 (new)", uids["1.2.840.10008.1.2"].Part);

                // In HTML each table is identified by the anchor id just before it. The text after
                // the closing html tag must not stop the read.
                File.WriteAllText(html, @"<!DOCTYPE html><html xmlns='http://www.w3.org/1999/xhtml'><body><div class='chapter'><a id='chapter_A'/>
                  <div class='table'><a id='table_A-1'/><table><thead/><tbody>
                   <tr><td>1.2.840.10008.1.1</td><td>Verification SOP Class</td><td>SOP Class</td><td><a class='olink' href='part04.html#PS3.4'>PS3.4</a></td></tr></tbody></table></div>
                  <div class='table'><a id='table_A-3'/><table><thead/><tbody><tr><td>1.2.840.10008.6.1.1</td><td><a class='olink' href='part16.html#CID_2'>CID 2</a></td><td>Anatomic Modifier</td></tr></tbody></table></div>
                  </div></body></html> trailing");
                // Only the two tables present are read, giving 2 entries. The olink href is kept
                // as written for PartLink, and in A-3 the second cell's text and href become
                // ContextIdentifier and ContextIdentifierLink.
                var html_uids = DicomReader.ReadHtmlUIDs(html);
                Assert.AreEqual(2, html_uids.Count);
                Assert.AreEqual("part04.html#PS3.4", html_uids["1.2.840.10008.1.1"].PartLink);
                Assert.AreEqual("CID 2", html_uids["1.2.840.10008.6.1.1"].ContextIdentifier);
                Assert.AreEqual("part16.html#CID_2", html_uids["1.2.840.10008.6.1.1"].ContextIdentifierLink);
            }
            finally
            {
                File.Delete(xml);
                File.Delete(html);
            }
        }

        [Test]
        public void ReadXmlUIDs_ResolvesLinkIntoAnotherPartAtURL()
        {
            // A unique folder keeps runs apart. The static URL is saved here so it can be restored
            // in finally.
            string dir = Path.Combine(Path.GetTempPath(), "dicom-" + Guid.NewGuid().ToString("N")), url = DicomReader.URL;
            Directory.CreateDirectory(Path.Combine(dir, "part04"));
            try
            {
                // The part the olink targets is placed at part04/part04.xml under URL, the layout
                // the reader resolves targetdoc PS3.4 to. The section's xml:id matches targetptr.
                File.WriteAllText(Path.Combine(dir, "part04", "part04.xml"), "<book xmlns='http://docbook.org/ns/docbook'><section xml:id='sect_A.4' label='A.4'><title>Verification Service Class</title></section></book>");
                File.WriteAllText(Path.Combine(dir, "part06.xml"), @"<book xmlns='http://docbook.org/ns/docbook'><chapter xml:id='chapter_A'><table xml:id='table_A-1'><thead/><tbody>
                   <tr><td>1.2.840.10008.1.1</td><td>Verification SOP Class</td><td>SOP Class</td><td><olink targetdoc='PS3.4' targetptr='sect_A.4' xrefstyle='select: title'/></td></tr></tbody></table></chapter></book>");
                DicomReader.URL = dir + Path.DirectorySeparatorChar;

                // With xrefstyle "select: title" the reader opens that part and takes the section
                // title as Part, while PartLink stays targetdoc#targetptr.
                var uids = DicomReader.ReadXmlUIDs(Path.Combine(dir, "part06.xml"));
                Assert.AreEqual("Verification Service Class", uids["1.2.840.10008.1.1"].Part);
                Assert.AreEqual("PS3.4#sect_A.4", uids["1.2.840.10008.1.1"].PartLink);
            }
            finally
            {
                // URL is static and shared with other tests, so it is put back.
                DicomReader.URL = url;
                Directory.Delete(dir, true);
            }
        }
    }
}
