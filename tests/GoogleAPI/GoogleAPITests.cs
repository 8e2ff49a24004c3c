/*
 * Runs the GoogleAPI geocoding and static-map requests against an in-process GoogleMaps stub
 * holding two prepared results. It also checks the map-link builders and the polyline encoding,
 * which need no server. The static request URLs are redirected to the stub once for the whole
 * fixture and restored afterwards. Every test therefore shares the stub and its Received log of
 * request URLs.
 */
using System.Drawing;
using System.Globalization;
using System.Text;
using BRARETIA.GoogleAPI;
using BRARETIA.GoogleAPI.Geocode;
using NUnit.Framework;
using Stubs.Servers;
using SM = BRARETIA.GoogleAPI.StaticMap;

namespace BRARETIA.Tests.GoogleAPI
{
	[TestFixture]
	public class GoogleAPITests
	{
		/// <summary>
		/// Serves both the geocode and the static-map endpoints. Received grows across tests, so
		/// asserts read only its last entry.
		/// </summary>
		GoogleMaps _Google;
		/// <summary>
		/// The real static URLs, saved so Stop can put them back.
		/// </summary>
		string _GeocodeURL, _StaticMapURL;

		[OneTimeSetUp]
		public void Start()
		{
			_Google = GoogleMaps.Start();
			_Google.Results.Add(new Result(null)
			{
				FormattedAddress = "Unter den Linden 77, 10117 Berlin, Deutschland",
				AddressComponentList =
				{
					new AddressComponent(null) { LongName = "Unter den Linden", TypeList = { AddressComponentTypes.Route } },
					new AddressComponent(null) { LongName = "10117", TypeList = { AddressComponentTypes.PostalCode } },
				},
				Geometry = new Geometry(null) { Location = new Location(52.5163, 13.3806), LocationType = LocationTypes.Rooftop, ViewPort = new ViewPort(52.52, 13.39, 52.51, 13.37) },
			});
			_Google.Results.Add(new Result(null) { FormattedAddress = "Römerberg 1, 60311 Frankfurt am Main, Deutschland", Geometry = new Geometry(null) { Location = new Location(50.1106, 8.6821) } });
			_GeocodeURL = Request.URL;
			_StaticMapURL = SM.Request.URL;
			// Both URLs are static, so the redirect holds for every test until Stop restores them.
			Request.URL = _Google.GeocodeURL;
			SM.Request.URL = _Google.StaticMapURL;
		}

		[OneTimeTearDown]
		public void Stop()
		{
			Request.URL = _GeocodeURL;
			SM.Request.URL = _StaticMapURL;
			_Google.Dispose();
		}

		[Test]
		public void MapLinks()
		{
			string query = Query.GetQueryString("Unter den Linden", "77", "10117", "Berlin", "Deutschland");
			// Street and number are joined by a space, and so are postal code and city. The groups
			// are separated by commas, and spaces become '+'.
			Assert.AreEqual("Unter+den+Linden+77,10117+Berlin,Deutschland", query);
			// Each setting gives one parameter: Local gives f=l, en-US gives hl=en, Hybrid gives
			// t=h, Latin-1 gives ie and oe iso-8859-1, and Kml gives output=kml. Then come q and a
			// trailing '&'.
			Assert.AreEqual("http://maps.google.de/maps?&f=l&hl=en&t=h&ie=iso-8859-1&oe=iso-8859-1&output=kml&q=" + query + "&",
				Query.GetLinkString(QueryForms.Local, new CultureInfo("en-US"), Encoding.Latin1, MapTypes.Hybrid, BRARETIA.GoogleAPI.OutputFormats.Kml, query));
			// Directions use f=d with saddr and daddr, and Terrain gives t=p. The Blank output
			// adds no output parameter, and GetQueryString trims " Bad Homburg " before encoding
			// it.
			Assert.AreEqual("http://maps.google.de/maps?&f=d&hl=de&t=p&ie=utf-8&oe=utf-8&saddr=Bad+Homburg&daddr=60311+Frankfurt&",
				Query.GetDirectionLinkString(new CultureInfo("de-DE"), Encoding.UTF8, MapTypes.Terrain, BRARETIA.GoogleAPI.OutputFormats.Blank, Query.GetQueryString(" Bad Homburg "), Query.GetQueryString("60311", "Frankfurt")));
		}

		[Test]
		public void GeocodeAddressAndPoint()
		{
			var request = new Request(new Address("Unter den Linden", "77", "10117", "Berlin")) { Region = "de" };
			var response = request.Response;
			Assert.AreEqual(ResponseStatus.OK, response.Status);
			Assert.AreEqual(1, response.ResultList.Count);
			Assert.AreEqual("Unter den Linden", response.FirstResult.ACRoute);
			Assert.AreEqual("10117", response.FirstResult.ACPostalCode);
			Assert.AreEqual(new Location(52.5163, 13.3806), response.FirstResult.Geometry.Location);
			Assert.AreEqual(LocationTypes.Rooftop, response.FirstResult.Geometry.LocationType);
			Assert.AreEqual(52.52, response.FirstResult.Geometry.ViewPort.North);
			// With no Language set, the URL carries language=de after the region.
			StringAssert.Contains("region=de&language=de&sensor=false", _Google.Received[^1]);

			// A Location request sends latlng with '.' as the decimal mark, followed by the chosen
			// language code.
			var reverse = new Request(new Location(50.11, 8.68)) { Language = Languages.ENGLISH };
			Assert.AreEqual("Römerberg 1, 60311 Frankfurt am Main, Deutschland", reverse.Response.FirstResult.FormattedAddress);
			StringAssert.Contains("latlng=50.11,8.68&language=en", _Google.Received[^1]);
		}

		[Test]
		public void GeocodeWithoutResultOrService()
		{
			var response = new Request(new Address("Nirgendwo 1, 99999 Atlantis")).Response;
			// The stub answers ZERO_RESULTS for an address it does not hold, and HasResults is
			// then false.
			Assert.AreEqual(ResponseStatus.ZERO_RESULTS, response.Status);
			Assert.IsFalse(response.HasResults);
			// No service at the address: the call fails and the response is null.
			Assert.IsNull(Request.CallResponse("http://127.0.0.1:1/maps/api/geocode/xml?address=x"));
		}

		[Test]
		public void StaticMapImageOrPlaceholder()
		{
			var request = new SM.Request { Center = new Address("Berlin"), Zoom = 12, Size = new Size(300, 800), Maptype = SM.Maptypes.Hybrid };
			request.Markers.Add(new SM.Marker(SM.MarkerSizes.Mid, SM.Colors.Red, "a", new Location(52.5163, 13.3806)));
			request.Path.Add(new SM.Path(new PositionList { new Location(52.5, 13.3), new Location(52.6, 13.4) }));
			// The height is capped at 640, so 300x800 becomes 300x640. The marker label is
			// upper-cased, and the path points are joined with '|'.
			Assert.AreEqual(_Google.StaticMapURL + "center=Berlin&zoom=12&size=300x640&maptype=hybrid&markers=size:mid|color:red|label:A|52.5163,13.3806&path=52.5,13.3|52.6,13.4&sensor=false",
				request.FullURL);
			using (var bmp = request.Image.GetImageClone())
			{
				// The image fetched from the stub has the capped size, not the requested height.
				Assert.AreEqual(new Size(300, 640), bmp.Size);
				Assert.AreEqual(Color.LightSteelBlue.ToArgb(), bmp.GetPixel(5, 5).ToArgb());
			}

			// Neither center nor markers: the service refuses, the drawn placeholder stands in.
			var refused = new SM.Request { Size = new Size(120, 80) };
			using (var bmp = refused.Image.GetImageClone())
			{
				// The placeholder is drawn at the requested 120x80.
				Assert.AreEqual(new Size(120, 80), bmp.Size);
				Assert.AreEqual(Color.Wheat.ToArgb(), bmp.GetPixel(0, 0).ToArgb());
			}
		}

		[Test]
		public void PolylineOfPointsAndCoordinates()
		{
			// Coordinate converts to Location implicitly (declared once).
			var list = new LocationList { new Coordinate(38.5, -120.2), new Location(40.7, -120.95) };
			// The list's encoding begins with the first point's own encoding, as the next assert
			// shows. An empty list encodes to null.
			Assert.AreEqual("_p~iF~ps|U_ulLnnqC", list.Enc);
			Assert.AreEqual("_p~iF~ps|U", list[0].Enc);
			Assert.IsNull(new LocationList().Enc);
		}

		[Test]
		public void Polyline_RoundsToFiveDecimals()
		{
			var list = new LocationList { new Location(50.85, 4.35), new Location(48.13743, 11.57549), new Location(47.3769, 8.5417) };
			// Three points whose coordinates have up to five decimals pin the encoding to that
			// precision.
			Assert.AreEqual("osjuHorpYpxpOifbk@hpsCdpoQ", list.Enc);
		}
	}
}
