/*
 * Builds a search URL from settable query options and fetches the result as a parsed Response.
 * FullURL turns the options into a query string on every read. The Response property compares that
 * string with the last fetched URL and calls out only when it has changed. CallResponse blocks on
 * CallResponseAsync, which performs the GET through one HttpClient shared by all instances and
 * turns the body into a Response, or null on any failure.
 */
using BRARETIA.IO.Log;
using System.Net.Http;
using System.Text;
using System.Web;

namespace BRARETIA.Map.OpenStreetMapAPI
{
    public class Request
    {
        /// <summary>
        /// One client is shared across all Request instances and calls. A request lasting longer
        /// than 30 seconds throws inside CallResponseAsync and ends as a null result.
        /// </summary>
        static private readonly HttpClient _HttpClient = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        /// <summary>
        /// Basisadresse des Dienstes (Einstellung); Vorgabe ist die Adresse des Anbieters.
        /// </summary>
        public static string URL { get; set; } = "https://nominatim.openstreetmap.org/search?";
        public string Query { get; set; }

        public Languages AcceptLanguage { get; set; } = Languages.de;

        public Formats Format { get; set; } = Formats.XML;

        public string CountryCodes { get; set; } = "de";

        public bool Bounded { get; set; }

        public bool Polygon { get; set; }

        public bool Polygon_GeoJson { get; set; }

        public bool Polygon_KML { get; set; }

        public bool Polygon_SVG { get; set; }

        public bool Polygon_Text { get; set; }

        public bool AddressDetails { get; set; } = true;

        public string Email { get; set; }

        /// <summary>
        /// Zero leaves the limit parameter out entirely.
        /// </summary>
        public uint Limit { get; set; }

        public bool Dedupe { get; set; }

        public bool Debug { get; set; }

        /// <summary>
        /// Each set option adds "name=value&amp;", which leaves a trailing "&amp;". With the
        /// defaults and Query "Berlin", the result is URL +
        /// "format=xml&amp;accept-language=de&amp;q=Berlin&amp;countrycodes=de&amp;addressdetails=1&amp;".
        /// Only Query is escaped per value; CountryCodes and Email go in as given, and the whole
        /// string then passes through HttpUtility.UrlPathEncode.
        /// </summary>
        public string FullURL
        {
            get
            {
                StringBuilder sb = new StringBuilder();
                if (Format != null)
                {
                    sb.Append("format=");
                    sb.Append(Format.Code);
                    sb.Append("&");
                }
                if (AcceptLanguage != null)
                {
                    sb.Append("accept-language=");
                    sb.Append(AcceptLanguage.Code);
                    sb.Append("&");
                }
                if (!string.IsNullOrEmpty(Query))
                {
                    sb.Append("q=");
                    sb.Append(Uri.EscapeDataString(Query));
                    sb.Append("&");
                }
                if (!string.IsNullOrEmpty(CountryCodes))
                {
                    sb.Append("countrycodes=");
                    sb.Append(CountryCodes);
                    sb.Append("&");
                }
                if (Bounded)
                {
                    sb.Append("bounded=");
                    sb.Append("1");
                    sb.Append("&");
                }
                if (Polygon)
                {
                    sb.Append("polygon=");
                    sb.Append("1");
                    sb.Append("&");
                }
                if (Polygon_GeoJson)
                {
                    sb.Append("polygon_geojson=");
                    sb.Append("1");
                    sb.Append("&");
                }
                if (Polygon_KML)
                {
                    sb.Append("polygon_kml=");
                    sb.Append("1");
                    sb.Append("&");
                }
                if (Polygon_SVG)
                {
                    sb.Append("polygon_svg=");
                    sb.Append("1");
                    sb.Append("&");
                }
                if (Polygon_Text)
                {
                    sb.Append("polygon_text=");
                    sb.Append("1");
                    sb.Append("&");
                }
                if (AddressDetails)
                {
                    sb.Append("addressdetails=");
                    sb.Append("1");
                    sb.Append("&");
                }
                if (!string.IsNullOrEmpty(Email))
                {
                    sb.Append("email=");
                    sb.Append(Email);
                    sb.Append("&");
                }
                if (Limit > 0)
                {
                    sb.Append("limit=");
                    sb.Append(Limit.ToString());
                    sb.Append("&");
                }
                if (Dedupe)
                {
                    sb.Append("dedupe=");
                    sb.Append("1");
                    sb.Append("&");
                }
                if (Debug)
                {
                    sb.Append("debug=");
                    sb.Append("1");
                    sb.Append("&");
                }
                // The result is null only when every option is null, empty, false or zero. With
                // the defaults, Format and AddressDetails already fill the builder.
                if (sb.Length > 0)
                {
                    return HttpUtility.UrlPathEncode(URL + sb.ToString());
                }
                return null;
            }
        }

        /// <summary>
        /// Together these two fields form a one-entry cache keyed by the URL string.
        /// </summary>
        string _LastResponseCallURL;
        Response _Response;

        public Response Response
        {
            get
            {
                string url = FullURL;
                // A failed call stores null under its URL, so it is not retried until some option
                // changes the URL. A null FullURL matches the initial null key and returns null
                // without making any call.
                if (url != _LastResponseCallURL)
                {
                    _Response = CallResponse(url);
                    _LastResponseCallURL = url;
                }
                return _Response;
            }
        }

        /// <summary>
        /// Blocks the caller until the async call finishes. The ConfigureAwait(false) calls inside
        /// let the continuations run without the caller's synchronization context, which this
        /// blocking wait occupies.
        /// </summary>
        public static Response CallResponse(string url)
        {
            var task = CallResponseAsync(url);
            return task.GetAwaiter().GetResult();
           
        }   

        public async static Task<Response> CallResponseAsync(string url)
        {
            try
            {
                // ResponseHeadersRead returns as soon as the headers arrive.
                // EnsureSuccessStatusCode throws on a non-success status, and the catch turns that
                // into null.
                HttpResponseMessage responseMessage = await _HttpClient.GetAsync(url, HttpCompletionOption.ResponseHeadersRead).ConfigureAwait(false);
                responseMessage.EnsureSuccessStatusCode();
                using (Stream stream = await responseMessage.Content.ReadAsStreamAsync().ConfigureAwait(false))
                using (StreamReader reader = new StreamReader(stream, Encoding.UTF8))
                {
                    string response = await reader.ReadToEndAsync().ConfigureAwait(false);
                    Response res = new Response();
                    // The UTF-8 body goes to LoadXml, whose bool result is not checked. A body
                    // that does not parse, or has another root, therefore still yields a Response
                    // with no places rather than null.
                    res.LoadXml(response);
                    return res;
                }
            }
            catch (Exception ex)
            {
                Log.Debug(ex.Message, ex);
                return null;
            }
        }

    }

}
