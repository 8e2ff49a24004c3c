// Stand-in for OpenStreetMap's Nominatim search service (search?q=…&format=xml|json&countrycodes=…
// &limit=…) that Map.OpenStreetMapAPI calls. A loopback HTTP server on 127.0.0.1 and a free port.
// It answers from the places that the run gives it (the library's own OpenStreetMapAPI.Place): a
// place is found when its display name holds every word of the query and its country code is one
// of the asked ones; limit cuts the list. XML in Nominatim's searchresults form, JSON as a list.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Xml;
using BRARETIA.Map.OpenStreetMapAPI;

namespace Stubs.Servers
{
    public class Nominatim : LoopbackHttpServer
    {
        /// <summary>The places the search answers from.</summary>
        public readonly List<Place> Places = new List<Place>();
        /// <summary>Every request (path and query) as received, in order.</summary>
        public readonly List<string> Received = new List<string>();

        /// <summary>Base address of the search, for OpenStreetMapAPI.Request.URL.</summary>
        public string SearchURL => $"http://127.0.0.1:{Port}/search?";

        private Nominatim()
        {
        }

        /// <summary>Starts the server on a free loopback port (see <see cref="Port"/>).</summary>
        public static Nominatim Start() => new Nominatim();

        protected override void Answer(HttpListenerContext context)
        {
            lock (Received) Received.Add(context.Request.Url.PathAndQuery);
            if (context.Request.Url.AbsolutePath == "/search")
                Search(context.Response, context.Request.QueryString);
            else
                context.Response.StatusCode = 404;
        }

        private void Search(HttpListenerResponse response, System.Collections.Specialized.NameValueCollection query)
        {
            string q = query["q"] ?? "";
            var words = q.Split(new[] { ' ', ',', '+' }, StringSplitOptions.RemoveEmptyEntries);
            var countries = (query["countrycodes"] ?? "").Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            IEnumerable<Place> found = Places.Where(p => words.All(w => p.DisplayName?.IndexOf(w, StringComparison.OrdinalIgnoreCase) >= 0)
                && (countries.Length == 0 || countries.Contains(p.CountryCode, StringComparer.OrdinalIgnoreCase)));
            if (int.TryParse(query["limit"], out int limit) && limit > 0)
                found = found.Take(limit);

            string text;
            if (query["format"] == "json")
            {
                text = System.Text.Json.JsonSerializer.Serialize(found.Select(p => new { place_id = p.PlaceID, lat = p.Latitude, lon = p.Longitude, display_name = p.DisplayName }));
                response.ContentType = "application/json; charset=UTF-8";
            }
            else
            {
                text = SearchXml(q, found);
                response.ContentType = "text/xml; charset=UTF-8";
            }
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
        }

        /// <summary>Nominatim's XML: searchresults with a place per hit, the address parts as elements.</summary>
        private static string SearchXml(string q, IEnumerable<Place> places)
        {
            var sb = new StringBuilder();
            using (var w = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                w.WriteStartElement("searchresults");
                w.WriteAttributeString("timestamp", DateTime.Now.ToString("s"));
                w.WriteAttributeString("attribution", "Data © OpenStreetMap contributors, ODbL 1.0. http://www.openstreetmap.org/copyright");
                w.WriteAttributeString("querystring", q);
                foreach (var p in places)
                {
                    w.WriteStartElement("place");
                    Attribute(w, "place_id", p.PlaceID);
                    Attribute(w, "osm_type", p.OSMType);
                    Attribute(w, "osm_id", p.OSMID);
                    Attribute(w, "place_rank", p.PlaceRank);
                    Attribute(w, "boundingbox", p.BoundingBox);
                    w.WriteAttributeString("lat", p.Latitude);
                    w.WriteAttributeString("lon", p.Longitude);
                    Attribute(w, "display_name", p.DisplayName);
                    Attribute(w, "class", p.Class);
                    Attribute(w, "type", p.Type);
                    Element(w, "house_number", p.HouseNumber);
                    Element(w, "road", p.Road);
                    Element(w, "suburb", p.Suburb);
                    Element(w, "city", p.City);
                    Element(w, "state", p.State);
                    Element(w, "postcode", p.Postcode);
                    Element(w, "country", p.Country);
                    Element(w, "country_code", p.CountryCode);
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            }
            return sb.ToString();
        }

        private static void Attribute(XmlWriter w, string name, string value)
        {
            if (value != null) w.WriteAttributeString(name, value);
        }

        private static void Element(XmlWriter w, string name, string value)
        {
            if (value != null) w.WriteElementString(name, value);
        }
    }
}
