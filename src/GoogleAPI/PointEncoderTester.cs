/*
 * Checks that PointEncoder.Encode turns three fixed locations into the expected polyline string,
 * encoding each point's rounded deltas in list order.
 */
using NUnit.Framework;

namespace BRARETIA.GoogleAPI
{
  [TestFixture]
  public class PointEncoderTester
  {
    [Test]
    public static void EncodeTest()
    {
      LocationList locations = new();
      locations.Add(new Location(38.5, -120.2));
      locations.Add(new Location(40.7, -120.95));
      locations.Add(new Location(43.252, -126.453));

      // The first pair encodes full values, since the previous point starts at zero.
      string expected = @"_p~iF~ps|U_ulLnnqC_mqNvxq`@";
      string encoded = BRARETIA.GoogleAPI.PointEncoder.Encode(locations);
      Assert.AreEqual(expected, encoded);
    }
  }
}
