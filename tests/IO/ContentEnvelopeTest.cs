/*
 * Loads the same DDiXContent envelope from a string, a file and a stream, writes it back to a
 * string, a file and a stream, and checks every result with one shared helper. The envelope mixes
 * the attribute form of a request with the short rq element whose class name sits in a cn child,
 * so both must dispatch to the right request type. Load errors are expected in the passed
 * validation instead of as exceptions, and the static UnknownElementIsLoadError switch is reset in
 * finally because all Content instances share it.
 */
using System.IO;
using System.Linq;
using System.Text;
using ACL.Data;
using BRARETIA.IO.DDI;
using BRARETIA.IO.HL7;
using NUnit.Framework;

namespace BRARETIA.IO.Tests
{
    /// <summary>
    /// The DDiXContent envelope: loading from text, file and stream with dispatch by class name,
    /// writing it back, and the errors that go to the validation.
    /// </summary>
    [TestFixture]
    public class ContentEnvelopeTest
    {
        /// <summary>
        /// The header attributes are callingae, calledae and user; then a DDIPing request in
        /// attribute form, an HL7Query request in the short element form with maxresults as a
        /// child, and a DDIPing response with status and a time in milliseconds.
        /// </summary>
        private const string Envelope =
            "<DDiXContent callingae=\"AE1\" calledae=\"AE2\" user=\"u\">" +
            "<request id=\"1\" classname=\"DDIPing\" verbose=\"false\" />" +
            "<rq id=\"2\"><cn>HL7Query</cn><maxresults>7</maxresults></rq>" +
            "<response id=\"3\" classname=\"DDIPing\" status=\"success\" time=\"15\" />" +
            "</DDiXContent>";

        private static void AssertEnvelope(Content content, IValidation validation)
        {
            Assert.IsTrue(validation.Ok, (validation as Validation)?.FailText);
            Assert.AreEqual("AE1", content.CallingAE);
            Assert.AreEqual("AE2", content.CalledAE);
            Assert.AreEqual("u", content.Username);
            // Request types follow the order in the document, and each id attribute is kept.
            CollectionAssert.AreEqual(new[] { typeof(DDIPingRequest), typeof(HL7QueryRequest) }, content.RequestList.Select(r => r.GetType()).ToArray());
            CollectionAssert.AreEqual(new[] { 1u, 2u }, content.RequestList.Select(r => r.Id).ToArray());
            Assert.AreEqual(7, ((HL7QueryRequest)content.RequestList[1]).MaxResults);
            Assert.IsInstanceOf<DDIPingResponse>(content.FirstResponse);
            Assert.AreEqual(ResponseStatus.Success, content.FirstResponse.Status);
            // The time attribute 15 reads back as a TimeSpan of 15 milliseconds.
            Assert.AreEqual(15, content.FirstResponse.Time.TotalMilliseconds);
        }

        [Test]
        public void LoadFromTextFileAndStream()
        {
            var content = new Content();
            IValidation validation = new Validation();
            content.LoadXmlText(Envelope, validation);
            AssertEnvelope(content, validation);

            string path = Path.GetTempFileName();
            try
            {
                File.WriteAllText(path, Envelope);
                content = new Content();
                validation = new Validation();
                content.LoadXmlFile(path, validation);
                AssertEnvelope(content, validation);
                // LoadFileName is stored as a full path.
                Assert.AreEqual(Path.GetFullPath(path), content.LoadFileName);
            }
            finally
            {
                File.Delete(path);
            }

            content = new Content();
            validation = new Validation();
            content.LoadXmlStream(new MemoryStream(Encoding.UTF8.GetBytes(Envelope)), validation);
            AssertEnvelope(content, validation);
        }

        [Test]
        public void WrittenXmlReadsBack()
        {
            var content = new Content();
            content.LoadXmlText(Envelope, new Validation());

            var again = new Content();
            IValidation validation = new Validation();
            again.LoadXmlText(content.GenXml(), validation);
            AssertEnvelope(again, validation);

            string path = Path.GetTempFileName();
            try
            {
                // The file first holds 5000 characters, far more than the XML, so a clean reload
                // shows that GenXml(path) replaces the old content instead of writing over only
                // its start.
                File.WriteAllText(path, new string('x', 5000));
                content.GenXml(path);
                again = new Content();
                validation = new Validation();
                again.LoadXmlFile(path, validation);
                AssertEnvelope(again, validation);
            }
            finally
            {
                File.Delete(path);
            }

            var stream = new MemoryStream();
            // The written bytes are copied into a fresh MemoryStream, so loading starts at
            // position 0.
            content.GenXml(stream);
            again = new Content();
            validation = new Validation();
            again.LoadXmlStream(new MemoryStream(stream.ToArray()), validation);
            AssertEnvelope(again, validation);
        }

        [Test]
        public void ErrorsGoToTheValidation()
        {
            var content = new Content();
            IValidation validation = new Validation();
            content.LoadXmlFile(Path.Combine(Path.GetTempPath(), "no-such-ddix.xml"), validation);
            // A missing file gives exactly one fault carrying the fixed Error_LoadXmlFile_NotExist
            // text.
            Assert.AreEqual(Content.Error_LoadXmlFile_NotExist, validation.FailList.Single().Message);

            validation = new Validation();
            new Content().LoadXmlText("<other/>", validation);
            // Any root other than DDiXContent is a fault whose text starts with "wrong root node".
            StringAssert.StartsWith("wrong root node", validation.FailList.Single().Message);

            validation = new Validation();
            new Content().LoadXmlText("<DDiXContent><unclosed></DDiXContent>", validation);
            // Malformed XML sets validation.Error without an exception reaching the test.
            Assert.IsTrue(validation.Error);

            Content.UnknownElementIsLoadError = true;
            try
            {
                validation = new Validation();
                content = new Content();
                // With the switch on, an unknown element is one fault naming it, and loading still
                // goes on to the DDIPing request after it.
                content.LoadXmlText("<DDiXContent><bogus/><request classname=\"DDIPing\"/></DDiXContent>", validation);
                StringAssert.Contains("unknown element 'bogus'", validation.FailList.Single().Message);
                Assert.AreEqual(1, content.RequestList.Count);
            }
            finally
            {
                Content.UnknownElementIsLoadError = false;
            }
        }
    }
}
