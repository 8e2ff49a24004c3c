/*
 * Spot-checks utilities from BRARETIA.Sys: German holidays, period types and their lists, IBAN
 * building and checking, text and number mapping, CSV mapping, the KBV check digit, the
 * time-window buffer, and the null check of a native wrapper.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using ACL.Data;
using BRARETIA.Sys;
using NUnit.Framework;

namespace BRARETIA.Tests.Sys
{
	[TestFixture]
	public class SysToolsTests
	{
		[Test]
		public void GermanHolidaysFollowEaster()
		{
			var days = DateCalculator.GermanHolidays(2026);
			// Nine holidays are expected for 2026.
			Assert.AreEqual(9, days.Count);
			// Easter 2026 is 5 April: Karfreitag, Ostermontag, Himmelfahrt, Pfingstmontag.
			CollectionAssert.IsSubsetOf(new[] { new DateTime(2026, 4, 3), new DateTime(2026, 4, 6), new DateTime(2026, 5, 14), new DateTime(2026, 5, 25) }, days);
			// Buß- und Bettag is the Wednesday before 23 November. In 2026 the 23rd is a Monday,
			// so it falls on the 18th.
			Assert.AreEqual(new DateTime(2026, 11, 18), DateCalculator.BussUndBettag(2026));
		}

		[Test]
		public void PeriodsFromTextDateAndNumber()
		{
			var semester = new SemesterPeriod("2/2025");
			// Semester 2 starts on 1 July, and the semester after 2/2025 wraps to 1/2026.
			Assert.AreEqual(new DateTime(2025, 7, 1), semester.FirstDate);
			Assert.AreEqual("1/2026", semester.NextSemesterPeriod.ToString());
			// The bounds are given in reverse order, yet the list comes back ascending.
			CollectionAssert.AreEqual(new[] { "2/2024", "1/2025", "2/2025" }, SemesterPeriod.GetSemesterList("2/2025", "2/2024"));
			// 1 January 2027 is a Friday and belongs to ISO week 53 of 2026.
			var week = new WeekPeriod(new DateTime(2027, 1, 1));
			Assert.AreEqual(new DateTime(2026, 12, 28), week.FirstDate);
			Assert.AreEqual(new WeekPeriod(1, 2027), week.NextWeekPeriod);
			// 2024 is a leap year, so it has 366 days.
			Assert.AreEqual(366, new YearPeriod("2024").Days);
			// The decade containing 2027 runs from 2020 to 2029.
			Assert.AreEqual(new DateTime(2029, 12, 31), new DecadePeriod(2027).LastDate);
			// With these flags the end date, 31 January, is not counted as contained.
			Assert.IsFalse(new DatePeriod(new DateTime(2026, 1, 1), new DateTime(2026, 1, 31)).Contains(true, false, new DateTime(2026, 1, 31)));
			// Bad text gives the empty period, not an exception.
			Assert.IsTrue(new SemesterPeriod("3/2025").IsEmpty);
		}

		[Test]
		public void PeriodListsEndAtAnEndBoundWrittenOtherwise()
		{
			// The end bound parses but is not written the way the steps are; the walk still stops there.
			CollectionAssert.AreEqual(new[] { "11/2024", "12/2024", "01/2025" }, MonthPeriod.GetMonthList("11/2024", "01/2025"));
			// The bound 01/2025 is written like a month, yet it still ends the quarter and
			// semester walks and appears as given.
			CollectionAssert.AreEqual(new[] { "3/2024", "4/2024", "01/2025" }, QuarterPeriod.GetQuarterList("3/2024", "01/2025"));
			CollectionAssert.AreEqual(new[] { "1/2024", "2/2024", "01/2025" }, SemesterPeriod.GetSemesterList("1/2024", "01/2025"));
			// Year lists keep going across a change in digit count, from 999 to 1001.
			CollectionAssert.AreEqual(new[] { "999", "1000", "1001" }, YearPeriod.GetYearList("999", "1001"));
		}

		[Test]
		public void GermanIbanFromBlzAndAccountValidates()
		{
			// The account number is padded to ten digits, 0532013000, and placed after the BLZ; 89
			// are the check digits.
			string iban = BankTool.IBANBerechnetDE("37040044", "532013000");
			Assert.AreEqual("DE89370400440532013000", iban);
			var ok = new Validation();
			BankTool.ValidateIBAN(ok, iban, null, null, null);
			Assert.IsTrue(ok.Ok);
			var bad = new Validation();
			// Changing the last digit breaks the mod-97 check, and the prefix argument is put at
			// the start of the failure text.
			BankTool.ValidateIBAN(bad, "DE89370400440532013001", null, "Konto: ", null);
			StringAssert.StartsWith("Konto: Prüfziffer der IBAN stimmt nicht.", bad.FailText);
		}

		[Test]
		public void TextToolsNumbersAndRoman()
		{
			Assert.AreEqual("einemillionzweihundertvierunddreißigtausendfünfhundertsiebenundsechzig", TextMapper.NrToText(1234567));
			Assert.AreEqual("one thousand and five", TextMapper.NrTextEnglish.NumberToWords(1005));
			// 1994 is M + CM + XC + IV.
			Assert.AreEqual("MCMXCIV", TextMapper.NrToRoman(1994));
			// The text is trimmed and joined to the date with one space; DateTime.MinValue yields
			// the text alone.
			Assert.AreEqual("01.03.2026 Text", TextMapper.ConcatDateText(new DateTime(2026, 3, 1), " Text "));
			Assert.AreEqual("Text", TextMapper.ConcatDateText(DateTime.MinValue, "Text"));
			// With the flag set, Map trims and lowercases, turns U+2028 into Environment.NewLine,
			// the no-break space into a space and the en dash into a hyphen.
			Assert.AreEqual("zeile1" + Environment.NewLine + "zeile2 x-y", TextMapper.Map(" Zeile1\u2028Zeile2\u00A0x\u2013y ", true));
		}

		public class Row
		{
			/// <summary>
			/// CsvName maps the header Ort onto City, while PLZ matches by its property name.
			/// </summary>
			[CsvName("Ort")]
			public string City { get; set; }
			public string PLZ { get; set; }
		}

		[Test]
		public void CsvMapsQuotedFieldsByHeader()
		{
			byte[] bytes = Encoding.Latin1.GetBytes("PLZ;Ort\n50667|\"Köln, Altstadt\"\n");
			// Each character of ";|" acts as a separator, so the header splits on ; and the row on
			// |, and the quoted comma stays inside its field.
			var rows = CSV.Map<Row>(bytes, Encoding.Latin1, ";|");
			Assert.AreEqual(1, rows.Count);
			Assert.AreEqual("Köln, Altstadt", rows[0].City);
			Assert.AreEqual("50667", rows[0].PLZ);
			// This input has Stadt where the row type expects Ort, and Map throws
			// InvalidDataException.
			Assert.Throws<InvalidDataException>(() => CSV.Map<Row>(Encoding.UTF8.GetBytes("PLZ;Stadt\n1;2")));
		}

		[Test]
		public void KbvCheckDigit()
		{
			// 1*4+2*9+3*4+4*9+5*4+6*9+7*4+8*9 = 244, so the digit is 6.
			Assert.AreEqual('6', Checksum.GenerateCheckDigit_KBV("12345678"));
		}

		[Test]
		public void IntervalBufferKeepsOrderAfterRemove()
		{
			// Only entries within one hour of the newest time are kept, so adding 10:15 drops the
			// 9:00 entry.
			var buffer = new IntervalBuffer<string>(TimeSpan.FromHours(1));
			buffer.Add(new DateTime(2026, 1, 1, 9, 0, 0), "a");
			buffer.Add(new DateTime(2026, 1, 1, 9, 30, 0), "b");
			buffer.Add(new DateTime(2026, 1, 1, 10, 15, 0), "c");
			CollectionAssert.AreEqual(new[] { "b", "c" }, buffer.Select(k => k.Value));
			// The node added last is gone; the next add must still land in time order.
			buffer.Remove("c");
			buffer.Add(new DateTime(2026, 1, 1, 9, 45, 0), "d");
			// d at 9:45 follows b at 9:30, and a stays dropped.
			CollectionAssert.AreEqual(new[] { "b", "d" }, buffer.Select(k => k.Value));
		}

		[Test]
		public void NativeCallersGetTheirErrors()
		{
			// A null Process gives ArgumentNullException.
			Assert.Throws<ArgumentNullException>(() => BRARETIA.Native.User32.GetGuiResourcesGDICount((System.Diagnostics.Process)null));
		}
	}
}
