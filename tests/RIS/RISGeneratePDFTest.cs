/*
 * Sends a RISGeneratePDF request through a stub DDiX server and checks the reply. The handler
 * registered with Answer reads the request data, stores the unused text it saw in a local, and
 * fills the response. The client builds a Content with one request, posts its XML, and loads the
 * reply into a fresh Content. The assertions cover the derived PDF name, name lookup that ignores
 * case, and entries that match no field coming back as unused text.
 */
using ACL.Data;
using NUnit.Framework;
using Stubs.Servers;

namespace BRARETIA.IO.RIS
{
    [TestFixture]
    public class RISGeneratePDFTest
    {
        [Test]
        public void GeneratePDF_ThroughServer_AnswersDataEntries()
        {
            using var server = DDiXServer.Start();
            string unusedOnServer = null;
            server.Answer<RISGeneratePDFRequest, RISGeneratePDFResponse>((rq, rp) =>
            {
                rp.Data.PDFFilename = rq.Data.DOCFilename.Replace(".doc", ".pdf");
                rp.Data.AddEntry("name", rq.Data.GetValue("NAME"));
                // This is stored in a local because the assertion on it can only run after the
                // round trip has finished.
                unusedOnServer = rq.Data.UnUsedText;
                rp.Data.AddEntry("hinweis", "erzeugt");
                rp.Data.AddEntry("seiten", "2");
            });
            var content = new Content("Labor", "RIS");
            var request = new RISGeneratePDFRequest(content) { Id = 4 };
            request.Data.DOCFilename = "befund.doc";
            request.Data.AddEntry("name", "Muster");
            request.Data.AddEntry("ort", "Berlin");
            // An entry with no name is expected to stay out of the unused text on the server,
            // which holds only Berlin.
            request.Data.AddEntry("", "ohne Namen");
            content.AppendRequest(request);

            var back = new Content();
            back.LoadXmlText(Content.PostXml(server.Url, content.GenXml()), new Validation());

            Assert.AreEqual("Berlin", unusedOnServer);
            var data = ((RISGeneratePDFResponse)back.FirstResponse).Data;
            Assert.AreEqual("befund.pdf", data.PDFFilename);
            Assert.AreEqual("Muster", data.GetValue("Name"));
            // hinweis and seiten match no field, so they come back as unused text joined with
            // Environment.NewLine.
            Assert.AreEqual("erzeugt" + System.Environment.NewLine + "2", data.UnUsedText);
            Assert.IsNull(data.GetValue("fehlt"));
        }
    }
}
