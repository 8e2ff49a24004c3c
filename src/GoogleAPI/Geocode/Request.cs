/*
 * Builds geocoding request URLs, fetches the service's XML reply over HTTP and maps it onto a tree
 * of plain objects. A Request turns its position, bounds, region and language into a query string,
 * and its Response property downloads and parses that URL only when the URL has changed since the
 * last fetch. Parsing starts at Response, which creates one Result per result element; each Result
 * fills its own AddressComponent and Geometry children, and Geometry fills ViewPort objects. Each
 * object is handed its XML node by its parent, and each node name is matched case-insensitively,
 * with both underscored and plain spellings accepted. Status, component types and location types
 * are fixed sets of shared instances that are looked up by display name or by wire code.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Web;
using System.Net.Http;
using System.Threading.Tasks;
using BRARETIA.IO.Log;

namespace BRARETIA.GoogleAPI.Geocode
{
    /// <summary>
    /// Holds the query settings for one geocoding call and lazily fetches and caches its parsed
    /// reply.
    /// </summary>
    public class Request
    {
        /// <summary>
        /// Basisadresse des Dienstes (Einstellung); Vorgabe ist die Adresse des Anbieters.
        /// </summary>
        public static string URL { get; set; } = "http://maps.google.com/maps/api/geocode/";

        /// <summary>
        /// One client is shared by every request so that connections are reused; a call that takes
        /// longer than 30 seconds is cancelled, and CallResponseAsync catches that cancellation
        /// like any other failure.
        /// </summary>
        private static readonly System.Net.Http.HttpClient _HttpClient = new System.Net.Http.HttpClient
        {
            Timeout = System.TimeSpan.FromSeconds(30)
        };

        public Position Position { get; set; }
        /// <summary>
        /// Appended to the query exactly as given, with no encoding, so the caller must pass text
        /// that is already valid in a URL.
        /// </summary>
        public string Bounds { get; set; }
        /// <summary>
        /// Unlike Bounds, this value is URL-encoded when FullURL builds the query.
        /// </summary>
        public string Region { get; set; }
        /// <summary>
        /// Always sent as lower-case "true" or "false"; the default false gives "sensor=false".
        /// </summary>
        public bool Sensor { get; set; }
        /// <summary>
        /// The format's Code becomes the path segment after URL; for example, XML gives
        /// "…/geocode/xml?".
        /// </summary>
        public OutputFormats OutputFormat { get; set; } = OutputFormats.XML;
        public Languages Language { get; set; } = Languages.GERMAN;

        public Request()
        {
        }
        public Request(Position position)
        {
            this.Position = position;
        }

        /// <summary>
        /// Recomputed on every read, so changing any setting changes the URL, and a different URL
        /// makes the next Response read fetch again. Parameters are written in a fixed order:
        /// position, bounds, region, language, then sensor. For example, with an Address position
        /// whose Code is "Main St 1", no bounds, no region and sensor false, it yields URL +
        /// "xml?address=Main+St+1&amp;language=&lt;code&gt;&amp;sensor=false". URL is joined
        /// without adding a separator, so it has to end with "/".
        /// </summary>
        public string FullURL
        {
            get
            {
                var url = new System.Text.StringBuilder();

                // Falls back to XML so that the format code is never read from a null reference.
                if (OutputFormat == null) OutputFormat = OutputFormats.XML;
                url.Append(OutputFormat.Code);
                url.Append("?");

                // Whether "address=" or "latlng=" is used depends only on the runtime type of
                // Position; a position of any other type adds no location parameter.
                if (Position != null)
                {
                    if (Position is Address)
                    {
                        url.Append("address=");
                        url.Append(Position.Code);
                        url.Append("&");
                    }
                    if (Position is Location)
                    {
                        url.Append("latlng=");
                        url.Append(Position.Code);
                        url.Append("&");
                    }
                }

                // Empty or null bounds and region are left out of the query entirely rather than
                // sent as empty parameters.
                if (!string.IsNullOrEmpty(Bounds))
                {
                    url.Append("bounds=");
                    url.Append(Bounds);
                    url.Append("&");
                }

                if (!string.IsNullOrEmpty(Region))
                {
                    url.Append("region=");
                    url.Append(HttpUtility.UrlEncode(Region));
                    url.Append("&");
                }

                if (Language != null)
                {
                    url.Append("language=");
                    url.Append(Language.Code);
                    url.Append("&");
                }

                // The builder already holds the format code and "?" at this point, so the sensor
                // parameter is always appended and also closes off the trailing "&" left by the
                // earlier parameters.
                if (url.Length > 0)
                {
                    url.Append("sensor=");
                    url.Append(Sensor.ToString().ToLower());
                }
                // Address.Code encodes the address parts and the region is encoded above, because
                // path encoding leaves the query part as it is. For example, "address=Main St 1"
                // goes out as "address=Main+St+1".
                if (url.Length > 0) return HttpUtility.UrlPathEncode(Request.URL + url.ToString());
                return null;
            }
        }

        /// <summary>
        /// The URL used for the last fetch and its result; together they form a one-entry cache for
        /// Response.
        /// </summary>
        string _LastResponseCallURL;
        Response _Response;
        /// <summary>
        /// Fetches synchronously on the first read and again whenever FullURL differs from the URL
        /// of the last fetch. A failed fetch stores null together with its URL, so later reads keep
        /// returning null without retrying until some setting changes the URL.
        /// </summary>
        public Response Response
        {
            get
            {
                var url = FullURL;
                if (url != _LastResponseCallURL)
                {
                    _Response = CallResponse(url);
                    // The URL is recorded after the call returns, so if CallResponse threw, the
                    // next read would try again.
                    _LastResponseCallURL = url;
                }
                return _Response;
            }
        }

        /// <summary>
        /// Blocks the calling thread until the asynchronous download and parse have finished, and
        /// returns the same value that CallResponseAsync would.
        /// </summary>
        public static Response CallResponse(string url)
        {
            return CallResponseAsync(url).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Downloads the URL, reads the body as UTF-8 text and parses it into a new Response. Any
        /// failure, such as a network error, a timeout or a non-success HTTP status, is written to
        /// the debug log and turned into a null return, so callers have to check for null instead
        /// of catching exceptions.
        /// </summary>
        public static async System.Threading.Tasks.Task<Response> CallResponseAsync(string url)
        {
            try
            {
                // ResponseHeadersRead makes the call return once the headers have arrived; the
                // body is then streamed in by the reader below.
                using var m = await _HttpClient
                    .GetAsync(url, System.Net.Http.HttpCompletionOption.ResponseHeadersRead)
                    .ConfigureAwait(false);

                // Throws for any non-2xx status, which sends a reply such as 404 or 500 to the
                // catch block and gives a null result.
                m.EnsureSuccessStatusCode();

                using var stream = await m.Content.ReadAsStreamAsync().ConfigureAwait(false);
                // UTF-8 is used no matter which charset the server declares.
                using var reader = new System.IO.StreamReader(stream, System.Text.Encoding.UTF8);

                var xml = await reader.ReadToEndAsync().ConfigureAwait(false);

                // The bool returned by LoadXml is not checked, so a body that is well-formed but
                // not a GeocodeResponse still returns a Response, with a null Status and no
                // results.
                var response = new Response();
                response.LoadXml(xml);
                return response;
            }
            catch (System.Exception ex)
            {
                // Only the debug log records the cause, because the caller gets nothing but null.
                BRARETIA.IO.Log.Log.Debug(ex.Message, ex);
                return null;
            }
        }
    }
    #region

    /// <summary>
    /// A closed set of output formats, each with a display name and the code that goes into the URL
    /// path.
    /// </summary>
    public class OutputFormats : IEquatable<OutputFormats>
    {
        public readonly string Name;
        public readonly string Code;

        /// <summary>
        /// These two lookups must be declared above the static instances at the end of the class.
        /// Static fields are initialized in textual order, and each constructor call registers
        /// itself in both dictionaries.
        /// </summary>
        private static readonly Dictionary<string, OutputFormats> _ByName =
            new Dictionary<string, OutputFormats>(StringComparer.OrdinalIgnoreCase);

        private static readonly Dictionary<string, OutputFormats> _ByCode =
            new Dictionary<string, OutputFormats>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Registers the new instance under its name and its code; a second instance with the same
        /// name or code would replace the first in the lookup.
        /// </summary>
        private OutputFormats(string name, string code)
        {
            Name = name;
            Code = code;

            _ByName[name] = this;
            _ByCode[code] = this;
        }

        /// <summary>
        /// Matches against names first and then codes, ignoring case, so "json" and "JSON" both
        /// return the JSON instance. Null, empty, whitespace and unknown input all return null.
        /// </summary>
        public static OutputFormats Get(string input)
        {
            if (string.IsNullOrWhiteSpace(input)) return null;

            if (_ByName.TryGetValue(input, out var byName))
                return byName;

            if (_ByCode.TryGetValue(input, out var byCode))
                return byCode;

            return null;
        }

        public override string ToString() => Name;

        /// <summary>
        /// Equality is based on the name alone and ignores case, and GetHashCode hashes the name
        /// the same way, so the two stay consistent.
        /// </summary>
        public bool Equals(OutputFormats other)
        {
            if (other is null) return false;
            if (ReferenceEquals(this, other)) return true;

            return string.Equals(Name, other.Name, StringComparison.OrdinalIgnoreCase);
        }

        public override bool Equals(object obj) =>
            obj is OutputFormats other && Equals(other);

        public override int GetHashCode() =>
            StringComparer.OrdinalIgnoreCase.GetHashCode(Name);

        /// <summary>
        /// Creating these instances fills the lookup dictionaries, so Get finds nothing until the
        /// type has been initialized by first use.
        /// </summary>
        public static OutputFormats JSON = new OutputFormats("JSON", "json");
        public static OutputFormats XML = new OutputFormats("XML", "xml");
    }

    #endregion

    #region

    /// <summary>
    /// The parsed reply as a whole. Its state is set only by the LoadXml overloads, and the
    /// properties expose it read-only.
    /// </summary>
    public class Response
    {
        private ResponseStatus _Status;
        private string _ErrorMessage;
        /// <summary>
        /// Stays null until the first result element is read, so a reply without results has a null
        /// list, not an empty one; the helpers below handle both cases.
        /// </summary>
        private List<Result> _ResultList;

        public ResponseStatus Status
        {
            get { return _Status; }
        }

        public string ErrorMessage
        {
            get { return _ErrorMessage; }
        }

        public List<Result> ResultList
        {
            get { return _ResultList; }
        }

        /// <summary>
        /// False when the list is null or empty, so callers need not check ResultList for null
        /// themselves.
        /// </summary>
        public bool HasResults
        {
            get
            {
                var list = ResultList;
                if (list == null) return false;
                return list.Any();
            }
        }

        /// <summary>
        /// Null when there are no results; otherwise the first result in document order.
        /// </summary>
        public Result FirstResult
        {
            get
            {
                var list = ResultList;
                if (list == null) return null;
                return list.FirstOrDefault();
            }
        }

        public Result LastResult
        {
            get
            {
                var list = ResultList;
                if (list == null) return null;
                return list.LastOrDefault();
            }
        }

        public Response()
        {
        }

        /// <summary>
        /// Parses raw XML text; a parse error is logged and gives false, leaving this object
        /// unchanged. Well-formed text is then checked for its root element and read by the
        /// overloads below.
        /// </summary>
        public bool LoadXml(string xmltext)
        {
            var doc = new ACL.Sys.XmlPosDocument();
            try
            {
                doc.LoadXml(xmltext);
            }
            catch (Exception ex)
            {
                BRARETIA.IO.Log.Log.Debug(ex.Message, ex);
                return false;
            }
            return LoadXml(doc);
        }

        /// <summary>
        /// Rejects any document whose root is not GeocodeResponse, compared without regard to case,
        /// before reading any content.
        /// </summary>
        private bool LoadXml(ACL.Sys.XmlPosDocument xmlDoc)
        {
            if (string.Compare(xmlDoc.DocumentElement.Name, "GeocodeResponse", true) != 0)
            {
                BRARETIA.IO.Log.Log.Debug("wrong root element '" + xmlDoc.DocumentElement.Name + "' != 'GeocodeResponse'");
                return false;
            }
            return LoadXml(xmlDoc.DocumentElement);
        }

        /// <summary>
        /// Reads the children of the root element in document order and returns true once the name
        /// check has passed, even when no child was recognised. Results are appended to any list
        /// that is already there, so calling this twice on one object collects the results of both
        /// replies.
        /// </summary>
        public bool LoadXml(System.Xml.XmlNode xmlGeocodeResponse)
        {
            if (xmlGeocodeResponse == null) return false;
            if (string.Compare(xmlGeocodeResponse.Name, "GeocodeResponse", true) != 0)
            {
                BRARETIA.IO.Log.Log.Debug("wrong root element '" + xmlGeocodeResponse.Name + "' != 'GeocodeResponse'");
                return false;
            }

            var nodeList = xmlGeocodeResponse.ChildNodes;
            for (int i = 0; i < nodeList.Count; i++)
            {
                var node = nodeList[i];
                // Names are lower-cased here, so "Status" and "status" go to the same case; any
                // element not listed is skipped without being logged.
                switch (node.Name.ToLower())
                {
                    case "status":
                        // A status text that matches neither a name nor a code gives a null
                        // Status.
                        _Status = ResponseStatus.Get(node.InnerText);
                        break;

                    // Each result parses its own subtree and keeps a reference back to this
                    // response.
                    case "result":
                        var result = new Result(this);
                        result.LoadXml(node);
                        if (_ResultList == null) _ResultList = new List<Result>();
                        _ResultList.Add(result);
                        break;

                    // Any of the three spellings is accepted; if more than one appears, the last
                    // one in the document wins.
                    case "error":
                    case "errormessage":
                    case "error_message":
                        _ErrorMessage = node.InnerText;
                        break;
                }
            }
            return true;
        }
    }

    /// <summary>
    /// The reply statuses the parser recognises, looked up by display name or by wire code, with
    /// the same registration and equality rules as OutputFormats.
    /// </summary>
    public class ResponseStatus : IEquatable<ResponseStatus>
    {
        public readonly string Name;
        public readonly string Code;

        private static readonly Dictionary<string, ResponseStatus> _ByName =
            new Dictionary<string, ResponseStatus>(StringComparer.OrdinalIgnoreCase);

        private static readonly Dictionary<string, ResponseStatus> _ByCode =
            new Dictionary<string, ResponseStatus>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// A live view over the registered instances, keyed by name.
        /// </summary>
        public static IReadOnlyCollection<ResponseStatus> List => _ByName.Values;

        private ResponseStatus(string name, string code)
        {
            Name = name;
            Code = code;

            _ByName[name] = this;
            _ByCode[code] = this;
        }

        /// <summary>
        /// Name is tried first, then code; for example, "ZERO RESULTS" matches by name,
        /// "zero_results" matches by code, and both return ZERO_RESULTS.
        /// </summary>
        public static ResponseStatus Get(string input)
        {
            if (string.IsNullOrWhiteSpace(input)) return null;

            if (_ByName.TryGetValue(input, out var byName))
                return byName;

            if (_ByCode.TryGetValue(input, out var byCode))
                return byCode;

            return null;
        }

        public override string ToString() => Name;

        public bool Equals(ResponseStatus other)
        {
            if (other is null) return false;
            if (ReferenceEquals(this, other)) return true;

            return string.Equals(Name, other.Name, StringComparison.OrdinalIgnoreCase);
        }

        public override bool Equals(object obj) =>
            obj is ResponseStatus other && Equals(other);

        public override int GetHashCode() =>
            StringComparer.OrdinalIgnoreCase.GetHashCode(Name);

        public static ResponseStatus OK = new ResponseStatus("OK", "OK");
        /// <summary>
        /// The display name has a space and the code has an underscore; the XML carries the code
        /// form.
        /// </summary>
        public static ResponseStatus ZERO_RESULTS = new ResponseStatus("ZERO RESULTS", "ZERO_RESULTS");
        public static ResponseStatus OVER_QUERY_LIMIT = new ResponseStatus("OVER QUERY LIMIT", "OVER_QUERY_LIMIT");
        public static ResponseStatus REQUEST_DENIED = new ResponseStatus("REQUEST DENIED", "REQUEST_DENIED");
        public static ResponseStatus INVALID_REQUEST = new ResponseStatus("INVALID REQUEST", "INVALID_REQUEST");
    }

    /// <summary>
    /// One result of the reply: its types, formatted address, address parts, geometry and match
    /// flags, filled in from a result element.
    /// </summary>
    public class Result
    {
        public Response Response { get; set; }
        public string FormattedAddress { get; set; }
        /// <summary>
        /// Starts out as an empty list, but if it is replaced with null, the loader creates a new
        /// list before adding to it.
        /// </summary>
        public List<AddressComponentTypes> TypeList { get; set; } = new List<AddressComponentTypes>();
        public List<AddressComponent> AddressComponentList { get; set; } = new List<AddressComponent>();
        public bool HasAddressComponents
        {
            get
            {
                var list = AddressComponentList;
                if (list == null) return false;
                return list.Any();
            }
        }
        public AddressComponent FirstAddressComponent
        {
            get
            {
                var list = AddressComponentList;
                if (list == null) return null;
                return list.FirstOrDefault();
            }
        }
        public AddressComponent LastAddressComponent
        {
            get
            {
                var list = AddressComponentList;
                if (list == null) return null;
                return list.LastOrDefault();
            }
        }
        /// <summary>
        /// Each of these shortcuts returns the long name of the first address part that has the
        /// given type, or null if no part has it.
        /// </summary>
        public string ACRoute { get { return GetFirstAddressComponent(AddressComponentTypes.Route); } }
        public string ACStreetNumber { get { return GetFirstAddressComponent(AddressComponentTypes.StreetNumber); } }
        public string ACPostalCode { get { return GetFirstAddressComponent(AddressComponentTypes.PostalCode); } }
        public string ACLocality { get { return GetFirstAddressComponent(AddressComponentTypes.Locality); } }
        public string ACSublocality { get { return GetFirstAddressComponent(AddressComponentTypes.Sublocality); } }
        public string ACSAdministrativeAreaLevel1 { get { return GetFirstAddressComponent(AddressComponentTypes.AdministrativeAreaLevel1); } }
        public string ACSAdministrativeAreaLevel2 { get { return GetFirstAddressComponent(AddressComponentTypes.AdministrativeAreaLevel2); } }
        public string ACSAdministrativeAreaLevel3 { get { return GetFirstAddressComponent(AddressComponentTypes.AdministrativeAreaLevel3); } }
        public string ACCountry { get { return GetFirstAddressComponent(AddressComponentTypes.Country); } }
        public string ACPOI { get { return GetFirstAddressComponent(AddressComponentTypes.POI); } }
        /// <summary>
        /// Walks the address parts in document order and returns the first one whose type list
        /// contains the given type. Contains works through the type's own Equals, so a matching
        /// name is enough. For example, with parts [ "12" typed street_number, "Main Street" typed
        /// route ], asking for Route returns "Main Street".
        /// </summary>
        public string GetFirstAddressComponent(AddressComponentTypes actype)
        {
            if (!HasAddressComponents) return null;
            foreach (var ac in AddressComponentList)
            {
                if (ac.TypeList.Contains(actype))
                {
                    return ac.LongName;
                }
            }
            return null;
        }
        public Geometry Geometry { get; set; }
        public bool PartialMatch { get; set; }
        public string PlaceID { get; set; }

        public Result(Response response)
        {
            this.Response = response;
        }

        /// <summary>
        /// Passes every child node to LoadXmlElements and logs each one that it does not accept;
        /// nothing stops on a bad element, so a partly understood result is still kept.
        /// </summary>
        public void LoadXml(System.Xml.XmlNode xmlResult)
        {
            if (xmlResult == null) return;
            var list = xmlResult.ChildNodes;
            foreach (System.Xml.XmlNode element in list)
            {
                if (!LoadXmlElements(element.Name, element))
                {
                    BRARETIA.IO.Log.Log.Debug(this.GetType().FullName + " unknown Element '" + element.Name + "'");
                }
            }
        }

        /// <summary>
        /// Returns true when the element was used and false when it should be logged as unknown;
        /// subclasses can override this to handle further elements. Element names are matched after
        /// lower-casing.
        /// </summary>
        protected virtual bool LoadXmlElements(string name, System.Xml.XmlNode element)
        {
            if (element == null) return false;
            switch (name?.ToLower())
            {
                case "type":
                    if (TypeList == null) TypeList = new List<AddressComponentTypes>();
                    var actype = AddressComponentTypes.Get(element.InnerText);
                    // A type text that is not in the known set is not added, and the element is
                    // then logged as unknown by LoadXml.
                    if (actype == null) return false;
                    TypeList.Add(actype);
                    return true;

                case "formatted_address":
                case "formattedaddress":
                    FormattedAddress = element.InnerText;
                    return true;

                case "address_component":
                case "addresscomponent":
                    if (AddressComponentList == null) AddressComponentList = new List<AddressComponent>();
                    var ac = new AddressComponent(this);
                    ac.LoadXml(element);
                    AddressComponentList.Add(ac);
                    return true;

                // If a result held several geometry elements, each would replace the one before,
                // so the last one wins.
                case "geometry":
                    var geometry = new Geometry(this);
                    geometry.LoadXml(element);
                    this.Geometry = geometry;
                    return true;

                case "partial_match":
                case "partialmatch":
                    bool pm = false;
                    // Only text that bool.TryParse accepts, such as "true" or "false" in any case,
                    // changes the flag; anything else leaves it unchanged but still counts as
                    // handled.
                    if (bool.TryParse(element.InnerText, out pm))
                        PartialMatch = pm;
                    return true;

                case "place_id":
                case "placeid":
                    PlaceID = element.InnerText;
                    return true;

                // XML comments are accepted without effect so that they are not logged as unknown
                // elements.
                case "#comment": return true;
                default: return false;
            }
        }

        public override string ToString()
        {
            return "Result formattedaddress='" + FormattedAddress + "'";
        }
    }

    /// <summary>
    /// One part of an address, such as a street or a postal code, with its long and short names and
    /// the types it belongs to.
    /// </summary>
    public class AddressComponent
    {
        public Result Result { get; set; }
        public string LongName { get; set; }
        public string ShortName { get; set; }
        public List<AddressComponentTypes> TypeList { get; set; } = new List<AddressComponentTypes>();

        public AddressComponent(Result result)
        {
            this.Result = result;
        }

        /// <summary>
        /// Works the same way as Result.LoadXml: every child goes to LoadXmlElements, and any child
        /// it rejects is logged.
        /// </summary>
        public void LoadXml(System.Xml.XmlNode xmlAddressComponent)
        {
            if (xmlAddressComponent == null) return;
            var list = xmlAddressComponent.ChildNodes;
            foreach (System.Xml.XmlNode element in list)
            {
                if (!LoadXmlElements(element.Name, element))
                {
                    BRARETIA.IO.Log.Log.Debug(this.GetType().FullName + " unknown Element '" + element.Name + "'");
                }
            }
        }

        protected virtual bool LoadXmlElements(string name, System.Xml.XmlNode element)
        {
            if (element == null) return false;

            switch (name?.ToLower())
            {
                case "type":
                    if (TypeList == null) TypeList = new List<AddressComponentTypes>();
                    var actype = AddressComponentTypes.Get(element.InnerText);
                    // An unknown type is logged here with its text and then logged again by
                    // LoadXml as an unknown element, so it produces two debug entries.
                    if (actype == null)
                    {
                        BRARETIA.IO.Log.Log.Debug(this.GetType().FullName + " unknown AddressComponentTypes '" + element.InnerText + "'");
                        return false;
                    }
                    TypeList.Add(actype);
                    return true;

                // These names overwrite any value already set, so the last long_name or short_name
                // element in the part wins.
                case "long_name":
                case "longname":
                    LongName = element.InnerText;
                    return true;

                case "short_name":
                case "shortname":
                    ShortName = element.InnerText;
                    return true;

                case "#comment": return true;
                default: return false;
            }
        }

        public override string ToString()
        {
            return "AddressComponent shortname='" + LongName + "'";
        }
    }

    /// <summary>
    /// The closed set of address part types, shared by Result and AddressComponent type lists, with
    /// the same registration and lookup rules as the other fixed sets.
    /// </summary>
    public class AddressComponentTypes : IEquatable<AddressComponentTypes>
    {
        public readonly string Name;
        public readonly string Code;

        private static readonly Dictionary<string, AddressComponentTypes> _ByName =
            new Dictionary<string, AddressComponentTypes>(StringComparer.OrdinalIgnoreCase);

        private static readonly Dictionary<string, AddressComponentTypes> _ByCode =
            new Dictionary<string, AddressComponentTypes>(StringComparer.OrdinalIgnoreCase);

        public static IReadOnlyCollection<AddressComponentTypes> List => _ByName.Values;

        private AddressComponentTypes(string name, string code)
        {
            Name = name;
            Code = code;

            _ByName[name] = this;
            _ByCode[code] = this;
        }

        /// <summary>
        /// For example, "postal_code" matches by code and "Postal Code" matches by name, and both
        /// return PostalCode.
        /// </summary>
        public static AddressComponentTypes Get(string input)
        {
            if (string.IsNullOrWhiteSpace(input)) return null;

            if (_ByName.TryGetValue(input, out var byName))
                return byName;

            if (_ByCode.TryGetValue(input, out var byCode))
                return byCode;

            return null;
        }

        public override string ToString() => Name;

        public bool Equals(AddressComponentTypes other)
        {
            if (other is null) return false;
            if (ReferenceEquals(this, other)) return true;

            return string.Equals(Name, other.Name, StringComparison.OrdinalIgnoreCase);
        }

        public override bool Equals(object obj) =>
            obj is AddressComponentTypes other && Equals(other);

        public override int GetHashCode() =>
            StringComparer.OrdinalIgnoreCase.GetHashCode(Name);

        public static AddressComponentTypes StreetAddress = new AddressComponentTypes("Street Address", "street_address");
        public static AddressComponentTypes Route = new AddressComponentTypes("Route", "route");
        public static AddressComponentTypes Intersection = new AddressComponentTypes("Intersection", "intersection");
        public static AddressComponentTypes Political = new AddressComponentTypes("Political", "political");
        public static AddressComponentTypes Country = new AddressComponentTypes("Country", "country");
        public static AddressComponentTypes AdministrativeAreaLevel1 = new AddressComponentTypes("Administrative Area Level 1", "administrative_area_level_1");
        public static AddressComponentTypes AdministrativeAreaLevel2 = new AddressComponentTypes("Administrative Area Level 2", "administrative_area_level_2");
        public static AddressComponentTypes AdministrativeAreaLevel3 = new AddressComponentTypes("Administrative Area Level 3", "administrative_area_level_3");
        public static AddressComponentTypes ColloquialArea = new AddressComponentTypes("Colloquial Area", "colloquial_area");
        public static AddressComponentTypes Locality = new AddressComponentTypes("Locality", "locality");
        public static AddressComponentTypes Sublocality = new AddressComponentTypes("Sublocality", "sublocality");
        public static AddressComponentTypes SublocalityLevel1 = new AddressComponentTypes("Sublocality Level 1", "sublocality_level_1");
        public static AddressComponentTypes SublocalityLevel2 = new AddressComponentTypes("Sublocality Level 2", "sublocality_level_2");
        public static AddressComponentTypes Neighborhood = new AddressComponentTypes("Neighborhood", "neighborhood");
        public static AddressComponentTypes Premise = new AddressComponentTypes("Premise", "premise");
        public static AddressComponentTypes Subpremise = new AddressComponentTypes("Subpremise", "subpremise");
        public static AddressComponentTypes PostalCode = new AddressComponentTypes("Postal Code", "postal_code");
        public static AddressComponentTypes NaturalFeature = new AddressComponentTypes("Natural Feature", "natural_feature");
        public static AddressComponentTypes Airport = new AddressComponentTypes("Airport", "airport");
        public static AddressComponentTypes Park = new AddressComponentTypes("Park", "park");
        /// <summary>
        /// Registered under the name "Point Of Interest", so Get finds it by that name or by
        /// "point_of_interest".
        /// </summary>
        public static AddressComponentTypes POI = new AddressComponentTypes("Point Of Interest", "point_of_interest");
        public static AddressComponentTypes PostBox = new AddressComponentTypes("Post Box", "post_box");
        public static AddressComponentTypes StreetNumber = new AddressComponentTypes("Street Number", "street_number");
        public static AddressComponentTypes Floor = new AddressComponentTypes("Floor", "floor");
        public static AddressComponentTypes Room = new AddressComponentTypes("Room", "room");
    }

    /// <summary>
    /// The position data of one result: a point, how exactly it was located, and two rectangles.
    /// </summary>
    public class Geometry
    {
        public Result Result { get; set; }
        public Location Location { get; set; }
        public LocationTypes LocationType { get; set; }
        public ViewPort ViewPort { get; set; }
        /// <summary>
        /// The same ViewPort type is used for both the viewport and the bounds elements.
        /// </summary>
        public ViewPort Bounds { get; set; }

        public Geometry(Result result)
        {
            this.Result = result;
        }

        public void LoadXml(System.Xml.XmlNode xmlGeometry)
        {
            if (xmlGeometry == null) return;
            var list = xmlGeometry.ChildNodes;
            foreach (System.Xml.XmlNode element in list)
            {
                if (!LoadXmlElements(element.Name, element))
                {
                    BRARETIA.IO.Log.Log.Debug(this.GetType().FullName + " unknown Element '" + element.Name + "'");
                }
            }
        }

        /// <summary>
        /// Child objects are created and filled before they are stored, so a property is only
        /// replaced once its element has been read.
        /// </summary>
        protected virtual bool LoadXmlElements(string name, System.Xml.XmlNode element)
        {
            if (element == null) return false;
            switch (name?.ToLower())
            {
                case "location":
                    var location = new Location();
                    location.LoadXml(element);
                    this.Location = location;
                    return true;

                case "locationtype":
                case "location_type":
                    var loctype = LocationTypes.Get(element.InnerText);
                    // An unknown location type leaves LocationType as it was and is logged by
                    // LoadXml as an unknown element.
                    if (loctype == null) return false;
                    LocationType = loctype;
                    return true;

                case "viewport":
                    var viewPort = new ViewPort();
                    viewPort.LoadXml(element);
                    this.ViewPort = viewPort;
                    return true;

                case "bounds":
                    var bounds = new ViewPort();
                    bounds.LoadXml(element);
                    Bounds = bounds;
                    return true;

                case "#comment": return true;
                default: return false;
            }
        }

        public override string ToString()
        {
            return $"Geometry locationtype='{LocationType}'";
        }
    }

    /// <summary>
    /// The possible precisions of a geometry location, with the same registration and lookup rules
    /// as the other fixed sets.
    /// </summary>
    public class LocationTypes : IEquatable<LocationTypes>
    {
        public readonly string Name;
        public readonly string Code;

        private static readonly Dictionary<string, LocationTypes> _ByName =
            new Dictionary<string, LocationTypes>(StringComparer.OrdinalIgnoreCase);

        private static readonly Dictionary<string, LocationTypes> _ByCode =
            new Dictionary<string, LocationTypes>(StringComparer.OrdinalIgnoreCase);

        public static IReadOnlyCollection<LocationTypes> List => _ByName.Values;

        private LocationTypes(string name, string code)
        {
            Name = name;
            Code = code;

            _ByName[name] = this;
            _ByCode[code] = this;
        }

        /// <summary>
        /// For example, "ROOFTOP" matches by code and "rooftop" also matches, because lookups
        /// ignore case; both return Rooftop.
        /// </summary>
        public static LocationTypes Get(string input)
        {
            if (string.IsNullOrWhiteSpace(input)) return null;

            if (_ByName.TryGetValue(input, out var byName))
                return byName;

            if (_ByCode.TryGetValue(input, out var byCode))
                return byCode;

            return null;
        }

        public override string ToString() => Name;

        public bool Equals(LocationTypes other)
        {
            if (other is null) return false;
            if (ReferenceEquals(this, other)) return true;

            return string.Equals(Name, other.Name, StringComparison.OrdinalIgnoreCase);
        }

        public override bool Equals(object obj) =>
            obj is LocationTypes other && Equals(other);

        public override int GetHashCode() =>
            StringComparer.OrdinalIgnoreCase.GetHashCode(Name);

        public static LocationTypes Rooftop = new LocationTypes("Rooftop", "ROOFTOP");
        public static LocationTypes RangeInterpolated = new LocationTypes("Range Interpolated", "RANGE_INTERPOLATED");
        public static LocationTypes GeometricCenter = new LocationTypes("Geometric Center", "GEOMETRIC_CENTER");
        public static LocationTypes Approximate = new LocationTypes("Approximate", "APPROXIMATE");
    }

    /// <summary>
    /// A rectangle stored as two corner locations; the four edge properties read and write the
    /// latitude or longitude of those corners.
    /// </summary>
    public class ViewPort
    {
        #region Properties
        /// <summary>
        /// South and West act on SouthWest, and North and East act on NorthEast; setting an edge
        /// therefore changes the stored corner object itself.
        /// </summary>
        public double South
        {
            get { return this.SouthWest.Lat; }
            set { this.SouthWest.Lat = value; }
        }

        public double West
        {
            get { return this.SouthWest.Lng; }
            set { this.SouthWest.Lng = value; }
        }

        public double North
        {
            get { return this.NorthEast.Lat; }
            set { this.NorthEast.Lat = value; }
        }

        public double East
        {
            get { return this.NorthEast.Lng; }
            set { this.NorthEast.Lng = value; }
        }

        /// <summary>
        /// Built fresh on every read from the current edges, so changing the returned location does
        /// not change the viewport.
        /// </summary>
        public Location NorthWest
        {
            get { return new Location(this.North, this.West); }
        }

        public Location SouthEast
        {
            get { return new Location(this.South, this.East); }
        }

        /// <summary>
        /// Both corners start as new locations, so the edge properties work on a ViewPort made with
        /// the parameterless constructor.
        /// </summary>
        public Location SouthWest { get; set; } = new Location();
        public Location NorthEast { get; set; } = new Location();
        #endregion Properties

        #region Constructors
        public ViewPort()
        {
        }

        /// <summary>
        /// Takes the corners northeast first; the objects passed in are stored as they are and are
        /// then changed by any edge setter.
        /// </summary>
        public ViewPort(Location northeast, Location southwest)
        {
            this.NorthEast = northeast;
            this.SouthWest = southwest;
        }

        /// <summary>
        /// Arguments go in the order north, east, south, west. For example, (48.2, 11.7, 48.0,
        /// 11.4) gives NorthEast (48.2, 11.7), SouthWest (48.0, 11.4) and, derived from these,
        /// NorthWest (48.2, 11.4).
        /// </summary>
        public ViewPort(double north, double east, double south, double west)
        {
            this.NorthEast = new Location(north, east);
            this.SouthWest = new Location(south, west);
        }
        #endregion Constructors

        /// <summary>
        /// Accepts either corner elements or separate edge elements; both kinds of element write
        /// the same two corners, so the later one in the document wins.
        /// </summary>
        public void LoadXml(System.Xml.XmlNode xmlViewPort)
        {
            if (xmlViewPort == null) return;
            var list = xmlViewPort.ChildNodes;
            foreach (System.Xml.XmlNode element in list)
            {
                if (!LoadXmlElements(element.Name, element))
                {
                    BRARETIA.IO.Log.Log.Debug(this.GetType().FullName + " unknown Element '" + element.Name + "'");
                }
            }
        }

        protected virtual bool LoadXmlElements(string name, System.Xml.XmlNode element)
        {
            if (element == null) return false;

            switch (name?.ToLower())
            {
                // A corner element replaces the whole corner object, so edges set by earlier south
                // or west elements are replaced along with it.
                case "southwest":
                case "south_west":
                    var swl = new Location();
                    swl.LoadXml(element);
                    this.SouthWest = swl;
                    return true;

                // Edge values are parsed with the invariant culture, so "48.1" reads as 48.1
                // whatever the machine's locale; text that does not parse leaves the edge
                // unchanged but still counts as handled.
                case "south":
                    double south = 0d;
                    if (double.TryParse(element.InnerText, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out south))
                        this.South = south;
                    return true;

                case "west":
                    double west = 0d;
                    if (double.TryParse(element.InnerText, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out west))
                        this.West = west;
                    return true;

                case "northeast":
                case "north_east":
                    var nel = new Location();
                    nel.LoadXml(element);
                    this.NorthEast = nel;
                    return true;

                case "north":
                    double north = 0d;
                    if (double.TryParse(element.InnerText, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out north))
                        this.North = north;
                    return true;

                case "east":
                    double east = 0d;
                    if (double.TryParse(element.InnerText, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out east))
                        this.East = east;
                    return true;

                case "#comment": return true;
                default: return false;
            }
        }

    }
    #endregion
}
