/*
 * Two NUnit fixtures check how DT and DTM turn a date into HL7 field text and read it back. Each
 * test builds an HL7Message with no Request and confirms its separator and escape bytes. It then
 * passes a fresh value object to a helper that calls GetFieldValue or SetFieldValue with that
 * message and asserts the outcome. DT keeps only the calendar date, while DTM keeps the time of
 * day too. Both accept shorter digit strings, filling missing month or day with 1 and missing time
 * parts with 0.
 */
namespace BRARETIA.IO.HL7.DataStructures;

using System;
using NUnit.Framework;
using BRARETIA.IO.HL7.DataStructures;

[TestFixture]
public class DTTest
{
	[Test]
	public void TestGetFieldValue()
	{
		// Only the message's separator settings are used by these tests, so it is built without a
		// Request.
		HL7Message hl7message = new HL7Message((Request)null);

		Assert.IsNotNull(hl7message);

		// Messages are separated by LF (0x0A) and segments by CR (0x0D). Any change to either
		// value breaks every fixture that repeats these checks.
		Assert.AreEqual(0x0A, HL7Message.BinaryMessageSeparator);
		Assert.AreEqual(0x0D, HL7Message.BinarySegmentSeparator);
		// 0x7C is '|', 0x5E '^', 0x7E '~', 0x5C '\' and 0x26 '&', the delimiters that the expected
		// strings in these fixtures are built from.
		Assert.AreEqual(0x7C, hl7message.BinaryFieldSeparator);
		Assert.AreEqual(0x5E, hl7message.BinaryComponentSeparator);
		Assert.AreEqual(0x7E, hl7message.BinaryRepetionSeparator);
		Assert.AreEqual(0x5C, hl7message.BinaryEscapeChar);
		Assert.AreEqual(0x26, hl7message.BinarySubComponentSeparator);

		DT dt = new DT();

		Assert.IsNotNull(dt);

		// A new DT reports DateTime.MinValue before any date is assigned.
		Assert.AreEqual(DateTime.MinValue, dt.Date);

		dt.Date = new DateTime(2009, 8, 7, 6, 5, 4);
		// Assigning 06:05:04 on 2009-08-07 reads back as midnight of that day, so the setter drops
		// the time part.
		Assert.AreEqual(new DateTime(2009, 8, 7), dt.Date);
		// The text is a four-digit year, then two-digit month and day: 2009, 08, 07 gives
		// "20090807".
		this.GetFieldValue(hl7message, dt, "20090807");

		dt.Date = new DateTime(2010, 9, 8, 7, 6, 5);
		Assert.AreEqual(new DateTime(2010, 9, 8), dt.Date);
		this.GetFieldValue(hl7message, dt, "20100908");
	}
	/// <summary>
	/// Calls GetFieldValue with the given message and compares the text exactly.
	/// </summary>
	private void GetFieldValue(HL7Message message, DT dt, string expected)
	{
		string actual = dt.GetFieldValue(message);
		Assert.AreEqual(expected, actual);
	}

	[Test]
	public void TestSetFieldValue()
	{
		HL7Message hl7message = new HL7Message((Request)null);

		Assert.IsNotNull(hl7message);

		Assert.AreEqual(0x0A, HL7Message.BinaryMessageSeparator);
		Assert.AreEqual(0x0D, HL7Message.BinarySegmentSeparator);
		Assert.AreEqual(0x7C, hl7message.BinaryFieldSeparator);
		Assert.AreEqual(0x5E, hl7message.BinaryComponentSeparator);
		Assert.AreEqual(0x7E, hl7message.BinaryRepetionSeparator);
		Assert.AreEqual(0x5C, hl7message.BinaryEscapeChar);
		Assert.AreEqual(0x26, hl7message.BinarySubComponentSeparator);

		DT dt = new DT();

		Assert.IsNotNull(dt);

		Assert.AreEqual(DateTime.MinValue, dt.Date);

		// Four- and six-digit inputs fill the missing month and day with 1, so "2002" gives 1
		// January 2002 and "200302" gives 1 February 2003.
		this.SetFieldValue(hl7message, dt, "2002",      new DateTime(2002, 1, 1));
		this.SetFieldValue(hl7message, dt, "2015",      new DateTime(2015, 1, 1));
		this.SetFieldValue(hl7message, dt, "200302",    new DateTime(2003, 2, 1));
		this.SetFieldValue(hl7message, dt, "201412",    new DateTime(2014, 12, 1));
		this.SetFieldValue(hl7message, dt, "20040302",  new DateTime(2004, 3, 2));
		this.SetFieldValue(hl7message, dt, "20131130",  new DateTime(2013, 11, 30));
		// A leap day is accepted because 2004 is a leap year.
		this.SetFieldValue(hl7message, dt, "20040229",  new DateTime(2004, 2, 29));
	}
	/// <summary>
	/// The same DT is reused across calls; the helper parses the text and then checks the Date
	/// property.
	/// </summary>
	private void SetFieldValue(HL7Message message, DT dt, string fieldvalue, DateTime expectedDate)
	{
		dt.SetFieldValue(message, fieldvalue);
		Assert.AreEqual(expectedDate, dt.Date);
	}
}

[TestFixture]
public class DTMTest
{
	[Test]
	public void TestGetFieldValue()
	{
		HL7Message hl7message = new HL7Message((Request)null);

		Assert.IsNotNull(hl7message);

		Assert.AreEqual(0x0A, HL7Message.BinaryMessageSeparator);
		Assert.AreEqual(0x0D, HL7Message.BinarySegmentSeparator);
		Assert.AreEqual(0x7C, hl7message.BinaryFieldSeparator);
		Assert.AreEqual(0x5E, hl7message.BinaryComponentSeparator);
		Assert.AreEqual(0x7E, hl7message.BinaryRepetionSeparator);
		Assert.AreEqual(0x5C, hl7message.BinaryEscapeChar);
		Assert.AreEqual(0x26, hl7message.BinarySubComponentSeparator);

		DTM dtm = new DTM();

		Assert.IsNotNull(dtm);

		// Unlike DT, the time survives assignment and is written as well: 2009-08-07 06:05:04
		// becomes "20090807060504", each unit after the year in two digits.
		Assert.AreEqual(DateTime.MinValue, dtm.DateTime);

		dtm.DateTime = new DateTime(2009, 8, 7, 6, 5, 4);
		Assert.AreEqual(new DateTime(2009, 8, 7, 6, 5, 4), dtm.DateTime);
		this.GetFieldValue(hl7message, dtm, "20090807060504");

		dtm.DateTime = new DateTime(2010, 9, 8, 7, 6, 5);
		Assert.AreEqual(new DateTime(2010, 9, 8, 7, 6, 5), dtm.DateTime);
		this.GetFieldValue(hl7message, dtm, "20100908070605");

		// The DateTime constructor must give the same state and text as setting the property.
		dtm = new DTM(new DateTime(2009, 8, 7, 6, 5, 4));
		Assert.AreEqual(new DateTime(2009, 8, 7, 6, 5, 4), dtm.DateTime);
		this.GetFieldValue(hl7message, dtm, "20090807060504");

		dtm = new DTM(new DateTime(2010, 9, 8, 7, 6, 5));
		Assert.AreEqual(new DateTime(2010, 9, 8, 7, 6, 5), dtm.DateTime);
		this.GetFieldValue(hl7message, dtm, "20100908070605");
	}
	private void GetFieldValue(HL7Message message, DTM dtm, string expected)
	{
		string actual = dtm.GetFieldValue(message);
		Assert.AreEqual(expected, actual);
	}

	[Test]
	public void TestSetFieldValue()
	{
		HL7Message hl7message = new HL7Message((Request)null);

		Assert.IsNotNull(hl7message);

		Assert.AreEqual(0x0A, HL7Message.BinaryMessageSeparator);
		Assert.AreEqual(0x0D, HL7Message.BinarySegmentSeparator);
		Assert.AreEqual(0x7C, hl7message.BinaryFieldSeparator);
		Assert.AreEqual(0x5E, hl7message.BinaryComponentSeparator);
		Assert.AreEqual(0x7E, hl7message.BinaryRepetionSeparator);
		Assert.AreEqual(0x5C, hl7message.BinaryEscapeChar);
		Assert.AreEqual(0x26, hl7message.BinarySubComponentSeparator);

		DTM dtm = new DTM();

		Assert.IsNotNull(dtm);

		Assert.AreEqual(DateTime.MinValue, dtm.DateTime);

		this.SetFieldValue(hl7message, dtm, "2002",              new DateTime(2002, 1, 1));
		this.SetFieldValue(hl7message, dtm, "2015",              new DateTime(2015, 1, 1));
		this.SetFieldValue(hl7message, dtm, "200302",            new DateTime(2003, 2, 1));
		this.SetFieldValue(hl7message, dtm, "201412",            new DateTime(2014, 12, 1));
		this.SetFieldValue(hl7message, dtm, "20040302",          new DateTime(2004, 3, 2));
		this.SetFieldValue(hl7message, dtm, "20131130",          new DateTime(2013, 11, 30));
		this.SetFieldValue(hl7message, dtm, "20040229",          new DateTime(2004, 2, 29));
		// Each further digit pair fills the next unit: "2004022903" sets only the hour, leaving
		// minutes and seconds at 0, and 14 digits reach seconds.
		this.SetFieldValue(hl7message, dtm, "2004022903",        new DateTime(2004, 2, 29,  3,  0,  0));
		this.SetFieldValue(hl7message, dtm, "200402290315",      new DateTime(2004, 2, 29,  3, 15,  0));
		this.SetFieldValue(hl7message, dtm, "20040229031559",    new DateTime(2004, 2, 29,  3, 15, 59));
	}
	private void SetFieldValue(HL7Message message, DTM dtm, string fieldvalue, DateTime expectedDate)
	{
		dtm.SetFieldValue(message, fieldvalue);
		Assert.AreEqual(expectedDate, dtm.DateTime);
	}
}
