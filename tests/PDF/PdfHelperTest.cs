/*
 * Exercises the PDF helper end to end: it builds small PDFs from text, Word, Excel, images and
 * files, merges them, renders pages to bitmaps, reads QR codes and stamps a draft watermark. Each
 * result is opened again with PdfPig and checked by page count, page words, letter positions or
 * image bounds. Three private helpers do the reading back and the image encoding for every test.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using NUnit.Framework;
using UglyToad.PdfPig;
using PdfHelper = BRARETIA.PDF.Helper;

namespace BRARETIA.PDF.Tests
{
    /// <summary>
    /// PDF.Helper: merging, converting to PDF, pages to images, barcodes and the draft stamp, read back
    /// with PdfPig.
    /// </summary>
    [TestFixture]
    public class PdfHelperTest
    {
        /// <summary>
        /// Joins the words of one 1-based page with single spaces, so a blank page yields an empty
        /// string.
        /// </summary>
        private static string Words(byte[] pdf, int page = 1)
        {
            using (var doc = PdfDocument.Open(pdf))
                return string.Join(" ", doc.GetPage(page).GetWords().Select(w => w.Text));
        }

        private static int Pages(byte[] pdf)
        {
            using (var doc = PdfDocument.Open(pdf))
                return doc.NumberOfPages;
        }

        /// <summary>
        /// Takes ownership of the bitmap and disposes it after encoding, so callers pass a fresh
        /// bitmap and must not use it afterwards.
        /// </summary>
        private static byte[] Picture(Bitmap bitmap, ImageFormat format)
        {
            using (bitmap)
            using (var ms = new MemoryStream())
            {
                bitmap.Save(ms, format);
                return ms.ToArray();
            }
        }

        [Test]
        public void ConcatPDF_PadsOddSourcesWithABlankPage()
        {
            byte[] one = PdfHelper.ConvertTexttoPdf("eins");
            byte[] two = PdfHelper.ConcatPDF(new[] { PdfHelper.ConvertTexttoPdf("zwei"), PdfHelper.ConvertTexttoPdf("drei") });
            string file = Path.GetTempFileName();
            try
            {
                File.WriteAllBytes(file, one);

                // The one-page file is padded to two pages because the flag is true. The empty
                // path and the nonexistent temp path are skipped. The same file then adds two more
                // pages, giving 4, with the blank pad page at 2 and "eins" again at 3.
                byte[] merged = PdfHelper.ConcatPDF(new[] { file, "", Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf"), file }, true);
                Assert.AreEqual(4, Pages(merged));
                Assert.AreEqual("", Words(merged, 2));
                Assert.AreEqual("eins", Words(merged, 3));
            }
            finally
            {
                File.Delete(file);
            }

            // Without padding, one page plus the two pages of the earlier merge gives 3, and the
            // null entry adds nothing.
            Assert.AreEqual(3, Pages(PdfHelper.ConcatPDF(new[] { one, null, two }, false)));
            // Null, empty or unreadable inputs yield a zero-length array rather than null.
            Assert.AreEqual(0, PdfHelper.ConcatPDF((byte[][])null).Length);
            Assert.AreEqual(0, PdfHelper.ConcatPDF(new[] { null, new byte[0] }).Length);
            Assert.AreEqual(0, PdfHelper.ConcatPDF(new[] { "", Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".pdf") }).Length);
        }

        [Test]
        public void Convert_WordExcelTextAndUnknown()
        {
            var ms = new MemoryStream();
            BRARETIA.Word.Helper.CreateDocument("Arztbrief").Save(ms, Aspose.Words.SaveFormat.Doc);
            Assert.AreEqual("Arztbrief", Words(PdfHelper.ConvertWordtoPdf(ms.ToArray())));

            var workbook = new Aspose.Cells.Workbook();
            workbook.Worksheets[0].Cells[0, 0].PutValue("Zelle");
            StringAssert.Contains("Zelle", Words(PdfHelper.ConvertExceltoPdf(workbook)));
            Assert.AreEqual(Aspose.Cells.PaperSizeType.PaperA4, workbook.Worksheets[0].PageSetup.PaperSize);
            Assert.AreEqual(1, workbook.Worksheets[0].PageSetup.FitToPagesWide);

            // The fallback page carries the info text followed by the label and the file name.
            Assert.AreEqual("Info UnknownFle: brief.xyz", Words(PdfHelper.ConvertUnknowntoPdf("brief.xyz", "Info")));
        }

        [Test]
        public void ConvertImagetoPdf_FitsTheImageInsideTheMargins()
        {
            // A4 is 595 points wide, and 20-point margins leave 555. An 800×400 image scales to
            // 555 × 277.5 and sits on the bottom margin at 20.
            byte[] pdf = PdfHelper.ConvertImagetoPdf(Picture(new Bitmap(800, 400), ImageFormat.Png));

            using (var doc = PdfDocument.Open(pdf))
            {
                var image = doc.GetPage(1).GetImages().Single();
                Assert.AreEqual(20, image.Bounds.Left, 0.5);
                Assert.AreEqual(20, image.Bounds.Bottom, 0.5);
                Assert.AreEqual(555, image.Bounds.Width, 0.5);
                Assert.AreEqual(277.5, image.Bounds.Height, 0.5);
            }
        }

        [Test]
        public void ConvertImagetoPdf_CentresTheScaledImage()
        {
            // A 300×150 image scales up until it is width-bound at 555. A 300×600 image is
            // height-bound instead: 842 − 40 = 802 high, so 802 × 300/600 = 401 wide, centred at
            // (595 − 401)/2 = 97.
            foreach (var (bitmap, left, width) in new[] { (new Bitmap(300, 150), 20.0, 555.0), (new Bitmap(300, 600), 97.0, 401.0) })
                using (var doc = PdfDocument.Open(PdfHelper.ConvertImagetoPdf(Picture(bitmap, ImageFormat.Png))))
                {
                    var image = doc.GetPage(1).GetImages().Single();
                    Assert.AreEqual(left, image.Bounds.Left, 0.5);
                    Assert.AreEqual(width, image.Bounds.Width, 0.5);
                    Assert.AreEqual(20, image.Bounds.Bottom, 0.5);
                }
        }

        [Test]
        public void ConvertPdftoImages_OneImagePerPage()
        {
            byte[] pdf = PdfHelper.ConcatPDF(new[] { PdfHelper.ConvertTexttoPdf("Seite"), PdfHelper.ConvertTexttoPdf("Seite") });

            var images = PdfHelper.ConvertPdftoImages(pdf, ImageFormat.Png).ToList();

            Assert.AreEqual(2, images.Count);
            using (var bitmap = new Bitmap(new MemoryStream(images[0])))
            {
                // These sizes match an A4 page rendered at about 150 dpi.
                Assert.AreEqual(1239, bitmap.Width);
                Assert.AreEqual(1754, bitmap.Height);
                // the text is drawn near the top left corner
                Assert.IsTrue(Enumerable.Range(70, 60).Any(x => Enumerable.Range(70, 40).Any(y => bitmap.GetPixel(x, y).R < 128)));
            }
        }

        [Test]
        public void ReadBarcodes_ReadsJpegImages()
        {
            // The writer returns 32-bit pixels whose row length is exactly width × 4. That matches
            // the stride of a Format32bppRgb bitmap, so one Marshal.Copy fills the whole image.
            var pixels = new ZXing.BarcodeWriterPixelData { Format = ZXing.BarcodeFormat.QR_CODE, Options = new ZXing.Common.EncodingOptions { Width = 200, Height = 200 } }.Write("BRARETIA-4711");
            var bitmap = new Bitmap(pixels.Width, pixels.Height, PixelFormat.Format32bppRgb);
            var data = bitmap.LockBits(new Rectangle(0, 0, pixels.Width, pixels.Height), ImageLockMode.WriteOnly, PixelFormat.Format32bppRgb);
            Marshal.Copy(pixels.Pixels, 0, data.Scan0, pixels.Pixels.Length);
            bitmap.UnlockBits(data);

            // JPEG is used so the barcode must still decode after lossy compression inside the
            // PDF.
            CollectionAssert.AreEqual(new[] { "BRARETIA-4711" }, PdfHelper.ReadBarcodes(PdfHelper.ConvertImagetoPdf(Picture(bitmap, ImageFormat.Jpeg))).ToArray());
            // A page with only text and a null input both yield an empty sequence, not an
            // exception.
            CollectionAssert.IsEmpty(PdfHelper.ReadBarcodes(PdfHelper.ConvertTexttoPdf("kein Bild")));
            CollectionAssert.IsEmpty(PdfHelper.ReadBarcodes(null));
        }

        [Test]
        public void EntwurfEinblenden_StampsEveryPage()
        {
            byte[] pdf = PdfHelper.ConcatPDF(new[] { PdfHelper.ConvertTexttoPdf("Befund"), PdfHelper.ConvertTexttoPdf("Befund") });

            byte[] stamped = PdfHelper.EntwurfEinblenden(pdf, "Entwurf\nnicht freigegeben");

            Assert.AreEqual(2, Pages(stamped));
            using (var doc = PdfDocument.Open(stamped))
            {
                // "Befund" has no capital E, so the single E found on page 2 proves the stamp
                // reaches pages past the first.
                var letters = doc.GetPage(2).Letters.Where(l => l.Value == "E").ToList();
                Assert.AreEqual(1, letters.Count);
                // along the diagonal of the page, about 54.8°
                var e = letters[0];
                // The page diagonal is atan(842/595) ≈ 54.8°, measured along the E's baseline.
                Assert.AreEqual(54.8, Math.Atan2(e.EndBaseLine.Y - e.StartBaseLine.Y, e.EndBaseLine.X - e.StartBaseLine.X) * 180 / Math.PI, 0.5);
                // The newline in the stamp text appears in no letter, so the two lines read back
                // joined without a space.
                StringAssert.Contains("Entwurfnicht freigegeben", string.Concat(doc.GetPage(2).Letters.Select(l => l.Value)));
            }

            // A null document, a null stamp text or bytes that are not a PDF each return null.
            Assert.IsNull(PdfHelper.EntwurfEinblenden(null));
            Assert.IsNull(PdfHelper.EntwurfEinblenden(pdf, null));
            Assert.IsNull(PdfHelper.EntwurfEinblenden(new byte[] { 1, 2, 3 }));
        }
    }
}
