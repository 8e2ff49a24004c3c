/*
 * These tests cover SAD, a three-part address made of the street or mailing address, street name
 * and dwelling number. The parts are joined with the message's component separator '^'.
 * GetFieldValue is checked as parts are set, cleared to null or set to empty, and SetFieldValue as
 * strings of varying shape are parsed back into the same SAD. A null part writes nothing, while an
 * ST holding an empty string writes two double quotes. Text made only of nulls or separators reads
 * back as three parts whose text is null.
 */
namespace BRARETIA.IO.HL7.DataStructures;

using NUnit.Framework;
using BRARETIA.IO.HL7.DataStructures;

[TestFixture]
public class SADTest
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

		SAD sad = new SAD();

		Assert.IsNotNull(sad);

		ST streetAddress = new ST("Musterweg 12");
		sad.StreetOrMailingAddress = streetAddress;
		// With only the first part set, no separator follows it, so empty parts at the end are
		// dropped.
		this.GetFieldValue(hl7message, sad, "Musterweg 12");

		ST streetName = new ST("Musterweg");
		sad.StreetName = streetName;
		this.GetFieldValue(hl7message, sad, "Musterweg 12^Musterweg");

		ST dwellingNumber = new ST("12");
		sad.DwellingNumber = dwellingNumber;
		this.GetFieldValue(hl7message, sad, "Musterweg 12^Musterweg^12");

		sad.StreetName = null;
		// A null part in the middle keeps its place, leaving two separators with nothing between
		// them.
		this.GetFieldValue(hl7message, sad, "Musterweg 12^^12");

		sad.StreetOrMailingAddress = null;
		// Leading null parts keep their separators too, giving "^^12".
		this.GetFieldValue(hl7message, sad, "^^12");

		sad.StreetOrMailingAddress = new ST(string.Empty);
		// An empty string is written as "" (two double-quote characters), the HL7 marker for an
		// explicitly empty value, unlike a null ST which writes nothing.
		this.GetFieldValue(hl7message, sad, "\"\"^^12");

		sad.StreetOrMailingAddress = new ST(string.Empty);
		sad.StreetName = new ST(string.Empty);
		sad.DwellingNumber = new ST(string.Empty);
		this.GetFieldValue(hl7message, sad, "\"\"^\"\"^\"\"");

		sad.StreetOrMailingAddress = new ST(null);
		sad.StreetName = new ST(null);
		sad.DwellingNumber = new ST(null);
		// ST objects holding null text count as absent, so the whole field is an empty string with
		// no separators at all.
		this.GetFieldValue(hl7message, sad, "");
	}
	private void GetFieldValue(HL7Message message, SAD sad, string expected)
	{
		string actual = sad.GetFieldValue(message);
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

		SAD sad = new SAD();

		Assert.IsNotNull(sad);

		// After each parse the helper requires all three parts to be non-null ST objects; absent
		// text shows as null StringData, as for null, empty, "^" and "^^".
		this.SetFieldValue(hl7message, sad, null,                     null,           null,           null);
		this.SetFieldValue(hl7message, sad, string.Empty,             null,           null,           null);
		this.SetFieldValue(hl7message, sad, "^",                      null,           null,           null);
		this.SetFieldValue(hl7message, sad, "^^",                     null,           null,           null);
		// The "" marker parses back to an empty string, while the empty middle component stays
		// null.
		this.SetFieldValue(hl7message, sad, "\"\"^^\"\"",             string.Empty,   null,           string.Empty);
		this.SetFieldValue(hl7message, sad, "Testallee 4",            "Testallee 4",  null,           null);
		this.SetFieldValue(hl7message, sad, "Musterweg 3^Musterweg",  "Musterweg 3",  "Musterweg",    null);
		this.SetFieldValue(hl7message, sad, "Musterweg 3^Musterweg",  "Musterweg 3",  "Musterweg",    null);
		this.SetFieldValue(hl7message, sad, "Musterweg 3^Musterweg^3","Musterweg 3",  "Musterweg",    "3");
		// A separator after the dwelling number leaves the three parts as in the previous line.
		this.SetFieldValue(hl7message, sad, "Musterweg 3^Musterweg^3^","Musterweg 3",  "Musterweg",    "3");
		this.SetFieldValue(hl7message, sad, "\"\"^Musterweg^77",      string.Empty,   "Musterweg",    "77");
	}
	/// <summary>
	/// Each assertion message carries the parsed field value, so a failure names the input that
	/// caused it.
	/// </summary>
	private void SetFieldValue(HL7Message message, SAD sad, string fieldvalue, string expectedStreetOrMailingAddress, string expectedStreetName, string expectedDwellingNumber)
	{
		sad.SetFieldValue(message, fieldvalue);

		Assert.IsNotNull(sad.StreetOrMailingAddress, "StreetOrMailingAddress is not null. Field-Value '" + fieldvalue + "'");
		Assert.AreEqual(expectedStreetOrMailingAddress, sad.StreetOrMailingAddress.StringData, "StreetOrMailingAddress. Field-Value '" + fieldvalue + "'");

		Assert.IsNotNull(sad.StreetName, "StreetName is not null. Field-Value '" + fieldvalue + "'");
		Assert.AreEqual(expectedStreetName, sad.StreetName.StringData, "StreetName. Field-Value '" + fieldvalue + "'");

		Assert.IsNotNull(sad.DwellingNumber, "DwellingNumber is not null. Field-Value '" + fieldvalue + "'");
		Assert.AreEqual(expectedDwellingNumber, sad.DwellingNumber.StringData, "DwellingNumber. Field-Value '" + fieldvalue + "'");
	}
}
