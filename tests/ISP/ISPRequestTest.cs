/*
 * Tests send ISP requests through a stub DDiX server and check the typed responses that come back.
 * Each test builds a Content holding requests, posts its XML to the server and parses the reply
 * into a new Content. The server has to be told, with Answer, which response class to build for
 * each request class before anything is posted. Its Received list keeps the Content it parsed, so
 * a test can check what arrived as well as what was returned. Two tests load response XML straight
 * from text without a server, which checks only how responses are parsed.
 */
using System.Linq;
using ACL.Data;
using NUnit.Framework;
using Stubs.Servers;

namespace BRARETIA.IO.ISP
{
    [TestFixture]
    public class ISPRequestTest
    {
        /// <summary>
        /// Post turns the content into XML with GenXml and sends it to the server URL through
        /// Content.PostXml. It then parses the returned XML text into a fresh Content using a new
        /// Validation. Assertions read the responses from that result's ResponseList.
        /// </summary>
        static Content Post(DDiXServer server, Content content)
        {
            var back = new Content();
            back.LoadXmlText(Content.PostXml(server.Url, content.GenXml()), new Validation());
            return back;
        }

        [Test]
        public void DataQueryUpdateAndReportQuery_ThroughServer_AnswerMatchesPerClass()
        {
            using var server = DDiXServer.Start();
            // Each handler gets the parsed request and a response to fill in. The query handler
            // copies QRLevel back, so the test can see that the level survives both the trip out
            // and the trip back.
            server.Answer<ISPDataQueryRequest, ISPDataQueryResponse>((rq, rp) => { rp.Data.QRLevel = rq.Data.QRLevel; rp.Data.AppendMatch("Geburtsdatum", "05.03.1970"); });
            server.Answer<ISPDataUpdateRequest, ISPDataUpdateResponse>((rq, rp) => rp.Data.AppendMatch("updated", rq.Data.MatchDictionary["FallNr"]));
            server.Answer<ISPReportQueryRequest, ISPReportQueryResponse>((rq, rp) => rp.Data.AppendMatch("report", "R1"));
            var content = new Content("Labor", "ISP");
            var query = new ISPDataQueryRequest(content) { Id = 1 };
            query.Data.QRLevel = ISPQRLevels.Praeparat;
            query.Data.AppendMatch("PraeparatNr", "E19/17-1A");
            query.Data.AppendMatch("Geburtsdatum", null);
            var update = new ISPDataUpdateRequest(content) { Id = 2 };
            update.Data.AppendMatch("FallNr", "E1");
            content.AppendRequest(query);
            content.AppendRequest(update);
            content.AppendRequest(new ISPReportQueryRequest(content) { Id = 3 });

            Content back = Post(server, content);

            // Received[0] is the single Content the server got, because all three requests went
            // out in one post. Its FirstRequest is therefore the query.
            ISPData asked = ((ISPRequest)server.Received[0].FirstRequest).Data;
            Assert.AreEqual(ISPQRLevels.Praeparat, asked.QRLevel);
            Assert.AreEqual("", asked.MatchDictionary["Geburtsdatum"]);
            var data = ((ISPDataQueryResponse)back.ResponseList[0]).Data;
            Assert.AreEqual(ISPQRLevels.Praeparat, data.QRLevel);
            Assert.AreEqual("05.03.1970", data.MatchDictionary["Geburtsdatum"]);
            Assert.AreEqual("E1", ((ISPDataUpdateResponse)back.ResponseList[1]).Data.MatchDictionary["updated"]);
            Assert.AreEqual("R1", ((ISPReportQueryResponse)back.ResponseList[2]).Data.MatchDictionary["report"]);
            Assert.AreEqual(new uint[] { 1, 2, 3 }, back.ResponseList.Select(r => r.Id).ToArray());
        }

        [Test]
        public void ReportRetrieve_ThroughServer_KeepsIdAndBytes()
        {
            using var server = DDiXServer.Start();
            // The bytes include 0x00 and 0xFF to show that binary content comes back unchanged.
            // SaveName is built from the request, so RetrieveName "E19-17" should return as
            // "E19-17.pdf".
            server.Answer<ISPReportRetrieveRequest, ISPReportRetrieveResponse>((rq, rp) => { rp.Bytes = new byte[] { 0x25, 0x50, 0x44, 0x46, 0x00, 0xFF }; rp.SaveName = rq.RetrieveName + ".pdf"; });
            var content = new Content("Labor", "ISP");
            content.AppendRequest(new ISPReportRetrieveRequest(content) { Id = 12, QRLevel = ISPQRLevels.Fall, RetrieveName = "E19-17" });

            var response = (ISPReportRetrieveResponse)Post(server, content).FirstResponse;

            var asked = (ISPReportRetrieveRequest)server.Received[0].FirstRequest;
            Assert.AreEqual(12u, asked.Id);
            Assert.AreEqual("E19-17", asked.RetrieveName);
            Assert.AreEqual(ISPQRLevels.Fall, asked.QRLevel);
            Assert.AreEqual(12u, response.Id);
            Assert.AreEqual("E19-17.pdf", response.SaveName);
            Assert.AreEqual(new byte[] { 0x25, 0x50, 0x44, 0x46, 0x00, 0xFF }, response.Bytes);
        }

        [Test]
        public void ReportRetrieve_BytesNotHex_GiveNull()
        {
            var content = new Content();
            // The bytes element holds flate-encoded text "0g", which is not hex because 'g' is not
            // a hex digit. Loading still succeeds, and the response reports its Bytes as null.
            string notHex = ACL.Cryptography.CryptoAdapter.TextFlateEncode("0g");
            content.LoadXmlText($"<DDiXContent><response classname='ISPReportRetrieve'><data><bytes>{notHex}</bytes></data></response></DDiXContent>", new Validation());
            Assert.IsNull(((ISPReportRetrieveResponse)content.FirstResponse).Bytes);
        }

        [Test]
        public void BBQueryExamples_PostToServer_ThatReadsClassAndKeys()
        {
            using var server = DDiXServer.Start();
            // The examples post to the static Url, so pointing it at the stub lets the server
            // record each query string and each parsed request.
            BBQueryExamples.Url = server.Url;
            BBQueryExamples.Example2();
            BBQueryExamples.Example4();
            BBQueryExamples.ExampleIDCard();

            // Queries holds the query part of each posted URL in call order, one entry per
            // example.
            Assert.AreEqual(new[] { "?ispbbidquery", "?ispbbcasequery", "?ispidcardquery" }, server.Queries);
            var asked = server.Received.Select(c => (ISPRequest)c.FirstRequest).ToList();
            Assert.IsInstanceOf<ISPBBIDQueryRequest>(asked[0]);
            Assert.IsInstanceOf<ISPBBCaseQueryRequest>(asked[1]);
            Assert.IsInstanceOf<ISPIDCardQueryRequest>(asked[2]);
            Assert.AreEqual("473IE45C", asked[1].Data.MatchDictionary["bbid"]);
            Assert.AreEqual("IDCARD-daea1924-ae37-4141-aec4-b2aac3548ad3$$", asked[2].Data.MatchDictionary["barcode"]);
        }

        [Test]
        public void BBQueries_ResponsesLoadTheirData()
        {
            var content = new Content();
            // One document holds three responses, and each classname selects the response type.
            // The elements inside data show up in MatchDictionary under their element names.
            content.LoadXmlText("<DDiXContent><response classname='ISPBBIDQuery'><data><bbid>B1</bbid><eingangsdatum>28012017</eingangsdatum></data></response>"
                + "<response classname='ISPBBCaseQuery'><data><fallnr>F1</fallnr></data></response>"
                + "<response classname='ISPIDCardQuery'><data><patientid>P1</patientid></data></response></DDiXContent>", new Validation());
            Assert.AreEqual("28012017", ((ISPBBIDQueryResponse)content.ResponseList[0]).Data.MatchDictionary["eingangsdatum"]);
            Assert.AreEqual("F1", ((ISPBBCaseQueryResponse)content.ResponseList[1]).Data.MatchDictionary["fallnr"]);
            Assert.AreEqual("P1", ((ISPIDCardQueryResponse)content.ResponseList[2]).Data.MatchDictionary["patientid"]);
        }
    }
}
