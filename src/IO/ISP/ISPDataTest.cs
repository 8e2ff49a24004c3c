/*
 * NUnit checks for the ISPData constructors and the state they derive from their owner. The single
 * test builds ISPData from a null request and a null response, then from a request and a response
 * without Content, then from a request and a response with a Content. Each case checks which owner
 * is set and what Parent and Content resolve to. It also checks that QRLevel is null and that the
 * match dictionary starts empty but non-null. ISPRequest and ISPResponse are built directly with
 * null Content, so their constructors are expected to accept it.
 */
using NUnit.Framework;

namespace BRARETIA.IO.ISP
{
    [TestFixture]
    public class ISPDataTest
    {
        [Test]
        public void Konstruktor()
        {
            // The cast picks the ISPRequest overload; a bare null would be ambiguous between the
            // two constructors.
            var data = new ISPData((ISPRequest)null);
            Assert.IsNotNull(data);
            Assert.IsNull(data.Request);
            Assert.IsNull(data.Response);
            // With neither owner set, Parent and Content both fall through to null.
            Assert.IsNull(data.Parent);
            Assert.IsNull(data.Content);
            Assert.IsNull(data.QRLevel);
            Assert.IsFalse(data.HasMatches);
            Assert.IsNotNull(data.MatchDictionary);
            Assert.AreEqual(0, data.MatchDictionary.Count);

            data = new ISPData((ISPResponse)null);
            Assert.IsNotNull(data);
            Assert.IsNull(data.Request);
            Assert.IsNull(data.Response);
            Assert.IsNull(data.Parent);
            Assert.IsNull(data.Content);
            Assert.IsNull(data.QRLevel);
            Assert.IsFalse(data.HasMatches);
            Assert.IsNotNull(data.MatchDictionary);
            Assert.AreEqual(0, data.MatchDictionary.Count);

            // An owner without Content makes Parent non-null while Content stays null, because
            // Content is read through the owner.
            var request = new ISPRequest(null);
            data = new ISPData(request);
            Assert.IsNotNull(data);
            Assert.IsNotNull(data.Request);
            Assert.AreEqual(request, data.Request);
            Assert.IsNull(data.Response);
            Assert.IsNotNull(data.Parent);
            Assert.AreEqual(request, data.Parent);
            Assert.IsNull(data.Content);
            Assert.IsNull(data.QRLevel);
            Assert.IsFalse(data.HasMatches);
            Assert.IsNotNull(data.MatchDictionary);
            Assert.AreEqual(0, data.MatchDictionary.Count);

            var response = new ISPResponse(null);
            data = new ISPData(response);
            Assert.IsNotNull(data);
            Assert.IsNull(data.Request);
            Assert.IsNotNull(data.Response);
            Assert.AreEqual(response, data.Response);
            Assert.IsNotNull(data.Parent);
            Assert.AreEqual(response, data.Parent);
            Assert.IsNull(data.Content);
            Assert.IsNull(data.QRLevel);
            Assert.IsFalse(data.HasMatches);
            Assert.IsNotNull(data.MatchDictionary);
            Assert.AreEqual(0, data.MatchDictionary.Count);

            // Only when the owner has a Content does data.Content return that same instance.
            var content = new Content();
            request = new ISPRequest(content);
            data = new ISPData(request);
            Assert.IsNotNull(data);
            Assert.IsNotNull(data.Request);
            Assert.AreEqual(request, data.Request);
            Assert.IsNull(data.Response);
            Assert.IsNotNull(data.Parent);
            Assert.AreEqual(request, data.Parent);
            Assert.IsNotNull(data.Content);
            Assert.AreEqual(content, data.Content);
            Assert.IsNull(data.QRLevel);
            Assert.IsFalse(data.HasMatches);
            Assert.IsNotNull(data.MatchDictionary);
            Assert.AreEqual(0, data.MatchDictionary.Count);

            content = new Content();
            // Mirror case that exercises the response branch of the Content getter.
            response = new ISPResponse(content);
            data = new ISPData(response);
            Assert.IsNotNull(data);
            Assert.IsNull(data.Request);
            Assert.IsNotNull(data.Response);
            Assert.AreEqual(response, data.Response);
            Assert.IsNotNull(data.Parent);
            Assert.AreEqual(response, data.Parent);
            Assert.IsNotNull(data.Content);
            Assert.AreEqual(content, data.Content);
            Assert.IsNull(data.QRLevel);
            Assert.IsFalse(data.HasMatches);
            Assert.IsNotNull(data.MatchDictionary);
            Assert.AreEqual(0, data.MatchDictionary.Count);
        }
    }
}
