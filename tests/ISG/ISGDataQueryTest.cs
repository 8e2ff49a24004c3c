/*
 * Posts ISG data queries as DDiX XML to a DDiXServer started by the test and loads the reply back
 * into a Content. One handler builds a tree of patient, visit with a related visit, order and
 * procedure, each created with its parent and appended to it, and the test walks the loaded tree
 * back up from procedure to patient. Other tests cover alias attribute names and two birth date
 * forms, the ISP queries sent by DataQueryExamples, and the exception PostXml throws when the
 * server handler fails.
 */
using System;
using System.Linq;
using System.Net.Http;
using ACL.Data;
using BRARETIA.IO.ISP;
using NUnit.Framework;
using Stubs.Servers;

namespace BRARETIA.IO.ISG
{
    [TestFixture]
    public class ISGDataQueryTest
    {
        [Test]
        public void DataQuery_ThroughServer_AnswersPatientVisitOrderProcedure()
        {
            using var server = DDiXServer.Start();
            ISGDataQueryRequest asked = null;
            server.Answer<ISGDataQueryRequest, ISGDataQueryResponse>((rq, rp) =>
            {
                asked = rq;
                // Name and address are '^'-separated strings; the loaded response exposes their
                // parts as PatientName_Surname, Adresse_City and Adresse_Zip.
                var patient = new ISGPatient(rp) { PatientName = "Muster^Max", PatientId = rq.PatientId, DateOfBirth = rq.DateOfBirth, Adresse = "Hauptstr. 1^^Berlin^^10115^DE" };
                var visit = new ISGVisit(patient) { AccessionNo = "A1", AdmitDateTime = new DateTime(2024, 5, 6, 7, 8, 9) };
                visit.AppendRelatedVisit(new ISGRelatedVisit(visit) { AccessionNo = "A0" });
                // The placer number is copied from the request, so the test can see it reached the
                // server.
                var order = new ISGOrder(visit) { PlacerNo = rq.PlacerNo, Status = "SC" };
                order.AppendProcedure(new ISGProcedure(order) { SetID = 1, ProcedureCode = "CT-KOPF" });
                visit.AppendOrder(order);
                patient.AppendVisit(visit);
                rp.AppendPatient(patient);
            });
            var content = new Content("Labor", "ISG");
            content.AppendRequest(new ISGDataQueryRequest(content)
                { Id = 3, Surname = "Muster", Givenname = "Max", PatientId = "P1", CaseNr = "F9", DateOfBirth = new DateTime(1970, 3, 5), PlacerNo = "OP7" });

            var back = new Content();
            // The query "?isgdataquery" is appended to the server URL, and PostXml returns the
            // reply text that is loaded into a new Content.
            back.LoadXmlText(Content.PostXml(server.Url + "?isgdataquery", content.GenXml()), new Validation());

            // GetInfo lists the request fields, with the date of birth in day.month.year form
            // followed by a time.
            Assert.AreEqual("Surname: Muster Givenname: Max PatientId: P1 CaseNr: F9 DateOfBirth: 05.03.1970 00:00:00 PlacerNo: OP7", asked.GetInfo());
            var response = (ISGDataQueryResponse)back.FirstResponse;
            // The response keeps the request's id 3.
            Assert.AreEqual(3u, response.Id);
            Assert.AreEqual(ResponseStatus.Success, response.Status);
            ISGPatient patient = response.FirstPatient;
            Assert.AreEqual("Muster", patient.PatientName_Surname);
            Assert.AreEqual("Max", patient.PatientName_Givenname);
            Assert.AreEqual("Berlin", patient.Adresse_City);
            Assert.AreEqual("10115", patient.Adresse_Zip);
            Assert.AreEqual(new DateTime(1970, 3, 5), patient.DateOfBirth);
            Assert.AreEqual(new DateTime(2024, 5, 6, 7, 8, 9), patient.FirstVisit.AdmitDateTime);
            Assert.AreEqual("A0", patient.FirstVisit.RelatedVisits.Single().AccessionNo);
            Assert.AreEqual("OP7", patient.FirstVisit.FirstOrder.PlacerNo);
            Assert.AreEqual("CT-KOPF", patient.FirstVisit.FirstOrder.FirstProcedure.ProcedureCode);
            // Each child keeps its parent, so going from procedure to order to patient leads back
            // to the same patient object.
            Assert.AreSame(patient, patient.FirstVisit.FirstOrder.FirstProcedure.Order.Patient);
        }

        [Test]
        public void DataQuery_LoadsAliasesAndBothDateForms()
        {
            var content = new Content();
            // nachname, patvorname and gdatum are alias attributes for surname, given name and
            // date of birth, and case and opno fill CaseNr and PlacerNo; gdatum has no dots, while
            // the second request gives a birthday element with dots.
            content.LoadXmlText("<DDiXContent><request classname='ISGDataQuery' nachname='Muster' patvorname='Max' gdatum='05031970'>"
                + "<patid>P1</patid><case>F9</case><opno>OP7</opno></request>"
                + "<request classname='ISGDataQuery'><birthday>05.03.1970</birthday></request></DDiXContent>", new Validation());

            var first = (ISGDataQueryRequest)content.FirstRequest;
            Assert.AreEqual("Surname: Muster Givenname: Max PatientId: P1 CaseNr: F9 DateOfBirth: 05.03.1970 00:00:00 PlacerNo: OP7", first.GetInfo());
            Assert.AreEqual(new DateTime(1970, 3, 5), ((ISGDataQueryRequest)content.LastRequest).DateOfBirth);
        }

        [Test]
        public void DataQueryExamples_PostToServer_ThatReadsTheirLevelsAndKeys()
        {
            using var server = DDiXServer.Start();
            // Url is a static setting of DataQueryExamples, pointed at the server before the
            // examples run.
            DataQueryExamples.Url = server.Url;
            DataQueryExamples.Example2();
            DataQueryExamples.Example6();

            var levels = server.Received.Select(c => ((ISPDataQueryRequest)c.FirstRequest).Data).ToList();
            // Both examples post with the "?ispdataquery" query.
            Assert.AreEqual(new[] { "?ispdataquery", "?ispdataquery" }, server.Queries);
            Assert.AreEqual(ISPQRLevels.Patient, levels[0].QRLevel);
            // MatchDictionary holds each example's match values under their key names.
            Assert.AreEqual("1868858", levels[0].MatchDictionary["ClinicID"]);
            Assert.AreEqual("E19/17-1A.1", levels[1].MatchDictionary["SCHNITTNr"]);
            // The first posted content carries the user name admin.
            Assert.AreEqual("admin", server.Received[0].Username);
        }

        [Test]
        public void PostXml_ServerFails_Throws()
        {
            using var server = DDiXServer.Start();
            server.Answer<ISGDataQueryRequest, ISGDataQueryResponse>((rq, rp) => throw new InvalidOperationException("IDS7 down"));
            var content = new Content("Labor", "ISG");
            content.AppendRequest(new ISGDataQueryRequest(content));
            // When the handler throws, the request fails, and PostXml surfaces that as an
            // HttpRequestException.
            Assert.Throws<HttpRequestException>(() => Content.PostXml(server.Url, content.GenXml()));
        }
    }
}
