/*
 * NUnit tests that feed raw HL7 text to HL7Content.LoadBinaryText and check the resulting
 * validation failures, the requests and messages that were built, the separators read from the MSH
 * header, the segment and field counts, and the message header values taken from "#" metainfo
 * lines and the DDI segment. Each block starts a new Validation, so failure counts never carry
 * over from one load to the next. After the first four loads, each block also creates a new
 * HL7Content, so the request and message counts start from zero.
 */
namespace BRARETIA.IO.HL7
{
	// Using
	using NUnit.Framework;
	using System;
	using System.Linq;
	using System.Text;

  [TestFixture]
  public
  class HL7ContentTest
  {
    [Test]
    public void LoadBinary()
    {
      StringBuilder text = new StringBuilder();
      HL7Content content = new HL7Content();
      ACL.Data.IValidation validation = new ACL.Data.Validation();

      // Empty input counts as valid and adds no failures.
      content.LoadBinaryText(text.ToString(), validation);
      Assert.IsTrue(validation.Ok);
      Assert.AreEqual(0, validation.FailList.Count);

      validation = new ACL.Data.Validation();
      text = new StringBuilder();
      text.Append("\r\n");
      // A bare line break is rejected as a message with no segments, with exactly one failure.
      content.LoadBinaryText(text.ToString(), validation);
      Assert.IsFalse(validation.Ok);
      Assert.AreEqual(1, validation.FailList.Count);

      ACL.Data.IValidationEntry failValidation = validation.FailList.FirstOrDefault();
      Assert.AreEqual("message without segments", failValidation.Message);

      validation = new ACL.Data.Validation();
      text = new StringBuilder();
      // Segment-level failures are listed before the message-level "message without msh" failure,
      // and the asserts depend on that order.
      text.Append(" \r \n");
      content.LoadBinaryText(text.ToString(), validation);
      Assert.IsFalse(validation.Ok);
      Assert.AreEqual(2, validation.FailList.Count);

      failValidation = validation.FailList.FirstOrDefault();
      Assert.AreEqual("segment too short ' '", failValidation.Message);
      failValidation = validation.FailList[1];
      Assert.AreEqual("message without msh", failValidation.Message);

      validation = new ACL.Data.Validation();
      text = new StringBuilder();
      // Only the first line is reported as a wrong segment type; by the expected count of 2, the
      // line "345|" adds no failure of its own.
      text.Append("123|\r345|\n");
      content.LoadBinaryText(text.ToString(), validation);
      Assert.IsFalse(validation.Ok);
      Assert.AreEqual(2, validation.FailList.Count);

      failValidation = validation.FailList.FirstOrDefault();
      Assert.AreEqual("wrong segment type '123|'", failValidation.Message);
      failValidation = validation.FailList[1];
      Assert.AreEqual("message without msh", failValidation.Message);

      //--------------------------------------------------------------
      validation = new ACL.Data.Validation();
      content = new HL7Content();
      Assert.AreEqual(0, content.RequestList.Count);
      Assert.AreEqual(0, content.MessageList.Count);

      text = new StringBuilder();
      // A standard MSH header with the usual separators and nineteen '|' characters.
      text.Append("MSH|^~\\&|MEDOS|MFI|MEDICO||20080512010009||DFT^P03|40834268-1|P|2.3|||||DEU|8859/1|DEU|\r");
      content.LoadBinaryText(text.ToString(), validation);
      Assert.IsTrue(validation.Ok);
      Assert.AreEqual(0, validation.FailList.Count);
      
      Assert.AreEqual(1, content.RequestList.Count);
      Assert.AreEqual(1, content.MessageList.Count);

      HL7Message message = (content.RequestList.FirstOrDefault() as HL7MessageRequest).MessageList.FirstOrDefault();

		
		// The five delimiters are read from the MSH header itself: the character after "MSH" and
		// the four encoding characters that follow it.
		Assert.AreEqual('|', message.BinaryFieldSeparator);
		Assert.AreEqual('^', message.BinaryComponentSeparator);
		Assert.AreEqual('~', message.BinaryRepetionSeparator);
		Assert.AreEqual('\\', message.BinaryEscapeChar);
		Assert.AreEqual('&', message.BinarySubComponentSeparator);

		Assert.AreEqual(1, message.SegmentList.Count);

		HL7Segment segment = message.SegmentList.FirstOrDefault();
		// The same 20-field count is expected in the custom-separator case below, so splitting
		// into fields follows the declared separator and not a fixed '|'.
		Assert.AreEqual(20, segment.FieldList.Count);

      //--------------------------------------------------------------
      validation = new ACL.Data.Validation();
      content = new HL7Content();
      Assert.AreEqual(0, content.RequestList.Count);
      Assert.AreEqual(0, content.MessageList.Count);

      text = new StringBuilder();
      // An MSH line too short to hold all its delimiters is rejected, and no request or message is
      // kept.
      text.Append("MSH|^~\r");
      content.LoadBinaryText(text.ToString(), validation);
      Assert.IsFalse(validation.Ok);
      Assert.AreEqual(2, validation.FailList.Count);
      
      failValidation = validation.FailList.FirstOrDefault();
      Assert.AreEqual("MSH-segment too short 'MSH|^~'", failValidation.Message);
      failValidation = validation.FailList[1];
      Assert.AreEqual("message without msh", failValidation.Message);

      Assert.AreEqual(0, content.RequestList.Count);
      Assert.AreEqual(0, content.MessageList.Count);

      //--------------------------------------------------------------
      validation = new ACL.Data.Validation();
      content = new HL7Content();
      Assert.AreEqual(0, content.RequestList.Count);
      Assert.AreEqual(0, content.MessageList.Count);

      text = new StringBuilder();
      // Custom delimiters, including the non-ASCII '°' as escape character, must be picked up from
      // the header just like the standard ones.
      text.Append("MSH#?%°!#MEDOS#MFI#MEDICO##20080512010009##DFT?P03#40834268-1#P#2.3#####DEU#8859/1#DEU#\r");
      content.LoadBinaryText(text.ToString(), validation);
      Assert.IsTrue(validation.Ok);
      Assert.AreEqual(0, validation.FailList.Count);
      
      Assert.AreEqual(1, content.RequestList.Count);
      Assert.AreEqual(1, content.MessageList.Count);

      message = (content.RequestList.FirstOrDefault() as HL7MessageRequest).MessageList.FirstOrDefault();

		
		Assert.AreEqual('#', message.BinaryFieldSeparator);
		Assert.AreEqual('?', message.BinaryComponentSeparator);
		Assert.AreEqual('%', message.BinaryRepetionSeparator);
		Assert.AreEqual('°', message.BinaryEscapeChar);
		Assert.AreEqual('!', message.BinarySubComponentSeparator);

		Assert.AreEqual(1, message.SegmentList.Count);

		segment = message.SegmentList.FirstOrDefault();
		Assert.AreEqual(20, segment.FieldList.Count);

      //--------------------------------------------------------------
      validation = new ACL.Data.Validation();
      content = new HL7Content();
      Assert.AreEqual(0, content.RequestList.Count);
      Assert.AreEqual(0, content.MessageList.Count);

      text = new StringBuilder();
      // "#" lines before MSH carry metainfo in "name>value" form; the second line uses a name the
      // loader does not know.
      text.Append("# MessageTime>01:00:35\r");
      text.Append("# FalscheMetaInfo>Falsch\r");
      text.Append("MSH|^~\\&|MEDOS|MFI|MEDICO||20080512010009||DFT^P03|40834268-1|P|2.3|||||DEU|8859/1|DEU|\r");
      content.LoadBinaryText(text.ToString(), validation);
      Assert.IsFalse(validation.Ok);
      // An unknown metainfo name fails only at the Low level; Normal and High stay ok, and the
      // message is still loaded.
      Assert.IsFalse(validation.Low.Ok);
      Assert.IsTrue(validation.Normal.Ok);
      Assert.IsTrue(validation.High.Ok);
      Assert.AreEqual(1, validation.FailList.Count);
      
      failValidation = validation.FailList.FirstOrDefault();
      Assert.AreEqual("unknown metainfo 'FalscheMetaInfo'", failValidation.Message);
      Assert.AreEqual(1, content.RequestList.Count);
      Assert.AreEqual(1, content.MessageList.Count);

      message = (content.RequestList.FirstOrDefault() as HL7MessageRequest).MessageList.FirstOrDefault();

      // The time comes from the MessageTime metainfo and the date from MSH-7, 20080512, which
      // gives 2008-05-12 01:00:35.
      Assert.AreEqual(new DateTime(2008, 5, 12, 1, 0, 35), message.MessageDateTime);

      //--------------------------------------------------------------
      validation = new ACL.Data.Validation();
      content = new HL7Content();
      Assert.AreEqual(0, content.RequestList.Count);
      Assert.AreEqual(0, content.MessageList.Count);

      text = new StringBuilder();
      text.Append("MSH|^~\\&|MEDOS|MFI|MEDICO||20080512010009||DFT^P03|40834268-1|P|2.3|||||DEU|8859/1|DEU|\r");
      // Metainfo placed after MSH is a failure, and the whole message is dropped, leaving no
      // requests or messages.
      text.Append("# MessageTime>01:00:35\r");
      content.LoadBinaryText(text.ToString(), validation);
      Assert.IsFalse(validation.Ok);
      Assert.AreEqual(1, validation.FailList.Count);
      
      failValidation = validation.FailList.FirstOrDefault();
      Assert.AreEqual("metainfo inside segment not allowed", failValidation.Message);
      Assert.AreEqual(0, content.RequestList.Count);
      Assert.AreEqual(0, content.MessageList.Count);

      //--------------------------------------------------------------
      validation = new ACL.Data.Validation();
      content = new HL7Content();
      Assert.AreEqual(0, content.RequestList.Count);
      Assert.AreEqual(0, content.MessageList.Count);

      text = new StringBuilder();
      text.Append("MSH|^~\\&|MEDOS|MFI|MEDICO||20080512010009||DFT^P03|40834268-1|P|2.3|||||DEU|8859/1|DEU|\r");
      // A segment whose fourth character differs from the message's field separator is rejected,
      // and the message is dropped.
      text.Append("EVN~P03|20080512010009||||\r");
      content.LoadBinaryText(text.ToString(), validation);
      Assert.IsFalse(validation.Ok);
      Assert.AreEqual(1, validation.FailList.Count);
      
      failValidation = validation.FailList.FirstOrDefault();
      Assert.AreEqual("wrong field separator 'EVN~P03|20080512010009||||'", failValidation.Message);
      Assert.AreEqual(0, content.RequestList.Count);
      Assert.AreEqual(0, content.MessageList.Count);

      //--------------------------------------------------------------
      validation = new ACL.Data.Validation();
      content = new HL7Content();
      Assert.AreEqual(0, content.RequestList.Count);
      Assert.AreEqual(0, content.MessageList.Count);

      text = new StringBuilder();
      text.Append("# MessageTime>01:00:35\r");
      // A MessageDate line overrides the date from MSH-7, so the expected value becomes 2008-12-12
      // with the time 01:00:35.
      text.Append("# MessageDate>12.12.2008\r");
      text.Append("MSH|^~\\&|MEDOS|MFI|MEDICO||20080512010009||DFT^P03|40834268-1|P|2.3|||||DEU|8859/1|DEU|\r");
      // The DDI fields map by position: field 2 is RemoteIP, field 3 is ConnectionID (12), field 4
      // is RemotePort (111), then LocalIP, LocalPort (222), LocalName, PatID, PatName, MessageType
      // and Sender.
      text.Append("DDI|20080512010009|RemoteIP|12|111|LocalIP|222|LocalName|PatID|PatName|MessageType|Sender\r");
      text.Append("EVN|P03|20080512010009||||\r");
      content.LoadBinaryText(text.ToString(), validation);
      Assert.IsTrue(validation.Ok);

      Assert.AreEqual(1, content.RequestList.Count);
      Assert.AreEqual(1, content.MessageList.Count);

      message = (content.RequestList.FirstOrDefault() as HL7MessageRequest).MessageList.FirstOrDefault();

      Assert.AreEqual(new DateTime(2008, 12, 12, 1, 0, 35), message.MessageDateTime);
      Assert.AreEqual("RemoteIP", message.RemoteIP);
      Assert.AreEqual((uint) 12, message.ConnectionID);
      Assert.AreEqual((uint) 111, message.RemotePort);
      Assert.AreEqual("LocalIP", message.LocalIP);
      Assert.AreEqual((uint) 222, message.LocalPort);
      Assert.AreEqual("LocalName", message.LocalName);
      Assert.AreEqual("PatID", message.PatID);
      Assert.AreEqual("PatName", message.PatName);
      Assert.AreEqual("MessageType", message.MessageType);
      // Sender comes from the DDI Sender field, like the other header values; MSH only fills it
      // when it is still empty.
      Assert.AreEqual("Sender", message.Sender);

      // The input has three lines (MSH, DDI and EVN), but only two segments are expected; the
      // single-MSH case shows that MSH is counted, so the DDI line is not kept in SegmentList.
      Assert.AreEqual(2, message.SegmentList.Count);
    }
  }
}
