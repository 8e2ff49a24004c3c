/*
 * Builds Word templates in memory with DocumentBuilder, saves them as Doc bytes and fills them
 * through Word.Helper. The results are read back as text, bookmarks, shapes, HTML, MIME text or
 * PDF pages through PdfPig. Auftrag supplies the data: plain values, a list for loop sections, an
 * image for a picture bookmark, and a Praxis that resolves its own members. Save and Text are the
 * byte round trip the fill tests go through. Most error cases come back as a document holding a
 * message, while GetPDF and GetMailMessageBody return null.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Aspose.Words;
using NUnit.Framework;
using UglyToad.PdfPig;
using WordHelper = BRARETIA.Word.Helper;

namespace BRARETIA.Word.Tests
{
    /// <summary>
    /// Word.Helper: filling templates (placeholders, sections, bookmarks), merging, PDF and HTML output,
    /// and the template helpers. The templates are written with DocumentBuilder and saved as the
    /// library saves them.
    /// </summary>
    [TestFixture]
    public class WordHelperTest
    {
        /// <summary>
        /// Row type for the loop sections and for CreateTemplate: one string property and one
        /// decimal property.
        /// </summary>
        public class Position
        {
            public string Name { get; set; }
            public decimal Preis { get; set; }
        }

        public class Auftrag
        {
            /// <summary>
            /// These defaults are the data the fill tests expect. Logo is a blank 40 by 20 bitmap,
            /// and that size shows in the HTML check later.
            /// </summary>
            public string Kunde { get; set; } = "Müller";
            public DateTime Datum { get; set; } = new DateTime(2024, 3, 5);
            public bool Eilig { get; set; } = true;
            public List<Position> Positionen { get; set; } = new List<Position> { new Position { Name = "Apfel", Preis = 1.5m }, new Position { Name = "Birne", Preis = 2.25m } };
            public ACL.Imaging.Image Logo { get; set; } = new ACL.Imaging.Image(new Bitmap(40, 20));
            public Praxis Praxis { get; set; } = new Praxis();
        }

        /// <summary>Resolves its values itself, as IBookmarkResolvable allows.</summary>
        public class Praxis : IBookmarkResolvable
        {
            /// <summary>
            /// Any other name returns NotFound, so only Praxis.Ort resolves, to Bremen.
            /// </summary>
            public object GetResolvedValue(object obj, string name) => name == "Ort" ? "Bremen" : ACL.Sys.Latebound.NotFound;
        }

        /// <summary>
        /// Saves in the binary Doc format; each template passes through these bytes before the
        /// helper sees it.
        /// </summary>
        private static byte[] Save(Document doc)
        {
            var ms = new MemoryStream();
            doc.Save(ms, SaveFormat.Doc);
            return ms.ToArray();
        }

        /// <summary>
        /// Returns the plain text of a Doc byte array. Paragraphs end in \r\n, which the tests
        /// split on.
        /// </summary>
        private static string Text(byte[] doc) => new Document(new MemoryStream(doc)).ToString(SaveFormat.Text);

        /// <summary>
        /// Wraps text in a named bookmark and ends the paragraph, so each bookmark sits on its own
        /// line.
        /// </summary>
        private static void Bookmark(DocumentBuilder builder, string name, string text)
        {
            builder.StartBookmark(name);
            builder.Write(text);
            builder.EndBookmark(name);
            builder.Writeln();
        }

        [Test]
        public void ReplaceBookmarks_FillsPlaceholdersAndSections()
        {
            var doc = new Document();
            var builder = new DocumentBuilder(doc);
            // A format may follow the name after a colon, and a dotted path reaches into Praxis.
            builder.Writeln("Kunde: ${Kunde} am ${Datum:dd.MM.yyyy} in ${Praxis.Ort}");
            // StartLoop and EndLoop repeat the enclosed lines once per item, with ${Name} read
            // from that item. LastStart and EndLast output only the last item.
            builder.Writeln("${StartLoop:Positionen}");
            builder.Writeln("- ${Name}: ${Preis:N2}");
            builder.Writeln("${EndLoop:Positionen}");
            builder.Writeln("${LastStart:Positionen}");
            builder.Writeln("Letzte: ${Name}");
            builder.Writeln("${EndLast:Positionen}");
            // If and IfNot keep or drop their lines by the boolean Eilig. Eilig is true, so only
            // EILIG remains.
            builder.Writeln("${If:Eilig}");
            builder.Writeln("EILIG");
            builder.Writeln("${EndIf:Eilig}");
            builder.Writeln("${IfNot:Eilig}");
            builder.Writeln("normal");
            builder.Writeln("${EndIfNot:Eilig}");
            // An index path picks the second item, and an unknown name writes <not found>.
            builder.Writeln("Zweite: ${Positionen[1].Name}, fehlt: ${Unbekannt}");

            Assert.IsTrue(WordHelper.TryReplaceBookmarks(Save(doc), new Auftrag(), out byte[] result));

            var lines = Text(result).Split(new[] { "\r\n" }, StringSplitOptions.None);
            // Blank lines left by the tag lines are filtered out. N2 yields 1,50 and 2,25, with a
            // comma as the decimal separator.
            CollectionAssert.AreEqual(new[] { "Kunde: Müller am 05.03.2024 in Bremen", "- Apfel: 1,50", "- Birne: 2,25", "Letzte: Birne", "EILIG", "Zweite: Birne, fehlt: <not found>" }, lines.Where(l => l.Length > 0).ToArray());
        }

        [Test]
        public void ReplaceBookmarks_FillsBookmarks()
        {
            var doc = new Document();
            var builder = new DocumentBuilder(doc);
            // A bookmark whose text is Datum:yyyy is filled from Datum with the format yyyy,
            // giving 2024.
            Bookmark(builder, "Datum", "Datum:yyyy");
            // The loop1_ bookmark repeats its content for each item of Positionen, and the inner
            // Name bookmark is filled from each item: [Apfel][Birne].
            builder.StartBookmark("loop1_Positionen");
            builder.Write("[");
            builder.StartBookmark("Name");
            builder.Write("Name");
            builder.EndBookmark("Name");
            builder.Write("]");
            builder.EndBookmark("loop1_Positionen");
            builder.Writeln();
            // The permanent1_ prefix keeps this bookmark in the result, while its text becomes the
            // value of Kunde.
            Bookmark(builder, "permanent1_Kunde", "alt");
            // Logo:30x15 puts the image where the bookmark was; the HTML check below still expects
            // width 40 and height 20.
            Bookmark(builder, "Logo", "Logo:30x15");
            // Word uses _GoBack itself, and like the other plain bookmarks it is gone from the
            // result.
            Bookmark(builder, "_GoBack", "");

            byte[] result = WordHelper.ReplaceBookmarks(Save(doc), new Auftrag());

            var filled = new Document(new MemoryStream(result));
            var lines = filled.ToString(SaveFormat.Text).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            CollectionAssert.AreEqual(new[] { "2024", "[Apfel][Birne]", "Müller" }, lines);
            // Only the permanent bookmark stays; the image took the place of its bookmark.
            CollectionAssert.AreEqual(new[] { "permanent1_Kunde" }, filled.Range.Bookmarks.Select(b => b.Name).ToArray());
            // The one shape is the inserted logo.
            Assert.AreEqual(1, filled.GetChildNodes(NodeType.Shape, true).Count);
            Assert.IsTrue(WordHelper.GetHTML(filled).Contains("width=\"40\" height=\"20\""));
        }

        [Test]
        public void TryReplaceBookmarks_ErrorPaths()
        {
            // No template: the "does not exist" document.
            Assert.IsFalse(WordHelper.TryReplaceBookmarks(new byte[0], new Auftrag(), out byte[] result));
            // Empty bytes count as no template, and the result is a document holding that message.
            StringAssert.StartsWith("Die Vorlagendatei existiert nicht.", Text(result));

            // Overlapping bookmarks: the template comes back unfilled.
            var doc = new Document();
            var builder = new DocumentBuilder(doc);
            builder.StartBookmark("Kunde");
            builder.Write("Kunde ");
            // Datum starts before Kunde ends, so the two bookmarks overlap.
            builder.StartBookmark("Datum");
            builder.EndBookmark("Kunde");
            builder.Write("Datum");
            builder.EndBookmark("Datum");
            Assert.IsFalse(WordHelper.TryReplaceBookmarks(Save(doc), new Auftrag(), out result));
            // On this failure the result holds the template text unfilled.
            StringAssert.StartsWith("Kunde Datum", Text(result));

            // A section without its end tag leaves a hint and drops the rest.
            doc = new Document();
            builder = new DocumentBuilder(doc);
            builder.Writeln("${StartLoop:Positionen}");
            builder.Writeln("${Name}");
            // This still returns true: the missing end tag is reported in the document text, and
            // the loop content is gone.
            Assert.IsTrue(WordHelper.TryReplaceBookmarks(Save(doc), new Auftrag(), out result));
            Assert.AreEqual("Can't find 'ENDLOOP:Positionen'", Text(result).Trim());
        }

        [Test]
        public void Concat_Duplex_PadsEachPartToEvenPages()
        {
            // With duplex on, each one-page part gets a blank page added, giving two sections and
            // four pages.
            var merged = WordHelper.Concat(new List<Document> { WordHelper.CreateDocument("Eins"), WordHelper.CreateDocument("Zwei") }, true);

            Assert.AreEqual(2, merged.Sections.Count);
            Assert.AreEqual(4, merged.PageCount);
            StringAssert.StartsWith("Eins", merged.ToString(SaveFormat.Text));

            var doc = WordHelper.CreateDocument("x");
            // A page is added only when the count is odd, so the second call leaves the count at
            // 2.
            WordHelper.MakePageCountEven(doc);
            Assert.AreEqual(2, doc.PageCount);
            WordHelper.MakePageCountEven(doc);
            Assert.AreEqual(2, doc.PageCount);

            // Bytes that are no document give the error document.
            StringAssert.StartsWith("Fehler beim Erzeugen der Datei.", Text(WordHelper.Concat(new List<byte[]> { new byte[] { 1, 2, 3 } }, false)));
        }

        [Test]
        public void GetPDF_MergesDocuments()
        {
            // Two documents with duplex off give two pages, and page 2 holds the second text.
            byte[] pdf = WordHelper.GetPDF(new List<byte[]> { Save(WordHelper.CreateDocument("Erste Seite")), Save(WordHelper.CreateDocument("Zweite Seite")) }, false);

            using (var read = PdfDocument.Open(pdf))
            {
                Assert.AreEqual(2, read.NumberOfPages);
                StringAssert.Contains("Zweite Seite", string.Join(" ", read.GetPage(2).GetWords().Select(w => w.Text)));
            }
            // Bytes that are not a document give null here, not an error document.
            Assert.IsNull(WordHelper.GetPDF(new byte[] { 1, 2, 3 }));
        }

        [Test]
        public void GetPDF_Duplex_PadsEachDocumentToEvenPages()
        {
            // The page breaks make the second document three pages long.
            var documents = new List<Document> { WordHelper.CreateDocument("Eins"), WordHelper.CreateDocument("A" + ControlChar.PageBreak + "B" + ControlChar.PageBreak + "C") };
            Assert.AreEqual(3, documents[1].PageCount);

            // Duplex pads 1 page to 2 and 3 pages to 4, so the PDF has six pages.
            using (var read = PdfDocument.Open(WordHelper.GetPDF(documents, true)))
                Assert.AreEqual(6, read.NumberOfPages);
        }

        [Test]
        public void GetMailMessageBody_EmbedsImages()
        {
            // The angle brackets in the text must come out escaped in the HTML.
            var doc = WordHelper.CreateDocument("Hallo <Welt>");
            new DocumentBuilder(doc).InsertImage(new Bitmap(8, 4), 8, 4);

            // Images are inlined as base64 PNG data URIs, and bytes that are not a document give
            // null.
            string html = WordHelper.GetMailMessageBody(Save(doc));

            StringAssert.Contains("Hallo &lt;Welt&gt;", html);
            StringAssert.Contains("src=\"data:image/png;base64,", html);
            // GetMHTML returns MIME text.
            StringAssert.StartsWith("MIME-Version: 1.0", WordHelper.GetMHTML(doc));
            Assert.IsNull(WordHelper.GetMailMessageBody(new byte[] { 1, 2, 3 }));
        }

        [Test]
        public void CreateTemplate_BookmarksEachProperty()
        {
            // CreateTemplate writes a label and a bookmark for each public property, in
            // declaration order.
            var template = WordHelper.CreateTemplate(typeof(Position));

            CollectionAssert.AreEqual(new[] { "Name", "Preis" }, template.Range.Bookmarks.Select(b => b.Name).ToArray());
            var filled = Text(WordHelper.ReplaceBookmarks(Save(template), new Position { Name = "Apfel", Preis = 2 }));
            // The label is followed by the value in its own paragraph.
            StringAssert.Contains("Name: \r\nApfel\r\n", filled);

            var styles = WordHelper.GetParagraphStyles(Save(template));
            // Each style entry shows its index, the style name and the paragraph text, which here
            // is the type name.
            Assert.AreEqual("[0] 'Normal' Position\r\n", styles[0].ToString());
            // Each property is written as [Name:Value] followed by Environment.NewLine.
            Assert.AreEqual("[Name:Apfel]" + Environment.NewLine + "[Preis:2]" + Environment.NewLine, WordHelper.GetAllPublicProperties(new Position { Name = "Apfel", Preis = 2 }));
        }
    }
}
