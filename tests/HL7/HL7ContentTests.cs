/*
 * Exercises HL7Content on ER7 text: splitting several messages, filling header properties,
 * reporting load errors through an IValidation, writing binary text with meta lines to a file and
 * back, converting to and from the DDiX XML envelope, and posting through TestBinary to a
 * DDiXServer started by the test. Oru, Adt and Load are internal, so the builder and segment
 * fixtures reuse the same sample messages. Load fails the calling test at once when the validation
 * reports a fault and prints its FailText.
 */
using System;
using System.IO;
using System.Linq;
using ACL.Data;
using NUnit.Framework;
using Stubs.Servers;

namespace BRARETIA.IO.HL7.Tests
{
    /// <summary>
    /// ER7 text in and out of HL7Content, and the DDiX XML envelope around the messages.
    /// </summary>
    [TestFixture]
    public class HL7ContentTests
    {
        /// <summary>
        /// ORU sample with MSH control id 42 from LAB at NORTH, a PID whose name holds the escape
        /// \T\ for '&amp;', a PV1 carrying the case number C99, and an OBX value that contains '#'
        /// and '&gt;'.
        /// </summary>
        internal const string Oru =
            "MSH|^~\\&|LAB|NORTH|HIS||20240305143000||ORU^R01|42|P|2.5\r" +
            "PID|||4711||M\\T\\ller^Hans||19700101\r" +
            "PV1||I|||||||||||||||||C99\r" +
            "OBX|1|TX|^AB||Wert # Grenze>5||||||F\r";

        /// <summary>
        /// ADT sample from another sender with control id 43 and only a PID after the MSH.
        /// </summary>
        internal const string Adt = "MSH|^~\\&|ADM|SOUTH|HIS||20240306080000||ADT^A01|43|P|2.5\rPID|||4712\r";

        internal static HL7Content Load(string text)
        {
            var content = new HL7Content();
            IValidation validation = new Validation();
            content.LoadBinaryText(text, validation);
            Assert.IsTrue(validation.Ok, (validation as Validation)?.FailText);
            return content;
        }

        [Test]
        public void LoadBinaryText_SplitsMessagesAndFillsHeaders()
        {
            // The messages are joined with '\n', and the loader is expected to add one request per
            // message, numbered from 1.
            HL7Content content = Load(Oru + "\n" + Adt + "\n");

            CollectionAssert.AreEqual(new[] { 1u, 2u }, content.RequestList.Select(r => r.Id).ToArray());
            HL7Message message = content.FirstMessage;
            // Sender joins the sending application and facility with '_', and MessageDateTime is
            // parsed from the MSH timestamp in yyyyMMddHHmmss form.
            Assert.AreEqual("LAB_NORTH", message.Sender);
            Assert.AreEqual("ORU^R01", message.MessageType);
            Assert.AreEqual("4711", message.PatID);
            // CaseNo is read from the PV1 segment, PatID from the PID.
            Assert.AreEqual("C99", message.CaseNo);
            Assert.AreEqual(new DateTime(2024, 3, 5, 14, 30, 0), message.MessageDateTime);
            // "# Grenze>5" inside an OBX value is text, not a meta line.
            Assert.AreEqual(4, message.SegmentList.Count);
            Assert.AreEqual("ADT^A01", content.LastMessage.MessageType);
        }

        [Test]
        public void LoadBinary_ErrorsGoToTheValidation()
        {
            var content = new HL7Content();
            // A GUID file name under the temp folder makes sure the file does not exist; this
            // overload returns its own validation instead of taking one.
            IValidation validation = content.LoadBinaryFile(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".hl7"));
            Assert.AreEqual(HL7Content.Error_LoadBinaryFile_NotExist, validation.FailList.Single().Message);

            validation = new Validation();
            // A null stream is reported as a fault in the validation, not thrown.
            content.LoadBinaryStream(null, validation);
            Assert.AreEqual(HL7Content.Error_LoadBinaryStream_NotExist, validation.FailList.Single().Message);

            // The second message fails, the first one is kept.
            validation = new Validation();
            content.LoadBinaryText(Adt + "\nPID|||1\r", validation);
            // The second chunk starts with PID, so it fails with this exact text, and MessageList
            // keeps only the ADT message.
            Assert.AreEqual("message without msh", validation.FailList.Single().Message);
            Assert.AreEqual(1, content.MessageList.Count);
        }

        [Test]
        public void GenBinary_FileParsesBackToTheSameText()
        {
            HL7Content content = Load(Oru + "\n" + Adt + "\n");
            // With these arguments the text starts with "# MessageDate>" and "# MessageTime>" meta
            // lines taken from the first message's timestamp, each ended by '\r'.
            string text = content.GenBinary(true, '\n', true);
            StringAssert.StartsWith("# MessageDate>05.03.2024\r# MessageTime>14:30:00\r", text);

            string path = Path.GetTempFileName();
            try
            {
                // The file overload must write exactly the string form, so loading it and
                // generating again gives the identical text; message["PID", 3] reads field 3 of
                // the PID segment.
                content.GenBinary(path, true, '\n', true);
                var back = new HL7Content();
                Assert.IsTrue(back.LoadBinaryFile(path).Ok);
                Assert.AreEqual(text, back.GenBinary(true, '\n', true));
                Assert.AreEqual("4711", back.FirstMessage["PID", 3].Value);
            }
            finally
            {
                File.Delete(path);
            }
        }

        [Test]
        public void Xml_RoundTripsMessagesAndReadsResponses()
        {
            HL7Content content = Load(Oru + "\n" + Adt + "\n");
            content.CallingAE = "Test";
            string xml = content.GenXml();

            var back = new HL7Content();
            IValidation validation = new Validation();
            back.LoadXmlText(xml, validation);
            Assert.IsTrue(validation.Ok, (validation as Validation)?.FailText);
            // Loaded messages come back as HL7MessageRequest objects, and their binary form must
            // equal the source's.
            Assert.IsInstanceOf<HL7MessageRequest>(back.RequestList[0]);
            Assert.AreEqual(content.GenBinary(true, '\n', true), back.GenBinary(true, '\n', true));

            // <h> is a short header that the request hands to the next message; send and query
            // keep their own class.
            back = new HL7Content();
            validation = new Validation();
            // Each field is an f element whose n attribute is the field index; MSH field 8 is the
            // message type, and the indices left out come back as empty fields, as the expected
            // text below shows.
            back.LoadXmlText("<DDiXContent><request classname=\"HL7Send\" store=\"true\"><m><s><f n=\"0\">MSH</f><f n=\"1\">^~\\&amp;</f></s></m></request>" +
                "<response classname=\"HL7Query\"><h><patid>99</patid><sender>S</sender></h><m><s><f n=\"0\">MSH</f><f n=\"1\">^~\\&amp;</f><f n=\"8\">ACK</f></s></m></response></DDiXContent>", validation);
            Assert.IsTrue(validation.Ok, (validation as Validation)?.FailText);
            Assert.IsTrue(((HL7SendRequest)back.RequestList[0]).Store);
            // The response element becomes an HL7QueryResponse, and the patid and sender given in
            // h are applied to the message after it.
            Assert.IsInstanceOf<HL7QueryResponse>(back.FirstResponse);
            Assert.AreEqual("99", back.LastMessage.PatID);
            Assert.AreEqual("S", back.LastMessage.Sender);
            Assert.AreEqual("MSH|^~\\&|||||||ACK\r", back.LastMessage.GenBinary(false, '\n', false));
        }

        [Test]
        public void TestBinary_PostsToTheDDiXServerAndReadsTheReply()
        {
            // The server answers each HL7MessageRequest with a copy of its first message, so
            // TestBinary should return the posted text unchanged.
            using (DDiXServer server = DDiXServer.Start().Answer<HL7MessageRequest, HL7MessageResponse>(
                (request, response) => response.AppendMessage(request.FirstMessage.Clone(true))))
            {
                Assert.AreEqual(Oru, HL7Content.TestBinary(Oru, server.Url));
                // TestBinary sends the envelope to the called AE "ISG", as the content the server
                // received shows.
                Assert.AreEqual("ISG", server.Received.Single().CalledAE);
                Assert.AreEqual("4711", ((HL7MessageRequest)server.Received.Single().FirstRequest).FirstMessage.PatID);
            }

            // A host that does not answer gives null.
            var probe = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            // Starting a listener on port 0 and stopping it again gives a local port on which
            // nothing listens.
            probe.Start();
            int port = ((System.Net.IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Assert.IsNull(HL7Content.TestBinary(Oru, "http://127.0.0.1:" + port));
        }
    }
}
