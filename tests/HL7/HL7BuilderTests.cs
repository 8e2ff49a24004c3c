/*
 * Checks that a query built by HL7Builder survives a round trip through the DDiX XML envelope,
 * that HL7MessageDate resolves today tokens and from-to ranges, and that an ACK is built against a
 * loaded ORU message. The ACK test reuses HL7ContentTests.Load and its Oru sample, so the expected
 * receiving application, facility and control id 42 all come from that sample's MSH segment.
 */
using System;
using ACL.Data;
using NUnit.Framework;

namespace BRARETIA.IO.HL7.Tests
{
    /// <summary>
    /// Query requests and ACK messages built by HL7Builder.
    /// </summary>
    [TestFixture]
    public class HL7BuilderTests
    {
        [Test]
        public void BuildQueryContent_TravelsAsXml()
        {
            // The test expects the second argument back as CalledAE, the third as MaxResults and
            // the fourth as Sender, and the filter "adt;oru;xyz" to keep only ADT and ORU, in
            // upper case and joined by commas.
            HL7Content query = HL7Builder.BuildQueryContent("Test", "ISG", 10, "LAB", "Müller", "4711", null, new DateTime(1970, 1, 2), "C99", "adt;oru;xyz");
            var request = (HL7QueryRequest)query.RequestList[0];
            // Date range and time are set after building, so the XML round trip also covers those
            // two elements.
            request.MessageDate = new HL7MessageDate(new DateTime(2024, 3, 1), new DateTime(2024, 3, 31));
            request.MessageTime = new HL7MessageTime(DateTime.Today.AddHours(8));

            var back = new HL7Content();
            IValidation validation = new Validation();
            back.LoadXmlText(query.GenXml(), validation);
            Assert.IsTrue(validation.Ok, (validation as Validation)?.FailText);
            Assert.AreEqual("ISG", back.CalledAE);
            var loaded = (HL7QueryRequest)back.RequestList[0];
            Assert.AreEqual(10, loaded.MaxResults);
            Assert.AreEqual("4711", loaded.PatientID);
            // The birth date comes back as text in day.month.year form.
            Assert.AreEqual("02.01.1970", loaded.BirthDate.DateText);
            Assert.AreEqual("ADT,ORU", loaded.MessageFilter.FilterText);
            Assert.AreEqual(new DateTime(2024, 3, 31), loaded.MessageDate.DateTo);
            Assert.AreEqual("08:00:00", loaded.MessageTime.TimeText);
            Assert.AreEqual("LAB", loaded.Sender);
        }

        [Test]
        public void MessageDate_TodayTokensAndRanges()
        {
            var date = new HL7MessageDate();
            // The leading "$heute" and the trailing "today$" token both resolve to DateTime.Today,
            // and a range splits on '-' into DateFrom and DateTo.
            date.ParseDate("$heute");
            Assert.AreEqual(DateTime.Today, date.Date);
            date.ParseDate("01.03.2024-today$");
            Assert.AreEqual(new DateTime(2024, 3, 1), date.DateFrom);
            Assert.AreEqual(DateTime.Today, date.DateTo);
            // More than one '-' is no date at all.
            date.ParseDate("01.03.2024-02.03.2024-03.03.2024");
            Assert.IsNull(date.DateText);
        }

        [Test]
        public void BuildACKMessage_AnswersTheSource()
        {
            HL7Message source = HL7ContentTests.Load(HL7ContentTests.Oru).FirstMessage;
            // The counter 7 is expected zero-padded to ten digits at the end of the ACK's own
            // control id, and the source's sending application and facility become the receiving
            // ones.
            HL7Message ack = HL7Builder.BuildACKMessage("HIS", "MAIN", 7, source, "AA", "ok");

            Assert.AreEqual(2, ack.SegmentList.Count);
            Assert.AreEqual("ACK", ack.MSH.MessageType);
            Assert.AreEqual("LAB", ack.MSH.ReceivingApplication);
            Assert.AreEqual("NORTH", ack.MSH.ReceivingFacility);
            StringAssert.EndsWith("0000000007", ack.MSH.MessageControlID);
            Assert.AreEqual("42", ack.MSA.MessageControlID);
            // MSA holds the acknowledgement code, the source's control id 42 and the text, and the
            // segment ends in '\r' even though '\n' is passed.
            StringAssert.EndsWith("MSA|AA|42|ok\r", ack.GenBinary(false, '\n', false));

            // Roche's VENTANA CONNECT gets ACK^<event> and its own control id back.
            source.MSH.SendingApplication = "Roche Diagnostics";
            source.MSH.SendingFacility = "VENTANA CONNECT";
            ack = HL7Builder.BuildACKMessage("HIS", "MAIN", 8, source, "AA", null);
            Assert.AreEqual("ACK^R01", ack.MSH.MessageType);
            Assert.AreEqual("42", ack.MSH.MessageControlID);

            // A source message without an MSH segment gives null instead of an ACK.
            Assert.IsNull(HL7Builder.BuildACKMessage("HIS", "MAIN", 9, new HL7Message(), "AA", null));
        }
    }
}
