/*
 * Builds Google Maps web links from address fragments and settings, and can fetch a URL's body as
 * text. The GetQueryString overloads trim and URL-encode address parts into one q value. A caller
 * passes that value to GetLinkString, or passes two such values to GetDirectionLinkString, and
 * both prepend the fixed site address and the form, language, map type, encoding and output
 * parameters. The static properties hold process-wide defaults shared by every call: the short
 * overloads read them, and the full overloads fall back to them for undefined enum values or null
 * objects. GetResponseString blocks on GetResponseStringAsync, which sends a GET through one
 * shared HttpClient.
 */
using System;
using System.IO;
using System.Text;
using System.Web;
using System.Globalization;
using System.Threading.Tasks;
using System.Net.Http;

namespace BRARETIA.GoogleAPI
{
    public class Query
    {
        
        #region Members & Properties

        /// <summary>
        /// Base of every link. The parameters are appended directly after the '?', each with a
        /// leading '&amp;', so every link begins with '?&amp;'.
        /// </summary>
        private const string MAPSITE = "http://maps.google.de/maps?";


        /// <summary>
        /// Default for the f parameter of GetLinkString. It is static, so a change affects every
        /// later call in the process.
        /// </summary>
        private static QueryForms _QueryForm = QueryForms.SingleInput;
        public static QueryForms QueryForm
        {
            get
            {
                // A value cast from an integer outside the enum's defined members is replaced by
                // SingleInput and written back, so readers never get an undefined form.
                if (!Enum.IsDefined(typeof(QueryForms), _QueryForm)) _QueryForm = QueryForms.SingleInput;
                return _QueryForm;
            }
            set { _QueryForm = value; }
        }


        private static System.Text.Encoding _Encoding = System.Text.Encoding.UTF8;
        public static System.Text.Encoding Encoding
        {
            // A null assigned through the setter stays in the field, but reads fall back to UTF-8.
            get { return _Encoding ?? System.Text.Encoding.UTF8; }
            set { _Encoding = value; }
        }

        private static CultureInfo _Language = CultureInfo.CurrentCulture;
        public static CultureInfo Language
        {
            // Reads fall back to the current culture when null was assigned. The link builders use
            // only its two-letter ISO language name, for example "de" for German.
            get { return _Language ?? CultureInfo.CurrentCulture; }
            set { _Language = value; }
        }

        private static OutputFormats _OutputFormat = OutputFormats.Blank;
        public static OutputFormats OutputFormat
        {
            get
            {
                // Undefined values reset to Blank, which adds no output parameter to a link.
                if (!Enum.IsDefined(typeof(OutputFormats), _OutputFormat)) _OutputFormat = OutputFormats.Blank;
                return _OutputFormat;
            }
            set { _OutputFormat = value; }
        }

        private static MapTypes _MapType = MapTypes.Map;
        public static MapTypes MapType
        {
            get
            {
                // Undefined values reset to Map, which is written as t=m.
                if (!Enum.IsDefined(typeof(MapTypes), _MapType)) _MapType = MapTypes.Map;
                return _MapType;
            }
            set { _MapType = value; }
        }


        #endregion


        #region Query String


        #region For single search

        /// <summary>
        /// Trims a single place name and URL-encodes it, so spaces become '+', then passes the
        /// result through UrlPathEncode. Null or empty input is returned unchanged.
        /// </summary>
        public static string GetQueryString(string ort)
        {
            if (string.IsNullOrEmpty(ort)) return ort;
            return HttpUtility.UrlPathEncode(HttpUtility.UrlEncode(ort.Trim()));
        }

        /// <summary>
        /// Joins the trimmed plz and the encoded ort with '+'. plz goes only through the final
        /// UrlPathEncode, not through UrlEncode. Example: ("12345", "New Town") gives
        /// "12345+New+Town". A missing ort leaves a trailing '+'.
        /// </summary>
        public static string GetQueryString(string plz, string ort)
        {
            StringBuilder qb = new StringBuilder();

            if (!string.IsNullOrEmpty(plz))
            {
                qb.Append(plz.Trim());
                qb.Append("+");
            }

            if (!string.IsNullOrEmpty(ort))
            {
                qb.Append(HttpUtility.UrlEncode(ort.Trim()));
            }

            return HttpUtility.UrlPathEncode(qb.ToString());
        }

        /// <summary>
        /// Writes strasse, a comma, then plz and ort as in the two-argument overload. The comma is
        /// written even when strasse is empty, so (null, "12345", "Town") gives ",12345+Town".
        /// </summary>
        public static string GetQueryString(string strasse, string plz, string ort)
        {
            StringBuilder qb = new StringBuilder();

            if (!string.IsNullOrEmpty(strasse))
            {
                qb.Append(HttpUtility.UrlEncode(strasse.Trim()));
            }


            qb.Append(",");

            if (!string.IsNullOrEmpty(plz))
            {
                qb.Append(plz.Trim());
                qb.Append("+");
            }

            if (!string.IsNullOrEmpty(ort))
            {
                qb.Append(HttpUtility.UrlEncode(ort.Trim()));
            }


            return HttpUtility.UrlPathEncode(qb.ToString());
        }

        /// <summary>
        /// Works like the three-argument overload, with hausnr joined to strasse by '+'. Example:
        /// ("Main St", "5", "12345", "Town") gives "Main+St+5,12345+Town".
        /// </summary>
        public static string GetQueryString(string strasse, string hausnr, string plz, string ort)
        {
            StringBuilder qb = new StringBuilder();

            if (!string.IsNullOrEmpty(strasse))
            {
                qb.Append(HttpUtility.UrlEncode(strasse.Trim()));
                qb.Append("+");
            }


            if (!string.IsNullOrEmpty(hausnr))
            {
                qb.Append(HttpUtility.UrlEncode(hausnr.Trim()));
            }


            qb.Append(",");

            if (!string.IsNullOrEmpty(plz))
            {
                qb.Append(plz.Trim());
                qb.Append("+");
            }

            if (!string.IsNullOrEmpty(ort))
            {
                qb.Append(HttpUtility.UrlEncode(ort.Trim()));
            }


            return HttpUtility.UrlPathEncode(qb.ToString());
        }

        /// <summary>
        /// Adds a second comma and the encoded land after the four-argument form, giving street
        /// part, place part and land separated by commas. With every argument empty the result is
        /// ",,".
        /// </summary>
        public static string GetQueryString(string strasse, string hausnr, string plz, string ort, string land)
        {
            StringBuilder qb = new StringBuilder();

            if (!string.IsNullOrEmpty(strasse))
            {
                qb.Append(HttpUtility.UrlEncode(strasse.Trim()));
                qb.Append("+");
            }


            if (!string.IsNullOrEmpty(hausnr))
            {
                qb.Append(HttpUtility.UrlEncode(hausnr.Trim()));
            }


            qb.Append(",");

            if (!string.IsNullOrEmpty(plz))
            {
                qb.Append(plz.Trim());
                qb.Append("+");
            }

            if (!string.IsNullOrEmpty(ort))
            {
                qb.Append(HttpUtility.UrlEncode(ort.Trim()));
            }


            qb.Append(",");

            if (!string.IsNullOrEmpty(land))
            {
                qb.Append(HttpUtility.UrlEncode(land.Trim()));
            }

            return HttpUtility.UrlPathEncode(qb.ToString());
        }
        #endregion

        #endregion

        #region Map URL

        public static string GetLinkString(string query)
        {
            // Uses the current static defaults for every setting. query must already be encoded,
            // for example by GetQueryString.
            return GetLinkString(QueryForm, Language, Encoding, MapType, OutputFormat, query);
        }

        public static string GetLinkString(QueryForms queryform, CultureInfo language, Encoding encoding, MapTypes maptype, OutputFormats outputformat, string query)
        {
            // Undefined enum arguments and null objects are replaced by the static defaults, so
            // language and encoding are non-null below and each enum holds a defined value.
            if (!Enum.IsDefined(typeof(QueryForms), queryform)) queryform = QueryForm;
            if (language == null) language = Language;
            if (encoding == null) encoding = Encoding;
            if (!Enum.IsDefined(typeof(MapTypes), maptype)) maptype = MapType;
            if (!Enum.IsDefined(typeof(OutputFormats), outputformat)) outputformat = OutputFormat;


            StringBuilder qb = new StringBuilder(MAPSITE);

            switch (queryform)
            {
                case QueryForms.SingleInput:
                    qb.Append("&f=q");
                    break;
                case QueryForms.Direction:
                    qb.Append("&f=d");
                    break;
                case QueryForms.Local:
                    qb.Append("&f=l");
                    break;
            }


            qb.Append("&hl=");
            qb.Append(language.TwoLetterISOLanguageName);


            switch (maptype)
            {
                case MapTypes.Map:
                    qb.Append("&t=m");
                    break;
                case MapTypes.Satellite:
                    qb.Append("&t=k");
                    break;
                case MapTypes.Hybrid:
                    qb.Append("&t=h");
                    break;
                case MapTypes.Terrain:
                    qb.Append("&t=p");
                    break;
            }


            qb.Append("&ie=");
            // ie and oe both carry the encoding's WebName, such as "utf-8", so input and output
            // declare the same encoding.
            qb.Append(encoding?.WebName);


            qb.Append("&oe=");
            qb.Append(encoding?.WebName);


            switch (outputformat)
            {
                case OutputFormats.Html:
                    qb.Append("&output=html");
                    break;
                case OutputFormats.JavaScript:
                    qb.Append("&output=js");
                    break;
                case OutputFormats.Kml:
                    qb.Append("&output=kml");
                    break;
                case OutputFormats.Nl:
                    qb.Append("&output=nl");
                    break;
                case OutputFormats.Embed:
                    qb.Append("&output=embed");
                    break;
                case OutputFormats.DragDir:
                    qb.Append("&output=dragdir");
                    break;
                case OutputFormats.GeoRSS:
                    qb.Append("&output=georss");
                    break;
                // Blank writes no output parameter.
                case OutputFormats.Blank:
                    break;
            }


            qb.Append("&q=");
            // query is appended as given, without further encoding, so it must already be
            // URL-safe. The link always ends in '&'.
            qb.Append(query);


            qb.Append("&");


            return qb.ToString();
        }

        /// <summary>
        /// Direction link built from the static defaults for all settings.
        /// </summary>
        public static string GetDirectionLinkString(string start, string ziel)
        {
            return GetDirectionLinkString(Language, Encoding, MapType, OutputFormat, start, ziel);
        }

        /// <summary>
        /// Uses the same parameter order as GetLinkString, but the form is always d and the two
        /// addresses go into saddr and daddr instead of q. start and ziel are appended as given, so
        /// they should come from GetQueryString.
        /// </summary>
        public static string GetDirectionLinkString(CultureInfo language, Encoding encoding, MapTypes maptype, OutputFormats outputformat, string start, string ziel)
        {
            if (language == null) language = Language;
            if (encoding == null) encoding = Encoding;
            if (!Enum.IsDefined(typeof(MapTypes), maptype)) maptype = MapType;
            if (!Enum.IsDefined(typeof(OutputFormats), outputformat)) outputformat = OutputFormat;

            StringBuilder qb = new StringBuilder(MAPSITE);

            qb.Append("&f=d");

            qb.Append("&hl=");
            qb.Append(language.TwoLetterISOLanguageName);


            switch (maptype)
            {
                case MapTypes.Map:
                    qb.Append("&t=m");
                    break;
                case MapTypes.Satellite:
                    qb.Append("&t=k");
                    break;
                case MapTypes.Hybrid:
                    qb.Append("&t=h");
                    break;
                case MapTypes.Terrain:
                    qb.Append("&t=p");
                    break;
            }


            qb.Append("&ie=");
            qb.Append(encoding.WebName);


            qb.Append("&oe=");
            qb.Append(encoding.WebName);


            switch (outputformat)
            {
                case OutputFormats.Html:
                    qb.Append("&output=html");
                    break;
                case OutputFormats.JavaScript:
                    qb.Append("&output=js");
                    break;
                case OutputFormats.Kml:
                    qb.Append("&output=kml");
                    break;
                case OutputFormats.Nl:
                    qb.Append("&output=nl");
                    break;
                case OutputFormats.Embed:
                    qb.Append("&output=embed");
                    break;
                case OutputFormats.DragDir:
                    qb.Append("&output=dragdir");
                    break;
                case OutputFormats.GeoRSS:
                    qb.Append("&output=georss");
                    break;
                case OutputFormats.Blank:
                    break;
            }


            qb.Append("&saddr=");
            qb.Append(start);


            qb.Append("&daddr=");
            qb.Append(ziel);


            qb.Append("&");


            return qb.ToString();
        }
        #endregion



        #region Get String Response

        /// <summary>
        /// These convenience overloads end in GetResponseStringAsync. The encoding defaults to the
        /// static Encoding property and no credentials are sent.
        /// </summary>
        private static string GetResponseString(string url)
        {
            return GetResponseString(url, Encoding);
        }
        private static string GetResponseString(string url, Encoding encoding)
        {
            return GetResponseString(url, encoding, null, null);
        }

        private static string GetResponseString(string url, Encoding encoding, string username, string password)
        {
            // Blocks the calling thread until the async request completes. Exceptions from the
            // request are rethrown directly rather than wrapped in an AggregateException.
            return GetResponseStringAsync(url, encoding, username, password).GetAwaiter().GetResult();
        }

        /// <summary>
        /// One client shared by all requests of this class, so connections are reused instead of a
        /// new client being created per call.
        /// </summary>
        private static readonly HttpClient _HttpClient = new HttpClient();

        /// <summary>
        /// Zentrale asynchrone Objektvorlage, die den Aufruf und Abruf der Antwort uebernimmt.
        /// </summary>
        private static async Task<string> GetResponseStringAsync(string url, Encoding encoding, string username, string password)
        {
            // A null encoding falls back to UTF-8 for decoding the body.
            encoding ??= Encoding.UTF8;

            using HttpRequestMessage requestMessage = new HttpRequestMessage(HttpMethod.Get, url);

            // Basic authentication is added only when both username and password are non-empty.
            // The header value is the Base64 of the ASCII bytes of "username:password".
            if (!string.IsNullOrEmpty(username) && !string.IsNullOrEmpty(password))
            {
                string credentials = Convert.ToBase64String(
                    Encoding.ASCII.GetBytes($"{username}:{password}"));

                requestMessage.Headers.Authorization =
                    new System.Net.Http.Headers.AuthenticationHeaderValue("Basic", credentials);
            }

            // ResponseHeadersRead returns as soon as the headers arrive, so the body is streamed
            // below rather than buffered first. ConfigureAwait(false) keeps continuations off the
            // caller's context, which the blocking wrapper needs so it does not wait on its own
            // thread.
            HttpResponseMessage response =
                await _HttpClient.SendAsync(requestMessage, HttpCompletionOption.ResponseHeadersRead)
                                 .ConfigureAwait(false);

            // A non-success status throws HttpRequestException before any body is read.
            response.EnsureSuccessStatusCode();

            await using Stream responseStream = await response.Content.ReadAsStreamAsync().ConfigureAwait(false);
            // The body is decoded with the chosen encoding rather than one named in the response
            // headers, though StreamReader still honours a byte order mark.
            using var streamReader = new StreamReader(responseStream, encoding);

            return await streamReader.ReadToEndAsync().ConfigureAwait(false);
        }
        #endregion
    }
}
