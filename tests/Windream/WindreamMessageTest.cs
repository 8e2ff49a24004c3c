/*
 * Tests the Windream SOAP message classes. Each message is written with GenSoapXml, read back into
 * a fresh instance with LoadSoapXml, and compared by its GenXml output. A second test posts
 * messages over HTTP to a stub WindreamServer with a SOAPAction header. It also runs TESTCall
 * against that server by swapping the static ServiceUrl and Console.Out, then restores both.
 */
using System;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using ACL.Data;
using ACL.Sys;
using NUnit.Framework;
using Stubs.Servers;

namespace BRARETIA.IO.Windream
{
    [TestFixture]
    public class WindreamMessageTest
    {
        /// <summary>
        /// Every index value in these tests is typed as string.
        /// </summary>
        static IndexValue Index(string name, string value) => new IndexValue { Name = name, Value = value, DataType = "string" };

        /// <summary>
        /// Every field is set, so a field lost in the round trip shows up as a difference.
        /// </summary>
        static Document NewDocument() => new Document
        {
            WDPath = "\\Befunde\\b1.pdf", ObjectType = "Befund", ObjectId = "7", Version = "2", FileSize = 3, DateCreated = "2024-01-02",
            DateModified = "2024-01-03", Owner = "o", Modifier = "m", File = new byte[] { 1, 2, 3 }, IndexValueList = { Index("PatId", "P1") },
        };

        /// <summary>
        /// The new() constraint lets Reload create an empty instance of the same type to read into.
        /// </summary>
        static T Reload<T>(T message) where T : WindreamObject, new()
        {
            var doc = new XmlPosDocument();
            doc.LoadXml(message.GenSoapXml());
            var loaded = new T();
            loaded.LoadSoapXml(doc, new Validation());
            return loaded;
        }

        static void AssertRoundTrip<T>(T message) where T : WindreamObject, new()
            => Assert.AreEqual(message.GenXml(), Reload(message).GenXml(), typeof(T).Name);

        [Test]
        public void GenSoapXml_LoadSoapXml_RoundTripEveryMessage()
        {
            var added = new AddedFolder { WDPath = "\\Befunde", DateCreated = "d1", DateModified = "d2", Modifier = "m", ObjectType = "Ordner", FolderCreated = true };
            added.IndexValueList.Add(Index("Station", "3A"));
            var check = new CheckForObjectsByPath();
            check.WDPathList.Add(new WDPath { Value = "\\a", Version = "1" });
            var checkResponse = new CheckForObjectsByPathResponse();
            checkResponse.ObjectsByPathList.Add(new ObjectsByPath { WDPath = "\\a", Version = "1", ObjectId = "9", ObjectExists = true });
            var find = new FindDocumentsByIndexValues();
            find.ObjectTypeList.Add(new ObjectType { Value = "Befund", IndexValueList = { Index("PatId", "P1") } });
            var findResponse = new FindDocumentsByIndexValuesResponse();
            findResponse.DocumentList.Add(NewDocument());
            var contents = new GetFolderContentsResponse();
            // FileSize 1.5 checks that fractional sizes survive the round trip.
            contents.FolderContentsList.Add(new FolderContents { IsFolder = true, WDPath = "\\Befunde", ObjectType = "Ordner", FileSize = 1.5, IndexValueList = { Index("Station", "3A") } });

            AssertRoundTrip(new ArchiveDocumentByPath { WDPath = "\\Befunde", FileName = "b1.pdf", WDFile = new byte[] { 1, 2, 3 }, ArchiveNow = true, ObjectType = "Befund", IndexValueList = { Index("PatId", "P1") } });
            AssertRoundTrip(new ArchiveDocumentByPathResponse { ArchivedDocument = new ArchivedDocument { WDPath = "\\Befunde\\b1.pdf", DocumentType = "Befund", ObjectId = "7", Version = "1", FileSize = 3, Owner = "o", IndexValueList = { Index("PatId", "P1") } } });
            AssertRoundTrip(new MoveToArchive { WDPath = "\\Befunde\\b1.pdf", Version = "2" });
            AssertRoundTrip(new MoveToArchiveResponse { Document = NewDocument() });
            AssertRoundTrip(new GetDocumentByPath { WDPath = "\\Befunde\\b1.pdf", Version = "2" });
            AssertRoundTrip(new GetDocumentByPathResponse { Document = NewDocument() });
            // A document with only WDPath set checks that unset fields round-trip as well.
            AssertRoundTrip(new GetDocumentByPathResponse { Document = new Document { WDPath = "\\Befunde\\b1.pdf" } });
            AssertRoundTrip(new GetFolderContents { WDPath = "\\" });
            AssertRoundTrip(contents);
            AssertRoundTrip(check);
            AssertRoundTrip(checkResponse);
            AssertRoundTrip(find);
            AssertRoundTrip(findResponse);
            AssertRoundTrip(new CreateFolder { WDPath = "\\Befunde", ObjectType = "Ordner", IndexValueList = { Index("Station", "3A"), Index("Bett", "4") } });
            AssertRoundTrip(new CreateFolderResponse { AddedFolder = added });
            // FolderCreated is checked directly after a reload, in addition to the GenXml
            // comparison.
            Assert.IsTrue(Reload(new CreateFolderResponse { AddedFolder = added }).AddedFolder.FolderCreated);
        }

        static T Post<T>(WindreamServer server, WindreamObject message) where T : WindreamObject, new()
        {
            using var http = new HttpClient();
            var request = new HttpRequestMessage(HttpMethod.Post, server.Url) { Content = new StringContent(message.GenSoapXml(), Encoding.UTF8, "text/xml") };
            // The SOAPAction value is quoted and names the operation by the message class name
            // after the namespace.
            request.Headers.Add("SOAPAction", $"\"{WindreamServer.Namespace}/{message.GetType().Name}\"");
            HttpResponseMessage answer = http.Send(request);
            // The response body is used as the failure message, so a server fault shows its text.
            Assert.IsTrue(answer.IsSuccessStatusCode, answer.Content.ReadAsStringAsync().Result);
            var doc = new XmlPosDocument();
            doc.LoadXml(answer.Content.ReadAsStringAsync().Result);
            var response = new T();
            response.LoadSoapXml(doc, new Validation());
            return response;
        }

        [Test]
        public void TESTCall_PostsGetFolderContentsToTheSetService()
        {
            using var server = WindreamServer.Start();
            // Creates \Befunde on the stub first, so GetFolderContents has one folder to list.
            Post<CreateFolderResponse>(server, new CreateFolder { WDPath = "\\Befunde", ObjectType = "Ordner" });
            // ServiceUrl and Console.Out are static, so both are saved here and restored in
            // finally to keep other tests unaffected.
            string url = WindreamObject.ServiceUrl;
            TextWriter console = Console.Out;
            var output = new StringWriter();
            try
            {
                WindreamObject.ServiceUrl = server.Url;
                Console.SetOut(output);
                // TESTCall writes the SOAP reply to the console, and that output is parsed below
                // as a GetFolderContentsResponse.
                WindreamObject.TESTCall();
            }
            finally
            {
                Console.SetOut(console);
                WindreamObject.ServiceUrl = url;
            }
            var doc = new XmlPosDocument();
            doc.LoadXml(output.ToString());
            var response = new GetFolderContentsResponse();
            response.LoadSoapXml(doc, new Validation());
            // Single fails if the listing holds anything other than the folder created above.
            Assert.AreEqual("\\Befunde", response.FolderContentsList.Single().WDPath);
            Assert.IsTrue(response.FolderContentsList[0].IsFolder);
        }
    }
}
