/*
 * Sends Nominatim search requests to a local stub that holds three places: two German and one
 * Swiss. For the whole fixture the static Request.URL points at the stub, and afterwards it is set
 * back.
 */
using BRARETIA.Map.OpenStreetMapAPI;
using NUnit.Framework;
using Stubs.Servers;

namespace BRARETIA.Tests.Map
{
	[TestFixture]
	public class OpenStreetMapTests
	{
		Nominatim _Nominatim;
		string _URL;

		[OneTimeSetUp]
		public void Start()
		{
			_Nominatim = Nominatim.Start();
			_Nominatim.Places.Add(new Place(null) { PlaceID = "1", OSMType = "node", OSMID = "42", Lat = 50.2268, Lon = 8.6182, DisplayName = "Kurhaus, Bad Homburg vor der Höhe, 61348, Deutschland", Road = "Louisenstraße", Postcode = "61348", CountryCode = "de" });
			_Nominatim.Places.Add(new Place(null) { PlaceID = "2", Lat = 50.2, Lon = 8.6, DisplayName = "Kurhaus, Bad Homburg, Kurpark, Deutschland", CountryCode = "de" });
			_Nominatim.Places.Add(new Place(null) { PlaceID = "3", Lat = 47.47, Lon = 8.3, DisplayName = "Kurhaus, Baden, Schweiz", CountryCode = "ch" });
			// Request.URL is static, so the old value is kept here and put back in Stop; otherwise
			// later code would still call the disposed stub.
			_URL = Request.URL;
			Request.URL = _Nominatim.SearchURL;
		}

		[OneTimeTearDown]
		public void Stop()
		{
			Request.URL = _URL;
			_Nominatim.Dispose();
		}

		[Test]
		public void SearchFindsPlaces()
		{
			// Two stored places fit "Kurhaus Bad Homburg", and Limit = 1 leaves only the first.
			var response = new Request { Query = "Kurhaus Bad Homburg", Limit = 1 }.Response;
			Assert.AreEqual(1, response.PlaceList.Count);
			var place = response.FirstPlace;
			Assert.AreEqual("42", place.OSMID);
			Assert.AreEqual(50.2268, place.Lat);
			Assert.AreEqual("Louisenstraße", place.Road);
			Assert.AreEqual("61348", place.Postcode);
			// Received[^1] is the last query the stub got. No CountryCodes was set, yet
			// "countrycodes=de" is sent, and the space in the query is encoded as %20.
			StringAssert.Contains("format=xml&accept-language=de&q=Kurhaus%20Bad%20Homburg&countrycodes=de&addressdetails=1&limit=1&", _Nominatim.Received[^1]);

			// CountryCodes "ch" narrows "Kurhaus" to the Swiss place, whose id is 3.
			Assert.AreEqual("3", new Request { Query = "Kurhaus", CountryCodes = "ch" }.Response.FirstPlace.PlaceID);
		}

		[Test]
		public void SearchWithoutService()
		{
			// Nothing listens at the address: the call fails and the response is null.
			Assert.IsNull(Request.CallResponse("http://127.0.0.1:1/search?q=x"));
		}
	}
}
