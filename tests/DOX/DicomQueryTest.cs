/*
 * Drives DicomQuery against an in-process DDIGateway stub over loopback TCP. It checks the
 * requests the query code sends, and the levels and study counts it builds from the answers. SetUp
 * loads the stub with the Data tree and a FindLevels rule, then points DicomQuery's static
 * HOSTNAME and PORT at it; TearDown disposes it. The integer passed by ref through the query calls
 * is a running study total that each call adds to, so the asserted counts depend on the order of
 * calls within a test.
 */
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using ACL.Data;
using NUnit.Framework;
using Stubs.Servers;

namespace BRARETIA.IO.DOX
{
    [TestFixture]
    public class DicomQueryTest
    {
        /// <summary>
        /// A fresh stub for each test. Its Levels are the data it answers from, and its Received
        /// list holds the requests it got, which the asserts read.
        /// </summary>
        DDIGateway _Gateway;

        /// <summary>The query pattern that an IM query gets: patient, study, series, image keys.</summary>
        const string Pattern = @"<level qrlevel='PATIENT'><element tag='0010,0020' vr='LO'/><element tag='0010,0010' vr='PN'/>
              <level qrlevel='STUDY'><element tag='0020,000D' vr='UI'/><element tag='0008,0020' vr='DA'/>
               <level qrlevel='SERIES'><element tag='0020,000E' vr='UI'/>
                <level qrlevel='IMAGE'><element tag='0008,0018' vr='UI'/></level></level></level></level>";

        /// <summary>Two patients; P1 has two studies, the first with one series of two images.</summary>
        const string Data = @"<level qrlevel='PATIENT'><element tag='0010,0020' vr='LO'>P1</element><element tag='0010,0010' vr='PN'>Muster^Max</element>
               <level qrlevel='STUDY'><element tag='0020,000D' vr='UI'>1.1</element><element tag='0008,0020' vr='DA'>20200304</element>
                <level qrlevel='SERIES'><element tag='0020,000E' vr='UI'>1.1.1</element>
                 <level qrlevel='IMAGE'><element tag='0008,0018' vr='UI'>1.1.1.1</element></level>
                 <level qrlevel='IMAGE'><element tag='0008,0018' vr='UI'>1.1.1.2</element></level></level></level>
               <level qrlevel='STUDY'><element tag='0020,000D' vr='UI'>1.2</element></level></level>
              <level qrlevel='PATIENT'><element tag='0010,0020' vr='LO'>P2</element><element tag='0010,0010' vr='PN'>Beispiel^Eva</element>
               <level qrlevel='STUDY'><element tag='0020,000D' vr='UI'>2.1</element></level></level>";

        static List<DOXLevel> Levels(string xml)
        {
            var content = new Content();
            // Wraps a level fragment in a one-response content document so the library's own
            // parser builds the DOXLevel objects. The cast assumes the first response comes back
            // as a DOXResponse.
            content.LoadXmlText("<DDiXContent><response classname='1.2.840.10008.5.1.4.1.2.1.1'><data>" + xml + "</data></response></DDiXContent>", new Validation());
            return ((DOXResponse)content.FirstResponse).LevelList;
        }

        [SetUp]
        public void SetUp()
        {
            // Pins the current culture, so anything the query code formats by culture comes out
            // the same on every machine.
            CultureInfo.CurrentCulture = new CultureInfo("de-DE");
            _Gateway = DDIGateway.Start();
            _Gateway.Levels.AddRange(Levels(Data));
            // There are three answers. An IM storage request gets the Pattern template. An ad-hoc
            // request gets the matching levels whose element 0010,0010, which holds the names in
            // Data, starts with the DOXFind value; for example, "Muster" keeps only P1, named
            // Muster^Max. Any other request gets the stub's ordinary matching.
            _Gateway.FindLevels = request => request.ClassName == ClassNames.DOXIMStorage ? Levels(Pattern)
                : request.IsAdHoc ? _Gateway.MatchLevels(request).Where(l => l.GetElementByTag("0010,0010").Value.StartsWith(((DOXFind)request.Primitive).Value)).ToList()
                : _Gateway.MatchLevels(request);
            // Host and port are static, so every query from here on goes to this stub until they
            // are changed again.
            DicomQuery.HOSTNAME = "127.0.0.1";
            DicomQuery.PORT = _Gateway.Port;
        }

        [TearDown]
        public void TearDown()
        {
            _Gateway.Dispose();
            // Each SetUp sets PORT anew; only the host needs putting back here.
            DicomQuery.HOSTNAME = "localhost";
        }

        [Test]
        public void IMQueryRootQueryAndDrillDown_PatientStudySeriesImages()
        {
            var query = new DicomQuery();
            var validation = new Validation();
            // The IM query fetches the query template, which the stub answers with the Pattern
            // tree, so the request is patient-rooted with a study level below the patient.
            query.RunDDIIMQuery_PatientRoot(null, 5000, validation);
            Assert.IsTrue(validation.Ok, validation.FailText);
            Assert.IsTrue(query.IMRequest.FirstRequest.IsPatientRoot);
            Assert.IsTrue(query.IMRequest.RequestFirstLevel.FirstLevel.IsStudy);

            int studies = 0;
            // The root query returns the two patients. The study count becomes 3: two studies for
            // P1 plus one for P2.
            List<DOXLevel> patients = query.RunDDIRootQuery(query.IMRequest, ref studies, 5000, validation);
            Assert.AreEqual(2, patients.Count);
            Assert.AreEqual(3, studies);

            DOXLevel patient = patients[0];
            query.RunDDISubRootQuery(patient, null, ref studies, 5000, validation);
            Assert.AreEqual(new[] { "1.1", "1.2" }, patient.LevelList.Select(l => ((DOXStudy)l).StudyUID).ToArray());
            // The drill-down on P1 adds its two studies to the running count: 3 + 2 = 5.
            Assert.AreEqual(5, studies);

            DOXLevel study = patient.FirstLevel;
            query.RunDDISubRootQuery(study, null, ref studies, 5000, validation);
            DOXLevel series = study.FirstLevel;
            Assert.AreEqual("1.1.1", ((DOXSeries)series).SeriesUID);
            query.RunDDISubRootQuery(series, null, ref studies, 5000, validation);
            Assert.AreEqual(2, series.LevelList.Count(l => l is DOXImage));
            // The sub-query DicomQuery kept for the series level refers to the very DOXLevel
            // object that the drill-down filled in.
            Assert.AreSame(series, DicomQuery.FindSubQuery(DOXQRLevels.Series, query).Level);
            Assert.IsTrue(validation.Ok, validation.FailText);

            // the image drill-down asked for images of the series, keyed by patient, study and series
            DOXLevel asked = ((DOXRequest)_Gateway.Received.Last().FirstRequest).FirstLevel;
            Assert.IsTrue(asked.IsImage);
            Assert.AreEqual("1.1.1", asked.GetElementByTag("0020,000E").Value);
            Assert.AreEqual("P1", asked.GetElementByTag("0010,0020").Value);
        }

        [Test]
        public void AdHocAndOrderplacerQueries_CountStudies()
        {
            var query = new DicomQuery { AdHocQueryText = "Muster" };
            int studies = 0;
            // The stub's prefix filter keeps only P1 for "Muster", so its two studies make the
            // count 2.
            query.RunDDIAdHocQuery(DOXOptions.Study, ref studies, 5000, new Validation());
            Assert.AreEqual("P1", ((DOXPatient)query.CurrentResponse.ResponseFirstLevel).PatID);
            Assert.AreEqual(2, studies);

            query.RunDDIOrderplacerQuery(new DOXFind((DOXRequest)null) { Value = "Beispiel" }, null, ref studies, 5000, new Validation());
            // The count is not reset between calls. The value reaches the stub unchanged, as the
            // next assert checks, and matches only P2 with its one study: 2 + 1 = 3.
            Assert.AreEqual(3, studies);
            Assert.AreEqual("Beispiel", ((DOXFind)((DOXRequest)_Gateway.Received.Last().FirstRequest).Primitive).Value);
        }

        [Test]
        public void NoRequestOrNoAnswer_FailsWithoutResponse()
        {
            var query = new DicomQuery();
            int studies = 0;
            var invalid = new Validation();
            Assert.IsNull(query.RunDDIRootQuery(null, ref studies, 200, invalid));
            Assert.IsNull(query.RunDDIHistoryQuery(null, ref studies, 200, invalid));
            // Both null requests fail on the same Validation, one entry each, and both return
            // null.
            Assert.AreEqual(2, invalid.FailList.Count);
            StringAssert.Contains("Ungültiger Request", invalid.FailText);

            // Port 0 lets the OS pick a free port. The listener never accepts or answers, so no
            // reply can arrive and the 200 ms wait runs out.
            var silent = new TcpListener(IPAddress.Loopback, 0);
            silent.Start();
            try
            {
                DicomQuery.PORT = ((IPEndPoint)silent.LocalEndpoint).Port;
                var timeout = new Validation();
                query.RunDDIHistoryQuery(DOXBuilder.CreateRequest_DDIHistoryQuery(null, true, "A", "B"), ref studies, 200, timeout);
                // After the timeout no response is kept.
                Assert.IsNull(query.CurrentResponse);
                StringAssert.Contains("Maximale Wartezeit 200 ms", timeout.FailText);
            }
            finally
            {
                // Stopped in finally, so the port is freed even when an assert fails.
                silent.Stop();
            }
            // Neither the failed calls nor the timed-out call added any studies.
            Assert.AreEqual(0, studies);
        }
    }
}
