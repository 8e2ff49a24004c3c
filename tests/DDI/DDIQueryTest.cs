/*
 * Drives DDIQuery over TCP against a local stub DDIGateway. SetUp starts a fresh gateway and
 * points the static HOSTNAME and PORT at it. TearDown disposes the gateway and clears the static
 * output file names, which would otherwise stay set for later tests. Each test seeds the gateway's
 * Containers or Levels as needed, runs one Run call with a millisecond timeout and a Validation,
 * then checks CurrentRequest, CurrentResponse and the gateway's Received list. The last test
 * covers a listener that never answers, a refused connection and an empty host name.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using ACL.Data;
using BRARETIA.IO.DOX;
using NUnit.Framework;
using Stubs.Servers;

namespace BRARETIA.IO.DDI
{
    [TestFixture]
    public class DDIQueryTest
    {
        DDIGateway _Gateway;

        [SetUp]
        public void SetUp()
        {
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            _Gateway = DDIGateway.Start();
            // HOSTNAME and PORT are static, so every DDIQuery in the test connects here until they
            // are changed.
            DDIQuery.HOSTNAME = "127.0.0.1";
            DDIQuery.PORT = _Gateway.Port;
        }

        [TearDown]
        public void TearDown()
        {
            _Gateway.Dispose();
            DDIQuery.RequestOutputFilename = DDIQuery.ResponseOutputFilename = null;
        }

        /// <summary>A patient P1 with one study, one series and two images, read as the gateway's data.</summary>
        static DOXPatient Patient()
        {
            var content = new Content();
            content.LoadXmlText(@"<DDiXContent><response classname='1.2.840.10008.5.1.4.1.2.1.1'><data>
              <level qrlevel='PATIENT'><element tag='0010,0020' vr='LO'>P1</element>
               <level qrlevel='STUDY'><element tag='0020,000D' vr='UI'>1.2</element>
                <level qrlevel='SERIES'><element tag='0020,000E' vr='UI'>1.2.3</element>
                 <level qrlevel='IMAGE'><element tag='0008,0018' vr='UI'>1.2.3.1</element></level>
                 <level qrlevel='IMAGE'><element tag='0008,0018' vr='UI'>1.2.3.2</element></level>
              </level></level></level></data></response></DDiXContent>", new Validation());
            // The first level of the first response is the patient node, which the tests seed into
            // the gateway.
            return (DOXPatient)((DOXResponse)content.FirstResponse).FirstLevel;
        }

        [Test]
        public void RunPing_GatewayAnswersPing()
        {
            var query = new DDIQuery();
            var validation = new Validation();
            query.RunPing(5000, validation);
            Assert.IsTrue(validation.Ok);
            Assert.IsInstanceOf<DDIPingRequest>(query.CurrentRequest.FirstRequest);
            Assert.IsInstanceOf<DDIPingResponse>(query.CurrentResponse.FirstResponse);
            Assert.AreEqual(ResponseStatus.Success, query.CurrentResponse.FirstResponse.Status);
            // The response carries the same Id as the request it answers.
            Assert.AreEqual(query.CurrentRequest.FirstRequest.Id, query.CurrentResponse.FirstResponse.Id);
        }

        [Test]
        public void RunStorageInformation_Find_ForwardsVerboseAndReadsContainer()
        {
            _Gateway.Containers.Add(new DDIContainer { Name = "C1", Description = "Cache" });
            _Gateway.Containers.Add(new DDIContainer { Name = "C2" });
            var query = new DDIQuery();
            // "C1" selects one of the two seeded containers, and true sets the Verbose flag on the
            // request sent.
            query.RunStorageInformation_Find("C1", true, 5000, new Validation());
            Assert.IsTrue(query.CurrentRequest.FirstRequest.Verbose);
            var response = (DDIStorageInformationResponse)query.CurrentResponse.FirstResponse;
            Assert.AreEqual(1, response.Primitive.ContainerList.Count);
            Assert.AreEqual("Cache", response.Primitive.FirstContainer.Description);
        }

        [Test]
        public void RunPatientDocument_Find_ReturnsImagesOfPatient()
        {
            DOXPatient patient = Patient();
            _Gateway.Levels.Add(patient);
            var query = new DDIQuery();
            query.RunPatientDocument_Find(5000, patient, new Validation());
            var images = ((DOXResponse)query.CurrentResponse.FirstResponse).LevelList;
            Assert.AreEqual(2, images.Count);
            Assert.IsTrue(images[1].IsImage);
            Assert.AreEqual("1.2.3.2", images[1].GetElementByTag("0008,0018").Value);
            // Besides its own SOP instance UID (0008,0018), each returned image also carries its
            // study UID, 1.2.
            Assert.AreEqual("1.2", images[1].GetElementByTag("0020,000D").Value);
        }

        [Test]
        public void RunManagementPatient_Delete_OneRequestPerPatientAndOutputFiles()
        {
            string requestFile = Path.GetTempFileName(), responseFile = Path.GetTempFileName();
            DDIQuery.RequestOutputFilename = requestFile;
            DDIQuery.ResponseOutputFilename = responseFile;
            try
            {
                DOXPatient patient = DDIBuilder.Management_GetPatient(Patient());
                var query = new DDIQuery();
                // The same patient passed twice still gives two requests with consecutive Ids, and
                // two responses.
                query.RunManagementPatient_Delete(new List<DOXPatient> { patient, patient }, 5000, new Validation());
                var requests = query.CurrentRequest.RequestList;
                Assert.AreEqual(2, requests.Count);
                Assert.AreEqual(requests[0].Id + 1, requests[1].Id);
                Assert.AreEqual(2, query.CurrentResponse.ResponseList.Count);
                Assert.IsInstanceOf<DDIDelete>(((DDIRequest)_Gateway.Received[0].FirstRequest).Primitive);
                var written = new Content();
                // The response output file holds both responses, and the request output file
                // contains the delete primitive; LoadXmlFile is called here with a null
                // Validation.
                written.LoadXmlFile(responseFile, null);
                Assert.AreEqual(2, written.ResponseList.Count);
                StringAssert.Contains("<delete>", File.ReadAllText(requestFile));
            }
            finally
            {
                File.Delete(requestFile);
                File.Delete(responseFile);
            }
        }

        [Test]
        public void SendRequest_NoAnswerRefusedOrNoHost_GivesNoResponse()
        {
            // Port 0 lets the OS pick a free port. The listener accepts connections into its
            // backlog but never replies, so the query runs into its 200 ms timeout.
            var silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            var query = new DDIQuery();
            try
            {
                DDIQuery.PORT = ((IPEndPoint)silent.LocalEndpoint).Port;
                var validation = new Validation();
                query.RunVerification(200, validation);
                Assert.IsNull(query.CurrentResponse);
                Assert.IsNotNull(query.CurrentRequest);
                // The German timeout message names the wait in milliseconds. CurrentRequest is
                // still kept although no response arrived.
                StringAssert.Contains("Maximale Wartezeit 200ms", validation.FailText);
            }
            finally
            {
                silent.Stop();
            }

            // After silent.Stop nothing listens on that port, so the connection is refused and
            // Validation records an error.
            var refused = new Validation();
            query.RunPing(200, refused);
            Assert.IsNull(query.CurrentResponse);
            Assert.IsTrue(refused.Error);

            // With an empty host name there is still no response, but no failure is recorded:
            // nohost stays Ok.
            DDIQuery.HOSTNAME = "";
            var nohost = new Validation();
            query.RunPing(200, nohost);
            Assert.IsNull(query.CurrentResponse);
            Assert.IsTrue(nohost.Ok);
        }
    }
}
