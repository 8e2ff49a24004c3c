/*
 * Produces PDFs as byte arrays: it merges PDFs, converts Word, Excel, text and image input into
 * PDF, rasterises PDF pages to images, reads barcodes from images embedded in PDF pages, and
 * overlays a diagonal draft stamp. Work happens on in-memory streams, and each result is taken
 * with ToArray only after the iText document writing it has been closed, since the file is not
 * complete before that. Word conversion is handed to the Word helper. The methods share no state
 * and can be called in any order.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using iTextPdfDocument = iText.Kernel.Pdf.PdfDocument;
using iTextPdfReader = iText.Kernel.Pdf.PdfReader;
using iTextPdfWriter = iText.Kernel.Pdf.PdfWriter;
using iTextPageSize = iText.Kernel.Geom.PageSize;
using iTextRectangle = iText.Kernel.Geom.Rectangle;
using iText.Layout.Element;
using iText.IO.Image;
using Aspose.Words;
using Aspose.Cells;
using TallComponents.PDF.Rasterizer;
using Bitmap = System.Drawing.Bitmap;
using Graphics = System.Drawing.Graphics;
using ImageFormat = System.Drawing.Imaging.ImageFormat;
using Aspose.BarCodeRecognition;
using iText.Kernel.Pdf;
using iText.Kernel.Pdf.Canvas;
using iText.Kernel.Font;
using iText.Kernel.Colors;
using iText.Kernel.Pdf.Extgstate;

namespace BRARETIA.PDF
{
    public static class Helper
    {
        /// <summary>
        /// Empty or missing paths are skipped silently. The selection is lazy, so each file is
        /// checked and read when the merge reaches it; the first file that exists is also read once
        /// before, to see that there is something to merge.
        /// </summary>
        public static byte[] ConcatPDF(IEnumerable<string> pdfFiles, bool ensureEvenPageCount = false)
        {
            // Nothing is read here; paths are only filtered and loaded as the byte overload
            // enumerates the sequence, and a null list stays null so that overload returns an
            // empty array.
            var collection = pdfFiles?.Where(f => !string.IsNullOrEmpty(f) && File.Exists(f)).Select(f => File.ReadAllBytes(f));
            return ConcatPDF(collection, ensureEvenPageCount);
        }
        public static byte[] ConcatPDF(IEnumerable<byte[]> pdfFiles, bool ensureEvenPageCount = false)
        {
            using (var outputStrean = new MemoryStream())
            {
                // A null collection, or one without a non-empty entry, yields an empty byte array,
                // not a PDF, as a document without pages cannot be written.
                if (pdfFiles == null || !pdfFiles.Any(f => f != null && f.Length > 0))
                {
                    return outputStrean.ToArray();
                }
                using (iTextPdfWriter pdfWriter = new iTextPdfWriter(outputStrean))
                {
                    using (iTextPdfDocument pdfDocument = new iTextPdfDocument(pdfWriter))
                    {
                        foreach (var pdfFile in pdfFiles)
                        {
                            if (pdfFile == null || pdfFile.Length == 0)
                            {
                                continue;
                            }
                            using (iTextPdfDocument sourceDocument = new iTextPdfDocument(new iTextPdfReader(new MemoryStream(pdfFile))))
                            {
                                int sourcePageCount = sourceDocument.GetNumberOfPages();
                                // Pages are appended after those already copied, so the output
                                // keeps the order of the input list.
                                sourceDocument.CopyPagesTo(1, sourceDocument.GetNumberOfPages(), pdfDocument);
                                // Padding after each odd source makes every next source start on
                                // an odd page: sources of 3 and 2 pages give 3 pages, a blank,
                                // then 2, six pages in all, with the second source starting on
                                // page 5.
                                if (ensureEvenPageCount && sourcePageCount % 2 != 0)
                                {
                                    // The blank page takes the size of the page just copied, so a
                                    // landscape source is padded with a landscape blank.
                                    iTextRectangle lastPageSize = pdfDocument.GetLastPage().GetPageSize();
                                    pdfDocument.AddNewPage(new iTextPageSize(lastPageSize));
                                }
                            }
                        }
                    }
                }
                // Taken after the writer and document have been disposed, when iText has finished
                // the file; a MemoryStream still allows ToArray once closed.
                return outputStrean.ToArray();
            }
        }

        public static byte[] ConvertWordtoPdf(string wordFile)
        {
            return BRARETIA.Word.Helper.GetPDF(new Aspose.Words.Document(wordFile), false);
        }

        public static byte[] ConvertWordtoPdf(byte[] wordBytes, Aspose.Words.LoadOptions loadOptions = null)
        {
            return BRARETIA.Word.Helper.GetPDF(new Aspose.Words.Document(new MemoryStream(wordBytes), loadOptions), false);
        }

        public static byte[] ConvertWordtoPdf(Aspose.Words.Document wordDocument)
        {
            return BRARETIA.Word.Helper.GetPDF(wordDocument, false);
        }

        public static byte[] ConvertExceltoPdf(string excelFle)
        {
            return ConvertExceltoPdf(new Workbook(excelFle));
        }

        public static byte[] ConvertExceltoPdf(byte[] excelBytes, Aspose.Cells.LoadOptions loadOptions = null)
        {
            return ConvertExceltoPdf(new Workbook(new MemoryStream(excelBytes), loadOptions));
        }

        /// <summary>
        /// Changes the page setup of the given workbook itself before saving, so the caller's
        /// workbook keeps the A4 and fit-to-page settings afterwards.
        /// </summary>
        public static byte[] ConvertExceltoPdf(Workbook workbook)
        {
            foreach (Worksheet worksheet in workbook.Worksheets)
            {
                // Portrait sheets get A4, and any other orientation gets rotated A4.
                if (worksheet.PageSetup.Orientation == PageOrientationType.Portrait)
                {
                    worksheet.PageSetup.PaperSize = PaperSizeType.PaperA4;
                }
                else
                {
                    worksheet.PageSetup.PaperSize = PaperSizeType.PaperA4Rotated;
                }

                // This option specifies that all sheets will be fitted to 1 page wide by 5000 pages tall.
                worksheet.PageSetup.Zoom = 100;
                worksheet.PageSetup.FitToPagesWide = 1;
                // One page wide keeps all columns on a single page width, while the tall limit is
                // high enough that long sheets run on over many pages instead of being shrunk to
                // fit.
                worksheet.PageSetup.FitToPagesTall = 5000;
            }

            PdfSaveOptions options = new PdfSaveOptions();
            options.CreateDirectory = false;
            // With both one-page options off, the fit settings set above decide how sheets are
            // split into pages.
            options.OnePagePerSheet = false;
            options.AllColumnsInOnePagePerSheet = false;

            byte[] pdf = null;
            using (MemoryStream outStream = new MemoryStream())
            {
                workbook.Save(outStream, options);
                pdf = outStream.ToArray();
            }
            return pdf;
        }

        public static byte[] ConvertUnknowntoPdf(string unknownFle, string extrainfo)
        {
            // The page holds extrainfo, two blank lines, then the path after a fixed label.
            StringBuilder builder = new StringBuilder();
            builder.AppendLine(extrainfo);
            builder.AppendLine();
            builder.AppendLine();
            builder.AppendLine($"UnknownFle: {unknownFle}");
            return ConvertTexttoPdf(builder.ToString());
        }

        public static byte[] ConvertTexttoPdf(string text)
        {
            using (MemoryStream outStream = new MemoryStream())
            {
                using (iTextPdfWriter pdfWriter = new iTextPdfWriter(outStream))
                {
                    using (iTextPdfDocument pdfDocument = new iTextPdfDocument(pdfWriter))
                    {
                        using (iText.Layout.Document document = new iText.Layout.Document(pdfDocument))
                        {
                            // All text goes into one paragraph, which iText wraps and carries onto
                            // further pages as needed.
                            document.Add(new iText.Layout.Element.Paragraph(text));
                        }
                    }
                }
                return outStream.ToArray();
            }
        }

        public static byte[] ConvertImagetoPdf(string imageFile)
        {
            return ConvertImagetoPdf(File.ReadAllBytes(imageFile));
        }

        public static byte[] ConvertImagetoPdf(byte[] imageBytes)
        {
            // A4 size in PDF points; with the margin on each side this leaves 555 × 802 for the
            // image.
            const int a4Width = 595;
            const int a4Height = 842;
            const int margin = 20;

            using (var outStream = new MemoryStream())
            {
                using (var pdfWriter = new iText.Kernel.Pdf.PdfWriter(outStream))
                using (var pdfDoc = new iText.Kernel.Pdf.PdfDocument(pdfWriter))
                using (var document = new iText.Layout.Document(pdfDoc))
                {
                    // Calculate available space
                    var availableWidth = a4Width - (2 * margin);
                    var availableHeight = a4Height - (2 * margin);

                    // Create image from bytes
                    var imageData = iText.IO.Image.ImageDataFactory.Create(imageBytes);
                    var imgWidth = imageData.GetWidth();
                    var imgHeight = imageData.GetHeight();
                    // ScaleToFit below scales the image up or down to the available space, so the
                    // position is worked out from the scaled width.
                    imgWidth *= Math.Min(availableWidth / imgWidth, availableHeight / imgHeight);

                    // Calculate position
                    float xPosition = margin;
                    // The image is always anchored at the bottom margin; only the horizontal
                    // position is centred.
                    float yPosition = margin;

                    // Center horizontally if image width is less than the available width
                    if (imgWidth < availableWidth)
                    {
                        // A 300 × 600 image is scaled to 401 × 802 and starts at x = (595 − 401) / 2 = 97.
                        xPosition = (a4Width - imgWidth) / 2;
                    }

                    // Create image element
                    var imageElement = new iText.Layout.Element.Image(imageData)
                        .SetFixedPosition(xPosition, yPosition)
                        .ScaleToFit(availableWidth, availableHeight);

                    document.Add(imageElement);
                }

                return outStream.ToArray();
            }
        }

        /// <summary>
        /// Iterator: nothing is read until enumeration starts, and the source stream stays open
        /// until the enumeration ends or is disposed. Each yielded array is one page encoded in
        /// outputFormat.
        /// </summary>
        public static IEnumerable<byte[]> ConvertPdftoImages(byte[] pdfBytes, ImageFormat outputFormat, int resolutionDPI = 150)
        {
            // Rasterisoi PDF haluttuun muototun ja resoluutioon
            using (var pdfStream = new MemoryStream(pdfBytes))
            {
                TallComponents.PDF.Rasterizer.Document tallDoc = new TallComponents.PDF.Rasterizer.Document(pdfStream);

                foreach (var xpage in tallDoc.Pages)
                {
                    // PDF sizes are in points of 1/72 inch, so 150 DPI gives a scale of about
                    // 2.083 and an A4 page of 595 × 842 points becomes 1239 × 1754 pixels after
                    // truncation.
                    float scale = resolutionDPI / 72.0f;
                    int width = (int)(scale * xpage.Width);
                    int height = (int)(scale * xpage.Height);

                    using (Bitmap pageBitmap = new Bitmap(width, height))
                    using (Graphics graphics = Graphics.FromImage(pageBitmap))
                    {
                        graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                        // Scaling the graphics lets the page draw in points while filling the
                        // larger pixel bitmap.
                        graphics.ScaleTransform(scale, scale);
                        xpage.Draw(graphics);
                        using (MemoryStream imageStream = new MemoryStream())
                        {
                            pageBitmap.Save(imageStream, outputFormat);
                            // The bitmap, graphics and image stream are disposed only when the
                            // caller moves to the next page or stops enumerating.
                            yield return imageStream.ToArray();
                        }
                    }
                }
            }
        }

        public static IEnumerable<string> ReadBarcodes(byte[] pdfBytes)
        {
            List<string> barcodes = new List<string>();
            // Null or empty input yields an empty list instead of an exception.
            if (pdfBytes == null || pdfBytes.Length <= 0)
            {
                return barcodes;
            }
            using (iText.Kernel.Pdf.PdfDocument document = new iText.Kernel.Pdf.PdfDocument(new iText.Kernel.Pdf.PdfReader(new MemoryStream(pdfBytes))))
            {
                // kierretaan sivut
                for (int i = 1; i <= document.GetNumberOfPages(); i++)
                {
                    // Haetaan sivun resurssit
                    iText.Kernel.Pdf.PdfResources resources = document.GetPage(i).GetResources();

                    // Tarkistetaan onko ne olemassa
                    if (resources == null || resources.GetResource(iText.Kernel.Pdf.PdfName.XObject) == null)
                    {
                        continue;
                    }

                    // Haetaan sivun XObject
                    iText.Kernel.Pdf.PdfDictionary xObjects = resources.GetResource(iText.Kernel.Pdf.PdfName.XObject);

                    // Tarkistetaan onko ne olemassa
                    if (xObjects == null)
                    {
                        continue;
                    }

                    // Kierretaan XObjektit
                    foreach (PdfName key in xObjects.KeySet())
                    {
                        // Haetaan XObjekti
                        iText.Kernel.Pdf.PdfDictionary xObject = xObjects.GetAsDictionary(key);

                        // Varmistetaan etta kyseessa on kuva
                        if (!xObject.GetAsName(iText.Kernel.Pdf.PdfName.Subtype).Equals(iText.Kernel.Pdf.PdfName.Image))
                        {
                            continue;
                        }

                        // Haetaan kuvan tiedot: the image XObject is itself the stream
                        iText.Kernel.Pdf.PdfStream imageBytesStream = xObjects.GetAsStream(key);

                        if (imageBytesStream == null)
                        {
                            continue;
                        }
                        // Pistetaan kuva bytemuotoon
                        using (MemoryStream outStream = new MemoryStream(imageBytesStream.GetBytes()))
                        using (BarCodeReader reader = new BarCodeReader(outStream))
                        {
                            // Luetaan barcodet kuvasta
                            while (reader.Read())
                            {
                                // Each Read moves to the next barcode found in the image, so one
                                // image can add several codes, while blank code texts are dropped.
                                string barcode = reader.GetCodeText();

                                // Lisataan barcodet kokoelmaan
                                if (!string.IsNullOrWhiteSpace(barcode))
                                {
                                    barcodes.Add(barcode);
                                }
                            }
                        }
                    }
                }

                // return tulos
                return barcodes;
            }
        }
        
        /// <summary>
        /// Lisaa PDF:n sivuille toistuva "Entwurf" leima
        /// </summary>
        /// <param name="pdfBytes">PDF bytet</param>
        /// <returns>PDF bytet leimaoksen kanssa</returns>
        public static byte[] EntwurfEinblenden(byte[] pdfBytes, string entwurfText = "Entwurf")
        {
            try
            {
                // Null or empty input is returned as it is, and any failure below is logged and
                // turns into a null result, so callers must handle both.
                if (pdfBytes == null || pdfBytes.Length == 0)
                {
                    return pdfBytes;
                }
                // Splitataan text linefeedien perusteella
                string[] entwurfLines = entwurfText.Replace("\r\n", "\n").Replace("\r", "\n").Split('\n');
                // Luodaan resursit
                using (var inputStream = new MemoryStream(pdfBytes))
                using (var outputStream = new MemoryStream())
                using (var reader = new iTextPdfReader(inputStream))
                using (var writer = new iTextPdfWriter(outputStream))
                using (var document = new iTextPdfDocument(reader, writer))
                {
                    // Fontti leimaukseen
                    PdfFont font = PdfFontFactory.CreateFont("Helvetica-Bold");

                    // Loopataan sivut
                    for (int i = 1; i <= document.GetNumberOfPages(); i++)
                    {
                        // Sivu
                        var page = document.GetPage(i);
                        var pageSize = page.GetPageSize();
                        float pageWidth = pageSize.GetWidth();
                        float pageHeight = pageSize.GetHeight();
                        // Canvas sivulle
                        var pdfCanvas = new PdfCanvas(page);

                        // Taustan vaalennus leimauksen edella
                        pdfCanvas.SaveState()
                                 .SetExtGState(new PdfExtGState()
                                    .SetFillOpacity(0.4f))
                                 .SetFillColor(ColorConstants.LIGHT_GRAY)
                                 .Rectangle(0, 0, pageWidth, pageHeight)
                                 .Fill()
                                 .RestoreState();

                        // Lasketaan diagonaalisen viivan kulmat ja pituus
                        float startX = pageWidth * 0.2f;
                        // The stamp runs along the diagonal from 20% to 80% of each side; on A4
                        // (595 × 842) that is from (119, 168.4) to (476, 673.6), a length of about
                        // 618.6 at about 54.8 degrees.
                        float startY = pageHeight * 0.2f;
                        float endX = pageWidth - startX;
                        float endY = pageHeight - startY;

                        float diagonalWidth = endX - startX;
                        float diagonalHeight = endY - startY;
                        float diagonalLength = (float)Math.Sqrt(diagonalWidth * diagonalWidth + diagonalHeight * diagonalHeight);
                        float diagonalAngle = (float)Math.Atan2(diagonalHeight, diagonalWidth);

                        // Lasketaan fontin enimmaiskoko (mahdollisimman leveas!)
                        float diagonalCos = (float)Math.Cos(diagonalAngle);
                        float diagonalSin = (float)Math.Sin(diagonalAngle);

                        float maxTextWidth = entwurfLines.Length > 0 ? (float)entwurfLines.Max(z => font.GetWidth(z, 1)) : 0;
                        float fontSize = maxTextWidth > 0 ? diagonalLength / maxTextWidth : 12;

                        float lineSpacingMultiplier = 1.2f;

                        // Lasketaan koko teksti-blockin pituus ja leveys
                        float entwurfLineSpacing = fontSize * lineSpacingMultiplier;

                        float textBlockWidth = entwurfLines.Length > 0 ? (float)entwurfLines.Max(z => font.GetWidth(z, 1)) * fontSize : 0;
                        float entwurfBlockCenterX = pageWidth / 2;
                        float entwurfBlockCenterY = pageHeight / 2;
                        // Shifts the first baseline off the diagonal so the block is centred
                        // across it: one line gives -fontSize/2, putting the baseline half a size
                        // below the diagonal so the letters straddle it, and each extra line moves
                        // the start up by half a line spacing.
                        float startBlockOffset = ((entwurfLines.Length - 1) * entwurfLineSpacing - fontSize) / 2;
                        float halfBlockWidth = -textBlockWidth / 2;

                        // The start point is the page centre moved back half the block width along
                        // the diagonal (cos, sin) and by startBlockOffset along its perpendicular
                        // (-sin, cos).
                        float startXBlock = entwurfBlockCenterX + halfBlockWidth * diagonalCos - startBlockOffset * diagonalSin;
                        float startYBlock = entwurfBlockCenterY + halfBlockWidth * diagonalSin + startBlockOffset * diagonalCos;

                        // Kuvan begin	
                        pdfCanvas.SaveState();
                        pdfCanvas.SetExtGState(new PdfExtGState().SetFillOpacity(0.4f));
                        pdfCanvas.SetFillColor(ColorConstants.RED);

                        // Aloitetaan teksti
                        pdfCanvas.BeginText();
                        pdfCanvas.SetFontAndSize(font, fontSize);
                        // The text matrix rotates text space by the diagonal angle and puts its
                        // origin at the block start, so ShowText runs along the diagonal.
                        pdfCanvas.SetTextMatrix(diagonalCos, diagonalSin, -diagonalSin, diagonalCos, startXBlock, startYBlock);
                        pdfCanvas.ShowText(entwurfLines[0]);

                        // Jatkolinjat maaritelyn mukaan!
                        for (int j = 1; j < entwurfLines.Length; j++)
                        {
                            // MoveText works in the rotated text space, so each following line
                            // steps perpendicular to the diagonal, not straight down the page.
                            pdfCanvas.MoveText(0, -entwurfLineSpacing);
                            pdfCanvas.ShowText(entwurfLines[j]);
                        }
                        pdfCanvas.EndText();
                        pdfCanvas.RestoreState();
                    }
                    // Suljetaan PDF document, varmistaa etta tiedot on kirjoitettu
                    document.Close();
                    return outputStream.ToArray();
                }
            }
            catch (Exception e)
            {
                // Any failure, such as unreadable PDF bytes, is logged as a warning and reported
                // to the caller as null.
                BRARETIA.IO.Log.Log.Warning("EntwurfEinblenden excepted", e);
                return null;
            }
        }
    }
}
