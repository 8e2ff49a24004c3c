/*
 * Unit tests that pin how AUI turns its three components into one separator-joined field string,
 * and how it parses such a string back. Each test first asserts the default separator codes of a
 * fresh HL7Message, because every expected string below uses '^' (code 94) as the component
 * separator. TestGetFieldValue fills the components one at a time and checks the growing output.
 * TestSetFieldValue feeds a series of strings into one reused AUI and, through the private helper,
 * checks which components exist after each call and what they hold.
 */
using BRARETIA.IO.HL7.DataStructures;
using NUnit.Framework;
using System;

namespace BRARETIA.IO.HL7.DataStructures
{
    [TestFixture]
    public class AUITest
    {
        [Test]
        public void TestGetFieldValue()
        {
            var message = new HL7Message();
            Assert.IsNotNull(message);
            // These checks keep the literals below meaningful: if the message's default component
            // separator stopped being code 94, every expected string here would fail for that
            // reason alone.
            Assert.That((int)HL7Message.BinaryMessageSeparator, Is.EqualTo(10));
            Assert.That((int)HL7Message.BinarySegmentSeparator, Is.EqualTo(13));
            Assert.That((int)message.BinaryFieldSeparator, Is.EqualTo(124));
            Assert.That((int)message.BinaryComponentSeparator, Is.EqualTo(94));
            Assert.That((int)message.BinaryRepetionSeparator, Is.EqualTo(126));
            Assert.That((int)message.BinaryEscapeChar, Is.EqualTo(92));
            Assert.That((int)message.BinarySubComponentSeparator, Is.EqualTo(38));
            var aui = new AUI();
            Assert.IsNotNull(aui);
            // A new AUI already holds all three components, yet the first expected output is just
            // "AN123", so the default Date and Source must add no text and trailing empty slots
            // must be dropped.
            Assert.IsNotNull(aui.AuthorizationNumber);
            Assert.IsNotNull(aui.Date);
            Assert.IsNotNull(aui.Source);

            //Kommt zuerst
            aui.AuthorizationNumber = new ST("AN123");
            GetFieldValue(message, aui, "AN123");

            //Kommt als zweites
            aui.Date = new DT(new DateTime(2008,12,06,03,02,01));
            // The date was built with a time of 03:02:01, but the expected text carries only year,
            // month and day, so the time part must not reach the output.
            GetFieldValue(message, aui, "AN123^20081206");

            //Kommt zuletzt
            aui.Source = new ST("S1");
            GetFieldValue(message, aui, "AN123^20081206^S1");
        }

        private void GetFieldValue(HL7Message message, AUI aui, string expected)
        {
            var fieldvalue = aui.GetFieldValue(message);
            Assert.That(fieldvalue, Is.EqualTo(expected));
        }

        [Test]
        public void TestSetFieldValue()
        {
            var message = new HL7Message();
            Assert.IsNotNull(message);
            Assert.That((int)HL7Message.BinaryMessageSeparator, Is.EqualTo(10));
            Assert.That((int)HL7Message.BinarySegmentSeparator, Is.EqualTo(13));
            Assert.That((int)message.BinaryFieldSeparator, Is.EqualTo(124));
            Assert.That((int)message.BinaryComponentSeparator, Is.EqualTo(94));
            Assert.That((int)message.BinaryRepetionSeparator, Is.EqualTo(126));
            Assert.That((int)message.BinaryEscapeChar, Is.EqualTo(92));
            Assert.That((int)message.BinarySubComponentSeparator, Is.EqualTo(38));
            var aui = new AUI();
            Assert.IsNotNull(aui);
            Assert.IsNotNull(aui.AuthorizationNumber);
            Assert.IsNotNull(aui.Date);
            Assert.IsNotNull(aui.Source);

            // Null and empty input must leave all three components null, even though the
            // constructor had set all three, so parsing has to reset state before anything else.
            SetFieldValue(message, aui,
                          null,
                          false, null,
                          false, DateTime.MinValue,
                          false, null);
            SetFieldValue(message, aui,
                          string.Empty,
                          false, null,
                          false, DateTime.MinValue,
                          false, null);
            // One separator gives two pieces, so the first two components exist with no data (null
            // text, DateTime.MinValue date) while Source stays null.
            SetFieldValue(message, aui,
                          "^",
                          true, null,
                          true, DateTime.MinValue,
                          false, null);
            SetFieldValue(message, aui,
                          "^^",
                          true, null,
                          true, DateTime.MinValue,
                          true, null);
            // Three separators give four pieces while AUI has only three components, so the
            // expected result equals the "^^" case and the surplus piece is ignored.
            SetFieldValue(message, aui,
                          "^^^",
                          true, null,
                          true, DateTime.MinValue,
                          true, null);
            // The same AUI was just filled from "^^^"; expecting Date and Source to be null again
            // shows that each call starts from a cleared object rather than merging with earlier
            // values.
            SetFieldValue(message, aui,
                          "AN1",
                          true, "AN1",
                          false, DateTime.MinValue,
                          false, null);
            SetFieldValue(message, aui,
                          "AN2^20051212",
                          true, "AN2",
                          true, new DateTime(2005, 12, 12),
                          false, null);
            SetFieldValue(message, aui,
                          "AN3^20060105",
                          true, "AN3",
                          true, new DateTime(2006, 01, 05),
                          false, null);
            // A trailing separator after the date still creates Source, with null text, because
            // the split yields a third, empty piece.
            SetFieldValue(message, aui,
                          "AN4^20060115^",
                          true, "AN4",
                          true, new DateTime(2006, 01, 15),
                          true, null);
            SetFieldValue(message, aui,
                          "AN5^20060125^Source1",
                          true, "AN5",
                          true, new DateTime(2006, 01, 25),
                          true, "Source1");
        }

        /// <summary>
        /// For each component, an Exists flag of false asserts that the property is null, and true
        /// asserts that it is set and that its payload equals the expected value. Every assertion
        /// message carries the input string so a failing case can be told apart.
        /// </summary>
        private void SetFieldValue(HL7Message message, AUI aui, string fieldvalue,
                                   bool expectedAuthorizationNumberExists, string expectedAuthorizationNumber,
                                   bool expectedDateExists,                DateTime expectedDate,
                                   bool expectedSourceExists,              string expectedSource)
        {
            aui.SetFieldValue(message, fieldvalue);
            if (expectedAuthorizationNumberExists)
            {
                Assert.IsNotNull(aui.AuthorizationNumber, "AuthorizationNumber is not null. Field-Value '" + fieldvalue + "'");
                Assert.That(aui.AuthorizationNumber.StringData, Is.EqualTo(expectedAuthorizationNumber), "AuthorizationNumber. Field-Value '" + fieldvalue + "'");
            }
            else
            {
                Assert.IsNull(aui.AuthorizationNumber, "AuthorizationNumber is null. Field-Value '" + fieldvalue + "'");
            }

            if (expectedDateExists)
            {
                Assert.IsNotNull(aui.Date, "Date is not null. Field-Value '" + fieldvalue + "'");
                Assert.That(aui.Date.Date, Is.EqualTo(expectedDate), "Date. Field-Value '" + fieldvalue + "'");
            }
            else
            {
                Assert.IsNull(aui.Date, "Date is null. Field-Value '" + fieldvalue + "'");
            }

            if (expectedSourceExists)
            {
                Assert.IsNotNull(aui.Source, "Source is not null. Field-Value '" + fieldvalue + "'");
                Assert.That(aui.Source.StringData, Is.EqualTo(expectedSource), "Source. Field-Value '" + fieldvalue + "'");
            }
            else
            {
                Assert.IsNull(aui.Source, "Source is null. Field-Value '" + fieldvalue + "'");
            }
        }
    }
}
