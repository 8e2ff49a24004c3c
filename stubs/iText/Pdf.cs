// Stand-in for iText 7 (iText.Kernel.Pdf, iText.Kernel.Geom): documents, pages and PDF objects, handing
// the work to PDFsharp 6. A document opened from a reader alone is read (its pages can be copied), one
// with a writer is written to the writer's stream when it is closed, one with both is changed.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using PdfSharp.Drawing;
using PdfSharp.Pdf.IO;
using Sharp = PdfSharp.Pdf;

namespace iText.Kernel.Pdf
{
    public class PdfWriter : IDisposable
    {
        internal readonly Stream Stream;

        public PdfWriter(Stream os)
        {
            Stream = os;
        }

        /// <summary>
        /// This stub leaves the stream open, unlike iText, where closing a PdfWriter also closes
        /// its output stream.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class PdfReader : IDisposable
    {
        internal readonly Stream Stream;

        public PdfReader(Stream @is)
        {
            Stream = @is;
        }

        /// <summary>
        /// This stub leaves the stream open, unlike iText, where closing a PdfReader also closes
        /// its source.
        /// </summary>
        public void Dispose()
        {
        }
    }

    public class PdfDocument : IDisposable
    {
        internal readonly Sharp.PdfDocument Pdf;
        private readonly PdfWriter writer;
        private readonly Dictionary<Sharp.PdfPage, PdfPage> pages = new Dictionary<Sharp.PdfPage, PdfPage>();
        internal readonly List<Canvas.PdfCanvas> Canvases = new List<Canvas.PdfCanvas>();
        private bool closed;

        public PdfDocument(PdfWriter writer)
        {
            Pdf = new Sharp.PdfDocument();
            this.writer = writer;
        }

        public PdfDocument(PdfReader reader)
        {
            Pdf = PdfSharp.Pdf.IO.PdfReader.Open(reader.Stream, PdfDocumentOpenMode.Import);
        }

        public PdfDocument(PdfReader reader, PdfWriter writer)
        {
            Pdf = PdfSharp.Pdf.IO.PdfReader.Open(reader.Stream, PdfDocumentOpenMode.Modify);
            this.writer = writer;
        }

        public int GetNumberOfPages() => Pdf.PageCount;

        /// <summary>Pages count from 1.</summary>
        public PdfPage GetPage(int pageNum) => Wrap(Pdf.Pages[pageNum - 1]);

        public PdfPage GetLastPage() => Pdf.PageCount == 0 ? null : GetPage(Pdf.PageCount);

        public PdfPage AddNewPage(Geom.PageSize pageSize)
        {
            var page = Pdf.AddPage();
            page.Width = XUnit.FromPoint(pageSize.GetWidth());
            page.Height = XUnit.FromPoint(pageSize.GetHeight());
            return Wrap(page);
        }

        public PdfPage AddNewPage() => AddNewPage(Geom.PageSize.A4);

        /// <summary>Copies the pages pageFrom to pageTo (from 1, both included) to the end of toDocument.</summary>
        public IList<PdfPage> CopyPagesTo(int pageFrom, int pageTo, PdfDocument toDocument)
        {
            var copied = new List<PdfPage>();
            for (int i = pageFrom; i <= pageTo; i++)
                copied.Add(toDocument.Wrap(toDocument.Pdf.AddPage(Pdf.Pages[i - 1])));
            return copied;
        }

        /// <summary>Writes the document to the writer's stream (the stream stays open); a document without pages cannot be written.</summary>
        public void Close()
        {
            if (closed)
                return;
            closed = true;
            foreach (var canvas in Canvases)
                canvas.Release();
            // The writer's stream is never closed here, unlike iText, whose PdfDocument closes the
            // writer and its stream on Close by default.
            if (writer != null)
            {
                if (Pdf.PageCount == 0)
                    throw new InvalidOperationException("Document has no pages.");
                Pdf.Save(writer.Stream, false);
            }
        }

        public void Dispose() => Close();

        private PdfPage Wrap(Sharp.PdfPage page)
        {
            if (!pages.TryGetValue(page, out var wrapper))
                pages[page] = wrapper = new PdfPage(this, page);
            return wrapper;
        }
    }

    public class PdfPage
    {
        internal readonly PdfDocument Document;
        internal readonly Sharp.PdfPage Page;

        internal PdfPage(PdfDocument document, Sharp.PdfPage page)
        {
            Document = document;
            Page = page;
        }

        public Geom.Rectangle GetPageSize()
        {
            var box = Page.MediaBox;
            return new Geom.Rectangle((float)box.X1, (float)box.Y1, (float)box.Width, (float)box.Height);
        }

        public PdfResources GetResources() => new PdfResources(Page.Elements.GetDictionary("/Resources"));
    }

    public class PdfResources
    {
        private readonly Sharp.PdfDictionary resources;

        internal PdfResources(Sharp.PdfDictionary resources)
        {
            this.resources = resources;
        }

        /// <summary>The resource dictionary of a kind (e.g. /XObject), or null.</summary>
        public PdfDictionary GetResource(PdfName resType) => PdfDictionary.Wrap(resources?.Elements.GetDictionary("/" + resType.Value));
    }

    public class PdfName
    {
        public static readonly PdfName XObject = new PdfName("XObject");
        public static readonly PdfName Subtype = new PdfName("Subtype");
        public static readonly PdfName Image = new PdfName("Image");
        public static readonly PdfName Stream = new PdfName("Stream");

        internal readonly string Value;

        public PdfName(string name)
        {
            Value = name.TrimStart('/');
        }

        public override bool Equals(object obj) => obj is PdfName other && other.Value == Value;

        public override int GetHashCode() => Value.GetHashCode();

        public override string ToString() => "/" + Value;
    }

    public class PdfDictionary
    {
        internal readonly Sharp.PdfDictionary Dictionary;

        internal PdfDictionary(Sharp.PdfDictionary dictionary)
        {
            Dictionary = dictionary;
        }

        internal static PdfDictionary Wrap(Sharp.PdfDictionary dictionary) => dictionary == null ? null : dictionary.Stream != null ? new PdfStream(dictionary) : new PdfDictionary(dictionary);

        public ICollection<PdfName> KeySet() => Dictionary.Elements.Keys.Select(k => new PdfName(k)).ToList();

        public PdfDictionary GetAsDictionary(PdfName key) => Wrap(Dictionary.Elements.GetDictionary("/" + key.Value));

        public PdfStream GetAsStream(PdfName key) => Wrap(Dictionary.Elements.GetDictionary("/" + key.Value)) as PdfStream;

        public PdfName GetAsName(PdfName key)
        {
            var name = Dictionary.Elements.GetName("/" + key.Value);
            return string.IsNullOrEmpty(name) ? null : new PdfName(name);
        }
    }

    public class PdfStream : PdfDictionary
    {
        internal PdfStream(Sharp.PdfDictionary dictionary) : base(dictionary)
        {
        }

        /// <summary>The decoded bytes; as in iText, DCT (JPEG) data stays as it is, so a JPEG image gives its JPEG file.</summary>
        public byte[] GetBytes()
        {
            var filter = Dictionary.Elements["/Filter"];
            var filters = filter is Sharp.PdfArray array ? array.Elements.Select(e => e.ToString()) : new[] { filter?.ToString() };
            if (filters.Contains("/DCTDecode"))
                return Dictionary.Stream.Value;
            return Dictionary.Stream.UnfilteredValue;
        }
    }
}

namespace iText.Kernel.Geom
{
    public class Rectangle
    {
        protected readonly float x, y, width, height;

        public Rectangle(float x, float y, float width, float height)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }

        public float GetWidth() => width;

        public float GetHeight() => height;
    }

    public class PageSize : Rectangle
    {
        public static readonly PageSize A4 = new PageSize(new Rectangle(0, 0, 595, 842));

        /// <summary>
        /// The origin is always set to 0, 0 here, unlike iText, whose PageSize(Rectangle) keeps the
        /// rectangle's x and y.
        /// </summary>
        public PageSize(Rectangle rect) : base(0, 0, rect.GetWidth(), rect.GetHeight())
        {
        }
    }
}
