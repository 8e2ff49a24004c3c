/*
 * Exercises loading of a content document from XML text through four cases run in sequence in one
 * test method: empty input, a root with only the two AE attributes, a root with one request child,
 * and a root with one response child. Each case builds a fresh Content and Validation, so errors
 * and parsed lists from one case cannot leak into the next. Each case then checks the validation
 * outcome, the root attributes and the request and response lists.
 */
using System;
using System.Linq;
using System.Text;

namespace BRARETIA.IO
{
    using NUnit.Framework;

    using ACL.Data;

    using BRARETIA.IO.Log;

    [TestFixture]
    public class ContentTest
    {
        [Test]
        public void LoadXml()
        {
            // An empty builder yields an empty string, which the loader rejects before any XML
            // parsing with exactly one failure entry.
            StringBuilder xmltext = new StringBuilder(); ;
            Content content = new Content();
            IValidation validation = new Validation();
            content.LoadXmlText(xmltext.ToString(), validation);
            Assert.IsTrue(validation.Error);
            Assert.AreEqual(1, validation.FailList.Count);
            IValidationEntry entry = validation.FailList.FirstOrDefault();
            Assert.AreEqual("can not read from empty string", entry.Message);


            content = new Content();
            xmltext = new StringBuilder();
            xmltext.Append("<ddixcontent callingAE=\"AE1\" calledAE=\"AE2\">");
            xmltext.Append("</ddixcontent>");
            validation = new Validation();
            content.LoadXmlText(xmltext.ToString(), validation);
            // A root with no children passes validation and leaves both lists empty.
            Assert.IsTrue(validation.Ok);
            Assert.AreEqual(0, validation.FailList.Count);
            Assert.AreEqual("AE1", content.CallingAE);
            Assert.AreEqual("AE2", content.CalledAE);
            Assert.AreEqual(0, content.RequestList.Count);
            Assert.IsFalse(content.HasRequests);
            Assert.AreEqual(0, content.ResponseList.Count);
            Assert.IsFalse(content.HasResponses);

            content = new Content();
            xmltext = new StringBuilder();
            xmltext.Append("<ddixcontent callingAE=\"AE3\" calledAE=\"AE4\">");
            // The test expects the classname value XYZ to leave ClassName null below, so an
            // unresolved class name still loads without a validation failure.
            xmltext.Append("<request id=\"1\" classname=\"XYZ\" verbose=\"false\" />");
            xmltext.Append("</ddixcontent>");
            validation = new Validation();
            content.LoadXmlText(xmltext.ToString(), validation);
            Assert.IsTrue(validation.Ok);
            Assert.AreEqual(0, validation.FailList.Count);
            Assert.AreEqual("AE3", content.CallingAE);
            Assert.AreEqual("AE4", content.CalledAE);
            Assert.AreEqual(1, content.RequestList.Count);
            Assert.IsTrue(content.HasRequests);
            Assert.AreEqual(0, content.ResponseList.Count);
            Assert.IsFalse(content.HasResponses);
            Assert.IsNotNull(content.FirstRequest);
            Assert.IsNotNull(content.LastRequest);
            // With a single request, the first and last request are the same object.
            Assert.AreEqual(content.FirstRequest, content.LastRequest);
            Request request = content.FirstRequest;
            // The parsed request keeps a back reference to the Content that loaded it.
            Assert.AreEqual(content, request.Content);
            Assert.AreEqual(1u, request.Id);
            Assert.IsNull(request.ClassName);
            Assert.IsFalse(request.Verbose);


            content = new Content();
            xmltext = new StringBuilder();
            xmltext.Append("<ddixcontent callingAE=\"AE5\" calledAE=\"AE6\">");
            // The time attribute is read as milliseconds, and the lowercase status text must
            // resolve to Pending, since status matching ignores case.
            xmltext.Append("<response id=\"2\" classname=\"ABC\" verbose=\"false\" time=\"120\" status=\"pending\"/>");
            xmltext.Append("</ddixcontent>");
            validation = new Validation();
            content.LoadXmlText(xmltext.ToString(), validation);
            Assert.IsTrue(validation.Ok);
            Assert.AreEqual(0, validation.FailList.Count);
            Assert.AreEqual("AE5", content.CallingAE);
            Assert.AreEqual("AE6", content.CalledAE);
            Assert.AreEqual(0, content.RequestList.Count);
            Assert.IsFalse(content.HasRequests);
            Assert.AreEqual(1, content.ResponseList.Count);
            Assert.IsTrue(content.HasResponses);
            Assert.IsNotNull(content.FirstResponse);
            Assert.IsNotNull(content.LastResponse);
            Assert.AreEqual(content.FirstResponse, content.LastResponse);
            Response response = content.FirstResponse;
            Assert.AreEqual(content, response.Content);
            Assert.AreEqual(2u, response.Id);
            Assert.IsNull(response.ClassName);
            Assert.IsFalse(response.Verbose);
            Assert.AreEqual(120, response.Time.TotalMilliseconds);
            // Traced to seconds, 120 milliseconds gives 120 / 1000 = 0.12.
            Assert.AreEqual(0.12, response.Time.TotalSeconds);
            Assert.AreEqual(ResponseStatus.Pending, response.Status);
        }
    }
}
