/*
 * These tests check how XAD, an extended address, renders to field text. A fresh XAD holds created
 * objects for street address through country and null for the later parts. The test sets each part
 * in order and checks the growing text after each step. Components join with '^', and parts that
 * are themselves composite, the SAD street address and the DR validity range, join their own
 * pieces with the subcomponent separator '&'. Dates are written as 14 digits, from year to second.
 */
namespace BRARETIA.IO.HL7.DataStructures;

using System;
using NUnit.Framework;
using BRARETIA.IO.HL7.DataStructures;

[TestFixture]
public class XADTest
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

		XAD xad = new XAD();
		Assert.IsNotNull(xad);
		// The first six parts start as objects and the last eight as null; the first check shows
		// that neither state writes text.
		Assert.IsNotNull(xad.StreetAddress);
		Assert.IsNotNull(xad.OtherDesignation);
		Assert.IsNotNull(xad.City);
		Assert.IsNotNull(xad.StateOrProvince);
		Assert.IsNotNull(xad.ZipOrPostalCode);
		Assert.IsNotNull(xad.Country);
		Assert.IsNull(xad.AddressType);
		Assert.IsNull(xad.OtherGeographicDesignation);
		Assert.IsNull(xad.CountyParishCode);
		Assert.IsNull(xad.CensusTract);
		Assert.IsNull(xad.AddressRepresentationCode);
		Assert.IsNull(xad.AddressValidityRange);
		Assert.IsNull(xad.EffectiveDate);
		Assert.IsNull(xad.ExpirationDate);

		xad.StreetAddress = new SAD("Musterweg 12");
		this.GetFieldValue(hl7message, xad, "Musterweg 12");

		xad.StreetAddress = new SAD("Musterweg 12", "Musterweg", "12");
		// Inside XAD the SAD parts are joined with '&' rather than the '^' used when SAD stands
		// alone, because one level down a component becomes a subcomponent.
		this.GetFieldValue(hl7message, xad, "Musterweg 12&Musterweg&12");

		xad.OtherDesignation = new ST("Other Designation");
		this.GetFieldValue(hl7message, xad, "Musterweg 12&Musterweg&12^Other Designation");

		xad.City = new ST("Treptow");
		this.GetFieldValue(hl7message, xad, "Musterweg 12&Musterweg&12^Other Designation^Treptow");

		xad.StateOrProvince = new ST("Berlin");
		this.GetFieldValue(hl7message, xad, "Musterweg 12&Musterweg&12^Other Designation^Treptow^Berlin");

		xad.ZipOrPostalCode = new ST("12345");
		this.GetFieldValue(hl7message, xad, "Musterweg 12&Musterweg&12^Other Designation^Treptow^Berlin^12345");

		// Country is an ID rather than an ST, yet its text is written unchanged.
		xad.Country = new ID("Deutschland");
		this.GetFieldValue(hl7message, xad, "Musterweg 12&Musterweg&12^Other Designation^Treptow^Berlin^12345^Deutschland");

		xad.AddressType = new ID("H");
		this.GetFieldValue(hl7message, xad, "Musterweg 12&Musterweg&12^Other Designation^Treptow^Berlin^12345^Deutschland^H");

		xad.OtherGeographicDesignation = new ST("OGD");
		this.GetFieldValue(hl7message, xad, "Musterweg 12&Musterweg&12^Other Designation^Treptow^Berlin^12345^Deutschland^H^OGD");

		xad.CountyParishCode = new IS("CPC");
		this.GetFieldValue(hl7message, xad, "Musterweg 12&Musterweg&12^Other Designation^Treptow^Berlin^12345^Deutschland^H^OGD^CPC");

		xad.CensusTract = new IS("CT");
		this.GetFieldValue(hl7message, xad, "Musterweg 12&Musterweg&12^Other Designation^Treptow^Berlin^12345^Deutschland^H^OGD^CPC^CT");

		xad.AddressRepresentationCode = new ID("A");
		this.GetFieldValue(hl7message, xad, "Musterweg 12&Musterweg&12^Other Designation^Treptow^Berlin^12345^Deutschland^H^OGD^CPC^CT^A");

		// DR writes start and end joined by '&', each as 14 digits: 2008-08-08 08:08:08 becomes
		// "20080808080808".
		xad.AddressValidityRange = new DR(new DateTime(2008, 8, 8, 8, 8, 8), new DateTime(2010, 10, 10, 10, 10, 10));
		this.GetFieldValue(hl7message, xad, "Musterweg 12&Musterweg&12^Other Designation^Treptow^Berlin^12345^Deutschland^H^OGD^CPC^CT^A^20080808080808&20101010101010");

		// TS writes its DateTime the same way, year to second.
		xad.EffectiveDate = new TS(new DateTime(2009, 9, 9, 9, 9, 9));
		this.GetFieldValue(hl7message, xad, "Musterweg 12&Musterweg&12^Other Designation^Treptow^Berlin^12345^Deutschland^H^OGD^CPC^CT^A^20080808080808&20101010101010^20090909090909");

		xad.ExpirationDate = new TS(new DateTime(2006, 6, 6, 6, 6, 6));
		this.GetFieldValue(hl7message, xad, "Musterweg 12&Musterweg&12^Other Designation^Treptow^Berlin^12345^Deutschland^H^OGD^CPC^CT^A^20080808080808&20101010101010^20090909090909^20060606060606");
	}
	/// <summary>
	/// Renders the whole XAD with the message's separators and compares the full text.
	/// </summary>
	private void GetFieldValue(HL7Message message, XAD xad, string expected)
	{
		string actual = xad.GetFieldValue(message);
		Assert.AreEqual(expected, actual);
	}
}
