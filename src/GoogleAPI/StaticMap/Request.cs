/*
 * Collects the settings of one static-map image request, turns them into a URL and downloads the
 * image. FullURL appends each set option to the static base URL as a name=value pair ending in
 * '&', with the marker, path and visible parts rendered by their own Code members, and finishes
 * with sensor. The Image property fetches through CallImage only when FullURL has changed since
 * the last fetch and otherwise keeps the previous image. When the download fails it substitutes a
 * drawn NoImage placeholder. CallImage blocks on CallImageAsync, which uses one shared HttpClient.
 */
using System;
using System.Drawing;
using System.Text;
using System.Web;
using ACL.Imaging;
using System.Net.Http;
using System.Threading.Tasks;
using Image = ACL.Imaging.Image;

namespace BRARETIA.GoogleAPI.StaticMap
{
    public class Request
    {
        /// <summary>
        /// Basisadresse des Dienstes (Einstellung); Vorgabe ist die Adresse des Anbieters.
        /// </summary>
        public static string URL { get; set; } = "http://maps.google.com/maps/api/staticmap?";

        public bool Mobile;
        public string Language;

        /// <summary>
        /// -1 leaves zoom out of the URL. Only values from 0 to 21 are written.
        /// </summary>
        public int Zoom = -1;
        /// <summary>
        /// The default of 100 by 100 is not empty, so a size parameter is written and a fetch
        /// happens unless Size is set to 0 by 0.
        /// </summary>
        private Size _Size = new Size(100, 100);

        public Position Center { get; set; }

        public OutputFormats OutputFormat { get; set; } = OutputFormats.PNG;

        public Maptypes Maptype { get; set; } = Maptypes.Roadmap;
        public MarkerList Markers { get; set; } = new MarkerList();
        public PathList Path { get; set; } = new PathList();
        public PositionList Visible { get; set; } = new PositionList();

        /// <summary>
        /// Upper bound that the Size setter applies to each side.
        /// </summary>
        private static Size MAXSIZE = new Size(640, 640);
        /// <summary>
        /// Negative sides are made positive and each side is clamped to 640, so (-800, 200) becomes
        /// (640, 200).
        /// </summary>
        public Size Size
        {
            get { return _Size; }
            set
            {
                int width = Math.Abs(value.Width);
                if (width > MAXSIZE.Width) width = MAXSIZE.Width;

                int height = Math.Abs(value.Height);
                if (height > MAXSIZE.Height) height = MAXSIZE.Height;

                _Size = new Size(width, height);
            }
        }
        public bool Sensor { get; set; }

        public string FullURL
        {
            get
            {
                var qb = new StringBuilder();

                // Parameters are written in the order center, zoom, size, format, maptype, mobile,
                // language, markers, path, visible, sensor.
                if (Center != null && !string.IsNullOrEmpty(Center.Code))
                {
                    qb.Append($"center={Center.Code}&");
                }
                if (Zoom >= 0 && Zoom <= 21)
                {
                    qb.Append($"zoom={Zoom}&");
                }
                if (!Size.IsEmpty)
                {
                    qb.Append($"size={Size.Width}x{Size.Height}&");
                }
                // The defaults PNG and Roadmap write nothing.
                if (OutputFormat != null && OutputFormat != OutputFormats.PNG)
                {
                    qb.Append($"format={OutputFormat.Code}&");
                }

                if (Maptype != null && Maptype != Maptypes.Roadmap)
                {
                    qb.Append($"maptype={Maptype.Code}&");
                }

                if (Mobile)
                {
                    // bool.ToString gives "True", which is lowered to "true". False writes
                    // nothing.
                    qb.Append($"mobile={Mobile.ToString().ToLower()}&");
                }

                if (!string.IsNullOrEmpty(Language))
                {
                    qb.Append($"language={Language}&");
                }

                if (Markers?.Count > 0)
                {
                    // Markers and Path already carry their markers= and path= prefixes, while
                    // Visible gets visible= here.
                    qb.Append($"{Markers.Code}&");
                }
                if (Path?.Count > 0)
                {
                    qb.Append($"{Path.Code}&");
                }

                if (Visible?.Count > 0)
                {
                    qb.Append($"visible={Visible.Code}&");
                }

                // sensor is written last and without a trailing '&', and only when some other
                // parameter was written.
                if (qb.Length > 0)
                {
                    qb.Append($"sensor={Sensor.ToString().ToLower()}");
                }

                // If nothing was written the result is null. Otherwise the base URL and the
                // parameters are passed through UrlPathEncode together.
                return qb.Length > 0 ? HttpUtility.UrlPathEncode(URL + qb) : null;
            }
        }

        # region Image
        /// <summary>
        /// URL of the last fetch. It is compared with FullURL to decide whether Image must download
        /// again.
        /// </summary>
        private string _LastImageCallURL;
        private Image _Image;
        public Image Image
        {
            get
            {
                var url = FullURL;

                if (url != _LastImageCallURL)
                {
                    // With an empty Size nothing is fetched, and the previous image, possibly
                    // null, is returned.
                    if (!Size.IsEmpty)
                    {
                        // The old image is disposed before it is replaced.
                        _Image?.Dispose();

                        _Image = CallImage(url);

                        // A failed download yields a placeholder of the requested size instead of
                        // null.
                        if (_Image == null)
                            _Image = NoImage(Size.Width, Size.Height);

                        // IsJPG is cleared unless the requested format is JPG or JPG_BASELINE. For
                        // those two formats it is left unchanged.
                        if (_Image != null && OutputFormat != OutputFormats.JPG && OutputFormat != OutputFormats.JPG_BASELINE)
                            _Image.IsJPG = false;

                        // Recorded only after a fetch, so a later read with the same URL returns
                        // the cached image.
                        _LastImageCallURL = url;
                    }
                }

                return _Image;
            }
        }

        /// <summary>
        /// Shared by all downloads. A download that runs longer than 30 seconds fails and becomes
        /// null through CallImageAsync.
        /// </summary>
        private static readonly HttpClient _HttpClient = new HttpClient
        {
            Timeout = TimeSpan.FromSeconds(30)
        };

        /// <summary>
        /// Draws a wheat-colored bitmap of the given size with a three-line black message,
        /// centered. The font size starts at the image width in pixels and is scaled down until the
        /// whole block fits.
        /// </summary>
        public static Image NoImage(int width, int height)
        {
            var bmp = new System.Drawing.Bitmap(width, height, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
            using (var g = System.Drawing.Graphics.FromImage(bmp))
            {
                g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAliasGridFit;
                g.Clear(System.Drawing.Color.Wheat);

                var text = new string[] { "Keine", "Karteninformation", "vorhanden" };
                var texts = string.Join(Environment.NewLine, text);

                var max_size = (float)width;

                var newlinex = 0f;
                var newliney = 0f;

                // Each pass measures the block and scales the font in proportion to the overflow,
                // then measures again, because the new size can still overflow the other side.
                // Example: width 100 and a block 400 pixels wide at size 100 give size 25.
                while (true)
                {
                    using (var font = new System.Drawing.Font("Arial", max_size, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel))
                    {
                        var size = g.MeasureString(texts, font);

                        if (size.Width > width)
                        {
                            max_size = (width * max_size) / size.Width;
                            continue;
                        }

                        if (size.Height > height)
                        {
                            max_size = (height * max_size) / size.Height;
                            continue;
                        }

                        // Only the vertical offset is used later. Each line gets its own
                        // horizontal centering below.
                        newlinex = (width - size.Width) / 2;
                        newliney = (height - size.Height) / 2;

                        break;
                    }
                }

                var font2 = new System.Drawing.Font("Arial", max_size, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel);
                try
                {
                    foreach (var t in text)
                    {
                        var size = g.MeasureString(t, font2);
                        newlinex = (width - size.Width) / 2;

                        g.DrawString(t, font2, System.Drawing.Brushes.Black, newlinex, newliney);
                        // Lines are stacked by their measured heights, starting at the vertical
                        // offset.
                        newliney += size.Height;
                    }

                    return new Image(bmp);
                }
                finally
                {
                    font2?.Dispose();
                }
            }
        }

        /// <summary>
        /// Blocks until CallImageAsync completes and returns null on any failure.
        /// </summary>
        public static Image CallImage(string url)
        {
            return CallImageAsync(url).GetAwaiter().GetResult();
        }

        public static async Task<Image> CallImageAsync(string url)
        {
            try
            {
                // ConfigureAwait(false) keeps continuations off the caller's context, which the
                // blocking CallImage depends on.
                var response = await _HttpClient.GetAsync(url, HttpCompletionOption.ResponseHeadersRead)
                                               .ConfigureAwait(false);

                // A non-success status throws here and ends in the catch below, which gives null.
                response.EnsureSuccessStatusCode();

                using (response)
                {
                    var stream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false);
                    try
                    {
                        // Decodes the body as a System.Drawing image and wraps it in the
                        // ACL.Imaging Image type.
                        return new Image(System.Drawing.Image.FromStream(stream));
                    }
                    finally
                    {
                        stream?.Dispose();
                    }
                }
            }
            catch
            {
                // Every exception, whether from the network, a timeout, the status or invalid
                // image data, is turned into null, which the Image property replaces with NoImage.
                return null;
            }
        }
        #endregion
    }
}
