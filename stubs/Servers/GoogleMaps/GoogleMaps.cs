// Stand-in for Google's Maps web services that GoogleAPI calls: the geocoding service
// (maps/api/geocode/xml|json?address=…|latlng=…) and the static-map service (maps/api/staticmap?…).
// A loopback HTTP server on 127.0.0.1 and a free port. Geocoding answers from the results that the
// run gives it (the library's own Geocode.Result): an address finds each result whose formatted
// address holds every word of it, a point finds the nearest result. The static map is a plain PNG
// of the asked size; without a center or markers the request is refused as Google does (400).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Xml;
using BRARETIA.GoogleAPI;
using BRARETIA.GoogleAPI.Geocode;

namespace Stubs.Servers
{
    public class GoogleMaps : LoopbackHttpServer
    {
        /// <summary>The places geocoding answers from.</summary>
        public readonly List<Result> Results = new List<Result>();
        /// <summary>Every request (path and query) as received, in order.</summary>
        public readonly List<string> Received = new List<string>();

        /// <summary>Base address of the geocoding service, for Geocode.Request.URL.</summary>
        public string GeocodeURL => $"http://127.0.0.1:{Port}/maps/api/geocode/";
        /// <summary>Base address of the static-map service, for StaticMap.Request.URL.</summary>
        public string StaticMapURL => $"http://127.0.0.1:{Port}/maps/api/staticmap?";

        private GoogleMaps()
        {
        }

        /// <summary>Starts the server on a free loopback port (see <see cref="Port"/>).</summary>
        public static GoogleMaps Start() => new GoogleMaps();

        protected override void Answer(HttpListenerContext context)
        {
            lock (Received) Received.Add(context.Request.Url.PathAndQuery);
            string path = context.Request.Url.AbsolutePath;
            var query = context.Request.QueryString;
            if (path.StartsWith("/maps/api/geocode/", StringComparison.Ordinal))
                Geocode(context.Response, path.Substring("/maps/api/geocode/".Length), query["address"], query["latlng"]);
            else if (path == "/maps/api/staticmap")
                StaticMap(context.Response, query["size"], query["center"], query["markers"]);
            else
                context.Response.StatusCode = 404;
        }

        private void Geocode(HttpListenerResponse response, string format, string address, string latlng)
        {
            List<Result> found = null;
            if (!string.IsNullOrEmpty(address))
            {
                var words = address.Split(new[] { ' ', ',', '+' }, StringSplitOptions.RemoveEmptyEntries);
                found = Results.Where(r => words.All(w => r.FormattedAddress?.IndexOf(w, StringComparison.OrdinalIgnoreCase) >= 0)).ToList();
            }
            else if (!string.IsNullOrEmpty(latlng))
            {
                var parts = latlng.Split(',');
                double lat = double.Parse(parts[0], CultureInfo.InvariantCulture), lng = double.Parse(parts[1], CultureInfo.InvariantCulture);
                // A point yields at most the single nearest result, measured by squared difference
                // in degrees; Google's reverse geocoding can return several results of different
                // types for one point.
                found = Results.Where(r => r.Geometry?.Location != null)
                    .OrderBy(r => Math.Pow(r.Geometry.Location.Lat - lat, 2) + Math.Pow(r.Geometry.Location.Lng - lng, 2)).Take(1).ToList();
            }
            string status = found == null ? "INVALID_REQUEST" : found.Count == 0 ? "ZERO_RESULTS" : "OK";
            found ??= new List<Result>();

            string text;
            if (format == "json")
            {
                // The JSON reply holds only the status and each result's formatted_address, unlike
                // Google's JSON, which also carries the types, address components, geometry and
                // place id that the XML form below writes.
                text = System.Text.Json.JsonSerializer.Serialize(new { status, results = found.Select(r => new { formatted_address = r.FormattedAddress }) });
                response.ContentType = "application/json; charset=UTF-8";
            }
            else
            {
                text = GeocodeXml(status, found);
                response.ContentType = "application/xml; charset=UTF-8";
            }
            Write(response, Encoding.UTF8.GetBytes(text));
        }

        /// <summary>The reply in Google's XML form: GeocodeResponse with status and result elements.</summary>
        private static string GeocodeXml(string status, List<Result> results)
        {
            var sb = new StringBuilder();
            using (var w = XmlWriter.Create(sb, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                w.WriteStartElement("GeocodeResponse");
                w.WriteElementString("status", status);
                foreach (var r in results)
                {
                    w.WriteStartElement("result");
                    foreach (var t in r.TypeList) w.WriteElementString("type", t.Code);
                    w.WriteElementString("formatted_address", r.FormattedAddress);
                    foreach (var ac in r.AddressComponentList)
                    {
                        w.WriteStartElement("address_component");
                        w.WriteElementString("long_name", ac.LongName);
                        w.WriteElementString("short_name", ac.ShortName ?? ac.LongName);
                        foreach (var t in ac.TypeList) w.WriteElementString("type", t.Code);
                        w.WriteEndElement();
                    }
                    if (r.Geometry != null)
                    {
                        w.WriteStartElement("geometry");
                        WriteLocation(w, "location", r.Geometry.Location);
                        if (r.Geometry.LocationType != null) w.WriteElementString("location_type", r.Geometry.LocationType.Code);
                        if (r.Geometry.ViewPort != null)
                        {
                            w.WriteStartElement("viewport");
                            WriteLocation(w, "southwest", r.Geometry.ViewPort.SouthWest);
                            WriteLocation(w, "northeast", r.Geometry.ViewPort.NorthEast);
                            w.WriteEndElement();
                        }
                        w.WriteEndElement();
                    }
                    if (!string.IsNullOrEmpty(r.PlaceID)) w.WriteElementString("place_id", r.PlaceID);
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            }
            return sb.ToString();
        }

        private static void WriteLocation(XmlWriter w, string name, Location location)
        {
            if (location == null) return;
            w.WriteStartElement(name);
            w.WriteElementString("lat", location.Latitude);
            w.WriteElementString("lng", location.Longitude);
            w.WriteEndElement();
        }

        private static void StaticMap(HttpListenerResponse response, string size, string center, string markers)
        {
            var wh = (size ?? "").Split('x');
            if (wh.Length != 2 || !int.TryParse(wh[0], out int width) || !int.TryParse(wh[1], out int height) || width <= 0 || height <= 0
                || (string.IsNullOrEmpty(center) && string.IsNullOrEmpty(markers)))
            {
                response.StatusCode = 400;
                return;
            }
            using (var bmp = new Bitmap(width, height, PixelFormat.Format32bppArgb))
            using (var ms = new MemoryStream())
            {
                using (var g = Graphics.FromImage(bmp)) g.Clear(Color.LightSteelBlue);
                bmp.Save(ms, ImageFormat.Png);
                response.ContentType = "image/png";
                Write(response, ms.ToArray());
            }
        }

        private static void Write(HttpListenerResponse response, byte[] bytes)
        {
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
        }
    }
}
