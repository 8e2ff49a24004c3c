/*
 * NUnit tests for the HL7 message model. They check the default separator characters on a message
 * and on the segments and fields created from it. They also cover escaping and unescaping of those
 * characters, splitting a value into components, repetitions and subcomponents, and shallow versus
 * deep cloning. Each test builds its own HL7Message with a null Request, so the text handling is
 * exercised without any request context. Segments and fields take their owner in the constructor
 * and are expected to report the same separators as their message.
 */
using System;
using NUnit.Framework;

using BRARETIA.IO;
using BRARETIA.IO.HL7;

namespace BRARETIA.IO.HL7
{
    [TestFixture]
    public class HL7MessageTest
    {
        #region Test-Methoden...

        [Test]
        public void TestEscape()
        {
            // The cast picks the constructor overload that takes a Request, which makes the null
            // argument unambiguous.
            HL7Message message = new HL7Message((Request)null);
            Assert.IsNotNull(message);
            // The message and segment separators are static and checked as char codes, so changing
            // their values breaks framing that depends on them.
            Assert.AreEqual((int)'\n', HL7Message.BinaryMessageSeparator);					// Bestätigungscharakter für das Empfangen einer Nachricht
            Assert.AreEqual((int)'\r', HL7Message.BinarySegmentSeparator);					// Trennung von Segmenten
            Assert.AreEqual((int)'|', message.BinaryFieldSeparator);			// Default-Trenner HL7: |
            Assert.AreEqual((int)'^', message.BinaryComponentSeparator);		// Default-Unter-Trenner HL7: ^
            Assert.AreEqual((int)'~', message.BinaryRepetionSeparator);			// Default-Wiederhol-Trenner HL7: ~
            Assert.AreEqual((int)'\\', message.BinaryEscapeChar);				// default escape character
            Assert.AreEqual((int)'&', message.BinarySubComponentSeparator);		// Default-Unter-Unter-Trenner HL7: &

            // Creating a segment must link it back to the message and leave the message's
            // separators unchanged.
            HL7Segment segment = new HL7Segment(message);
            Assert.IsNotNull(segment);
            Assert.AreEqual(message, segment.Message);
            Assert.AreEqual((int)'|', message.BinaryFieldSeparator);			// Default-Trenner HL7: |
            Assert.AreEqual((int)'^', message.BinaryComponentSeparator);		// Default-Unter-Trenner HL7: ^
            Assert.AreEqual((int)'~', message.BinaryRepetionSeparator);			// Default-Wiederhol-Trenner HL7: ~
            Assert.AreEqual((int)'\\', message.BinaryEscapeChar);				// default escape character
            Assert.AreEqual((int)'&', message.BinarySubComponentSeparator);		// Default-Unter-Unter-Trenner HL7: &

            // A field is given only its segment, yet it is expected to know its message and expose
            // the same five separator values.
            HL7Field field = new HL7Field(segment);
            Assert.IsNotNull(field);
            Assert.AreEqual(segment, field.Segment);
            Assert.AreEqual(message, field.Message);
            Assert.AreEqual((int)'|', field.BinaryFieldSeparator);				// Default-Trenner HL7: |
            Assert.AreEqual((int)'^', field.BinaryComponentSeparator);			// Default-Unter-Trenner HL7: ^
            Assert.AreEqual((int)'~', field.BinaryRepetionSeparator);			// Default-Wiederhol-Trenner HL7: ~
            Assert.AreEqual((int)'\\', field.BinaryEscapeChar);					// default escape character
            Assert.AreEqual((int)'&', field.BinarySubComponentSeparator);		// Default-Unter-Unter-Trenner HL7: &

            // Each special character becomes a three-character escape sequence: '|' to \F\, '^' to
            // \S\, '~' to \R\, the escape character itself to \E\, and '&' to \T\.
            this.Escape(message, "Peter | Mustermann", "Peter \\F\\ Mustermann");
            this.Escape(message, "Peter ^ Mustermann", "Peter \\S\\ Mustermann");
            this.Escape(message, "Peter ~ Mustermann", "Peter \\R\\ Mustermann");
            this.Escape(message, "Peter \\ Mustermann", "Peter \\E\\ Mustermann");
            this.Escape(message, "Peter & Mustermann", "Peter \\T\\ Mustermann");
            // Several specials in a row are each replaced on their own, so "&^|\" becomes \T\,
            // \S\, \F\ and \E\ written back to back. The backslashes framing the inserted
            // sequences are not escaped again; only the original backslash turns into \E\.
            this.Escape(message, "Peter &^|\\ Mustermann", "Peter \\T\\\\S\\\\F\\\\E\\ Mustermann");
        }
        /// <summary>
        /// Runs EscapeText on the message and compares the whole result exactly, surrounding spaces
        /// included.
        /// </summary>
        private void Escape(HL7Message message, string escapeText, string expected)
        {
            string result = message.EscapeText(escapeText);
            Assert.AreEqual(expected, result);
        }
        [Test]
        public void TestUnescape()
        {
            HL7Message message = new HL7Message((Request)null);
            Assert.IsNotNull(message);
            // The same setup checks as in TestEscape are repeated so this test stands on its own.
            Assert.AreEqual((int)'\n', HL7Message.BinaryMessageSeparator);					// Bestätigungscharakter für das Empfangen einer Nachricht
            Assert.AreEqual((int)'\r', HL7Message.BinarySegmentSeparator);					// Trennung von Segmenten
            Assert.AreEqual((int)'|', message.BinaryFieldSeparator);			// Default-Trenner HL7: |
            Assert.AreEqual((int)'^', message.BinaryComponentSeparator);		// Default-Unter-Trenner HL7: ^
            Assert.AreEqual((int)'~', message.BinaryRepetionSeparator);			// Default-Wiederhol-Trenner HL7: ~
            Assert.AreEqual((int)'\\', message.BinaryEscapeChar);				// default escape character
            Assert.AreEqual((int)'&', message.BinarySubComponentSeparator);		// Default-Unter-Unter-Trenner HL7: &

            HL7Segment segment = new HL7Segment(message);
            Assert.IsNotNull(segment);
            Assert.AreEqual(message, segment.Message);
            Assert.AreEqual((int)'|', message.BinaryFieldSeparator);			// Default-Trenner HL7: |
            Assert.AreEqual((int)'^', message.BinaryComponentSeparator);		// Default-Unter-Trenner HL7: ^
            Assert.AreEqual((int)'~', message.BinaryRepetionSeparator);			// Default-Wiederhol-Trenner HL7: ~
            Assert.AreEqual((int)'\\', message.BinaryEscapeChar);				// default escape character
            Assert.AreEqual((int)'&', message.BinarySubComponentSeparator);		// Default-Unter-Unter-Trenner HL7: &

            HL7Field field = new HL7Field(segment);
            Assert.IsNotNull(field);
            Assert.AreEqual(segment, field.Segment);
            Assert.AreEqual(message, field.Message);
            Assert.AreEqual((int)'|', field.BinaryFieldSeparator);				// Default-Trenner HL7: |
            Assert.AreEqual((int)'^', field.BinaryComponentSeparator);			// Default-Unter-Trenner HL7: ^
            Assert.AreEqual((int)'~', field.BinaryRepetionSeparator);			// Default-Wiederhol-Trenner HL7: ~
            Assert.AreEqual((int)'\\', field.BinaryEscapeChar);					// default escape character
            Assert.AreEqual((int)'&', field.BinarySubComponentSeparator);		// Default-Unter-Unter-Trenner HL7: &

            // Unescaping is expected to invert the escape mapping, decoding \F\, \S\, \R\, \E\ and
            // \T\ back into the separator characters.
            this.Unescape(message, "Peter \\F\\ Mustermann", "Peter | Mustermann");
            this.Unescape(message, "Peter \\S\\ Mustermann", "Peter ^ Mustermann");
            this.Unescape(message, "Peter \\R\\ Mustermann", "Peter ~ Mustermann");
            this.Unescape(message, "Peter \\E\\ Mustermann", "Peter \\ Mustermann");
            this.Unescape(message, "Peter \\T\\ Mustermann", "Peter & Mustermann");
            // \H\ and \N\ are expected to decode to nothing, so the spaces on either side of the
            // sequence end up next to each other.
            this.Unescape(message, "Peter \\H\\ Mustermann", "Peter  Mustermann");
            this.Unescape(message, "Peter \\N\\ Mustermann", "Peter  Mustermann");
            // Back-to-back sequences are decoded one at a time. \H\ and \N\ drop out, leaving
            // exactly "|^~\&" between the words.
            this.Unescape(message, "Peter \\F\\\\S\\\\R\\\\E\\\\T\\\\H\\\\N\\ Mustermann", "Peter |^~\\& Mustermann");
        }
        private void Unescape(HL7Message message, string escapeText, string expected)
        {
            string result = message.UnescapeText(escapeText);
            Assert.AreEqual(expected, result);
        }
        [Test]
        public void Components()
        {
            HL7Message message = new HL7Message((Request)null);
            Assert.IsNotNull(message);
            Assert.AreEqual((int)'^', message.BinaryComponentSeparator);

            // Even a null value yields a one-element list holding null, so callers can read
            // element 0 without checking the count first.
            System.Collections.Generic.List<string> components = HL7Message.GetComponents(message, null);
            Assert.AreEqual(1, components.Count);
            Assert.AreEqual(null, components[0]);

            // An empty string gives one empty component, not an empty list.
            components = HL7Message.GetComponents(message, string.Empty);
            Assert.AreEqual(1, components.Count);
            Assert.AreEqual(string.Empty, components[0]);

            // Only '^' splits here. The '-' inside the first part is ordinary text, so five
            // separators would give six parts and this one separator gives two.
            components = HL7Message.GetComponents(message, "Sommer-Winterfeld^Erika");
            Assert.AreEqual(2, components.Count);
            Assert.AreEqual("Sommer-Winterfeld", components[0]);
            Assert.AreEqual("Erika", components[1]);

            components = HL7Message.GetComponents(message, "Lustig^Peter^M.^III^Dr^MD");
            Assert.AreEqual(6, components.Count);
            Assert.AreEqual("Lustig", components[0]);
            Assert.AreEqual("Peter", components[1]);
            Assert.AreEqual("M.", components[2]);
            Assert.AreEqual("III", components[3]);
            Assert.AreEqual("Dr", components[4]);
            Assert.AreEqual("MD", components[5]);

            // With no message there are no separators to split on, so the whole value comes back
            // as the only element.
            components = HL7Message.GetComponents((HL7Message)null, "Lustig^Peter^M.^III^Dr^MD");
            Assert.AreEqual(1, components.Count);
            Assert.AreEqual("Lustig^Peter^M.^III^Dr^MD", components[0]);
        }
        [Test]
        public void Repetions()
        {
            HL7Message message = new HL7Message((Request)null);
            Assert.IsNotNull(message);
            Assert.AreEqual((int)'^', message.BinaryComponentSeparator);

            System.Collections.Generic.List<string> repetions = HL7Message.GetRepetions(message, null);
            Assert.AreEqual(1, repetions.Count);
            Assert.AreEqual(null, repetions[0]);

            repetions = HL7Message.GetRepetions(message, string.Empty);
            Assert.AreEqual(1, repetions.Count);
            Assert.AreEqual(string.Empty, repetions[0]);

            // Repetitions split on '~' only. The '^' inside each repetition is kept for a later
            // component split.
            repetions = HL7Message.GetRepetions(message, "Müller^Peter~Mueller^Peter");
            Assert.AreEqual(2, repetions.Count);
            Assert.AreEqual("Müller^Peter", repetions[0]);
            Assert.AreEqual("Mueller^Peter", repetions[1]);

            repetions = HL7Message.GetRepetions(message, "Müller~Mueller~Muller");
            Assert.AreEqual(3, repetions.Count);
            Assert.AreEqual("Müller", repetions[0]);
            Assert.AreEqual("Mueller", repetions[1]);
            Assert.AreEqual("Muller", repetions[2]);

            // As with components, a null message returns the input unsplit as a single element.
            repetions = HL7Message.GetRepetions((HL7Message)null, "Müller~Mueller~Muller");
            Assert.AreEqual(1, repetions.Count);
            Assert.AreEqual("Müller~Mueller~Muller", repetions[0]);
        }
        [Test]
        public void SubComponents()
        {
            HL7Message message = new HL7Message((Request)null);
            Assert.IsNotNull(message);
            Assert.AreEqual((int)'^', message.BinaryComponentSeparator);

            System.Collections.Generic.List<string> subcomponents = HL7Message.GetSubComponents(message, null);
            Assert.AreEqual(1, subcomponents.Count);
            Assert.AreEqual(null, subcomponents[0]);

            subcomponents = HL7Message.GetSubComponents(message, string.Empty);
            Assert.AreEqual(1, subcomponents.Count);
            Assert.AreEqual(string.Empty, subcomponents[0]);

            // Subcomponents split on '&' only, leaving '^' inside each part.
            subcomponents = HL7Message.GetSubComponents(message, "Müller^Peter&Mueller^Peter");
            Assert.AreEqual(2, subcomponents.Count);
            Assert.AreEqual("Müller^Peter", subcomponents[0]);
            Assert.AreEqual("Mueller^Peter", subcomponents[1]);

            subcomponents = HL7Message.GetSubComponents(message, "Müller&Mueller&Muller");
            Assert.AreEqual(3, subcomponents.Count);
            Assert.AreEqual("Müller", subcomponents[0]);
            Assert.AreEqual("Mueller", subcomponents[1]);
            Assert.AreEqual("Muller", subcomponents[2]);

            // A null message again returns the input whole instead of splitting on '&'.
            subcomponents = HL7Message.GetSubComponents((HL7Message)null, "Müller&Mueller&Muller");
            Assert.AreEqual(1, subcomponents.Count);
            Assert.AreEqual("Müller&Mueller&Muller", subcomponents[0]);
        }
        [Test]
        public void Clone()
        {
            HL7Message message = new HL7Message((Request)null);
            Assert.IsNotNull(message);
            // Every property gets a distinct value, so a property that Clone skips or copies into
            // the wrong target shows up as a mismatch in TestCloneMessage.
            message.AddPatID = "AddPatID1";
            message.CaseNo = "CaseNo1";
            message.ConnectionID = 1;
            message.LocalName = "LocalName1";
            message.LocalIP = "LocalIP1";
            message.LocalPort = 2;
            message.MessageDate = new System.DateTime(2010, 4, 15);
            message.MessageTime = new System.TimeSpan(7, 31, 14);
            message.MessageType = "MessageType1";
            message.PatID = "PatID1";
            message.PatName = "PatName1";
            message.RemoteIP = "RemoteIP1";
            message.RemotePort = 3;
            message.Sender = "Sender1";

            Assert.AreEqual(false, message.HasSegments);
            Assert.AreEqual(0, message.SegmentList.Count);
            this.TestCloneMessage(message, "AddPatID1", "CaseNo1", 1, "LocalName1", "LocalIP1", 2, new System.DateTime(2010, 4, 15),
                new System.TimeSpan(7, 31, 14), "MessageType1", "PatID1", "PatName1", "RemoteIP1", 3, "Sender1", 0);

            // Clone(false) is expected to copy every scalar property. The source has no segments,
            // so the expected segment count is 0.
            HL7Message clone = message.Clone(false);
            Assert.AreEqual(false, message.HasSegments);
            Assert.AreEqual(0, message.SegmentList.Count);
            this.TestCloneMessage(clone, "AddPatID1", "CaseNo1", 1, "LocalName1", "LocalIP1", 2, new System.DateTime(2010, 4, 15),
                new System.TimeSpan(7, 31, 14), "MessageType1", "PatID1", "PatName1", "RemoteIP1", 3, "Sender1", 0);

            // String properties are changed on the clone, and the following check on the original
            // confirms it still holds its own values.
            clone.AddPatID = "AddPatID2";
            clone.CaseNo = "CaseNo2";
            clone.LocalName = "LocalName2";
            this.TestCloneMessage(clone, "AddPatID2", "CaseNo2", 1, "LocalName2", "LocalIP1", 2, new System.DateTime(2010, 4, 15),
                new System.TimeSpan(7, 31, 14), "MessageType1", "PatID1", "PatName1", "RemoteIP1", 3, "Sender1", 0);
            this.TestCloneMessage(message, "AddPatID1", "CaseNo1", 1, "LocalName1", "LocalIP1", 2, new System.DateTime(2010, 4, 15),
                new System.TimeSpan(7, 31, 14), "MessageType1", "PatID1", "PatName1", "RemoteIP1", 3, "Sender1", 0);

            // Without segments, Clone(true) is expected to give the same property values as
            // Clone(false).
            clone = message.Clone(true);
            Assert.AreEqual(false, message.HasSegments);
            Assert.AreEqual(0, message.SegmentList.Count);
            this.TestCloneMessage(clone, "AddPatID1", "CaseNo1", 1, "LocalName1", "LocalIP1", 2, new System.DateTime(2010, 4, 15),
                new System.TimeSpan(7, 31, 14), "MessageType1", "PatID1", "PatName1", "RemoteIP1", 3, "Sender1", 0);

            // The value-typed properties (connection id, ports, date and time) are changed on the
            // clone to show the original keeps its own values.
            clone.ConnectionID = 101;
            clone.MessageDate = new System.DateTime(2001, 7, 3);
            clone.MessageTime = new System.TimeSpan(19, 56, 7);
            clone.LocalPort = 102;
            clone.RemotePort = 103;
            this.TestCloneMessage(clone, "AddPatID1", "CaseNo1", 101, "LocalName1", "LocalIP1", 102, new System.DateTime(2001, 7, 3),
                new System.TimeSpan(19, 56, 7), "MessageType1", "PatID1", "PatName1", "RemoteIP1", 103, "Sender1", 0);
            this.TestCloneMessage(message, "AddPatID1", "CaseNo1", 1, "LocalName1", "LocalIP1", 2, new System.DateTime(2010, 4, 15),
                new System.TimeSpan(7, 31, 14), "MessageType1", "PatID1", "PatName1", "RemoteIP1", 3, "Sender1", 0);


            // Each field is built with its segment, its index and its text. Field 0 carries the
            // segment type, which the test later expects segment.Type to report.
            HL7Segment segment = new HL7Segment(message);
            segment.AppendField(new HL7Field(segment, 0, "MSA"));
            segment.AppendField(new HL7Field(segment, 1, "MSA1BlaBla1"));
            segment.AppendField(new HL7Field(segment, 2, "MSA2BleBle1"));
            segment.AppendField(new HL7Field(segment, 3, "MSA3BliBli1"));
            segment.AppendField(new HL7Field(segment, 4, "MSA4BloBlo1"));
            segment.AppendField(new HL7Field(segment, 5, "MSA5BluBlu1"));
            // Appending keeps order: the first appended segment is expected as FirstSegment and
            // the last as LastSegment.
            message.AppendSegment(segment);
            HL7Segment segment2 = new HL7Segment(message);
            segment2.AppendField(new HL7Field(segment2, 0, "ORU"));
            segment2.AppendField(new HL7Field(segment2, 1, "ORU1BlaBla1"));
            segment2.AppendField(new HL7Field(segment2, 2, "ORU2BleBle1"));
            segment2.AppendField(new HL7Field(segment2, 3, "ORU3BliBli1"));
            segment2.AppendField(new HL7Field(segment2, 4, "ORU4BloBlo1"));
            segment2.AppendField(new HL7Field(segment2, 5, "ORU5BluBlu1"));
            message.AppendSegment(segment2);

            Assert.AreEqual(true, message.HasSegments);
            Assert.AreEqual(2, message.SegmentList.Count);
            Assert.AreEqual(segment, message.FirstSegment);
            Assert.AreEqual(segment2, message.LastSegment);
            Assert.AreEqual(6, segment.FieldList.Count);
            Assert.AreEqual("MSA", segment.Type);
            Assert.AreEqual(6, segment2.FieldList.Count);
            Assert.AreEqual("ORU", segment2.Type);

            // Clone(false) is expected to leave out segments entirely while still copying every
            // property.
            clone = message.Clone(false);
            Assert.AreEqual(false, clone.HasSegments);
            Assert.AreEqual(0, clone.SegmentList.Count);
            this.TestCloneMessage(clone, "AddPatID1", "CaseNo1", 1, "LocalName1", "LocalIP1", 2, new System.DateTime(2010, 4, 15),
                new System.TimeSpan(7, 31, 14), "MessageType1", "PatID1", "PatName1", "RemoteIP1", 3, "Sender1", 0);

            // Clone(true) copies the segments. The clone's segments must compare unequal to the
            // source segments, yet keep the same six fields and the same types.
            HL7Message clone2 = message.Clone(true);
            Assert.AreEqual(true, clone2.HasSegments);
            Assert.AreEqual(2, clone2.SegmentList.Count);
            Assert.AreNotEqual(segment, clone2.FirstSegment);
            Assert.AreNotEqual(segment2, clone2.LastSegment);
            Assert.AreEqual(6, clone2.FirstSegment.FieldList.Count);
            Assert.AreEqual("MSA", clone2.FirstSegment.Type);
            Assert.AreEqual(6, clone2.LastSegment.FieldList.Count);
            Assert.AreEqual("ORU", clone2.LastSegment.Type);
        }
        /// <summary>
        /// Checks every property the Clone test sets, plus the segment count, so each call verifies
        /// the full state in one place. The parameters follow the order in which the properties are
        /// set at the start of the Clone test.
        /// </summary>
        private void TestCloneMessage(HL7Message message, 
            string addPartID, string caseNo, int connectionID, string localName,
            string localIP, int localPort,
            System.DateTime messageDate, System.TimeSpan messageTime, string messageType,
            string patID, string patName, string remoteIP, int remotePort,
            string sender, int segmentCount)
        {
            Assert.AreEqual(addPartID, message.AddPatID);
            Assert.AreEqual(caseNo, message.CaseNo);
            Assert.AreEqual(connectionID, message.ConnectionID);
            Assert.AreEqual(localName, message.LocalName);
            Assert.AreEqual(localIP, message.LocalIP);
            Assert.AreEqual(localPort, message.LocalPort);
            Assert.AreEqual(messageDate, message.MessageDate);
            Assert.AreEqual(messageTime, message.MessageTime);
            Assert.AreEqual(messageType, message.MessageType);
            Assert.AreEqual(patID, message.PatID);
            Assert.AreEqual(patName, message.PatName);
            Assert.AreEqual(remoteIP, message.RemoteIP);
            Assert.AreEqual(remotePort, message.RemotePort);
            Assert.AreEqual(sender, message.Sender);
            // Reading Count on SegmentList also fails the test if the list is null, so even a
            // message without segments must expose an empty list.
            Assert.AreEqual(segmentCount, message.SegmentList.Count);
        }

        #endregion
    }
}
