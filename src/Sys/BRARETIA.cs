/*
 * Computes the dates of German public holidays and of church and folk observances for a given
 * year, and checks them, along with the DatePeriod, QuarterPeriod, MonthPeriod and WeekPeriod
 * types, under NUnit. Fixed dates are built directly with DateTime. Movable feasts are offsets
 * either from EasterSunday, which uses a Gauss-style formula, or from Advent4, the last Sunday on
 * or before 24 December. A few days are found by stepping one day at a time to a given weekday.
 * GermanHolidays gathers nine of these dates into a list. The same class is the test fixture: each
 * test walks a static array of small case records and compares computed values with recorded ones.
 */
using System;
using System.Web;
using System.Xml.Serialization;
using System.Resources;
using System.Security;
using System.Security.Permissions;
using System.Security.Principal;
using System.Security.Cryptography;
using System.Linq;
using System.Collections.Generic;
using System.Net.Sockets;
using Microsoft.Win32;
using NUnit.Framework;

namespace BRARETIA.Sys
{
	/// <summary>
	/// DateCalculator is both the calculator and the NUnit fixture, so its static case arrays are
	/// initialized together with the rest of the type. An exception from any constructor used in
	/// those arrays, including the QuarterPeriod, MonthPeriod and WeekPeriod constructors, fails
	/// the type initializer and surfaces as a TypeInitializationException. Most test methods are
	/// instance methods, which NUnit runs on an instance it creates through the implicit
	/// parameterless constructor. Test and TestDatePeriod are static.
	/// </summary>
	[TestFixture]
	public class DateCalculator
	{
		/// <summary>
		/// Liefert alle deutschen Feiertage eines Jahres
		/// </summary>
		/// <param name="year">Das Jahr, für dessen Feiertage ermittelt werden sollen.</param>
		/// <returns>Die Liste der deutschen Feiertage.</returns>
		public static List<DateTime> GermanHolidays(int year)
		{
			// Builds a new list on each call and returns nine entries in insertion order. The list
			// is neither sorted nor deduplicated. New Year comes from the collection initializer
			// and eight Add calls follow. A year DateTime cannot hold, below 1 or above 9999,
			// makes this first constructor throw ArgumentOutOfRangeException before anything is
			// returned.
			List<DateTime> result = new List<DateTime>(){ new DateTime(year,1,1) };
			// Easter Sunday is computed once and reused for the four Easter-relative entries.
			// Karfreitag, Ostermontag, ChristiHimmelfahrt and Pfingstmontag return the same dates,
			// but each of them recomputes Easter on its own.
			DateTime easterSunday = EasterSunday(year);
			// Two days before Easter Sunday, the same offset Karfreitag uses. For 2012, with
			// Easter on 8 April, this adds 6 April.
			result.Add(easterSunday.AddDays(-2));
			// One day after Easter Sunday, the offset shared by Ostermontag and EasterMonday. This
			// entry does not call either of them, so any change to that offset has to be repeated
			// here by hand.
			result.Add(easterSunday.AddDays(+1));
			// 1 May is built here directly, not through Maifeiertag or TagDerArbeit, so the three
			// places only agree because their literals match.
			result.Add(new DateTime(year,5,1));
			// Thirty-nine days after Easter Sunday, always a Thursday. If Easter falls as early as
			// 22 March, this lands on 30 April, ahead of the 1 May entry, so the list is not
			// strictly chronological. In 2008, Easter Sunday on 23 March gives 8 days to 31 March,
			// 30 more to 30 April and one more to 1 May, so 1 May then appears twice in the
			// result.
			result.Add(easterSunday.AddDays(+39));
			// Fifty days after Easter Sunday, a Monday between 11 May and 14 June. Pfingstmontag
			// uses the same offset.
			result.Add(easterSunday.AddDays(+50));
			// The last three entries are fixed dates, the same values TagDerDeutschenEinheit,
			// Weihnachtsfeiertag1 and Weihnachtsfeiertag2 return. Easter-relative entries never go
			// later than 14 June, so these three always close the list in date order.
			result.Add(new DateTime(year,10,3));
			result.Add(new DateTime(year,12,25));
			result.Add(new DateTime(year,12,26));
			// The caller owns the returned list. Because a new list is built on every call,
			// changing it has no effect on later calls.
			return result;
		}

		// Feiertage
		public static DateTime Neujahr( int jahr )				   { return new DateTime(jahr,1,1); }
		/// <summary>
		/// Each fixed-date method in this block builds a DateTime at midnight for a literal month
		/// and day and ignores the weekday. As with every method in this class, a year outside 1 to
		/// 9999 makes the DateTime constructor throw ArgumentOutOfRangeException. Every month and
		/// day used here exists in every year, so no leap-year case can arise.
		/// </summary>
		public static DateTime Epiphanias( int jahr )			   { return new DateTime(jahr,1,6); }
		/// <summary>
		/// Delegates to Epiphanias instead of repeating the date, so both names always return the
		/// same day, and editing Epiphanias changes this one as well.
		/// </summary>
		public static DateTime HeiligeDreiKoenige( int jahr )	   { return Epiphanias(jahr); }
		/// <summary>
		/// 14 February, a day that exists in common and leap years alike.
		/// </summary>
		public static DateTime Valentinstag( int jahr )			   { return new DateTime(jahr,2,14); }
		public static DateTime Frauentag( int jahr )			   { return new DateTime(jahr,3,8); }
		public static DateTime Walpurgisnacht( int jahr )		   { return new DateTime(jahr,4,30); }
		/// <summary>
		/// Maifeiertag and the next method both return 1 May, each from its own literal.
		/// </summary>
		public static DateTime Maifeiertag( int jahr )			   { return new DateTime(jahr,5,1); }
		/// <summary>
		/// Builds 1 May independently of Maifeiertag, so the two stay in step only while their
		/// literals match.
		/// </summary>
		public static DateTime TagDerArbeit( int jahr )			   { return new DateTime(jahr,5,1); }
		public static DateTime AugsburgerFriedensfest( int jahr )  { return new DateTime(jahr,8,8); }
		public static DateTime MariaHimmelfahrt( int jahr )		   { return new DateTime(jahr,8,15); }
		/// <summary>
		/// Returns the same value as the 3 October entry in GermanHolidays, which builds that date
		/// itself.
		/// </summary>
		public static DateTime TagDerDeutschenEinheit( int jahr )  { return new DateTime(jahr,10,3); }
		public static DateTime Reformationstag( int jahr )		   { return new DateTime(jahr,10,31); }
		/// <summary>
		/// The same 31 October as Reformationstag, built separately with its own literal.
		/// </summary>
		public static DateTime Halloween( int jahr )			   { return new DateTime(jahr,10,31); }
		public static DateTime Allerheiligen( int jahr )		   { return new DateTime(jahr,11,1); }
		public static DateTime Allerseelen( int jahr )			   { return new DateTime(jahr,11,2); }
		/// <summary>
		/// 11 November at midnight, with no weekday adjustment.
		/// </summary>
		public static DateTime Martinstag( int jahr )			   { return new DateTime(jahr,11,11); }
		public static DateTime Nikolaustag( int jahr )			   { return new DateTime(jahr,12,6); }
		/// <summary>
		/// Returns 24 December, the same day Advent4 uses as the starting point of its backward
		/// search.
		/// </summary>
		public static DateTime Heiligabend( int jahr )			   { return new DateTime(jahr,12,24); }
		public static DateTime Weihnachtsfeiertag1( int jahr )	   { return new DateTime(jahr,12,25); }
		/// <summary>
		/// 26 December. GermanHolidays and Stephanstag each build this date again separately.
		/// </summary>
		public static DateTime Weihnachtsfeiertag2( int jahr )	   { return new DateTime(jahr,12,26); }
		/// <summary>
		/// The same 26 December as Weihnachtsfeiertag2, built separately. Its test exercises only
		/// this method.
		/// </summary>
		public static DateTime Stephanstag( int jahr )			   { return new DateTime(jahr,12,26); }
		/// <summary>
		/// 31 December, the last day of the year passed in. It is never moved into the next year.
		/// </summary>
		public static DateTime Silvester( int jahr )			   { return new DateTime(jahr,12,31); }

		/// <summary>
		/// Each method in this block shifts EasterSunday by a fixed number of days and recomputes
		/// Easter on every call. AddDays crosses month ends and leap days by itself. For 2012,
		/// Easter on 8 April minus 52 days goes back 8 days to 31 March, 31 more to 29 February and
		/// 13 more to 16 February, a Thursday, which is the date the tests expect.
		/// </summary>
		public static DateTime Weiberfastnacht( int jahr )		   { return EasterSunday(jahr).AddDays(-52); }
		/// <summary>
		/// Forty-eight days before Easter, always a Monday. For 2014, Easter on 20 April goes back
		/// 20 days to 31 March and 28 more to 3 March, so this date can fall in March as well as
		/// February.
		/// </summary>
		public static DateTime Rosenmontag( int jahr )			   { return EasterSunday(jahr).AddDays(-48); }
		/// <summary>
		/// Forty-seven days before Easter, the Tuesday right after Rosenmontag. For 2014 that is 4
		/// March.
		/// </summary>
		public static DateTime Fastnachtsdienstag( int jahr )	   { return EasterSunday(jahr).AddDays(-47); }
		/// <summary>
		/// Forty-six days before Easter, a Wednesday. For 2017, Easter on 16 April goes back 16
		/// days to 31 March and 30 more to 1 March.
		/// </summary>
		public static DateTime Aschermittwoch( int jahr )		   { return EasterSunday(jahr).AddDays(-46); }
		/// <summary>
		/// One week before Easter. For 2005, Easter on 27 March gives 20 March.
		/// </summary>
		public static DateTime Palmsonntag( int jahr )			   { return EasterSunday(jahr).AddDays(-7); }
		/// <summary>
		/// Three days before Easter, a Thursday. For 2013, Easter on 31 March gives 28 March.
		/// </summary>
		public static DateTime Gruendonnerstag( int jahr )		   { return EasterSunday(jahr).AddDays(-3); }
		/// <summary>
		/// Two days before Easter, a Friday. GermanHolidays applies the same offset directly, so
		/// the two must be changed together.
		/// </summary>
		public static DateTime Karfreitag( int jahr )			   { return EasterSunday(jahr).AddDays(-2); }
		/// <summary>
		/// The day before Easter, a Saturday. For 2015, Easter on 5 April gives 4 April.
		/// </summary>
		public static DateTime Karsamstag( int jahr )			   { return EasterSunday(jahr).AddDays(-1); }
		/// <summary>
		/// Returns EasterSunday unchanged, so Easter also has an entry among the German-named
		/// methods. Both names share one computation.
		/// </summary>
		public static DateTime Ostersonntag( int jahr )			   { return EasterSunday(jahr); }
		/// <summary>
		/// The same +1 rule as EasterMonday further down. The two methods are independent copies of
		/// it.
		/// </summary>
		public static DateTime Ostermontag( int jahr )			   { return EasterSunday(jahr).AddDays(+1); }
		/// <summary>
		/// Thirty-nine days after Easter, a Thursday. For 2016, Easter on 27 March gives 4 days to
		/// 31 March, 30 more to 30 April and 5 more to 5 May.
		/// </summary>
		public static DateTime ChristiHimmelfahrt( int jahr )	   { return EasterSunday(jahr).AddDays(+39); }
		/// <summary>
		/// Delegates to ChristiHimmelfahrt, so the two always return the same Thursday.
		/// </summary>
		public static DateTime Vatertag( int jahr )				   { return ChristiHimmelfahrt(jahr); }
		/// <summary>
		/// Forty-nine days after Easter, a Sunday between 10 May and 13 June. Muttertag compares
		/// its second May Sunday against this value, and the Dreieinigkeitsfest test derives its
		/// expected dates from it. For 2014, Easter on 20 April gives 10 days to 30 April, 31 to 31
		/// May and 8 more to 8 June.
		/// </summary>
		public static DateTime Pfingstsonntag( int jahr )		   { return EasterSunday(jahr).AddDays(+49); }
		/// <summary>
		/// One day after Pfingstsonntag, computed from Easter directly instead of by calling
		/// Pfingstsonntag.
		/// </summary>
		public static DateTime Pfingstmontag( int jahr )		   { return EasterSunday(jahr).AddDays(+50); }
		/// <summary>
		/// Fifty-six days after Easter, exactly one week after Pfingstsonntag. For 2014 that is 15
		/// June.
		/// </summary>
		public static DateTime Trinitatis( int jahr )			   { return EasterSunday(jahr).AddDays(+56); }
		/// <summary>
		/// Delegates to Trinitatis, so the Dreieinigkeitsfest test actually exercises the
		/// Trinitatis offset.
		/// </summary>
		public static DateTime Dreieinigkeitsfest( int jahr )	   { return Trinitatis(jahr); }
		/// <summary>
		/// Sixty days after Easter, the Thursday eleven days after Pfingstsonntag. For 2013, Easter
		/// on 31 March gives 30 days to 30 April and 30 more to 30 May.
		/// </summary>
		public static DateTime Fronleichnam( int jahr )			   { return EasterSunday(jahr).AddDays(+60); }
		/// <summary>
		/// Each method in this block counts back from Advent4, which is a Sunday between 18 and 24
		/// December, so the results stay in the same year and keep a fixed weekday. Thirty-five
		/// days back gives a Sunday between 13 and 19 November. For 2016, Advent4 on 18 December
		/// gives 13 November.
		/// </summary>
		public static DateTime Volkstrauertag( int jahr )		   { return Advent4(jahr).AddDays(-35); }
		/// <summary>
		/// Thirty-two days before Advent4 is a Wednesday between 16 and 22 November. That is the
		/// same range and weekday PenanceDay reaches by stepping back from 22 November, so the two
		/// methods agree for every year. For 2016 both give 16 November.
		/// </summary>
		public static DateTime BussUndBettag( int jahr )		   { return Advent4(jahr).AddDays(-32); }
		/// <summary>
		/// Delegates to Christkoenigssonntag, declared just below, so both names give the Sunday
		/// four weeks before Advent4.
		/// </summary>
		public static DateTime Totensonntag( int jahr )			   { return Christkoenigssonntag(jahr); }
		/// <summary>
		/// Twenty-eight days before Advent4, a Sunday between 20 and 26 November. For 2017, Advent4
		/// on 24 December gives 26 November.
		/// </summary>
		public static DateTime Christkoenigssonntag( int jahr )	   { return Advent4(jahr).AddDays(-28); }
		/// <summary>
		/// Three weeks before Advent4, a Sunday between 27 November and 3 December. For 2016, 18
		/// December minus 21 days is 27 November, so the first Advent Sunday can fall in November.
		/// </summary>
		public static DateTime Advent1( int jahr )				   { return Advent4(jahr).AddDays(-21); }
		public static DateTime Advent2( int jahr )				   { return Advent4(jahr).AddDays(-14); }
		/// <summary>
		/// Advent2 and Advent3 step back two weeks and one week. For 2013, Advent4 on 22 December
		/// gives 8 December and 15 December.
		/// </summary>
		public static DateTime Advent3( int jahr )				   { return Advent4(jahr).AddDays(-7); }
		/// <summary>
		/// Starting point for every Advent-relative method above. A change here moves
		/// Volkstrauertag, BussUndBettag, Christkoenigssonntag, Totensonntag and all four Advent
		/// Sundays together.
		/// </summary>
		public static DateTime Advent4( int jahr )
		{
			// Der vierte Advent ist der letzte Sonntag am oder vor Heiligabend
			DateTime result = new DateTime(jahr,12,24);
			// Steps back one day at a time, at most six times, because any seven consecutive days
			// include a Sunday. When 24 December is itself a Sunday, as in 2017, the loop does not
			// run and 24 December is returned. For 2016, 24 December is a Saturday, so six steps
			// lead to 18 December.
			while( result.DayOfWeek != DayOfWeek.Sunday )
			{
				result = result.AddDays(-1);
			}
			// The result is always a Sunday between 18 and 24 December of the year passed in.
			// Every Advent-relative offset above relies on that range.
			return result;
		}
		/// <summary>
		/// Finds the first Sunday of October. It does not depend on Easter or Advent.
		/// </summary>
		public static DateTime Ernedankfest( int jahr )
		{
			// Das Erntedankfest ist der 1 Sonntag im Oktober
			DateTime result = new DateTime(jahr,10,1);
			// Steps forward from 1 October until a Sunday, at most six steps, so the result lies
			// between 1 and 7 October. For 2016, 1 October is a Saturday and one step gives 2
			// October. For 2017, 1 October is already a Sunday and is returned unchanged.
			while( result.DayOfWeek != DayOfWeek.Sunday )
			{
				result = result.AddDays(1);
			}
			return result;
		}
		/// <summary>
		/// Liefert den Muttertag: den zweiten Sonntag im Mai, oder den ersten, falls der zweite auf Pfingstsonntag fällt.
		/// </summary>
		/// <param name="jahr">Das Jahr, für das der Muttertag berechnet werden soll</param>
		/// <returns>Das Datum des Muttertages</returns>
		public static DateTime Muttertag( int jahr )
		{
			// Erster Sonntag im Mai
			DateTime result = new DateTime(jahr, 5, 1);
			// Walks forward from 1 May to the first Sunday, which lies between 1 and 7 May. When 1
			// May is itself a Sunday, as in 2016, it counts as the first Sunday.
			while (result.DayOfWeek != DayOfWeek.Sunday)
			{
				// AddDays returns a new value and leaves the original untouched. Assigning the
				// result back is what moves the search forward.
				result = result.AddDays(1);
			}
			// One week later is the second Sunday of May, between 8 and 14 May, which is the value
			// normally returned.
			DateTime result2 = result.AddDays(7);
			// Pfingstsonntag is never earlier than 10 May, so this branch can only be taken when
			// the second Sunday falls between 10 and 14 May. In 2008, Easter on 23 March puts
			// Pfingstsonntag on 11 May, which is also the second Sunday of May, so the first
			// Sunday, 4 May, is returned.
			if (result2 == Pfingstsonntag(jahr))
			{
				return result;
			}
			// For 2016 the first Sunday is 1 May and the second is 8 May. Pfingstsonntag is 15
			// May, so 8 May is returned.
			return result2;
		}
		/// <summary>
		/// Liefert den Ostersonntag eines Jahres.
		/// </summary>
		/// <param name="jahr">Das Jahr, für das die Berechnung durchgeführt werden soll.</param>
		/// <returns>Der Ostersonntag des angegebenen Jahres.</returns>
		public static DateTime EasterSunday( int jahr )
		{
			// All values below are integers and every division truncates. Traced for 2012: jahr
			// mod 19 = 17, mod 4 = 0 and mod 7 = 3, which the following steps turn into Easter on
			// 8 April.
			int jahrMod19 = jahr % 19;
			int jahrMod4  = jahr % 4;
			int jahrMod7  = jahr % 7;
			// c counts centuries and d counts 400-year blocks. For a non-negative year d equals c
			// / 4, so 2012 gives c = 20 and d = 5.
			int c = jahr / 100;
			int d = jahr / 400;
			// For 2012, n = 4 + 20 - 5 = 19. The same 19 results for every year from 1900 to 2099,
			// because both c = 19 with d = 4 and c = 20 with d = 5 give it.
			int n = 4 + c - d;
			// For 2012, nn = 15 + 20 - 5 - (8 * 20 + 13) / 25 = 30 - 173 / 25 = 30 - 6 = 24. With
			// c = 19 and d = 4 the result is also 24, so nn is 24 for every year from 1900 to
			// 2099.
			int nn = 15 + c - d - ( 8 * c + 13 ) / 25;
			// pm is a remainder mod 30, so it lies between 0 and 29. For 2012, (19 * 17 + 24) mod
			// 30 = 347 mod 30 = 17.
			int pm = ( 19 * jahrMod19 + nn ) % 30;
			// s is a remainder mod 7, between 0 and 6, and is the shift in days that puts the
			// result on a Sunday. For 2012, (2 * 0 + 4 * 3 + 6 * 17 + 19) mod 7 = 133 mod 7 = 0.
			int s = ( 2 * jahrMod4 + 4 * jahrMod7 + 6 * pm + n ) % 7;
			// e is Easter expressed as a day of March, where 32 means 1 April. Before the
			// adjustments below it lies between 22 and 57. For 2012, 22 + 17 + 0 = 39, which is 8
			// April.
			int e = 22 + pm + s;
			// Sonderregeln der Gaußschen Osterformel
			if( e == 57 )
			{
				// e reaches 57 only when pm = 29 and s = 6, which would mean 26 April; it is
				// pulled back to 50, that is 19 April. 1981 takes this path: mod 19 = 5, mod 4 =
				// 1, mod 7 = 0, c = 19 and d = 4, giving pm = 119 mod 30 = 29 and s = 195 mod 7 =
				// 6. That matches the recorded Easter Monday of 20 April 1981.
				e = 50;
			}
			if( pm == 28 && s == 6 && jahrMod19 > 10 )
			{
				// With pm = 28 and s = 6, e would be 56, that is 25 April; when jahr mod 19 is
				// above 10 it becomes 49, 18 April. 1954 is such a year: mod 19 = 16, mod 4 = 2,
				// mod 7 = 1, pm = 328 mod 30 = 28 and s = 195 mod 7 = 6. The two checks never both
				// apply, because the first one needs pm = 29.
				e = 49;
			}
			// Adding e - 1 days to 1 March turns the March day number into a real date, so e = 39
			// gives 8 April. After the adjustments the result always lies between 22 March and 25
			// April. It is at midnight, like every date this class returns, so comparisons in the
			// tests come down to year, month and day.
			return new DateTime(jahr,3,1).AddDays(e-1);
		}
		/// <summary>
		/// Liefert den Ostermonttag eines Jahres.
		/// </summary>
		/// <param name="jahr">Das Jahr, für das der Berechnung durchgeführt werden soll.</param>
		/// <returns>Der Ostermontag des angegegbenen Jahres.</returns>
		public static DateTime EasterMonday( int jahr )
		{
			// Der Ostermontag ist einfach der auf Ostern folgende Tag
			return EasterSunday(jahr).AddDays(1);
		}
		/// <summary>
		/// Liefert den Bußtag eines Jahres.
		/// </summary>
		/// <param name="jahr">Das Jahr, für das der Bußtag ermittel werden soll.</param>
		/// <returns>Das Datum des Bußtages.</returns>
		public static DateTime PenanceDay( int jahr )
		{
			// Starts at 22 November, the latest date this day can take, and walks back to the
			// nearest Wednesday on or before it. The result therefore lies between 16 and 22
			// November.
			DateTime result = new DateTime(jahr,11,22);
			// Runs at most six times. When 22 November is already a Wednesday, as in 2017, the
			// loop is skipped and 22 November is returned.
			while (result.DayOfWeek != DayOfWeek.Wednesday)
			{
				result = result.AddDays(-1);
			}
			// Always matches BussUndBettag. For 2016, 22 November is a Tuesday and six steps back
			// reach 16 November, which is also 18 December minus 32 days.
			return result;
		}
		#region NUnit test cases
		/// <summary>
		/// Static NUnit test that runs EasterMonday, and through it EasterSunday, for every year
		/// from 1980 to 2030 against recorded Easter Monday dates. It is the widest check of the
		/// Easter formula in this class. It covers results in both March and April and includes
		/// 1981, the year that takes the e = 57 adjustment.
		/// </summary>
		[Test]
		public static void Test()
		{
			// A failed assertion throws and ends the loop, so only the first mismatching year is
			// reported in a run.
			foreach( EasterMondayTestCase testYear in _easterMondayTestCases )
			{
				DateTime easterMonday = BRARETIA.Sys.DateCalculator.EasterMonday(testYear.Year);
				// Is.EqualTo compares the two DateTime values by ticks. Both sides are built at
				// midnight, so in effect only the calendar day is compared, and the message prints
				// the year and both dates.
				Assert.That(easterMonday,Is.EqualTo(testYear.EasterMonday),$"EasterMonday {testYear.Year}: {easterMonday} != {testYear.EasterMonday}");
			}
		}
		#region NUnit Test Cases
		/// <summary>
		/// Auflistung der getesteten Jahre der Ostermontage.
		/// </summary>
		private static EasterMondayTestCase[] _easterMondayTestCases = {
																		   new EasterMondayTestCase(1980,new DateTime(1980, 4, 7)),
																		   new EasterMondayTestCase(1981,new DateTime(1981, 4, 20)),
																		   new EasterMondayTestCase(1982,new DateTime(1982, 4, 12)),
																		   new EasterMondayTestCase(1983,new DateTime(1983, 4, 4)),
																		   new EasterMondayTestCase(1984,new DateTime(1984, 4, 23)),
																		   new EasterMondayTestCase(1985,new DateTime(1985, 4, 8)),
																		   new EasterMondayTestCase(1986,new DateTime(1986, 3, 31)),
																		   new EasterMondayTestCase(1987,new DateTime(1987, 4, 20)),
																		   new EasterMondayTestCase(1988,new DateTime(1988, 4, 4)),
																		   new EasterMondayTestCase(1989,new DateTime(1989, 3, 27)),
																		   new EasterMondayTestCase(1990,new DateTime(1990, 4, 16)),
																		   new EasterMondayTestCase(1991,new DateTime(1991, 4, 1)),
																		   new EasterMondayTestCase(1992,new DateTime(1992, 4, 20)),
																		   new EasterMondayTestCase(1993,new DateTime(1993, 4, 12)),
																		   new EasterMondayTestCase(1994,new DateTime(1994, 4, 4)),
																		   new EasterMondayTestCase(1995,new DateTime(1995, 4, 17)),
																		   new EasterMondayTestCase(1996,new DateTime(1996, 4, 8)),
																		   new EasterMondayTestCase(1997,new DateTime(1997, 3, 31)),
																		   new EasterMondayTestCase(1998,new DateTime(1998, 4, 13)),
																		   new EasterMondayTestCase(1999,new DateTime(1999, 4, 5)),
																		   new EasterMondayTestCase(2000,new DateTime(2000, 4, 24)),
																		   new EasterMondayTestCase(2001,new DateTime(2001, 4, 16)),
																		   new EasterMondayTestCase(2002,new DateTime(2002, 4, 1)),
																		   new EasterMondayTestCase(2003,new DateTime(2003, 4, 21)),
																		   new EasterMondayTestCase(2004,new DateTime(2004, 4, 12)),
																		   new EasterMondayTestCase(2005,new DateTime(2005, 3, 28)),
																		   new EasterMondayTestCase(2006,new DateTime(2006, 4, 17)),
																		   new EasterMondayTestCase(2007,new DateTime(2007, 4, 9)),
																		   new EasterMondayTestCase(2008,new DateTime(2008, 3, 24)),
																		   new EasterMondayTestCase(2009,new DateTime(2009, 4, 13)),
																		   new EasterMondayTestCase(2010,new DateTime(2010, 4, 5)),
																		   new EasterMondayTestCase(2011,new DateTime(2011, 4, 25)),
																		   new EasterMondayTestCase(2012,new DateTime(2012, 4, 9)),
																		   new EasterMondayTestCase(2013,new DateTime(2013, 4, 1)),
																		   new EasterMondayTestCase(2014,new DateTime(2014, 4, 21)),
																		   new EasterMondayTestCase(2015,new DateTime(2015, 4, 6)),
																		   new EasterMondayTestCase(2016,new DateTime(2016, 3, 28)),
																		   new EasterMondayTestCase(2017,new DateTime(2017, 4, 17)),
																		   new EasterMondayTestCase(2018,new DateTime(2018, 4, 2)),
																		   new EasterMondayTestCase(2019,new DateTime(2019, 4, 22)),
																		   new EasterMondayTestCase(2020, new DateTime(2020, 4, 13)),
																		   new EasterMondayTestCase(2021, new DateTime(2021, 4, 5)),
																		   new EasterMondayTestCase(2022, new DateTime(2022, 4, 18)),
																		   new EasterMondayTestCase(2023, new DateTime(2023, 4, 10)),
																		   new EasterMondayTestCase(2024, new DateTime(2024, 4, 1)),
																		   new EasterMondayTestCase(2025, new DateTime(2025, 4, 21)),
																		   new EasterMondayTestCase(2026, new DateTime(2026, 4, 6)),
																		   new EasterMondayTestCase(2027, new DateTime(2027, 3, 29)),
																		   new EasterMondayTestCase(2028, new DateTime(2028, 4, 17)),
																		   new EasterMondayTestCase(2029, new DateTime(2029, 4, 2)),
																		   new EasterMondayTestCase(2030, new DateTime(2030, 4, 22)),
																	   };
		/// <summary>
		/// Helper class to store easter monday testing data.
		/// </summary>
		private class EasterMondayTestCase
		{
			/// <summary>
			/// Starts at -1 but is always overwritten, because the only constructor assigns it.
			/// </summary>
			public int Year = -1;
			public DateTime EasterMonday;

			/// <summary>
			/// Takes the year and the expected Easter Monday as recorded in the table. It does not
			/// check that the date falls in that year.
			/// </summary>
			public EasterMondayTestCase( int year, DateTime easterMonday )
			{
				Year = year;
				EasterMonday = easterMonday;
			}
		}
		/// <summary>
		/// Runs Neujahr for each year from 2010 to 2015 and compares the result with the recorded 1
		/// January. The message names the year and both dates, so a mismatch identifies its case.
		/// </summary>
		[Test]
		public void TestNeujahr()
		{
			foreach (NeujahrTestCase testCase in _NeujahrTestCases)
			{
				DateTime result = Neujahr(testCase.Year);
				
				// A failed comparison throws and ends the loop at the first mismatching year, as
				// in every table-driven test below.
				Assert.AreEqual(result,testCase.Neujahr,$"Neujahr {testCase.Year}: {result} != {testCase.Neujahr}");
			}
		}
		/// <summary>
		/// Here should be all the data for testing Neujahr.
		/// </summary>
		private static NeujahrTestCase[] _NeujahrTestCases = {
																 new NeujahrTestCase(2010,new DateTime(2010,1,1)),
																 new NeujahrTestCase(2011,new DateTime(2011,1,1)),
																 new NeujahrTestCase(2012,new DateTime(2012,1,1)),
																 new NeujahrTestCase(2013,new DateTime(2013,1,1)),
																 new NeujahrTestCase(2014,new DateTime(2014,1,1)),
																 new NeujahrTestCase(2015,new DateTime(2015,1,1)),
															 };
		/// <summary>
		/// Helper class to store Neujahr Test Cases.
		/// </summary>
		private class NeujahrTestCase
		{
			public int Year = -1;
			/// <summary>
			/// Expected date for the case. The constructor fills it from its second parameter,
			/// named easterMonday.
			/// </summary>
			public DateTime Neujahr;

			public NeujahrTestCase( int year, DateTime easterMonday )
			{
				// Both fields are assigned on one line, so Year's -1 default is never visible
				// after construction.
				Year = year; Neujahr = easterMonday;
			}
		}
		/// <summary>
		/// Exercises the HeiligeDreiKoenige name, so through delegation it also covers Epiphanias.
		/// All expected dates are 6 January.
		/// </summary>
		[Test]
		public void TestHeiligeDreiKoenige()
		{
			foreach (HeiligeDreiKoenigeTestCase testCase in _HeiligeDreiKoenigeTestCases)
			{
				DateTime result = HeiligeDreiKoenige(testCase.Year);

				Assert.AreEqual(result,testCase.HeiligeDreiKoenige,$"Heilige Drei Könige {testCase.Year}: {result} != {testCase.HeiligeDreiKoenige}");
			}
		}
		/// <summary>
		/// Here should be all the data for testing Heilige Drei Könige.
		/// </summary>
		private static HeiligeDreiKoenigeTestCase[] _HeiligeDreiKoenigeTestCases = {
																				new HeiligeDreiKoenigeTestCase(2010,new DateTime(2010,1,6)),
																				new HeiligeDreiKoenigeTestCase(2011,new DateTime(2011,1,6)),
																				new HeiligeDreiKoenigeTestCase(2012,new DateTime(2012,1,6)),
																				new HeiligeDreiKoenigeTestCase(2013,new DateTime(2013,1,6)),
																				new HeiligeDreiKoenigeTestCase(2014,new DateTime(2014,1,6)),
																				new HeiligeDreiKoenigeTestCase(2015,new DateTime(2015,1,6)),
																				};
		/// <summary>
		/// Helper class to store Heilige Drei Könige Test Cases.
		/// </summary>
		private class HeiligeDreiKoenigeTestCase
		{
			public int Year = -1;
			public DateTime HeiligeDreiKoenige;

			public HeiligeDreiKoenigeTestCase( int year, DateTime heiligeDreiKoenige )
			{
				Year = year; HeiligeDreiKoenige = heiligeDreiKoenige;
			}
		}
		/// <summary>
		/// Checks Valentinstag for 2010 to 2015. The range includes the leap year 2012, which moves
		/// weekdays but leaves 14 February unaffected.
		/// </summary>
		[Test]
		public void TestValentinstag()
		{
			foreach (ValentinstagTestCase testCase in _ValentinstagTestCases)
			{
				DateTime result = Valentinstag(testCase.Year);

				Assert.AreEqual(result,testCase.Valentinstag,$"Valentinstag {testCase.Year}: {result} != {testCase.Valentinstag}");
			}
		}
		/// <summary>
		/// Here should be all the data for testing Valentinstag.
		/// </summary>
		private static ValentinstagTestCase[] _ValentinstagTestCases = {
																				new ValentinstagTestCase(2010,new DateTime(2010,2,14)),
																				new ValentinstagTestCase(2011,new DateTime(2011,2,14)),
																				new ValentinstagTestCase(2012,new DateTime(2012,2,14)),
																				new ValentinstagTestCase(2013,new DateTime(2013,2,14)),
																				new ValentinstagTestCase(2014,new DateTime(2014,2,14)),
																				new ValentinstagTestCase(2015,new DateTime(2015,2,14)),
																				};
		/// <summary>
		/// Helper class to store Valentinstag Test Cases.
		/// </summary>
		private class ValentinstagTestCase
		{
			public int Year = -1;
			/// <summary>
			/// Expected date for the case, filled once by the constructor and only read afterwards
			/// by the test loop.
			/// </summary>
			public DateTime Valentinstag;

			public ValentinstagTestCase( int year, DateTime valentinstag )
			{
				Year = year; Valentinstag = valentinstag;
			}
		}
		/// <summary>
		/// Expects 8 March for each year. Because the method never looks at the weekday, each case
		/// exercises the same constructor call with a different year.
		/// </summary>
		[Test]
		public void TestFrauentag()
		{
			foreach (FrauentagTestCase testCase in _FrauentagTestCases)
			{
				DateTime result = Frauentag(testCase.Year);

				Assert.AreEqual(result,testCase.Frauentag,$"Frauentag {testCase.Year}: {result} != {testCase.Frauentag}");
			}
		}
		/// <summary>
		/// Here should be all the data for testing Frauentag.
		/// </summary>
		private static FrauentagTestCase[] _FrauentagTestCases = {
																				new FrauentagTestCase(2010,new DateTime(2010,3,8)),
																				new FrauentagTestCase(2011,new DateTime(2011,3,8)),
																				new FrauentagTestCase(2012,new DateTime(2012,3,8)),
																				new FrauentagTestCase(2013,new DateTime(2013,3,8)),
																				new FrauentagTestCase(2014,new DateTime(2014,3,8)),
																				new FrauentagTestCase(2015,new DateTime(2015,3,8)),
																				};
		/// <summary>
		/// Helper class to store Frauentag Test Cases.
		/// </summary>
		private class FrauentagTestCase
		{
			public int Year = -1;
			public DateTime Frauentag;

			public FrauentagTestCase( int year, DateTime frauentag )
			{
				Year = year; Frauentag = frauentag;
			}
		}
		/// <summary>
		/// Expects 30 April for 2010 to 2015, checking only the literal month and day in
		/// Walpurgisnacht.
		/// </summary>
		[Test]
		public void TestWalpurgisnacht()
		{
			foreach (WalpurgisnachtTestCase testCase in _WalpurgisnachtTestCases)
			{
				DateTime result = Walpurgisnacht(testCase.Year);

				Assert.AreEqual(result,testCase.Walpurgisnacht,$"Walpurgisnacht {testCase.Year}: {result} != {testCase.Walpurgisnacht}");
			}
		}
		/// <summary>
		/// Here should be all the data for testing Walpurgisnacht.
		/// </summary>
		private static WalpurgisnachtTestCase[] _WalpurgisnachtTestCases = {
																		 new WalpurgisnachtTestCase(2010,new DateTime(2010,4,30)),
																		 new WalpurgisnachtTestCase(2011,new DateTime(2011,4,30)),
																		 new WalpurgisnachtTestCase(2012,new DateTime(2012,4,30)),
																		 new WalpurgisnachtTestCase(2013,new DateTime(2013,4,30)),
																		 new WalpurgisnachtTestCase(2014,new DateTime(2014,4,30)),
																		 new WalpurgisnachtTestCase(2015,new DateTime(2015,4,30)),
																	 };
		/// <summary>
		/// Helper class to store Walpurgisnacht Test Cases.
		/// </summary>
		private class WalpurgisnachtTestCase
		{
			public int Year = -1;
			public DateTime Walpurgisnacht;

			public WalpurgisnachtTestCase( int year, DateTime walpurgisnacht )
			{
				Year = year; Walpurgisnacht = walpurgisnacht;
			}
		}
		/// <summary>
		/// Covers Maifeiertag alone. TagDerArbeit builds the same date separately and has its own
		/// test below.
		/// </summary>
		[Test]
		public void TestMaifeiertag()
		{
			foreach (MaifeiertagTestCase testCase in _MaifeiertagTestCases)
			{
				DateTime result = Maifeiertag(testCase.Year);

				Assert.AreEqual(result,testCase.Maifeiertag,$"Maifeiertag {testCase.Year}: {result} != {testCase.Maifeiertag}");
			}
		}
		/// <summary>
		/// Here should be all the data for testing Maifeiertag.
		/// </summary>
		private static MaifeiertagTestCase[] _MaifeiertagTestCases = {
																				new MaifeiertagTestCase(2010,new DateTime(2010,5,1)),
																				new MaifeiertagTestCase(2011,new DateTime(2011,5,1)),
																				new MaifeiertagTestCase(2012,new DateTime(2012,5,1)),
																				new MaifeiertagTestCase(2013,new DateTime(2013,5,1)),
																				new MaifeiertagTestCase(2014,new DateTime(2014,5,1)),
																				new MaifeiertagTestCase(2015,new DateTime(2015,5,1)),
																				};
		/// <summary>
		/// Helper class to store Maifeiertag Test Cases.
		/// </summary>
		private class MaifeiertagTestCase
		{
			public int Year = -1;
			public DateTime Maifeiertag;

			public MaifeiertagTestCase( int year, DateTime maifeiertag )
			{
				Year = year; Maifeiertag = maifeiertag;
			}
		}
		/// <summary>
		/// Needed alongside the Maifeiertag test, because TagDerArbeit does not delegate and could
		/// drift from it unnoticed.
		/// </summary>
		[Test]
		public void TestTagDerArbeit()
		{
			foreach (TagDerArbeitTestCase testCase in _TagDerArbeitTestCases)
			{
				DateTime result = TagDerArbeit(testCase.Year);

				Assert.AreEqual(result,testCase.TagDerArbeit,$"Tag der Arbeit {testCase.Year}: {result} != {testCase.TagDerArbeit}");
			}
		}
		/// <summary>
		/// Here should be all the data for testing Tag der Arbeit.
		/// </summary>
		private static TagDerArbeitTestCase[] _TagDerArbeitTestCases = {
																				new TagDerArbeitTestCase(2010,new DateTime(2010,5,1)),
																				new TagDerArbeitTestCase(2011,new DateTime(2011,5,1)),
																				new TagDerArbeitTestCase(2012,new DateTime(2012,5,1)),
																				new TagDerArbeitTestCase(2013,new DateTime(2013,5,1)),
																				new TagDerArbeitTestCase(2014,new DateTime(2014,5,1)),
																				new TagDerArbeitTestCase(2015,new DateTime(2015,5,1)),
																				};
		/// <summary>
		/// Helper class to store Tag der Arbeit Test Cases.
		/// </summary>
		private class TagDerArbeitTestCase
		{
			public int Year = -1;
			public DateTime TagDerArbeit;

			public TagDerArbeitTestCase( int year, DateTime tagDerArbeit )
			{
				Year = year; TagDerArbeit = tagDerArbeit;
			}
		}
		/// <summary>
		/// Expects 8 August for each year from 2010 to 2015.
		/// </summary>
		[Test]
		public void TestAugsburgerFriedensfest()
		{
			foreach (AugsburgerFriedensfestTestCase testCase in _AugsburgerFriedensfestTestCases)
			{
				DateTime result = AugsburgerFriedensfest(testCase.Year);

				Assert.AreEqual(result,testCase.AugsburgerFriedensfest,$"Augsburger Friedensfest {testCase.Year}: {result} != {testCase.AugsburgerFriedensfest}");
			}
		}
		/// <summary>
		/// Here should be all the data for testing Augsburger Friedensfest.
		/// </summary>
		private static AugsburgerFriedensfestTestCase[] _AugsburgerFriedensfestTestCases = {
																				new AugsburgerFriedensfestTestCase(2010,new DateTime(2010,8,8)),
																				new AugsburgerFriedensfestTestCase(2011,new DateTime(2011,8,8)),
																				new AugsburgerFriedensfestTestCase(2012,new DateTime(2012,8,8)),
																				new AugsburgerFriedensfestTestCase(2013,new DateTime(2013,8,8)),
																				new AugsburgerFriedensfestTestCase(2014,new DateTime(2014,8,8)),
																				new AugsburgerFriedensfestTestCase(2015,new DateTime(2015,8,8)),
																				};
		/// <summary>
		/// Helper class to store AugsburgerFriedensfest Test Cases.
		/// </summary>
		private class AugsburgerFriedensfestTestCase
		{
			public int Year = -1;
			public DateTime AugsburgerFriedensfest;

			public AugsburgerFriedensfestTestCase( int year, DateTime augsburgerFriedensfest )
			{
				Year = year; AugsburgerFriedensfest = augsburgerFriedensfest;
			}
		}
		/// <summary>
		/// Expects 15 August for each year, with no dependence on Easter.
		/// </summary>
		[Test]
		public void TestMariaHimmelfahrt()
		{
			foreach (MariaHimmelfahrtTestCase testCase in _MariaHimmelfahrtTestCases)
			{
				DateTime result = MariaHimmelfahrt(testCase.Year);

				Assert.AreEqual(result,testCase.MariaHimmelfahrt,$"Maria Himmelfahrt {testCase.Year}: {result} != {testCase.MariaHimmelfahrt}");
			}
		}
		/// <summary>
		/// Here should be all the data for testing Maria Himmelfahrt.
		/// </summary>
		private static MariaHimmelfahrtTestCase[] _MariaHimmelfahrtTestCases = {
																				new MariaHimmelfahrtTestCase(2010,new DateTime(2010,8,15)),
																				new MariaHimmelfahrtTestCase(2011,new DateTime(2011,8,15)),
																				new MariaHimmelfahrtTestCase(2012,new DateTime(2012,8,15)),
																				new MariaHimmelfahrtTestCase(2013,new DateTime(2013,8,15)),
																				new MariaHimmelfahrtTestCase(2014,new DateTime(2014,8,15)),
																				new MariaHimmelfahrtTestCase(2015,new DateTime(2015,8,15)),
																				};
		/// <summary>
		/// Helper class to store MariaHimmelfahrt Test Cases.
		/// </summary>
		private class MariaHimmelfahrtTestCase
		{
			public int Year = -1;
			public DateTime MariaHimmelfahrt;

			public MariaHimmelfahrtTestCase( int year, DateTime mariaHimmelfahrt )
			{
				Year = year; MariaHimmelfahrt = mariaHimmelfahrt;
			}
		}
		/// <summary>
		/// Covers TagDerDeutschenEinheit only. The 3 October entry in GermanHolidays is built
		/// separately and is not exercised here.
		/// </summary>
		[Test]
		public void TestTagDerDeutschenEinheit()
		{
			foreach (TagDerDeutschenEinheitTestCase testCase in _TagDerDeutschenEinheitTestCases)
			{
				DateTime result = TagDerDeutschenEinheit(testCase.Year);

				Assert.AreEqual(result,testCase.TagDerDeutschenEinheit,$"Tagd der Deutschen Einheit {testCase.Year}: {result} != {testCase.TagDerDeutschenEinheit}");
			}
		}
		/// <summary>
		/// Here should be all the data for testing Tag der Deutschen Einheit.
		/// </summary>
		private static TagDerDeutschenEinheitTestCase[] _TagDerDeutschenEinheitTestCases = {
																				new TagDerDeutschenEinheitTestCase(2010,new DateTime(2010,10,3)),
																				new TagDerDeutschenEinheitTestCase(2011,new DateTime(2011,10,3)),
																				new TagDerDeutschenEinheitTestCase(2012,new DateTime(2012,10,3)),
																				new TagDerDeutschenEinheitTestCase(2013,new DateTime(2013,10,3)),
																				new TagDerDeutschenEinheitTestCase(2014,new DateTime(2014,10,3)),
																				new TagDerDeutschenEinheitTestCase(2015,new DateTime(2015,10,3)),
																				};
		/// <summary>
		/// Helper class to store TagDerDeutschenEinheit Test Cases.
		/// </summary>
		private class TagDerDeutschenEinheitTestCase
		{
			public int Year = -1;
			public DateTime TagDerDeutschenEinheit;

			public TagDerDeutschenEinheitTestCase( int year, DateTime tagDerDeutschenEinheit )
			{
				Year = year; TagDerDeutschenEinheit = tagDerDeutschenEinheit;
			}
		}
		/// <summary>
		/// Expects 31 October for 2010 to 2015. Halloween yields the same date and is tested
		/// separately.
		/// </summary>
		[Test]
		public void TestReformationstag()
		{
			foreach (ReformationstagTestCase testCase in _ReformationstagTestCases)
			{
				DateTime result = Reformationstag(testCase.Year);

				Assert.AreEqual(result,testCase.Reformationstag,$"Reformationstag {testCase.Year}: {result} != {testCase.Reformationstag}");
			}
		}
		/// <summary>
		/// Here should be all the data for testing Reformationstag.
		/// </summary>
		private static ReformationstagTestCase[] _ReformationstagTestCases = {
																				new ReformationstagTestCase(2010,new DateTime(2010,10,31)),
																				new ReformationstagTestCase(2011,new DateTime(2011,10,31)),
																				new ReformationstagTestCase(2012,new DateTime(2012,10,31)),
																				new ReformationstagTestCase(2013,new DateTime(2013,10,31)),
																				new ReformationstagTestCase(2014,new DateTime(2014,10,31)),
																				new ReformationstagTestCase(2015,new DateTime(2015,10,31)),
																				};
		/// <summary>
		/// Helper class to store Reformationstag Test Cases.
		/// </summary>
		private class ReformationstagTestCase
		{
			public int Year = -1;
			public DateTime Reformationstag;

			public ReformationstagTestCase( int year, DateTime reformationstag )
			{
				Year = year; Reformationstag = reformationstag;
			}
		}
		/// <summary>
		/// Runs the same dates as the Reformationstag test against the separately written Halloween
		/// method.
		/// </summary>
		[Test]
		public void TestHalloween()
		{
			foreach (HalloweenTestCase testCase in _HalloweenTestCases)
			{
				DateTime result = Halloween(testCase.Year);

				Assert.AreEqual(result,testCase.Halloween,$"Halloween {testCase.Year}: {result} != {testCase.Halloween}");
			}
		}
		/// <summary>
		/// Here should be all the data for testing Halloween.
		/// </summary>
		private static HalloweenTestCase[] _HalloweenTestCases = {
																				new HalloweenTestCase(2010,new DateTime(2010,10,31)),
																				new HalloweenTestCase(2011,new DateTime(2011,10,31)),
																				new HalloweenTestCase(2012,new DateTime(2012,10,31)),
																				new HalloweenTestCase(2013,new DateTime(2013,10,31)),
																				new HalloweenTestCase(2014,new DateTime(2014,10,31)),
																				new HalloweenTestCase(2015,new DateTime(2015,10,31)),
																				};
		/// <summary>
		/// Helper class to store Halloween Test Cases.
		/// </summary>
		private class HalloweenTestCase
		{
			public int Year = -1;
			public DateTime Halloween;

			public HalloweenTestCase( int year, DateTime halloween )
			{
				Year = year; Halloween = halloween;
			}
		}
		/// <summary>
		/// Expects 1 November for each year from 2010 to 2015.
		/// </summary>
		[Test]
		public void TestAllerheiligen()
		{
			foreach (AllerheiligenTestCase testCase in _AllerheiligenTestCases)
			{
				DateTime result = Allerheiligen(testCase.Year);

				Assert.AreEqual(result,testCase.Allerheiligen,$"Allerheiligen {testCase.Year}: {result} != {testCase.Allerheiligen}");
			}
		}
		/// <summary>
		/// Here should be all the data for testing Allerheiligen.
		/// </summary>
		private static AllerheiligenTestCase[] _AllerheiligenTestCases = {
																				new AllerheiligenTestCase(2010,new DateTime(2010,11,1)),
																				new AllerheiligenTestCase(2011,new DateTime(2011,11,1)),
																				new AllerheiligenTestCase(2012,new DateTime(2012,11,1)),
																				new AllerheiligenTestCase(2013,new DateTime(2013,11,1)),
																				new AllerheiligenTestCase(2014,new DateTime(2014,11,1)),
																				new AllerheiligenTestCase(2015,new DateTime(2015,11,1)),
																				};
		/// <summary>
		/// Helper class to store Allerheiligen Test Cases.
		/// </summary>
		private class AllerheiligenTestCase
		{
			public int Year = -1;
			public DateTime Allerheiligen;

			public AllerheiligenTestCase( int year, DateTime allerheiligen )
			{
				Year = year; Allerheiligen = allerheiligen;
			}
		}
		/// <summary>
		/// Expects 2 November for each year, one day after Allerheiligen.
		/// </summary>
		[Test]
		public void TestAllerseelen()
		{
			foreach (AllerseelenTestCase testCase in _AllerseelenTestCases)
			{
				DateTime result = Allerseelen(testCase.Year);

				Assert.AreEqual(result, testCase.Allerseelen, $"Allerseelen {testCase.Year}: {result} != {testCase.Allerseelen}");
			}
		}
		/// <summary>
		/// Here should be all the data for testing Allerseelen.
		/// </summary>
		private static AllerseelenTestCase[] _AllerseelenTestCases = {
																				new AllerseelenTestCase(2010,new DateTime(2010,11,2)),
																				new AllerseelenTestCase(2011,new DateTime(2011,11,2)),
																				new AllerseelenTestCase(2012,new DateTime(2012,11,2)),
																				new AllerseelenTestCase(2013,new DateTime(2013,11,2)),
																				new AllerseelenTestCase(2014,new DateTime(2014,11,2)),
																				new AllerseelenTestCase(2015,new DateTime(2015,11,2)),
																				};
		/// <summary>
		/// Helper class to store Allerseelen Test Cases.
		/// </summary>
		private class AllerseelenTestCase
		{
			public int Year = -1;
			public DateTime Allerseelen;

			public AllerseelenTestCase(int year, DateTime allerseelen)
			{
				Year = year; Allerseelen = allerseelen;
			}
		}
		/// <summary>
		/// Expects 11 November for each year from 2010 to 2015.
		/// </summary>
		[Test]
		public void TestMartinstag()
		{
			foreach (MartinstagTestCase testCase in _MartinstagTestCases)
			{
				DateTime result = Martinstag(testCase.Year);

				Assert.AreEqual(result,testCase.Martinstag,$"Martinstag {testCase.Year}: {result} != {testCase.Martinstag}");
			}
		}
		/// <summary>
		/// Here should be all the data for testing Martinstag.
		/// </summary>
		private static MartinstagTestCase[] _MartinstagTestCases = {
																				new MartinstagTestCase(2010,new DateTime(2010,11,11)),
																				new MartinstagTestCase(2011,new DateTime(2011,11,11)),
																				new MartinstagTestCase(2012,new DateTime(2012,11,11)),
																				new MartinstagTestCase(2013,new DateTime(2013,11,11)),
																				new MartinstagTestCase(2014,new DateTime(2014,11,11)),
																				new MartinstagTestCase(2015,new DateTime(2015,11,11)),
																				};
		/// <summary>
		/// Helper class to store Martinstag Test Cases.
		/// </summary>
		private class MartinstagTestCase
		{
			public int Year = -1;
			public DateTime Martinstag;

			public MartinstagTestCase( int year, DateTime martinstag )
			{
				Year = year; Martinstag = martinstag;
			}
		}
		/// <summary>
		/// Expects 6 December for each year from 2010 to 2015.
		/// </summary>
		[Test]
		public void TestNikolaustag()
		{
			foreach (NikolaustagTestCase testCase in _NikolaustagTestCases)
			{
				DateTime result = Nikolaustag(testCase.Year);

				Assert.AreEqual(result,testCase.Nikolaustag,$"Nikolaustag {testCase.Year}: {result} != {testCase.Nikolaustag}");
			}
		}
		/// <summary>
		/// Here should be all the data for testing Nikolaustag.
		/// </summary>
		private static NikolaustagTestCase[] _NikolaustagTestCases = {
																				new NikolaustagTestCase(2010,new DateTime(2010,12,6)),
																				new NikolaustagTestCase(2011,new DateTime(2011,12,6)),
																				new NikolaustagTestCase(2012,new DateTime(2012,12,6)),
																				new NikolaustagTestCase(2013,new DateTime(2013,12,6)),
																				new NikolaustagTestCase(2014,new DateTime(2014,12,6)),
																				new NikolaustagTestCase(2015,new DateTime(2015,12,6)),
																				};
		/// <summary>
		/// Helper class to store Nikolaustag Test Cases.
		/// </summary>
		private class NikolaustagTestCase
		{
			public int Year = -1;
			public DateTime Nikolaustag;

			public NikolaustagTestCase( int year, DateTime nikolaustag )
			{
				Year = year; Nikolaustag = nikolaustag;
			}
		}
		/// <summary>
		/// Expects 24 December for each year. That is the same date Advent4 starts from, but
		/// Advent4 builds its own start value and is not covered by this test.
		/// </summary>
		[Test]
		public void TestHeiligabend()
		{
			foreach (HeiligabendTestCase testCase in _HeiligabendTestCases)
			{
				DateTime result = Heiligabend(testCase.Year);

				Assert.AreEqual(result,testCase.Heiligabend,$"Heiligabend {testCase.Year}: {result} != {testCase.Heiligabend}");
			}
		}
		/// <summary>
		/// Here should be all the data for testing Heiligabend.
		/// </summary>
		private static HeiligabendTestCase[] _HeiligabendTestCases = {
																				new HeiligabendTestCase(2010,new DateTime(2010,12,24)),
																				new HeiligabendTestCase(2011,new DateTime(2011,12,24)),
																				new HeiligabendTestCase(2012,new DateTime(2012,12,24)),
																				new HeiligabendTestCase(2013,new DateTime(2013,12,24)),
																				new HeiligabendTestCase(2014,new DateTime(2014,12,24)),
																				new HeiligabendTestCase(2015,new DateTime(2015,12,24)),
																				};
		/// <summary>
		/// Helper class to store Heiligabend Test Cases.
		/// </summary>
		private class HeiligabendTestCase
		{
			public int Year = -1;
			public DateTime Heiligabend;

			public HeiligabendTestCase( int year, DateTime heiligabend )
			{
				Year = year; Heiligabend = heiligabend;
			}
		}
		/// <summary>
		/// Expects 25 December for 2010 to 2015. The first Christmas day in GermanHolidays is built
		/// separately.
		/// </summary>
		[Test]
		public void TestWeihnachtsfeiertag1()
		{
			foreach (Weihnachtsfeiertag1TestCase testCase in _Weihnachtsfeiertag1TestCases)
			{
				DateTime result = Weihnachtsfeiertag1(testCase.Year);

				Assert.AreEqual(result,testCase.Weihnachtsfeiertag1,$"1.Weihnachtsfeiertag {testCase.Year}: {result} != {testCase.Weihnachtsfeiertag1}");
			}
		}
		/// <summary>
		/// Here should be all the data for testing 1.Weihnachtsfeiertag.
		/// </summary>
		private static Weihnachtsfeiertag1TestCase[] _Weihnachtsfeiertag1TestCases = {
																				new Weihnachtsfeiertag1TestCase(2010,new DateTime(2010,12,25)),
																				new Weihnachtsfeiertag1TestCase(2011,new DateTime(2011,12,25)),
																				new Weihnachtsfeiertag1TestCase(2012,new DateTime(2012,12,25)),
																				new Weihnachtsfeiertag1TestCase(2013,new DateTime(2013,12,25)),
																				new Weihnachtsfeiertag1TestCase(2014,new DateTime(2014,12,25)),
																				new Weihnachtsfeiertag1TestCase(2015,new DateTime(2015,12,25)),
																				};
		/// <summary>
		/// Helper class to store Weihnachtsfeiertag1 Test Cases.
		/// </summary>
		private class Weihnachtsfeiertag1TestCase
		{
			public int Year = -1;
			public DateTime Weihnachtsfeiertag1;

			public Weihnachtsfeiertag1TestCase( int year, DateTime weihnachtsfeiertag1 )
			{
				Year = year; Weihnachtsfeiertag1 = weihnachtsfeiertag1;
			}
		}
		/// <summary>
		/// Expects 26 December for 2010 to 2015. The same date is also checked through Stephanstag
		/// in the next test.
		/// </summary>
		[Test]
		public void TestWeihnachtsfeiertag2()
		{
			foreach (Weihnachtsfeiertag2TestCase testCase in _Weihnachtsfeiertag2TestCases)
			{
				DateTime result = Weihnachtsfeiertag2(testCase.Year);

				Assert.AreEqual(result,testCase.Weihnachtsfeiertag2,$"2.Weihnachtsfeiertag {testCase.Year}: {result} != {testCase.Weihnachtsfeiertag2}");
			}
		}
		/// <summary>
		/// Here should be all the data for testing 2.Weihnachtsfeiertag.
		/// </summary>
		private static Weihnachtsfeiertag2TestCase[] _Weihnachtsfeiertag2TestCases = {
																				new Weihnachtsfeiertag2TestCase(2010,new DateTime(2010,12,26)),
																				new Weihnachtsfeiertag2TestCase(2011,new DateTime(2011,12,26)),
																				new Weihnachtsfeiertag2TestCase(2012,new DateTime(2012,12,26)),
																				new Weihnachtsfeiertag2TestCase(2013,new DateTime(2013,12,26)),
																				new Weihnachtsfeiertag2TestCase(2014,new DateTime(2014,12,26)),
																				new Weihnachtsfeiertag2TestCase(2015,new DateTime(2015,12,26)),
																				};
		/// <summary>
		/// Helper class to store Weihnachtsfeiertag2 Test Cases.
		/// </summary>
		private class Weihnachtsfeiertag2TestCase
		{
			public int Year = -1;
			public DateTime Weihnachtsfeiertag2;

			public Weihnachtsfeiertag2TestCase( int year, DateTime weihnachtsfeiertag2 )
			{
				Year = year; Weihnachtsfeiertag2 = weihnachtsfeiertag2;
			}
		}
		/// <summary>
		/// Runs the 26 December cases against Stephanstag, which is the method called on the next
		/// lines.
		/// </summary>
		[Test]
		public void TestStephanstag()
		{
			foreach (StephanstagTestCase testCase in _StephanstagTestCases)
			{
				DateTime result = Stephanstag(testCase.Year);

				Assert.AreEqual(result,testCase.Stephanstag,$"2.Weihnachtsfeiertag {testCase.Year}: {result} != {testCase.Stephanstag}");
			}
		}
		/// <summary>
		/// Here should be all the data for testing 2.Weihnachtsfeiertag.
		/// </summary>
		private static StephanstagTestCase[] _StephanstagTestCases = {
																				new StephanstagTestCase(2010,new DateTime(2010,12,26)),
																				new StephanstagTestCase(2011,new DateTime(2011,12,26)),
																				new StephanstagTestCase(2012,new DateTime(2012,12,26)),
																				new StephanstagTestCase(2013,new DateTime(2013,12,26)),
																				new StephanstagTestCase(2014,new DateTime(2014,12,26)),
																				new StephanstagTestCase(2015,new DateTime(2015,12,26)),
																				};
		/// <summary>
		/// Helper class to store Stephanstag Test Cases.
		/// </summary>
		private class StephanstagTestCase
		{
			public int Year = -1;
			public DateTime Stephanstag;

			public StephanstagTestCase( int year, DateTime stephanstag )
			{
				Year = year; Stephanstag = stephanstag;
			}
		}
		/// <summary>
		/// Expects 31 December for each year, so it checks that the date stays in the year passed
		/// in.
		/// </summary>
		[Test]
		public void TestSilvester()
		{
			foreach (SilvesterTestCase testCase in _SilvesterTestCases)
			{
				DateTime result = Silvester(testCase.Year);

				Assert.AreEqual(result,testCase.Silvester,$"Silvester {testCase.Year}: {result} != {testCase.Silvester}");
			}
		}
		/// <summary>
		/// Here should be all the data for testing Silvester.
		/// </summary>
		private static SilvesterTestCase[] _SilvesterTestCases = {
																				new SilvesterTestCase(2010,new DateTime(2010,12,31)),
																				new SilvesterTestCase(2011,new DateTime(2011,12,31)),
																				new SilvesterTestCase(2012,new DateTime(2012,12,31)),
																				new SilvesterTestCase(2013,new DateTime(2013,12,31)),
																				new SilvesterTestCase(2014,new DateTime(2014,12,31)),
																				new SilvesterTestCase(2015,new DateTime(2015,12,31)),
																				};
		/// <summary>
		/// Helper class to store Silvester Test Cases.
		/// </summary>
		private class SilvesterTestCase
		{
			public int Year = -1;
			public DateTime Silvester;

			public SilvesterTestCase( int year, DateTime silvester )
			{
				Year = year; Silvester = silvester;
			}
		}
		/// <summary>
		/// Expected dates for 2012 to 2017 are Thursdays between 4 and 27 February. Any change to
		/// the offset of 52 or to EasterSunday shows up here, and the 2012 case checks counting
		/// back across 29 February.
		/// </summary>
		[Test]
		public void TestWeiberfastnacht()
		{
			foreach (WeiberfastnachtTestCase testCase in _WeiberfastnachtTestCases)
			{
				DateTime result = Weiberfastnacht(testCase.Year);

				Assert.AreEqual(result,testCase.Weiberfastnacht,$"Weiberfastnacht {testCase.Year}: {result} != {testCase.Weiberfastnacht}");
			}
		}
		/// <summary>
		/// Here should be all the data for testing Weiberfastnacht.
		/// </summary>
		private static WeiberfastnachtTestCase[] _WeiberfastnachtTestCases = {
																				new WeiberfastnachtTestCase(2012,new DateTime(2012,2,16)),
																				new WeiberfastnachtTestCase(2013,new DateTime(2013,2,7)),
																				new WeiberfastnachtTestCase(2014,new DateTime(2014,2,27)),
																				new WeiberfastnachtTestCase(2015,new DateTime(2015,2,12)),
																				new WeiberfastnachtTestCase(2016,new DateTime(2016,2,4)),
																				new WeiberfastnachtTestCase(2017,new DateTime(2017,2,23)),
																				};
		/// <summary>
		/// Helper class to store Weiberfastnacht Test Cases.
		/// </summary>
		private class WeiberfastnachtTestCase
		{
			public int Year = -1;
			public DateTime Weiberfastnacht;

			public WeiberfastnachtTestCase( int year, DateTime weiberfastnacht )
			{
				Year = year; Weiberfastnacht = weiberfastnacht;
			}
		}
		/// <summary>
		/// The 2014 case, 3 March, checks that subtracting 48 days from 20 April crosses into March
		/// correctly. The other years fall in February.
		/// </summary>
		[Test]
		public void TestRosenmontag()
		{
			foreach (RosenmontagTestCase testCase in _RosenmontagTestCases)
			{
				DateTime result = Rosenmontag(testCase.Year);

				Assert.AreEqual(result,testCase.Rosenmontag,$"Rosenmontag {testCase.Year}: {result} != {testCase.Rosenmontag}");
			}
		}
		/// <summary>
		/// Here should be all the data for testing Rosenmontag.
		/// </summary>
		private static RosenmontagTestCase[] _RosenmontagTestCases = {
																				new RosenmontagTestCase(2012,new DateTime(2012,2,20)),
																				new RosenmontagTestCase(2013,new DateTime(2013,2,11)),
																				new RosenmontagTestCase(2014,new DateTime(2014,3,3)),
																				new RosenmontagTestCase(2015,new DateTime(2015,2,16)),
																				new RosenmontagTestCase(2016,new DateTime(2016,2,8)),
																				new RosenmontagTestCase(2017,new DateTime(2017,2,27)),
																				};
		/// <summary>
		/// Helper class to store Rosenmontag Test Cases.
		/// </summary>
		private class RosenmontagTestCase
		{
			public int Year = -1;
			public DateTime Rosenmontag;

			public RosenmontagTestCase( int year, DateTime rosenmontag )
			{
				Year = year; Rosenmontag = rosenmontag;
			}
		}
		/// <summary>
		/// Expected dates are the Tuesdays one day after the Rosenmontag cases, so the two tables
		/// move in step.
		/// </summary>
		[Test]
		public void TestFastnachtsdienstag()
		{
			foreach (FastnachtsdienstagTestCase testCase in _FastnachtsdienstagTestCases)
			{
				DateTime result = Fastnachtsdienstag(testCase.Year);

				Assert.AreEqual(result,testCase.Fastnachtsdienstag,$"Fastnachtsdienstag {testCase.Year}: {result} != {testCase.Fastnachtsdienstag}");
			}
		}
		/// <summary>
		/// Here should be all the data for testing Fastnachtsdienstag.
		/// </summary>
		private static FastnachtsdienstagTestCase[] _FastnachtsdienstagTestCases = {
																				new FastnachtsdienstagTestCase(2012,new DateTime(2012,2,21)),
																				new FastnachtsdienstagTestCase(2013,new DateTime(2013,2,12)),
																				new FastnachtsdienstagTestCase(2014,new DateTime(2014,3,4)),
																				new FastnachtsdienstagTestCase(2015,new DateTime(2015,2,17)),
																				new FastnachtsdienstagTestCase(2016,new DateTime(2016,2,9)),
																				new FastnachtsdienstagTestCase(2017,new DateTime(2017,2,28)),
																				};
		/// <summary>
		/// Helper class to store Fastnachtsdienstag Test Cases.
		/// </summary>
		private class FastnachtsdienstagTestCase
		{
			public int Year = -1;
			public DateTime Fastnachtsdienstag;

			public FastnachtsdienstagTestCase( int year, DateTime fastnachtsdienstag )
			{
				Year = year; Fastnachtsdienstag = fastnachtsdienstag;
			}
		}
		/// <summary>
		/// The 2017 case, 1 March, sits right at the month boundary: Easter on 16 April minus 46
		/// days.
		/// </summary>
		[Test]
		public void TestAschermittwoch()
		{
			foreach (AschermittwochTestCase testCase in _AschermittwochTestCases)
			{
				DateTime result = Aschermittwoch(testCase.Year);

				Assert.AreEqual(result,testCase.Aschermittwoch,$"Aschermittwoch {testCase.Year}: {result} != {testCase.Aschermittwoch}");
			}
		}
		/// <summary>
		/// Here should be all the data for testing Aschermittwoch.
		/// </summary>
		private static AschermittwochTestCase[] _AschermittwochTestCases = {
																				new AschermittwochTestCase(2012,new DateTime(2012,2,22)),
																				new AschermittwochTestCase(2013,new DateTime(2013,2,13)),
																				new AschermittwochTestCase(2014,new DateTime(2014,3,5)),
																				new AschermittwochTestCase(2015,new DateTime(2015,2,18)),
																				new AschermittwochTestCase(2016,new DateTime(2016,2,10)),
																				new AschermittwochTestCase(2017,new DateTime(2017,3,1)),
																				};
		/// <summary>
		/// Helper class to store Aschermittwoch Test Cases.
		/// </summary>
		private class AschermittwochTestCase
		{
			public int Year = -1;
			public DateTime Aschermittwoch;

			public AschermittwochTestCase( int year, DateTime aschermittwoch )
			{
				Year = year; Aschermittwoch = aschermittwoch;
			}
		}
		/// <summary>
		/// Covers years from 2005 to 2017. The expected Sundays fall from 16 March to 13 April,
		/// always one week before Easter.
		/// </summary>
		[Test]
		public void TestPalmsonntag()
		{
			foreach (PalmsonntagTestCase testCase in _PalmsonntagTestCases)
			{
				DateTime result = Palmsonntag(testCase.Year);

				Assert.AreEqual(result,testCase.Palmsonntag,$"Palmsonntag {testCase.Year}: {result} !={testCase.Palmsonntag}");
			}
		}
		/// <summary>
		/// Here should be all the data for testing Palmsonntag.
		/// </summary>
		private static PalmsonntagTestCase[] _PalmsonntagTestCases = {
																		   new PalmsonntagTestCase(2005,new DateTime(2005,3,20)),
																		   new PalmsonntagTestCase(2006,new DateTime(2006,4,9)),
																		   new PalmsonntagTestCase(2007,new DateTime(2007,4,1)),
																		   new PalmsonntagTestCase(2008,new DateTime(2008,3,16)),
																		   new PalmsonntagTestCase(2009,new DateTime(2009,4,5)),
																		   new PalmsonntagTestCase(2010,new DateTime(2010,3,28)),
																		   new PalmsonntagTestCase(2012,new DateTime(2012,4,1)),
																		   new PalmsonntagTestCase(2013,new DateTime(2013,3,24)),
																		   new PalmsonntagTestCase(2014,new DateTime(2014,4,13)),
																		   new PalmsonntagTestCase(2015,new DateTime(2015,3,29)),
																		   new PalmsonntagTestCase(2016,new DateTime(2016,3,20)),
																		   new PalmsonntagTestCase(2017,new DateTime(2017,4,9)),
																	   };
		/// <summary>
		/// Helper class to store Palmsonntag Test Cases.
		/// </summary>
		private class PalmsonntagTestCase
		{
			public int Year = -1;
			public DateTime Palmsonntag;

			public PalmsonntagTestCase( int year, DateTime palmsonntag )
			{
				Year = year; Palmsonntag = palmsonntag;
			}
		}
		/// <summary>
		/// Expected Thursdays for 2012 to 2017 lie three days before the Ostersonntag cases below,
		/// for example 28 March 2013 against Easter on 31 March.
		/// </summary>
		[Test]
		public void TestGruendonnerstag()
		{
			foreach (GruendonnerstagTestCase testCase in _GruendonnerstagTestCases)
			{
				DateTime result = Gruendonnerstag(testCase.Year);

				Assert.AreEqual(result,testCase.Gruendonnerstag,$"Gründonnerstag {testCase.Year}: {result} != {testCase.Gruendonnerstag}");
			}
		}
		/// <summary>
		/// Here should be all the data for testing Gruendonnerstag.
		/// </summary>
		private static GruendonnerstagTestCase[] _GruendonnerstagTestCases = {
																				new GruendonnerstagTestCase(2012,new DateTime(2012,4,5)),
																				new GruendonnerstagTestCase(2013,new DateTime(2013,3,28)),
																				new GruendonnerstagTestCase(2014,new DateTime(2014,4,17)),
																				new GruendonnerstagTestCase(2015,new DateTime(2015,4,2)),
																				new GruendonnerstagTestCase(2016,new DateTime(2016,3,24)),
																				new GruendonnerstagTestCase(2017,new DateTime(2017,4,13)),
																				};
		/// <summary>
		/// Helper class to store Gruendonnerstag Test Cases.
		/// </summary>
		private class GruendonnerstagTestCase
		{
			public int Year = -1;
			public DateTime Gruendonnerstag;

			public GruendonnerstagTestCase( int year, DateTime gruendonnerstag )
			{
				Year = year; Gruendonnerstag = gruendonnerstag;
			}
		}
		/// <summary>
		/// Uses the Karfreitag method, not the Good Friday entry in GermanHolidays, so only this
		/// copy of the -2 offset is checked.
		/// </summary>
		[Test]
		public void TestKarfreitag()
		{
			foreach (KarfreitagTestCase testCase in _KarfreitagTestCases)
			{
				DateTime result = Karfreitag(testCase.Year);

				Assert.AreEqual(result,testCase.Karfreitag,$"Karfreitag {testCase.Year}: {result} != {testCase.Karfreitag}");
			}
		}
		/// <summary>
		/// Here should be all the data for testing Karfreitag.
		/// </summary>
		private static KarfreitagTestCase[] _KarfreitagTestCases = {
																				new KarfreitagTestCase(2012,new DateTime(2012,4,6)),
																				new KarfreitagTestCase(2013,new DateTime(2013,3,29)),
																				new KarfreitagTestCase(2014,new DateTime(2014,4,18)),
																				new KarfreitagTestCase(2015,new DateTime(2015,4,3)),
																				new KarfreitagTestCase(2016,new DateTime(2016,3,25)),
																				new KarfreitagTestCase(2017,new DateTime(2017,4,14)),
																				};
		/// <summary>
		/// Helper class to store Karfreitag Test Cases.
		/// </summary>
		private class KarfreitagTestCase
		{
			public int Year = -1;
			public DateTime Karfreitag;

			public KarfreitagTestCase( int year, DateTime karfreitag )
			{
				Year = year; Karfreitag = karfreitag;
			}
		}
		/// <summary>
		/// Expected Saturdays lie one day before the recorded Easter Sundays, for example 4 April
		/// 2015.
		/// </summary>
		[Test]
		public void TestKarsamstag()
		{
			foreach (KarsamstagTestCase testCase in _KarsamstagTestCases)
			{
				DateTime result = Karsamstag(testCase.Year);

				Assert.AreEqual(result,testCase.Karsamstag,$"Karsamstag {testCase.Year}: {result} != {testCase.Karsamstag}");
			}
		}
		/// <summary>
		/// Here should be all the data for testing Karsamstag.
		/// </summary>
		private static KarsamstagTestCase[] _KarsamstagTestCases = {
																				new KarsamstagTestCase(2012,new DateTime(2012,4,7)),
																				new KarsamstagTestCase(2013,new DateTime(2013,3,30)),
																				new KarsamstagTestCase(2014,new DateTime(2014,4,19)),
																				new KarsamstagTestCase(2015,new DateTime(2015,4,4)),
																				new KarsamstagTestCase(2016,new DateTime(2016,3,26)),
																				new KarsamstagTestCase(2017,new DateTime(2017,4,15)),
																				};
		/// <summary>
		/// Helper class to store Karsamstag Test Cases.
		/// </summary>
		private class KarsamstagTestCase
		{
			public int Year = -1;
			public DateTime Karsamstag;

			public KarsamstagTestCase( int year, DateTime karsamstag )
			{
				Year = year; Karsamstag = karsamstag;
			}
		}
		/// <summary>
		/// Checks EasterSunday directly for 2012 to 2017. For 2016 the formula gives pm = 2 and s =
		/// 3, so e = 27 and Easter falls on 27 March, as recorded.
		/// </summary>
		[Test]
		public void TestOstersonntag()
		{
			foreach (OstersonntagTestCase testCase in _OstersonntagTestCases)
			{
				DateTime result = Ostersonntag(testCase.Year);

				Assert.AreEqual(result,testCase.Ostersonntag,$"Ostersonntag {testCase.Year}: {result} != {testCase.Ostersonntag}");
			}
		}
		/// <summary>
		/// Here should be all the data for testing Ostersonntag.
		/// </summary>
		private static OstersonntagTestCase[] _OstersonntagTestCases = {
																				new OstersonntagTestCase(2012,new DateTime(2012,4,8)),
																				new OstersonntagTestCase(2013,new DateTime(2013,3,31)),
																				new OstersonntagTestCase(2014,new DateTime(2014,4,20)),
																				new OstersonntagTestCase(2015,new DateTime(2015,4,5)),
																				new OstersonntagTestCase(2016,new DateTime(2016,3,27)),
																				new OstersonntagTestCase(2017,new DateTime(2017,4,16)),
																				};
		/// <summary>
		/// Helper class to store Ostersonntag Test Cases.
		/// </summary>
		private class OstersonntagTestCase
		{
			public int Year = -1;
			public DateTime Ostersonntag;

			public OstersonntagTestCase( int year, DateTime ostersonntag )
			{
				Year = year; Ostersonntag = ostersonntag;
			}
		}
		/// <summary>
		/// Exercises Ostermontag, the separate copy of the +1 rule. EasterMonday is covered by the
		/// static Test above.
		/// </summary>
		[Test]
		public void TestOstermontag()
		{
			foreach (OstermontagTestCase testCase in _OstermontagTestCases)
			{
				DateTime result = Ostermontag(testCase.Year);

				Assert.AreEqual(result,testCase.Ostermontag,$"Ostermontag {testCase.Year}: {result} != {testCase.Ostermontag}");
			}
		}
		/// <summary>
		/// Here should be all the data for testing Ostermontag.
		/// </summary>
		private static OstermontagTestCase[] _OstermontagTestCases = {
																				new OstermontagTestCase(2012,new DateTime(2012,4,9)),
																				new OstermontagTestCase(2013,new DateTime(2013,4,1)),
																				new OstermontagTestCase(2014,new DateTime(2014,4,21)),
																				new OstermontagTestCase(2015,new DateTime(2015,4,6)),
																				new OstermontagTestCase(2016,new DateTime(2016,3,28)),
																				new OstermontagTestCase(2017,new DateTime(2017,4,17)),
																				};
		/// <summary>
		/// Helper class to store Ostermontag Test Cases.
		/// </summary>
		private class OstermontagTestCase
		{
			public int Year = -1;
			public DateTime Ostermontag;

			public OstermontagTestCase( int year, DateTime ostermontag )
			{
				Year = year; Ostermontag = ostermontag;
			}
		}
		/// <summary>
		/// Expected Thursdays lie between 9 and 29 May. For 2016, 27 March plus 39 days gives 5
		/// May.
		/// </summary>
		[Test]
		public void TestChristiHimmelfahrt()
		{
			foreach (ChristiHimmelfahrtTestCase testCase in _ChristiHimmelfahrtTestCases)
			{
				DateTime result = ChristiHimmelfahrt(testCase.Year);

				Assert.AreEqual(result,testCase.ChristiHimmelfahrt,$"Christi Himmelfahrt {testCase.Year}: {result} != {testCase.ChristiHimmelfahrt}");
			}
		}
		/// <summary>
		/// Here should be all the data for testing Christi Himmelfahrt.
		/// </summary>
		private static ChristiHimmelfahrtTestCase[] _ChristiHimmelfahrtTestCases = {
																				new ChristiHimmelfahrtTestCase(2012,new DateTime(2012,5,17)),
																				new ChristiHimmelfahrtTestCase(2013,new DateTime(2013,5,9)),
																				new ChristiHimmelfahrtTestCase(2014,new DateTime(2014,5,29)),
																				new ChristiHimmelfahrtTestCase(2015,new DateTime(2015,5,14)),
																				new ChristiHimmelfahrtTestCase(2016,new DateTime(2016,5,5)),
																				new ChristiHimmelfahrtTestCase(2017,new DateTime(2017,5,25)),
																				};
		/// <summary>
		/// Helper class to store Christi Himmelfahrt Test Cases.
		/// </summary>
		private class ChristiHimmelfahrtTestCase
		{
			public int Year = -1;
			public DateTime ChristiHimmelfahrt;

			public ChristiHimmelfahrtTestCase( int year, DateTime christiHimmelfahrt )
			{
				Year = year; ChristiHimmelfahrt = christiHimmelfahrt;
			}
		}
		/// <summary>
		/// Expected Sundays lie between 15 May and 8 June. For 2014, 20 April plus 49 days gives 8
		/// June.
		/// </summary>
		[Test]
		public void TestPfingstsonntag()
		{
			foreach (PfingstsonntagTestCase testCase in _PfingstsonntagTestCases)
			{
				DateTime result = Pfingstsonntag(testCase.Year);

				Assert.AreEqual(result,testCase.Pfingstsonntag,$"Pfingstsonntag {testCase.Year}: {result} != {testCase.Pfingstsonntag}");
			}
		}
		/// <summary>
		/// Here should be all the data for testing Pfingstsonntag.
		/// </summary>
		private static PfingstsonntagTestCase[] _PfingstsonntagTestCases = {
																				new PfingstsonntagTestCase(2012,new DateTime(2012,5,27)),
																				new PfingstsonntagTestCase(2013,new DateTime(2013,5,19)),
																				new PfingstsonntagTestCase(2014,new DateTime(2014,6,8)),
																				new PfingstsonntagTestCase(2015,new DateTime(2015,5,24)),
																				new PfingstsonntagTestCase(2016,new DateTime(2016,5,15)),
																				new PfingstsonntagTestCase(2017,new DateTime(2017,6,4)),
																				};
		/// <summary>
		/// Helper class to store Pfingstsonntag Test Cases.
		/// </summary>
		private class PfingstsonntagTestCase
		{
			public int Year = -1;
			public DateTime Pfingstsonntag;

			public PfingstsonntagTestCase( int year, DateTime pfingstsonntag )
			{
				Year = year; Pfingstsonntag = pfingstsonntag;
			}
		}
		/// <summary>
		/// Expected Mondays lie one day after the Pfingstsonntag cases, for example 5 June 2017.
		/// </summary>
		[Test]
		public void TestPfingstmontag()
		{
			foreach (PfingstmontagTestCase testCase in _PfingstmontagTestCases)
			{
				DateTime result = Pfingstmontag(testCase.Year);

				Assert.AreEqual(result,testCase.Pfingstmontag,$"Pfingstmontag {testCase.Year}: {result} != {testCase.Pfingstmontag}");
			}
		}
		/// <summary>
		/// Here should be all the data for testing Pfingstmontag.
		/// </summary>
		private static PfingstmontagTestCase[] _PfingstmontagTestCases = {
																				new PfingstmontagTestCase(2012,new DateTime(2012,5,28)),
																				new PfingstmontagTestCase(2013,new DateTime(2013,5,20)),
																				new PfingstmontagTestCase(2014,new DateTime(2014,6,9)),
																				new PfingstmontagTestCase(2015,new DateTime(2015,5,25)),
																				new PfingstmontagTestCase(2016,new DateTime(2016,5,16)),
																				new PfingstmontagTestCase(2017,new DateTime(2017,6,5)),
																				};
		/// <summary>
		/// Helper class to store Pfingstmontag Test Cases.
		/// </summary>
		private class PfingstmontagTestCase
		{
			public int Year = -1;
			public DateTime Pfingstmontag;

			public PfingstmontagTestCase( int year, DateTime pfingstmontag )
			{
				Year = year; Pfingstmontag = pfingstmontag;
			}
		}
		/// <summary>
		/// The expected values in this table come from Pfingstsonntag(year) plus 7 days, computed
		/// while the static arrays are initialized. The test therefore checks that Trinitatis at
		/// Easter + 56 stays one week after Pfingstsonntag at Easter + 49, not that either matches
		/// a fixed calendar date.
		/// </summary>
		[Test]
		public void TestDreieinigkeitsfest()
		{
			foreach (DreieinigkeitsfestTestCase testCase in _DreieinigkeitsfestTestCases)
			{
				DateTime result = Dreieinigkeitsfest(testCase.Year);

				Assert.AreEqual(result,testCase.Dreieinigkeitsfest,$"Dreieinigkeitsfest {testCase.Year}: {result} != {testCase.Dreieinigkeitsfest}");
			}
		}
		/// <summary>
		/// Here should be all the data for testing Dreieinigkeitsfest.
		/// </summary>
		private static DreieinigkeitsfestTestCase[] _DreieinigkeitsfestTestCases = {
																				new DreieinigkeitsfestTestCase(2012,Pfingstsonntag(2012).AddDays(7)),
																				new DreieinigkeitsfestTestCase(2013,Pfingstsonntag(2013).AddDays(7)),
																				new DreieinigkeitsfestTestCase(2014,Pfingstsonntag(2014).AddDays(7)),
																				new DreieinigkeitsfestTestCase(2015,Pfingstsonntag(2015).AddDays(7)),
																				new DreieinigkeitsfestTestCase(2016,Pfingstsonntag(2016).AddDays(7)),
																				new DreieinigkeitsfestTestCase(2017,Pfingstsonntag(2017).AddDays(7)),
																				};
		/// <summary>
		/// Helper class to store Dreieinigkeitsfest Test Cases.
		/// </summary>
		private class DreieinigkeitsfestTestCase
		{
			public int Year = -1;
			/// <summary>
			/// Holds Pfingstsonntag plus one week, computed from the same EasterSunday as the
			/// method under test.
			/// </summary>
			public DateTime Dreieinigkeitsfest;

			public DreieinigkeitsfestTestCase( int year, DateTime dreieinigkeitsfest )
			{
				Year = year; Dreieinigkeitsfest = dreieinigkeitsfest;
			}
		}
		/// <summary>
		/// Expected Thursdays lie between 26 May and 19 June. For 2013, 31 March plus 60 days gives
		/// 30 May.
		/// </summary>
		[Test]
		public void TestFronleichnam()
		{
			foreach (FronleichnamTestCase testCase in _FronleichnamTestCases)
			{
				DateTime result = Fronleichnam(testCase.Year);

				Assert.AreEqual(result,testCase.Fronleichnam,$"Fronleichnam {testCase.Year}: {result} != {testCase.Fronleichnam}");
			}
		}
		/// <summary>
		/// Here should be all the data for testing Fronleichnam.
		/// </summary>
		private static FronleichnamTestCase[] _FronleichnamTestCases = {
																				new FronleichnamTestCase(2012,new DateTime(2012,6,7)),
																				new FronleichnamTestCase(2013,new DateTime(2013,5,30)),
																				new FronleichnamTestCase(2014,new DateTime(2014,6,19)),
																				new FronleichnamTestCase(2015,new DateTime(2015,6,4)),
																				new FronleichnamTestCase(2016,new DateTime(2016,5,26)),
																				new FronleichnamTestCase(2017,new DateTime(2017,6,15)),
																				};
		/// <summary>
		/// Helper class to store Fronleichnam Test Cases.
		/// </summary>
		private class FronleichnamTestCase
		{
			public int Year = -1;
			public DateTime Fronleichnam;

			public FronleichnamTestCase( int year, DateTime fronleichnam )
			{
				Year = year; Fronleichnam = fronleichnam;
			}
		}
		/// <summary>
		/// Expected Sundays lie between 13 and 19 November. For 2016, Advent4 on 18 December minus
		/// 35 days gives 13 November.
		/// </summary>
		[Test]
		public void TestVolkstrauertag()
		{
			foreach (VolkstrauertagTestCase testCase in _VolkstrauertagTestCases)
			{
				DateTime result = Volkstrauertag(testCase.Year);

				Assert.AreEqual(result,testCase.Volkstrauertag,$"Volkstrauertag {testCase.Year}: {result} != {testCase.Volkstrauertag}");
			}
		}
		/// <summary>
		/// Here should be all the data for testing Volkstrauertag.
		/// </summary>
		private static VolkstrauertagTestCase[] _VolkstrauertagTestCases = {
																				new VolkstrauertagTestCase(2012,new DateTime(2012,11,18)),
																				new VolkstrauertagTestCase(2013,new DateTime(2013,11,17)),
																				new VolkstrauertagTestCase(2014,new DateTime(2014,11,16)),
																				new VolkstrauertagTestCase(2015,new DateTime(2015,11,15)),
																				new VolkstrauertagTestCase(2016,new DateTime(2016,11,13)),
																				new VolkstrauertagTestCase(2017,new DateTime(2017,11,19)),
																				};
		/// <summary>
		/// Helper class to store Volkstrauertag Test Cases.
		/// </summary>
		private class VolkstrauertagTestCase
		{
			public int Year = -1;
			public DateTime Volkstrauertag;

			public VolkstrauertagTestCase( int year, DateTime volkstrauertag )
			{
				Year = year; Volkstrauertag = volkstrauertag;
			}
		}
		/// <summary>
		/// Expected Wednesdays are 16 to 22 November, four days before the Totensonntag cases.
		/// PenanceDay should give the same dates but is not called here.
		/// </summary>
		[Test]
		public void TestBussUndBettag()
		{
			foreach (BussUndBettagTestCase testCase in _BussUndBettagTestCases)
			{
				DateTime result = BussUndBettag(testCase.Year);

				Assert.AreEqual(result,testCase.BussUndBettag,$"BussUndBettag {testCase.Year}: {result} != {testCase.BussUndBettag}");
			}
		}
		/// <summary>
		/// Here should be all the data for testing BussUndBettag.
		/// </summary>
		private static BussUndBettagTestCase[] _BussUndBettagTestCases = {
																				new BussUndBettagTestCase(2012,new DateTime(2012,11,21)),
																				new BussUndBettagTestCase(2013,new DateTime(2013,11,20)),
																				new BussUndBettagTestCase(2014,new DateTime(2014,11,19)),
																				new BussUndBettagTestCase(2015,new DateTime(2015,11,18)),
																				new BussUndBettagTestCase(2016,new DateTime(2016,11,16)),
																				new BussUndBettagTestCase(2017,new DateTime(2017,11,22)),
																				};
		/// <summary>
		/// Helper class to store BussUndBettag Test Cases.
		/// </summary>
		private class BussUndBettagTestCase
		{
			public int Year = -1;
			public DateTime BussUndBettag;

			public BussUndBettagTestCase( int year, DateTime bussUndBettag )
			{
				Year = year; BussUndBettag = bussUndBettag;
			}
		}
		/// <summary>
		/// Exercises Totensonntag, which delegates to Christkoenigssonntag, so this test also
		/// covers that method's -28 offset.
		/// </summary>
		[Test]
		public void TestTotensonntag()
		{
			foreach (TotensonntagTestCase testCase in _TotensonntagTestCases)
			{
				DateTime result = Totensonntag(testCase.Year);

				Assert.AreEqual(result,testCase.Totensonntag,$"Totensonntag {testCase.Year}: {result} != {testCase.Totensonntag}");
			}
		}
		/// <summary>
		/// Here should be all the data for testing Totensonntag.
		/// </summary>
		private static TotensonntagTestCase[] _TotensonntagTestCases = {
																				new TotensonntagTestCase(2012,new DateTime(2012,11,25)),
																				new TotensonntagTestCase(2013,new DateTime(2013,11,24)),
																				new TotensonntagTestCase(2014,new DateTime(2014,11,23)),
																				new TotensonntagTestCase(2015,new DateTime(2015,11,22)),
																				new TotensonntagTestCase(2016,new DateTime(2016,11,20)),
																				new TotensonntagTestCase(2017,new DateTime(2017,11,26)),
																				};
		/// <summary>
		/// Helper class to store Totensonntag Test Cases.
		/// </summary>
		private class TotensonntagTestCase
		{
			public int Year = -1;
			public DateTime Totensonntag;

			public TotensonntagTestCase( int year, DateTime totensonntag )
			{
				Year = year; Totensonntag = totensonntag;
			}
		}
		/// <summary>
		/// The cases include 1 Advent both in late November and in early December, for example 27
		/// November 2016 and 3 December 2017.
		/// </summary>
		[Test]
		public void TestAdvent1()
		{
			foreach (Advent1TestCase testCase in _Advent1TestCases)
			{
				DateTime result = Advent1(testCase.Year);

				Assert.AreEqual(result,testCase.Advent1,$"1.Advent {testCase.Year}: {result} != {testCase.Advent1}");
			}
		}
		/// <summary>
		/// Here should be all the data for testing 1.Advent.
		/// </summary>
		private static Advent1TestCase[] _Advent1TestCases = {
																				new Advent1TestCase(2012,new DateTime(2012,12,2)),
																				new Advent1TestCase(2013,new DateTime(2013,12,1)),
																				new Advent1TestCase(2014,new DateTime(2014,11,30)),
																				new Advent1TestCase(2015,new DateTime(2015,11,29)),
																				new Advent1TestCase(2016,new DateTime(2016,11,27)),
																				new Advent1TestCase(2017,new DateTime(2017,12,3)),
																				};
		/// <summary>
		/// Helper class to store Advent1 Test Cases.
		/// </summary>
		private class Advent1TestCase
		{
			public int Year = -1;
			public DateTime Advent1;

			public Advent1TestCase( int year, DateTime advent1 )
			{
				Year = year; Advent1 = advent1;
			}
		}
		/// <summary>
		/// Expected dates lie exactly one week after the Advent1 cases, for example 4 December
		/// 2016.
		/// </summary>
		[Test]
		public void TestAdvent2()
		{
			foreach (Advent2TestCase testCase in _Advent2TestCases)
			{
				DateTime result = Advent2(testCase.Year);

				Assert.AreEqual(result,testCase.Advent2,$"2.Advent {testCase.Year}: {result} != {testCase.Advent2}");
			}
		}
		/// <summary>
		/// Here should be all the data for testing 2.Advent.
		/// </summary>
		private static Advent2TestCase[] _Advent2TestCases = {
																				new Advent2TestCase(2012,new DateTime(2012,12,9)),
																				new Advent2TestCase(2013,new DateTime(2013,12,8)),
																				new Advent2TestCase(2014,new DateTime(2014,12,7)),
																				new Advent2TestCase(2015,new DateTime(2015,12,6)),
																				new Advent2TestCase(2016,new DateTime(2016,12,4)),
																				new Advent2TestCase(2017,new DateTime(2017,12,10)),
																				};
		/// <summary>
		/// Helper class to store Advent2 Test Cases.
		/// </summary>
		private class Advent2TestCase
		{
			public int Year = -1;
			public DateTime Advent2;

			public Advent2TestCase( int year, DateTime advent2 )
			{
				Year = year; Advent2 = advent2;
			}
		}
		/// <summary>
		/// Expected dates lie one week before the Advent4 cases, for example 17 December 2017.
		/// </summary>
		[Test]
		public void TestAdvent3()
		{
			foreach (Advent3TestCase testCase in _Advent3TestCases)
			{
				DateTime result = Advent3(testCase.Year);

				Assert.AreEqual(result,testCase.Advent3,$"3.Advent {testCase.Year}: {result} != {testCase.Advent3}");
			}
		}
		/// <summary>
		/// Here should be all the data for testing 3.Advent.
		/// </summary>
		private static Advent3TestCase[] _Advent3TestCases = {
																				new Advent3TestCase(2012,new DateTime(2012,12,16)),
																				new Advent3TestCase(2013,new DateTime(2013,12,15)),
																				new Advent3TestCase(2014,new DateTime(2014,12,14)),
																				new Advent3TestCase(2015,new DateTime(2015,12,13)),
																				new Advent3TestCase(2016,new DateTime(2016,12,11)),
																				new Advent3TestCase(2017,new DateTime(2017,12,17)),
																				};
		/// <summary>
		/// Helper class to store Advent3 Test Cases.
		/// </summary>
		private class Advent3TestCase
		{
			public int Year = -1;
			public DateTime Advent3;

			public Advent3TestCase( int year, DateTime advent3 )
			{
				Year = year; Advent3 = advent3;
			}
		}
		/// <summary>
		/// Includes 2017, when 24 December is a Sunday and the backward loop runs zero times, and
		/// 2016, when it runs the full six steps to 18 December.
		/// </summary>
		[Test]
		public void TestAdvent4()
		{
			foreach (Advent4TestCase testCase in _Advent4TestCases)
			{
				DateTime result = Advent4(testCase.Year);

				Assert.AreEqual(result,testCase.Advent4,$"4.Advent {testCase.Year}: {result} != {testCase.Advent4}");
			}
		}
		/// <summary>
		/// Here should be all the data for testing 4.Advent.
		/// </summary>
		private static Advent4TestCase[] _Advent4TestCases = {
																				new Advent4TestCase(2012,new DateTime(2012,12,23)),
																				new Advent4TestCase(2013,new DateTime(2013,12,22)),
																				new Advent4TestCase(2014,new DateTime(2014,12,21)),
																				new Advent4TestCase(2015,new DateTime(2015,12,20)),
																				new Advent4TestCase(2016,new DateTime(2016,12,18)),
																				new Advent4TestCase(2017,new DateTime(2017,12,24)),
																				};
		/// <summary>
		/// Helper class to store Advent4 Test Cases.
		/// </summary>
		private class Advent4TestCase
		{
			public int Year = -1;
			public DateTime Advent4;

			public Advent4TestCase( int year, DateTime advent4 )
			{
				Year = year; Advent4 = advent4;
			}
		}
		/// <summary>
		/// Covers first Sundays from 1 October (2017, no step) to 7 October (2012).
		/// </summary>
		[Test]
		public void TestErnedankfest()
		{
			foreach (ErnedankfestTestCase testCase in _ErnedankfestTestCases)
			{
				DateTime result = Ernedankfest(testCase.Year);

				Assert.AreEqual(result,testCase.Ernedankfest,$"Ernedankfest {testCase.Year}: {result} != {testCase.Ernedankfest}");
			}
		}
		/// <summary>
		/// Here should be all the data for testing Ernedankfest.
		/// </summary>
		private static ErnedankfestTestCase[] _ErnedankfestTestCases = {
																				new ErnedankfestTestCase(2012,new DateTime(2012,10,7)),
																				new ErnedankfestTestCase(2013,new DateTime(2013,10,6)),
																				new ErnedankfestTestCase(2014,new DateTime(2014,10,5)),
																				new ErnedankfestTestCase(2015,new DateTime(2015,10,4)),
																				new ErnedankfestTestCase(2016,new DateTime(2016,10,2)),
																				new ErnedankfestTestCase(2017,new DateTime(2017,10,1)),
																				};
		/// <summary>
		/// Helper class to store Ernedankfest Test Cases.
		/// </summary>
		private class ErnedankfestTestCase
		{
			public int Year = -1;
			public DateTime Ernedankfest;

			public ErnedankfestTestCase( int year, DateTime ernedankfest )
			{
				Year = year; Ernedankfest = ernedankfest;
			}
		}
		/// <summary>
		/// All six cases return the second Sunday. None of them hits the branch where the second
		/// Sunday equals Pfingstsonntag, such as 2008.
		/// </summary>
		[Test]
		public void TestMuttertag()
		{
			foreach (MuttertagTestCase testCase in _MuttertagTestCases)
			{
				DateTime result = Muttertag(testCase.Year);

				Assert.AreEqual(result,testCase.Muttertag,$"Muttertag {testCase.Year}: {result} != {testCase.Muttertag}");
			}
		}
		/// <summary>
		/// Here should be all the data for testing Muttertag.
		/// </summary>
		private static MuttertagTestCase[] _MuttertagTestCases = {
																				new MuttertagTestCase(2012,new DateTime(2012,5,13)),
																				new MuttertagTestCase(2013,new DateTime(2013,5,12)),
																				new MuttertagTestCase(2014,new DateTime(2014,5,11)),
																				new MuttertagTestCase(2015,new DateTime(2015,5,10)),
																				new MuttertagTestCase(2016,new DateTime(2016,5,8)),
																				new MuttertagTestCase(2017,new DateTime(2017,5,14)),
																				};
		/// <summary>
		/// Helper class to store Muttertag Test Cases.
		/// </summary>
		private class MuttertagTestCase
		{
			public int Year = -1;
			public DateTime Muttertag;

			public MuttertagTestCase( int year, DateTime muttertag )
			{
				Year = year; Muttertag = muttertag;
			}
		}
		#endregion
		#endregion
		/// <summary>
		/// Static test of DatePeriod with two periods in 1981: the whole year and June, which lies
		/// inside it. The assertions expect FirstDate and LastDate to return the constructor
		/// arguments and IsEmpty to be false. Days must count both ends: 1 January to 31 December
		/// 1981 gives 365 and 1 to 30 June gives 30.
		/// </summary>
		[Test]
		public static void TestDatePeriod()
		{
			DateTime firstDate, lastDate, testDate;
			DatePeriod period;
			DatePeriod otherPeriod;
			// [01.01.1981-31.12.1981]
			firstDate = new DateTime(1981,1,1);
			lastDate = new DateTime(1981,12,31);
			period = new DatePeriod(firstDate,lastDate);
			Assert.That(firstDate,Is.EqualTo(period.FirstDate),$"FirstDate: {firstDate} != {period.FirstDate}");
			Assert.That(lastDate,Is.EqualTo(period.LastDate),$"LastDate: {lastDate} != {period.LastDate}");
			Assert.AreEqual(false,period.IsEmpty,$"IsEmpty: {false} != {period.IsEmpty}");
			Assert.AreEqual(365,period.Days,$"Days: {365} != {period.Days}");
			// [01.06.1981-30.06.1981]
			firstDate = new DateTime(1981,6,01);
			lastDate = new DateTime(1981,6,30);
			otherPeriod = new DatePeriod(firstDate,lastDate);
			Assert.That(firstDate,Is.EqualTo(otherPeriod.FirstDate),$"FirstDate: {firstDate} != {otherPeriod.FirstDate}");
			Assert.That(lastDate,Is.EqualTo(otherPeriod.LastDate),$"LastDate: {lastDate} != {otherPeriod.LastDate}");
			Assert.AreEqual(false,otherPeriod.IsEmpty,$"IsEmpty: {false} != {otherPeriod.IsEmpty}");
			Assert.AreEqual(30,otherPeriod.Days,$"Days: {30} != {otherPeriod.Days}");
			// 15.05.1981
			testDate = new DateTime(1981,5,15);
			// Contains takes two flags before the date. Across the cases below, the first flag
			// decides whether FirstDate itself counts and the second whether LastDate counts. A
			// day strictly inside the range, such as 15 May in the year period, is contained under
			// all four combinations.
			Assert.AreEqual(true,period.Contains(true,true,testDate),$"Contains: {testDate} ? [{period.FirstDate}-{period.LastDate}]");
			Assert.AreEqual(true,period.Contains(true,false,testDate),$"Contains: {testDate} ? [{period.FirstDate}-{period.LastDate}]");
			Assert.AreEqual(true,period.Contains(false,true,testDate),$"Contains: {testDate} ? [{period.FirstDate}-{period.LastDate}]");
			Assert.AreEqual(true,period.Contains(false,false,testDate),$"Contains: {testDate} ? [{period.FirstDate}-{period.LastDate}]");
			// 15 May lies before June, so the June period must reject it whatever the flags.
			Assert.AreEqual(false,otherPeriod.Contains(true,true,testDate),$"Contains: {testDate} ? [{otherPeriod.FirstDate}-{otherPeriod.LastDate}]");
			Assert.AreEqual(false,otherPeriod.Contains(true,false,testDate),$"Contains: {testDate} ? [{otherPeriod.FirstDate}-{otherPeriod.LastDate}]");
			Assert.AreEqual(false,otherPeriod.Contains(false,true,testDate),$"Contains: {testDate} ? [{otherPeriod.FirstDate}-{otherPeriod.LastDate}]");
			Assert.AreEqual(false,otherPeriod.Contains(false,false,testDate),$"Contains: {testDate} ? [{otherPeriod.FirstDate}-{otherPeriod.LastDate}]");
			// 01.06.1981
			testDate = new DateTime(1981,6,01);
			Assert.AreEqual(true,period.Contains(true,true,testDate),$"Contains: {testDate} ? [{period.FirstDate}-{period.LastDate}]");
			Assert.AreEqual(true,period.Contains(true,false,testDate),$"Contains: {testDate} ? [{period.FirstDate}-{period.LastDate}]");
			Assert.AreEqual(true,period.Contains(false,true,testDate),$"Contains: {testDate} ? [{period.FirstDate}-{period.LastDate}]");
			Assert.AreEqual(true,period.Contains(false,false,testDate),$"Contains: {testDate} ? [{period.FirstDate}-{period.LastDate}]");
			// 1 June is the June period's FirstDate, so it is contained only when the first flag
			// is true, whatever the second flag says.
			Assert.AreEqual(true,otherPeriod.Contains(true,true,testDate),$"Contains: {testDate} ? [{otherPeriod.FirstDate}-{otherPeriod.LastDate}]");
			Assert.AreEqual(true,otherPeriod.Contains(true,false,testDate),$"Contains: {testDate} ? [{otherPeriod.FirstDate}-{otherPeriod.LastDate}]");
			Assert.AreEqual(false,otherPeriod.Contains(false,true,testDate),$"Contains: {testDate} ? [{otherPeriod.FirstDate}-{otherPeriod.LastDate}]");
			Assert.AreEqual(false,otherPeriod.Contains(false,false,testDate),$"Contains: {testDate} ? [{otherPeriod.FirstDate}-{otherPeriod.LastDate}]");
			// 15.06.1981
			testDate = new DateTime(1981,6,15);
			Assert.AreEqual(true,period.Contains(true,true,testDate),$"Contains: {testDate} ? [{period.FirstDate}-{period.LastDate}]");
			Assert.AreEqual(true,period.Contains(true,false,testDate),$"Contains: {testDate} ? [{period.FirstDate}-{period.LastDate}]");
			Assert.AreEqual(true,period.Contains(false,true,testDate),$"Contains: {testDate} ? [{period.FirstDate}-{period.LastDate}]");
			Assert.AreEqual(true,period.Contains(false,false,testDate),$"Contains: {testDate} ? [{period.FirstDate}-{period.LastDate}]");
			// 15 June lies strictly inside both periods, so all eight checks expect true.
			Assert.AreEqual(true,otherPeriod.Contains(true,true,testDate),$"Contains: {testDate} ? [{otherPeriod.FirstDate}-{otherPeriod.LastDate}]");
			Assert.AreEqual(true,otherPeriod.Contains(true,false,testDate),$"Contains: {testDate} ? [{otherPeriod.FirstDate}-{otherPeriod.LastDate}]");
			Assert.AreEqual(true,otherPeriod.Contains(false,true,testDate),$"Contains: {testDate} ? [{otherPeriod.FirstDate}-{otherPeriod.LastDate}]");
			Assert.AreEqual(true,otherPeriod.Contains(false,false,testDate),$"Contains: {testDate} ? [{otherPeriod.FirstDate}-{otherPeriod.LastDate}]");
			// 30.06.1981
			testDate = new DateTime(1981,6,30);
			Assert.AreEqual(true,period.Contains(true,true,testDate),$"Contains: {testDate} ? [{period.FirstDate}-{period.LastDate}]");
			Assert.AreEqual(true,period.Contains(true,false,testDate),$"Contains: {testDate} ? [{period.FirstDate}-{period.LastDate}]");
			Assert.AreEqual(true,period.Contains(false,true,testDate),$"Contains: {testDate} ? [{period.FirstDate}-{period.LastDate}]");
			Assert.AreEqual(true,period.Contains(false,false,testDate),$"Contains: {testDate} ? [{period.FirstDate}-{period.LastDate}]");
			// 30 June is the June period's LastDate, so it is contained only when the second flag
			// is true. In the year period it is an inner day and counts under every flag
			// combination.
			Assert.AreEqual(true,otherPeriod.Contains(true,true,testDate),$"Contains: {testDate} ? [{otherPeriod.FirstDate}-{otherPeriod.LastDate}]");
			Assert.AreEqual(false,otherPeriod.Contains(true,false,testDate),$"Contains: {testDate} ? [{otherPeriod.FirstDate}-{otherPeriod.LastDate}]");
			Assert.AreEqual(true,otherPeriod.Contains(false,true,testDate),$"Contains: {testDate} ? [{otherPeriod.FirstDate}-{otherPeriod.LastDate}]");
			Assert.AreEqual(false,otherPeriod.Contains(false,false,testDate),$"Contains: {testDate} ? [{otherPeriod.FirstDate}-{otherPeriod.LastDate}]");
			// 15.07.1981
			testDate = new DateTime(1981,7,15);
			Assert.AreEqual(true,period.Contains(true,true,testDate),$"Contains: {testDate} ? [{period.FirstDate}-{period.LastDate}]");
			Assert.AreEqual(true,period.Contains(true,false,testDate),$"Contains: {testDate} ? [{period.FirstDate}-{period.LastDate}]");
			Assert.AreEqual(true,period.Contains(false,true,testDate),$"Contains: {testDate} ? [{period.FirstDate}-{period.LastDate}]");
			Assert.AreEqual(true,period.Contains(false,false,testDate),$"Contains: {testDate} ? [{period.FirstDate}-{period.LastDate}]");
			// 15 July lies after June, so all four June checks expect false, while the year period
			// still contains it.
			Assert.AreEqual(false,otherPeriod.Contains(true,true,testDate),$"Contains: {testDate} ? [{otherPeriod.FirstDate}-{otherPeriod.LastDate}]");
			Assert.AreEqual(false,otherPeriod.Contains(true,false,testDate),$"Contains: {testDate} ? [{otherPeriod.FirstDate}-{otherPeriod.LastDate}]");
			Assert.AreEqual(false,otherPeriod.Contains(false,true,testDate),$"Contains: {testDate} ? [{otherPeriod.FirstDate}-{otherPeriod.LastDate}]");
			Assert.AreEqual(false,otherPeriod.Contains(false,false,testDate),$"Contains: {testDate} ? [{otherPeriod.FirstDate}-{otherPeriod.LastDate}]");
		}
		#region MonthPeriodTests
		/// <summary>
		/// Checks QuarterPeriod in four passes over separate tables: static boundary dates against
		/// an instance, mapping a date to its quarter, stepping to neighbouring quarters, and
		/// parsing text of the form quarter/year.
		/// </summary>
		[Test]
		public void TestQuarterPeriod()
		{
			DateTime firstDate;
			DateTime lastDate;
			foreach (QuarterPeriodTestCase testCase in QuarterPeriodTestCases)
			{
				// The static GetFirstDate and GetLastDate must agree with the table and with the
				// instance's FirstDate and LastDate. In the table, quarter q runs from the first
				// day of month 3q - 2 to the last day of month 3q, so Q2 2010 runs from 1 April to
				// 30 June.
				firstDate = QuarterPeriod.GetFirstDate(testCase.Quarter,testCase.Year);
				lastDate = QuarterPeriod.GetLastDate(testCase.Quarter,testCase.Year);
				Assert.That(firstDate,Is.EqualTo(testCase.FirstDate),$"GetFirstDate: {firstDate} != {testCase.FirstDate}");
				Assert.That(lastDate,Is.EqualTo(testCase.LastDate),$"GetLastDate: {lastDate} != {testCase.LastDate}");
				QuarterPeriod quarterPeriod = new QuarterPeriod(testCase.Quarter,testCase.Year);
				firstDate = quarterPeriod.FirstDate;
				lastDate = quarterPeriod.LastDate;
				Assert.That(firstDate,Is.EqualTo(testCase.FirstDate),$"GetFirstDate: {firstDate} != {testCase.FirstDate}");
				Assert.That(lastDate,Is.EqualTo(testCase.LastDate),$"GetLastDate: {lastDate} != {testCase.LastDate}");
			}
			foreach (QuarterPeriodTestCase2 testCase in QuarterPeriodTestCases2)
			{
				// Only the quarter comes from GetQuarterNo here; the year on this side is read
				// from the date itself. The instance built below must report both values. The
				// table straddles quarter ends such as 31 March and 1 April and the change from
				// 2009 to 2010.
				int quarter = QuarterPeriod.GetQuarterNo(testCase.Date);
				int year = testCase.Date.Year;
				Assert.AreEqual(quarter,testCase.Quarter,$"GetQuarterNo: {quarter} != {testCase.Quarter}");
				Assert.AreEqual(year,testCase.Year,$"GetQuarterNo: {year} != {testCase.Year}");
				QuarterPeriod quarterPeriod = new QuarterPeriod(testCase.Date);
				quarter = quarterPeriod.QuarterNo;
				year = quarterPeriod.Year;
				Assert.AreEqual(quarter,testCase.Quarter,$"GetQuarterNo: {quarter} != {testCase.Quarter}");
				Assert.AreEqual(year,testCase.Year,$"GetQuarterNo: {year} != {testCase.Year}");
			}
			foreach (QuarterPeriodTestCase3 testCase in QuarterPeriodTestCases3)
			{
				// PreviousQuarterPeriod and NextQuarterPeriod must wrap across years: Q4 2009
				// comes before Q1 2010 and Q1 2011 after Q4 2010.
				var previousQuarter = testCase.Quarter.PreviousQuarterPeriod;
				var nextQuarter = testCase.Quarter.NextQuarterPeriod;
				Assert.That(previousQuarter,Is.EqualTo(testCase.PreviousQuarter),$"PreviousQuarter: {previousQuarter} != {testCase.PreviousQuarter}");
				Assert.That(nextQuarter,Is.EqualTo(testCase.NextQuarter),$"NextQuarter: {nextQuarter} != {testCase.NextQuarter}");
			}
			foreach (QuarterPeriodTestCase4 testCase in QuarterPeriodTestCases4)
			{
				// GetQuarterYear returns the quarter as Key and the year as Value. Accepted text
				// has one or two quarter digits, with or without a leading zero. Empty, null,
				// non-numeric, year-first, quarter 0 and quarter 5 inputs must yield the Key and
				// Value of QuarterPeriod.Empty, while 4/4 must yield year 4.
				KeyValuePair<int,int> quarterYear = QuarterPeriod.GetQuarterYear(testCase.Text);
				int quarter = quarterYear.Key;
				int year = quarterYear.Value;
				Assert.AreEqual(quarter,testCase.Quarter.QuarterNo,$"GetQuarterYear: {quarter} != {testCase.Quarter.QuarterNo}");
				Assert.AreEqual(year,testCase.Quarter.Year,$"GetQuarterYear: {year} != {testCase.Quarter.Year}");
				// The string constructor must produce a value equal to the expected instance,
				// including QuarterPeriod.Empty for rejected text. The string overloads of
				// GetFirstDate and GetLastDate must then return the same dates as that instance,
				// so rejected text is expected to give Empty's dates instead of throwing.
				QuarterPeriod quarterPeriod = new QuarterPeriod(testCase.Text);
				Assert.That(quarterPeriod,Is.EqualTo(testCase.Quarter),$"Konstruktor: {quarterPeriod} != {testCase.Quarter}");
				firstDate = QuarterPeriod.GetFirstDate(testCase.Text);
				Assert.That(firstDate,Is.EqualTo(quarterPeriod.FirstDate),$"GetFirstDate: {firstDate} != {quarterPeriod.FirstDate}");
				lastDate = QuarterPeriod.GetLastDate(testCase.Text);
				Assert.That(lastDate,Is.EqualTo(quarterPeriod.LastDate),$"GetLastDate: {lastDate} != {quarterPeriod.LastDate}");
			}
		}
		/// <summary>
		/// Auflistung der getesteten QuarterPeriods
		/// </summary>
		private static QuarterPeriodTestCase[] QuarterPeriodTestCases = {
			// Quartal Jahr Erste Datum Letzte Datum
			new QuarterPeriodTestCase(1,2010,new DateTime(2010,1,1),new DateTime(2010,3,31)),
			new QuarterPeriodTestCase(2,2010,new DateTime(2010,4,1),new DateTime(2010,6,30)),
			new QuarterPeriodTestCase(3,2010,new DateTime(2010,7,1),new DateTime(2010,9,30)),
			new QuarterPeriodTestCase(4,2010,new DateTime(2010,10,1),new DateTime(2010,12,31)),
			new QuarterPeriodTestCase(1,2011,new DateTime(2011,1,1),new DateTime(2011,3,31)),
			new QuarterPeriodTestCase(2,2011,new DateTime(2011,4,1),new DateTime(2011,6,30)),
			new QuarterPeriodTestCase(3,2011,new DateTime(2011,7,1),new DateTime(2011,9,30)),
			new QuarterPeriodTestCase(4,2011,new DateTime(2011,10,1),new DateTime(2011,12,31)),
			new QuarterPeriodTestCase(1,2012,new DateTime(2012,1,1),new DateTime(2012,3,31)),
			new QuarterPeriodTestCase(2,2012,new DateTime(2012,4,1),new DateTime(2012,6,30)),
			new QuarterPeriodTestCase(3,2012,new DateTime(2012,7,1),new DateTime(2012,9,30)),
			new QuarterPeriodTestCase(4,2012,new DateTime(2012,10,1),new DateTime(2012,12,31)),
			new QuarterPeriodTestCase(1,2013,new DateTime(2013,1,1),new DateTime(2013,3,31)),
			new QuarterPeriodTestCase(2,2013,new DateTime(2013,4,1),new DateTime(2013,6,30)),
			new QuarterPeriodTestCase(3,2013,new DateTime(2013,7,1),new DateTime(2013,9,30)),
			new QuarterPeriodTestCase(4,2013,new DateTime(2013,10,1),new DateTime(2013,12,31)),
			new QuarterPeriodTestCase(1,2014,new DateTime(2014,1,1),new DateTime(2014,3,31)),
			new QuarterPeriodTestCase(2,2014,new DateTime(2014,4,1),new DateTime(2014,6,30)),
			new QuarterPeriodTestCase(3,2014,new DateTime(2014,7,1),new DateTime(2014,9,30)),
			new QuarterPeriodTestCase(4,2014,new DateTime(2014,10,1),new DateTime(2014,12,31)),
			new QuarterPeriodTestCase(1,2015,new DateTime(2015,1,1),new DateTime(2015,3,31)),
			new QuarterPeriodTestCase(2,2015,new DateTime(2015,4,1),new DateTime(2015,6,30)),
			new QuarterPeriodTestCase(3,2015,new DateTime(2015,7,1),new DateTime(2015,9,30)),
			new QuarterPeriodTestCase(4,2015,new DateTime(2015,10,1),new DateTime(2015,12,31)),
		};
		/// <summary>
		/// Auflistung der getesteten QuarterPeriodTestCases2
		/// </summary>
		private static QuarterPeriodTestCase2[] QuarterPeriodTestCases2 = {
			// Datum Quartal Jahr
			new QuarterPeriodTestCase2(new DateTime(2009,12,30),4,2009),
			new QuarterPeriodTestCase2(new DateTime(2009,12,31),4,2009),
			new QuarterPeriodTestCase2(new DateTime(2010,01,01),1,2010),
			new QuarterPeriodTestCase2(new DateTime(2010,01,02),1,2010),
			new QuarterPeriodTestCase2(new DateTime(2010,02,13),1,2010),
			new QuarterPeriodTestCase2(new DateTime(2010,02,19),1,2010),
			new QuarterPeriodTestCase2(new DateTime(2010,03,25),1,2010),
			new QuarterPeriodTestCase2(new DateTime(2010,03,30),1,2010),
			new QuarterPeriodTestCase2(new DateTime(2010,03,31),1,2010),
			new QuarterPeriodTestCase2(new DateTime(2010,04,01),2,2010),
			new QuarterPeriodTestCase2(new DateTime(2010,04,02),2,2010),
			new QuarterPeriodTestCase2(new DateTime(2010,05,12),2,2010),
			new QuarterPeriodTestCase2(new DateTime(2010,05,18),2,2010),
			new QuarterPeriodTestCase2(new DateTime(2010,06,24),2,2010),
			new QuarterPeriodTestCase2(new DateTime(2010,06,29),2,2010),
			new QuarterPeriodTestCase2(new DateTime(2010,06,30),2,2010),
			new QuarterPeriodTestCase2(new DateTime(2010,07,01),3,2010),
			new QuarterPeriodTestCase2(new DateTime(2010,07,02),3,2010),
			new QuarterPeriodTestCase2(new DateTime(2010,08,12),3,2010),
			new QuarterPeriodTestCase2(new DateTime(2010,08,18),3,2010),
			new QuarterPeriodTestCase2(new DateTime(2010,09,24),3,2010),
			new QuarterPeriodTestCase2(new DateTime(2010,09,29),3,2010),
			new QuarterPeriodTestCase2(new DateTime(2010,09,30),3,2010),
			new QuarterPeriodTestCase2(new DateTime(2010,10,01),4,2010),
			new QuarterPeriodTestCase2(new DateTime(2010,10,02),4,2010),
			new QuarterPeriodTestCase2(new DateTime(2010,11,12),4,2010),
			new QuarterPeriodTestCase2(new DateTime(2010,11,18),4,2010),
			new QuarterPeriodTestCase2(new DateTime(2010,12,24),4,2010),
			new QuarterPeriodTestCase2(new DateTime(2010,12,30),4,2010),
			new QuarterPeriodTestCase2(new DateTime(2010,12,31),4,2010),
			new QuarterPeriodTestCase2(new DateTime(2011,01,01),1,2011),
			new QuarterPeriodTestCase2(new DateTime(2011,01,02),1,2011),
		};
		/// <summary>
		/// Auflistung der getesteten QuarterPeriodTestCases3
		/// </summary>
		private static QuarterPeriodTestCase3[] QuarterPeriodTestCases3 = {
		// Previous Quarter Betrachtetes Quartal Next Quarter
			new QuarterPeriodTestCase3(new QuarterPeriod(3,2009),new QuarterPeriod(4,2009),new QuarterPeriod(1,2010)),
			new QuarterPeriodTestCase3(new QuarterPeriod(4,2009),new QuarterPeriod(1,2010),new QuarterPeriod(2,2010)),
			new QuarterPeriodTestCase3(new QuarterPeriod(1,2010),new QuarterPeriod(2,2010),new QuarterPeriod(3,2010)),
			new QuarterPeriodTestCase3(new QuarterPeriod(2,2010),new QuarterPeriod(3,2010),new QuarterPeriod(4,2010)),
			new QuarterPeriodTestCase3(new QuarterPeriod(3,2010),new QuarterPeriod(4,2010),new QuarterPeriod(1,2011)),
			new QuarterPeriodTestCase3(new QuarterPeriod(4,2010),new QuarterPeriod(1,2011),new QuarterPeriod(2,2011)),
			new QuarterPeriodTestCase3(new QuarterPeriod(1,2011),new QuarterPeriod(2,2011),new QuarterPeriod(3,2011)),
			new QuarterPeriodTestCase3(new QuarterPeriod(2,2011),new QuarterPeriod(3,2011),new QuarterPeriod(4,2011)),
			new QuarterPeriodTestCase3(new QuarterPeriod(3,2011),new QuarterPeriod(4,2011),new QuarterPeriod(1,2012)),
			new QuarterPeriodTestCase3(new QuarterPeriod(4,2011),new QuarterPeriod(1,2012),new QuarterPeriod(2,2012)),
			new QuarterPeriodTestCase3(new QuarterPeriod(1,2012),new QuarterPeriod(2,2012),new QuarterPeriod(3,2012)),
			new QuarterPeriodTestCase3(new QuarterPeriod(2,2012),new QuarterPeriod(3,2012),new QuarterPeriod(4,2012)),
			new QuarterPeriodTestCase3(new QuarterPeriod(3,2012),new QuarterPeriod(4,2012),new QuarterPeriod(1,2013)),
			new QuarterPeriodTestCase3(new QuarterPeriod(4,2012),new QuarterPeriod(1,2013),new QuarterPeriod(2,2013)),
			new QuarterPeriodTestCase3(new QuarterPeriod(1,2013),new QuarterPeriod(2,2013),new QuarterPeriod(3,2013)),
			new QuarterPeriodTestCase3(new QuarterPeriod(2,2013),new QuarterPeriod(3,2013),new QuarterPeriod(4,2013)),
			new QuarterPeriodTestCase3(new QuarterPeriod(3,2013),new QuarterPeriod(4,2013),new QuarterPeriod(1,2014)),
		};
		/// <summary>
		/// Auflistung der getesteten QuarterPeriodTestCases4
		/// </summary>
		private static QuarterPeriodTestCase4[] QuarterPeriodTestCases4 = {
			new QuarterPeriodTestCase4("4/2009",new QuarterPeriod(4,2009)),
			new QuarterPeriodTestCase4("01/2010",new QuarterPeriod(1,2010)),
			new QuarterPeriodTestCase4("02/2010",new QuarterPeriod(2,2010)),
			new QuarterPeriodTestCase4("03/2010",new QuarterPeriod(3,2010)),
			new QuarterPeriodTestCase4("04/2010",new QuarterPeriod(4,2010)),
			new QuarterPeriodTestCase4("1/2011",new QuarterPeriod(1,2011)),
			new QuarterPeriodTestCase4("2/2011",new QuarterPeriod(2,2011)),
			new QuarterPeriodTestCase4("3/2011",new QuarterPeriod(3,2011)),
			new QuarterPeriodTestCase4("4/2011",new QuarterPeriod(4,2011)),
			new QuarterPeriodTestCase4("01/2012",new QuarterPeriod(1,2012)),
			new QuarterPeriodTestCase4("02/2012",new QuarterPeriod(2,2012)),
			new QuarterPeriodTestCase4("03/2012",new QuarterPeriod(3,2012)),
			new QuarterPeriodTestCase4("04/2012",new QuarterPeriod(4,2012)),
			new QuarterPeriodTestCase4("1/2013",new QuarterPeriod(1,2013)),
			new QuarterPeriodTestCase4("2/2013",new QuarterPeriod(2,2013)),
			new QuarterPeriodTestCase4("3/2013",new QuarterPeriod(3,2013)),
			new QuarterPeriodTestCase4("4/2013",new QuarterPeriod(4,2013)),
			new QuarterPeriodTestCase4("",QuarterPeriod.Empty),
			new QuarterPeriodTestCase4(null,QuarterPeriod.Empty),
			new QuarterPeriodTestCase4("ABC",QuarterPeriod.Empty),
			new QuarterPeriodTestCase4("2013/4",QuarterPeriod.Empty),
			new QuarterPeriodTestCase4("0/2013",QuarterPeriod.Empty),
			new QuarterPeriodTestCase4("5/2013",QuarterPeriod.Empty),
			new QuarterPeriodTestCase4("4/4",new QuarterPeriod(4,4)),
		};
		/// <summary>
		/// Mirrors TestQuarterPeriod for MonthPeriod: boundary dates, date-to-month mapping,
		/// neighbouring months and text parsing, each driven by its own table.
		/// </summary>
		[Test]
		public void TestMonthPeriod()
		{
			DateTime firstDate;
			DateTime lastDate;
			foreach( MonthPeriodTestCase testCase in MonthPeriodTestCases )
			{
				// The table fixes the last day of every month from 2010 to 2016: 28 February in
				// common years and 29 February in the leap years 1984 to 2024, including 2000, a
				// century year divisible by 400.
				firstDate = MonthPeriod.GetFirstDate(testCase.Month,testCase.Year);
				lastDate = MonthPeriod.GetLastDate(testCase.Month,testCase.Year);
				Assert.That(firstDate,Is.EqualTo(testCase.FirstDate),$"GetFirstDate: {firstDate} != {testCase.FirstDate}");
				Assert.That(lastDate,Is.EqualTo(testCase.LastDate),$"GetLastDate: {lastDate} != {testCase.LastDate}");
				MonthPeriod monthPeriod = new MonthPeriod(testCase.Month,testCase.Year);
				firstDate = monthPeriod.FirstDate;
				lastDate = monthPeriod.LastDate;
				Assert.That(firstDate,Is.EqualTo(testCase.FirstDate),$"GetFirstDate: {firstDate} != {testCase.FirstDate}");
				Assert.That(lastDate,Is.EqualTo(testCase.LastDate),$"GetLastDate: {lastDate} != {testCase.LastDate}");
			}
			foreach( MonthPeriodTestCase2 testCase in MonthPeriodTestCases2 )
			{
				// As with quarters, the year on this side comes straight from the date. Only the
				// instance's Year is a computed result. The table includes month ends such as 29
				// February 2012 and 31 December 2012.
				int month = MonthPeriod.GetMonthNo(testCase.Date);
				int year = testCase.Date.Year;
				Assert.AreEqual(month,testCase.Month,$"GetMonthNo: {month} != {testCase.Month}");
				Assert.AreEqual(year,testCase.Year,$"GetMonthNo: {year} != {testCase.Year}");
				MonthPeriod monthPeriod = new MonthPeriod(testCase.Date);
				month = monthPeriod.MonthNo;
				year = monthPeriod.Year;
				Assert.AreEqual(month,testCase.Month,$"GetMonthNo: {month} != {testCase.Month}");
				Assert.AreEqual(year,testCase.Year,$"GetMonthNo: {year} != {testCase.Year}");
			}
			foreach( MonthPeriodTestCase3 testCase in MonthPeriodTestCases3 )
			{
				// Neighbours must wrap at year ends: 12/2009 has 1/2010 after it, and 1/2010 has
				// 12/2009 before it.
				var previousMonth = testCase.Month.PreviousMonthPeriod;
				var nextMonth = testCase.Month.NextMonthPeriod;
				Assert.That(previousMonth,Is.EqualTo(testCase.PreviousMonth),$"PreviousMonth: {previousMonth} != {testCase.PreviousMonth}");
				Assert.That(nextMonth,Is.EqualTo(testCase.NextMonth),$"NextMonth: {nextMonth} != {testCase.NextMonth}");
			}
			foreach (MonthPeriodTestCase4 testCase in MonthPeriodTestCases4)
			{
				// The month is Key and the year Value. Besides the rejections the quarter table
				// also has, 13/2011 and year 0 in 4/0 must give MonthPeriod.Empty, while 4/4 is
				// accepted as April of year 4.
				KeyValuePair<int,int> monthYear = MonthPeriod.GetMonthYear(testCase.Text);
				int month = monthYear.Key;
				int year = monthYear.Value;
				Assert.AreEqual(month,testCase.Month.MonthNo,$"GetMonthYear: {month} != {testCase.Month.MonthNo}");
				Assert.AreEqual(year,testCase.Month.Year,$"GetMonthYear: {year} != {testCase.Month.Year}");
				MonthPeriod monthPeriod = new MonthPeriod(testCase.Text);
				Assert.That(monthPeriod,Is.EqualTo(testCase.Month),$"Konstruktor: {monthPeriod} != {testCase.Month}");
				firstDate = MonthPeriod.GetFirstDate(testCase.Text);
				Assert.That(firstDate,Is.EqualTo(monthPeriod.FirstDate),$"GetFirstDate: {firstDate} != {monthPeriod.FirstDate}");
				lastDate = MonthPeriod.GetLastDate(testCase.Text);
				Assert.That(lastDate,Is.EqualTo(monthPeriod.LastDate),$"GetLastDate: {lastDate} != {monthPeriod.LastDate}");
			}
		}
		/// <summary>
		/// Auflistung der getesteten MonthPeriods
		/// </summary>
		private static MonthPeriodTestCase[] MonthPeriodTestCases = {
			// Monat Jahr Erster	Letzter
			new MonthPeriodTestCase(1,2010,new DateTime(2010,1,1) ,new DateTime(2010,1,31)),
			new MonthPeriodTestCase(2,2010,new DateTime(2010,2,1) ,new DateTime(2010,2,28)),
			new MonthPeriodTestCase(3,2010,new DateTime(2010,3,1) ,new DateTime(2010,3,31)),
			new MonthPeriodTestCase(4,2010,new DateTime(2010,4,1) ,new DateTime(2010,4,30)),
			new MonthPeriodTestCase(5,2010,new DateTime(2010,5,1) ,new DateTime(2010,5,31)),
			new MonthPeriodTestCase(6,2010,new DateTime(2010,6,1) ,new DateTime(2010,6,30)),
			new MonthPeriodTestCase(7,2010,new DateTime(2010,7,1) ,new DateTime(2010,7,31)),
			new MonthPeriodTestCase(8,2010,new DateTime(2010,8,1) ,new DateTime(2010,8,31)),
			new MonthPeriodTestCase(9,2010,new DateTime(2010,9,1) ,new DateTime(2010,9,30)),
			new MonthPeriodTestCase(10,2010,new DateTime(2010,10,1) ,new DateTime(2010,10,31)),
			new MonthPeriodTestCase(11,2010,new DateTime(2010,11,1) ,new DateTime(2010,11,30)),
			new MonthPeriodTestCase(12,2010,new DateTime(2010,12,1) ,new DateTime(2010,12,31)),
			new MonthPeriodTestCase(1,2011,new DateTime(2011,1,1) ,new DateTime(2011,1,31)),
			new MonthPeriodTestCase(2,2011,new DateTime(2011,2,1) ,new DateTime(2011,2,28)),
			new MonthPeriodTestCase(3,2011,new DateTime(2011,3,1) ,new DateTime(2011,3,31)),
			new MonthPeriodTestCase(4,2011,new DateTime(2011,4,1) ,new DateTime(2011,4,30)),
			new MonthPeriodTestCase(5,2011,new DateTime(2011,5,1) ,new DateTime(2011,5,31)),
			new MonthPeriodTestCase(6,2011,new DateTime(2011,6,1) ,new DateTime(2011,6,30)),
			new MonthPeriodTestCase(7,2011,new DateTime(2011,7,1) ,new DateTime(2011,7,31)),
			new MonthPeriodTestCase(8,2011,new DateTime(2011,8,1) ,new DateTime(2011,8,31)),
			new MonthPeriodTestCase(9,2011,new DateTime(2011,9,1) ,new DateTime(2011,9,30)),
			new MonthPeriodTestCase(10,2011,new DateTime(2011,10,1) ,new DateTime(2011,10,31)),
			new MonthPeriodTestCase(11,2011,new DateTime(2011,11,1) ,new DateTime(2011,11,30)),
			new MonthPeriodTestCase(12,2011,new DateTime(2011,12,1) ,new DateTime(2011,12,31)),
			new MonthPeriodTestCase(1,2012,new DateTime(2012,1,1) ,new DateTime(2012,1,31)),
			new MonthPeriodTestCase(2,2012,new DateTime(2012,2,1) ,new DateTime(2012,2,29)),
			new MonthPeriodTestCase(3,2012,new DateTime(2012,3,1) ,new DateTime(2012,3,31)),
			new MonthPeriodTestCase(4,2012,new DateTime(2012,4,1) ,new DateTime(2012,4,30)),
			new MonthPeriodTestCase(5,2012,new DateTime(2012,5,1) ,new DateTime(2012,5,31)),
			new MonthPeriodTestCase(6,2012,new DateTime(2012,6,1) ,new DateTime(2012,6,30)),
			new MonthPeriodTestCase(7,2012,new DateTime(2012,7,1) ,new DateTime(2012,7,31)),
			new MonthPeriodTestCase(8,2012,new DateTime(2012,8,1) ,new DateTime(2012,8,31)),
			new MonthPeriodTestCase(9,2012,new DateTime(2012,9,1) ,new DateTime(2012,9,30)),
			new MonthPeriodTestCase(10,2012,new DateTime(2012,10,1) ,new DateTime(2012,10,31)),
			new MonthPeriodTestCase(11,2012,new DateTime(2012,11,1) ,new DateTime(2012,11,30)),
			new MonthPeriodTestCase(12,2012,new DateTime(2012,12,1) ,new DateTime(2012,12,31)),
			new MonthPeriodTestCase(1,2013,new DateTime(2013,1,1) ,new DateTime(2013,1,31)),
			new MonthPeriodTestCase(2,2013,new DateTime(2013,2,1) ,new DateTime(2013,2,28)),
			new MonthPeriodTestCase(3,2013,new DateTime(2013,3,1) ,new DateTime(2013,3,31)),
			new MonthPeriodTestCase(4,2013,new DateTime(2013,4,1) ,new DateTime(2013,4,30)),
			new MonthPeriodTestCase(5,2013,new DateTime(2013,5,1) ,new DateTime(2013,5,31)),
			new MonthPeriodTestCase(6,2013,new DateTime(2013,6,1) ,new DateTime(2013,6,30)),
			new MonthPeriodTestCase(7,2013,new DateTime(2013,7,1) ,new DateTime(2013,7,31)),
			new MonthPeriodTestCase(8,2013,new DateTime(2013,8,1) ,new DateTime(2013,8,31)),
			new MonthPeriodTestCase(9,2013,new DateTime(2013,9,1) ,new DateTime(2013,9,30)),
			new MonthPeriodTestCase(10,2013,new DateTime(2013,10,1) ,new DateTime(2013,10,31)),
			new MonthPeriodTestCase(11,2013,new DateTime(2013,11,1) ,new DateTime(2013,11,30)),
			new MonthPeriodTestCase(12,2013,new DateTime(2013,12,1) ,new DateTime(2013,12,31)),
			new MonthPeriodTestCase(1,2014,new DateTime(2014,1,1) ,new DateTime(2014,1,31)),
			new MonthPeriodTestCase(2,2014,new DateTime(2014,2,1) ,new DateTime(2014,2,28)),
			new MonthPeriodTestCase(3,2014,new DateTime(2014,3,1) ,new DateTime(2014,3,31)),
			new MonthPeriodTestCase(4,2014,new DateTime(2014,4,1) ,new DateTime(2014,4,30)),
			new MonthPeriodTestCase(5,2014,new DateTime(2014,5,1) ,new DateTime(2014,5,31)),
			new MonthPeriodTestCase(6,2014,new DateTime(2014,6,1) ,new DateTime(2014,6,30)),
			new MonthPeriodTestCase(7,2014,new DateTime(2014,7,1) ,new DateTime(2014,7,31)),
			new MonthPeriodTestCase(8,2014,new DateTime(2014,8,1) ,new DateTime(2014,8,31)),
			new MonthPeriodTestCase(9,2014,new DateTime(2014,9,1) ,new DateTime(2014,9,30)),
			new MonthPeriodTestCase(10,2014,new DateTime(2014,10,1) ,new DateTime(2014,10,31)),
			new MonthPeriodTestCase(11,2014,new DateTime(2014,11,1) ,new DateTime(2014,11,30)),
			new MonthPeriodTestCase(12,2014,new DateTime(2014,12,1) ,new DateTime(2014,12,31)),
			new MonthPeriodTestCase(1,2015,new DateTime(2015,1,1) ,new DateTime(2015,1,31)),
			new MonthPeriodTestCase(2,2015,new DateTime(2015,2,1) ,new DateTime(2015,2,28)),
			new MonthPeriodTestCase(3,2015,new DateTime(2015,3,1) ,new DateTime(2015,3,31)),
			new MonthPeriodTestCase(4,2015,new DateTime(2015,4,1) ,new DateTime(2015,4,30)),
			new MonthPeriodTestCase(5,2015,new DateTime(2015,5,1) ,new DateTime(2015,5,31)),
			new MonthPeriodTestCase(6,2015,new DateTime(2015,6,1) ,new DateTime(2015,6,30)),
			new MonthPeriodTestCase(7,2015,new DateTime(2015,7,1) ,new DateTime(2015,7,31)),
			new MonthPeriodTestCase(8,2015,new DateTime(2015,8,1) ,new DateTime(2015,8,31)),
			new MonthPeriodTestCase(9,2015,new DateTime(2015,9,1) ,new DateTime(2015,9,30)),
			new MonthPeriodTestCase(10,2015,new DateTime(2015,10,1) ,new DateTime(2015,10,31)),
			new MonthPeriodTestCase(11,2015,new DateTime(2015,11,1) ,new DateTime(2015,11,30)),
			new MonthPeriodTestCase(12,2015,new DateTime(2015,12,1) ,new DateTime(2015,12,31)),
			new MonthPeriodTestCase(1,2016,new DateTime(2016,1,1) ,new DateTime(2016,1,31)),
			new MonthPeriodTestCase(2,2016,new DateTime(2016,2,1) ,new DateTime(2016,2,29)),
			new MonthPeriodTestCase(3,2016,new DateTime(2016,3,1) ,new DateTime(2016,3,31)),
			new MonthPeriodTestCase(4,2016,new DateTime(2016,4,1) ,new DateTime(2016,4,30)),
			new MonthPeriodTestCase(5,2016,new DateTime(2016,5,1) ,new DateTime(2016,5,31)),
			new MonthPeriodTestCase(6,2016,new DateTime(2016,6,1) ,new DateTime(2016,6,30)),
			new MonthPeriodTestCase(7,2016,new DateTime(2016,7,1) ,new DateTime(2016,7,31)),
			new MonthPeriodTestCase(8,2016,new DateTime(2016,8,1) ,new DateTime(2016,8,31)),
			new MonthPeriodTestCase(9,2016,new DateTime(2016,9,1) ,new DateTime(2016,9,30)),
			new MonthPeriodTestCase(10,2016,new DateTime(2016,10,1) ,new DateTime(2016,10,31)),
			new MonthPeriodTestCase(11,2016,new DateTime(2016,11,1) ,new DateTime(2016,11,30)),
			new MonthPeriodTestCase(12,2016,new DateTime(2016,12,1) ,new DateTime(2016,12,31)),
			new MonthPeriodTestCase(2,1984,new DateTime(1984,2,1) ,new DateTime(1984,2,29)),
			new MonthPeriodTestCase(2,1988,new DateTime(1988,2,1) ,new DateTime(1988,2,29)),
			new MonthPeriodTestCase(2,1992,new DateTime(1992,2,1) ,new DateTime(1992,2,29)),
			new MonthPeriodTestCase(2,1996,new DateTime(1996,2,1) ,new DateTime(1996,2,29)),
			new MonthPeriodTestCase(2,2000,new DateTime(2000,2,1) ,new DateTime(2000,2,29)),
			new MonthPeriodTestCase(2,2004,new DateTime(2004,2,1) ,new DateTime(2004,2,29)),
			new MonthPeriodTestCase(2,2008,new DateTime(2008,2,1) ,new DateTime(2008,2,29)),
			new MonthPeriodTestCase(2,2012,new DateTime(2012,2,1) ,new DateTime(2012,2,29)),
			new MonthPeriodTestCase(2,2016,new DateTime(2016,2,1) ,new DateTime(2016,2,29)),
			new MonthPeriodTestCase(2,2020,new DateTime(2020,2,1) ,new DateTime(2020,2,29)),
			new MonthPeriodTestCase(2,2024,new DateTime(2024,2,1) ,new DateTime(2024,2,29)),
		};
		/// <summary>
		/// Auflistung der getesteten MonthPeriodTestCases2
		/// </summary>
		private static MonthPeriodTestCase2[] MonthPeriodTestCases2 = {
			// Datum Monat Jahr
			new MonthPeriodTestCase2(new DateTime(2009,11,30),11,2009),
			new MonthPeriodTestCase2(new DateTime(2009,12,31),12,2009),
			new MonthPeriodTestCase2(new DateTime(2010,01,01),1,2010),
			new MonthPeriodTestCase2(new DateTime(2010,02,02),2,2010),
			new MonthPeriodTestCase2(new DateTime(2010,03,03),3,2010),
			new MonthPeriodTestCase2(new DateTime(2010,04,04),4,2010),
			new MonthPeriodTestCase2(new DateTime(2010,05,05),5,2010),
			new MonthPeriodTestCase2(new DateTime(2010,06,06),6,2010),
			new MonthPeriodTestCase2(new DateTime(2010,07,07),7,2010),
			new MonthPeriodTestCase2(new DateTime(2010,08,08),8,2010),
			new MonthPeriodTestCase2(new DateTime(2010,09,09),9,2010),
			new MonthPeriodTestCase2(new DateTime(2010,10,10),10,2010),
			new MonthPeriodTestCase2(new DateTime(2010,11,11),11,2010),
			new MonthPeriodTestCase2(new DateTime(2010,12,12),12,2010),
			new MonthPeriodTestCase2(new DateTime(2011,01,13),1,2011),
			new MonthPeriodTestCase2(new DateTime(2011,02,14),2,2011),
			new MonthPeriodTestCase2(new DateTime(2011,03,15),3,2011),
			new MonthPeriodTestCase2(new DateTime(2011,04,16),4,2011),
			new MonthPeriodTestCase2(new DateTime(2011,05,17),5,2011),
			new MonthPeriodTestCase2(new DateTime(2011,06,18),6,2011),
			new MonthPeriodTestCase2(new DateTime(2011,07,19),7,2011),
			new MonthPeriodTestCase2(new DateTime(2011,08,20),8,2011),
			new MonthPeriodTestCase2(new DateTime(2011,09,21),9,2011),
			new MonthPeriodTestCase2(new DateTime(2011,10,22),10,2011),
			new MonthPeriodTestCase2(new DateTime(2011,11,23),11,2011),
			new MonthPeriodTestCase2(new DateTime(2011,12,24),12,2011),
			new MonthPeriodTestCase2(new DateTime(2012,01,28),1,2012),
			new MonthPeriodTestCase2(new DateTime(2012,02,29),2,2012),
			new MonthPeriodTestCase2(new DateTime(2012,03,31),3,2012),
			new MonthPeriodTestCase2(new DateTime(2012,04,30),4,2012),
			new MonthPeriodTestCase2(new DateTime(2012,05,31),5,2012),
			new MonthPeriodTestCase2(new DateTime(2012,06,30),6,2012),
			new MonthPeriodTestCase2(new DateTime(2012,07,31),7,2012),
			new MonthPeriodTestCase2(new DateTime(2012,08,31),8,2012),
			new MonthPeriodTestCase2(new DateTime(2012,09,30),9,2012),
			new MonthPeriodTestCase2(new DateTime(2012,10,31),10,2012),
			new MonthPeriodTestCase2(new DateTime(2012,11,30),11,2012),
			new MonthPeriodTestCase2(new DateTime(2012,12,31),12,2012),
			new MonthPeriodTestCase2(new DateTime(2013,01,01),1,2013),
			new MonthPeriodTestCase2(new DateTime(2013,01,02),1,2013),
		};
		/// <summary>
		/// Auflistung der getesteten MonthPeriodTestCases3
		/// </summary>
		private static MonthPeriodTestCase3[] MonthPeriodTestCases3 = {
			// Previous Month Betrachteter Monat Next Month
			new MonthPeriodTestCase3(new MonthPeriod(11,2009),new MonthPeriod(12,2009),new MonthPeriod(1,2010)),
			new MonthPeriodTestCase3(new MonthPeriod(12,2009),new MonthPeriod(1,2010),new MonthPeriod(2,2010)),
			new MonthPeriodTestCase3(new MonthPeriod(1,2010),new MonthPeriod(2,2010),new MonthPeriod(3,2010)),
			new MonthPeriodTestCase3(new MonthPeriod(2,2010),new MonthPeriod(3,2010),new MonthPeriod(4,2010)),
			new MonthPeriodTestCase3(new MonthPeriod(3,2010),new MonthPeriod(4,2010),new MonthPeriod(5,2010)),
			new MonthPeriodTestCase3(new MonthPeriod(4,2010),new MonthPeriod(5,2010),new MonthPeriod(6,2010)),
			new MonthPeriodTestCase3(new MonthPeriod(5,2010),new MonthPeriod(6,2010),new MonthPeriod(7,2010)),
			new MonthPeriodTestCase3(new MonthPeriod(6,2010),new MonthPeriod(7,2010),new MonthPeriod(8,2010)),
			new MonthPeriodTestCase3(new MonthPeriod(7,2010),new MonthPeriod(8,2010),new MonthPeriod(9,2010)),
			new MonthPeriodTestCase3(new MonthPeriod(8,2010),new MonthPeriod(9,2010),new MonthPeriod(10,2010)),
			new MonthPeriodTestCase3(new MonthPeriod(9,2010),new MonthPeriod(10,2010),new MonthPeriod(11,2010)),
			new MonthPeriodTestCase3(new MonthPeriod(10,2010),new MonthPeriod(11,2010),new MonthPeriod(12,2010)),
			new MonthPeriodTestCase3(new MonthPeriod(11,2010),new MonthPeriod(12,2010),new MonthPeriod(1,2011)),
			new MonthPeriodTestCase3(new MonthPeriod(12,2010),new MonthPeriod(1,2011),new MonthPeriod(2,2011)),
			new MonthPeriodTestCase3(new MonthPeriod(1,2011),new MonthPeriod(2,2011),new MonthPeriod(3,2011)),
			new MonthPeriodTestCase3(new MonthPeriod(2,2011),new MonthPeriod(3,2011),new MonthPeriod(4,2011)),
			new MonthPeriodTestCase3(new MonthPeriod(3,2011),new MonthPeriod(4,2011),new MonthPeriod(5,2011)),
			new MonthPeriodTestCase3(new MonthPeriod(4,2011),new MonthPeriod(5,2011),new MonthPeriod(6,2011)),
			new MonthPeriodTestCase3(new MonthPeriod(5,2011),new MonthPeriod(6,2011),new MonthPeriod(7,2011)),
			new MonthPeriodTestCase3(new MonthPeriod(6,2011),new MonthPeriod(7,2011),new MonthPeriod(8,2011)),
			new MonthPeriodTestCase3(new MonthPeriod(7,2011),new MonthPeriod(8,2011),new MonthPeriod(9,2011)),
			new MonthPeriodTestCase3(new MonthPeriod(8,2011),new MonthPeriod(9,2011),new MonthPeriod(10,2011)),
			new MonthPeriodTestCase3(new MonthPeriod(9,2011),new MonthPeriod(10,2011),new MonthPeriod(11,2011)),
			new MonthPeriodTestCase3(new MonthPeriod(10,2011),new MonthPeriod(11,2011),new MonthPeriod(12,2011)),
			new MonthPeriodTestCase3(new MonthPeriod(11,2011),new MonthPeriod(12,2011),new MonthPeriod(1,2012)),
			new MonthPeriodTestCase3(new MonthPeriod(12,2011),new MonthPeriod(1,2012),new MonthPeriod(2,2012)),
			new MonthPeriodTestCase3(new MonthPeriod(1,2012),new MonthPeriod(2,2012),new MonthPeriod(3,2012)),
			new MonthPeriodTestCase3(new MonthPeriod(2,2012),new MonthPeriod(3,2012),new MonthPeriod(4,2012)),
			new MonthPeriodTestCase3(new MonthPeriod(3,2012),new MonthPeriod(4,2012),new MonthPeriod(5,2012)),
			new MonthPeriodTestCase3(new MonthPeriod(4,2012),new MonthPeriod(5,2012),new MonthPeriod(6,2012)),
			new MonthPeriodTestCase3(new MonthPeriod(5,2012),new MonthPeriod(6,2012),new MonthPeriod(7,2012)),
			new MonthPeriodTestCase3(new MonthPeriod(6,2012),new MonthPeriod(7,2012),new MonthPeriod(8,2012)),
			new MonthPeriodTestCase3(new MonthPeriod(7,2012),new MonthPeriod(8,2012),new MonthPeriod(9,2012)),
			new MonthPeriodTestCase3(new MonthPeriod(8,2012),new MonthPeriod(9,2012),new MonthPeriod(10,2012)),
			new MonthPeriodTestCase3(new MonthPeriod(9,2012),new MonthPeriod(10,2012),new MonthPeriod(11,2012)),
			new MonthPeriodTestCase3(new MonthPeriod(10,2012),new MonthPeriod(11,2012),new MonthPeriod(12,2012)),
			new MonthPeriodTestCase3(new MonthPeriod(11,2012),new MonthPeriod(12,2012),new MonthPeriod(1,2013)),
			new MonthPeriodTestCase3(new MonthPeriod(12,2012),new MonthPeriod(1,2013),new MonthPeriod(2,2013)),
			new MonthPeriodTestCase3(new MonthPeriod(1,2013),new MonthPeriod(2,2013),new MonthPeriod(3,2013)),
			new MonthPeriodTestCase3(new MonthPeriod(2,2013),new MonthPeriod(3,2013),new MonthPeriod(4,2013)),
			new MonthPeriodTestCase3(new MonthPeriod(3,2013),new MonthPeriod(4,2013),new MonthPeriod(5,2013)),
			new MonthPeriodTestCase3(new MonthPeriod(4,2013),new MonthPeriod(5,2013),new MonthPeriod(6,2013)),
			new MonthPeriodTestCase3(new MonthPeriod(5,2013),new MonthPeriod(6,2013),new MonthPeriod(7,2013)),
			new MonthPeriodTestCase3(new MonthPeriod(6,2013),new MonthPeriod(7,2013),new MonthPeriod(8,2013)),
			new MonthPeriodTestCase3(new MonthPeriod(7,2013),new MonthPeriod(8,2013),new MonthPeriod(9,2013)),
			new MonthPeriodTestCase3(new MonthPeriod(8,2013),new MonthPeriod(9,2013),new MonthPeriod(10,2013)),
			new MonthPeriodTestCase3(new MonthPeriod(9,2013),new MonthPeriod(10,2013),new MonthPeriod(11,2013)),
			new MonthPeriodTestCase3(new MonthPeriod(10,2013),new MonthPeriod(11,2013),new MonthPeriod(12,2013)),
			new MonthPeriodTestCase3(new MonthPeriod(11,2013),new MonthPeriod(12,2013),new MonthPeriod(1,2014)),
		};
		/// <summary>
		/// Auflistung der getesteten MonthPeriodTestCases4
		/// </summary>
		private static MonthPeriodTestCase4[] MonthPeriodTestCases4 = {
			new MonthPeriodTestCase4("12/2009",new MonthPeriod(12,2009)),
			new MonthPeriodTestCase4("1/2010",new MonthPeriod(1,2010)),
			new MonthPeriodTestCase4("2/2010",new MonthPeriod(2,2010)),
			new MonthPeriodTestCase4("3/2010",new MonthPeriod(3,2010)),
			new MonthPeriodTestCase4("4/2010",new MonthPeriod(4,2010)),
			new MonthPeriodTestCase4("5/2010",new MonthPeriod(5,2010)),
			new MonthPeriodTestCase4("6/2010",new MonthPeriod(6,2010)),
			new MonthPeriodTestCase4("7/2010",new MonthPeriod(7,2010)),
			new MonthPeriodTestCase4("8/2010",new MonthPeriod(8,2010)),
			new MonthPeriodTestCase4("9/2010",new MonthPeriod(9,2010)),
			new MonthPeriodTestCase4("10/2010",new MonthPeriod(10,2010)),
			new MonthPeriodTestCase4("11/2010",new MonthPeriod(11,2010)),
			new MonthPeriodTestCase4("12/2010",new MonthPeriod(12,2010)),
			new MonthPeriodTestCase4("01/2011",new MonthPeriod(1,2011)),
			new MonthPeriodTestCase4("02/2011",new MonthPeriod(2,2011)),
			new MonthPeriodTestCase4("03/2011",new MonthPeriod(3,2011)),
			new MonthPeriodTestCase4("04/2011",new MonthPeriod(4,2011)),
			new MonthPeriodTestCase4("05/2011",new MonthPeriod(5,2011)),
			new MonthPeriodTestCase4("06/2011",new MonthPeriod(6,2011)),
			new MonthPeriodTestCase4("07/2011",new MonthPeriod(7,2011)),
			new MonthPeriodTestCase4("08/2011",new MonthPeriod(8,2011)),
			new MonthPeriodTestCase4("09/2011",new MonthPeriod(9,2011)),
			new MonthPeriodTestCase4("10/2011",new MonthPeriod(10,2011)),
			new MonthPeriodTestCase4("11/2011",new MonthPeriod(11,2011)),
			new MonthPeriodTestCase4("12/2011",new MonthPeriod(12,2011)),
			new MonthPeriodTestCase4("1/2012",new MonthPeriod(1,2012)),
			new MonthPeriodTestCase4("2/2012",new MonthPeriod(2,2012)),
			new MonthPeriodTestCase4("3/2012",new MonthPeriod(3,2012)),
			new MonthPeriodTestCase4("4/2012",new MonthPeriod(4,2012)),
			new MonthPeriodTestCase4("5/2012",new MonthPeriod(5,2012)),
			new MonthPeriodTestCase4("6/2012",new MonthPeriod(6,2012)),
			new MonthPeriodTestCase4("7/2012",new MonthPeriod(7,2012)),
			new MonthPeriodTestCase4("8/2012",new MonthPeriod(8,2012)),
			new MonthPeriodTestCase4("9/2012",new MonthPeriod(9,2012)),
			new MonthPeriodTestCase4("10/2012",new MonthPeriod(10,2012)),
			new MonthPeriodTestCase4("11/2012",new MonthPeriod(11,2012)),
			new MonthPeriodTestCase4("12/2012",new MonthPeriod(12,2012)),
			new MonthPeriodTestCase4("01/2013",new MonthPeriod(1,2013)),
			new MonthPeriodTestCase4("02/2013",new MonthPeriod(2,2013)),
			new MonthPeriodTestCase4("03/2013",new MonthPeriod(3,2013)),
			new MonthPeriodTestCase4("04/2013",new MonthPeriod(4,2013)),
			new MonthPeriodTestCase4("05/2013",new MonthPeriod(5,2013)),
			new MonthPeriodTestCase4("06/2013",new MonthPeriod(6,2013)),
			new MonthPeriodTestCase4("07/2013",new MonthPeriod(7,2013)),
			new MonthPeriodTestCase4("08/2013",new MonthPeriod(8,2013)),
			new MonthPeriodTestCase4("09/2013",new MonthPeriod(9,2013)),
			new MonthPeriodTestCase4("10/2013",new MonthPeriod(10,2013)),
			new MonthPeriodTestCase4("11/2013",new MonthPeriod(11,2013)),
			new MonthPeriodTestCase4("12/2013",new MonthPeriod(12,2013)),
			new MonthPeriodTestCase4("",MonthPeriod.Empty),
			new MonthPeriodTestCase4(null,MonthPeriod.Empty),
			new MonthPeriodTestCase4("ABC",MonthPeriod.Empty),
			new MonthPeriodTestCase4("2013/4",MonthPeriod.Empty),
			new MonthPeriodTestCase4("0/2011",MonthPeriod.Empty),
			new MonthPeriodTestCase4("13/2011",MonthPeriod.Empty),
			new MonthPeriodTestCase4("4/0",MonthPeriod.Empty),
			new MonthPeriodTestCase4("4/4",new MonthPeriod(4,4)),
		};
		#endregion
		#region WeekPeriodTests
		/// <summary>
		/// Tests WeekPeriod in the same four passes. The expected data follow ISO 8601 week
		/// numbering: weeks run Monday to Sunday and week 1 contains the year's first Thursday.
		/// Week 1 can therefore start in December, as week 1 of 2009 starts on 29 December 2008.
		/// </summary>
		[Test]
		public void TestWeekPeriod()
		{
			DateTime firstDate;
			DateTime lastDate;
			foreach( WeekPeriodTestCase testCase in WeekPeriodTestCases )
			{
				// The table includes the 53-week years 2009 and 2015, whose week 53 ends on 3
				// January of the next calendar year. It also includes week 1 of 2013 and 2014,
				// which begin on 31 December and 30 December.
				firstDate = WeekPeriod.GetFirstDate(testCase.Week,testCase.Year);
				lastDate = WeekPeriod.GetLastDate(testCase.Week,testCase.Year);
				Assert.That(firstDate,Is.EqualTo(testCase.FirstDate),$"GetFirstDate KW {testCase.Week}{'/'}{testCase.Year}: {firstDate} != {testCase.FirstDate}");
				Assert.That(lastDate,Is.EqualTo(testCase.LastDate),$"GetLastDate KW {testCase.Week}{'/'}{testCase.Year}: {lastDate} != {testCase.LastDate}");
				WeekPeriod weekPeriod = new WeekPeriod(testCase.Week,testCase.Year);
				firstDate = weekPeriod.FirstDate;
				lastDate = weekPeriod.LastDate;
				Assert.That(firstDate,Is.EqualTo(testCase.FirstDate),$"GetFirstDate KW {testCase.Week}{'/'}{testCase.Year}: {firstDate} != {testCase.FirstDate}");
				Assert.That(lastDate,Is.EqualTo(testCase.LastDate),$"GetLastDate KW {testCase.Week}{'/'}{testCase.Year}: {lastDate} != {testCase.LastDate}");
			}
			foreach( WeekPeriodTestCase2 testCase in WeekPeriodTestCases2 )
			{
				// GetWeekNo is checked only for the week number. The week-based year is checked on
				// the instance, where 3 January 2010 must report week 53 of 2009 and 31 December
				// 2012 week 1 of 2013, so Year can differ from Date.Year.
				int week = WeekPeriod.GetWeekNo(testCase.Date);
				Assert.AreEqual(week,testCase.Week,$"GetWeekNo KW {testCase.Week}{'/'}{testCase.Year}: {week} != {testCase.Week}");
				WeekPeriod weekPeriod = new WeekPeriod(testCase.Date);
				week = weekPeriod.WeekNo;
				int year = weekPeriod.Year;
				Assert.AreEqual(week,testCase.Week,$"GetWeekNo KW {testCase.Week}{'/'}{testCase.Year}: {week} != {testCase.Week}");
				Assert.AreEqual(year,testCase.Year,$"GetWeekNo KW {testCase.Week}{'/'}{testCase.Year}: {year} != {testCase.Year}");
			}
			foreach( WeekPeriodTestCase3 testCase in WeekPeriodTestCases3 )
			{
				// Stepping must know how many weeks each year has. Week 1 of 2010 is preceded by
				// 53/2009, but week 1 of 2011 by 52/2010, and 53/2015 is followed by 1/2016.
				var previousWeek = testCase.Week.PreviousWeekPeriod;
				var nextWeek = testCase.Week.NextWeekPeriod;
				Assert.That(previousWeek,Is.EqualTo(testCase.PreviousWeek),$"PreviousWeek: {previousWeek} != {testCase.PreviousWeek}");
				Assert.That(nextWeek,Is.EqualTo(testCase.NextWeek),$"NextWeek: {nextWeek} != {testCase.NextWeek}");
			}
			foreach (WeekPeriodTestCase4 testCase in WeekPeriodTestCases4)
			{
				// The week is Key and the year Value. 53/2009 must parse, while 54/2019, 0/2013,
				// empty, null, non-numeric and year-first text must give WeekPeriod.Empty. 4/4
				// must parse as week 4 of year 4.
				KeyValuePair<int,int> weekYear = WeekPeriod.GetWeekYear(testCase.Text);
				int week = weekYear.Key;
				int year = weekYear.Value;
				Assert.AreEqual(week,testCase.Week.WeekNo,$"GetWeekYear: {week} != {testCase.Week.WeekNo}");
				Assert.AreEqual(year,testCase.Week.Year,$"GetWeekYear: {year} != {testCase.Week.Year}");
				WeekPeriod weekPeriod = new WeekPeriod(testCase.Text);
				Assert.That(weekPeriod,Is.EqualTo(testCase.Week),$"Konstruktor: {weekPeriod} != {testCase.Week}");
				firstDate = WeekPeriod.GetFirstDate(testCase.Text);
				Assert.That(firstDate,Is.EqualTo(weekPeriod.FirstDate),$"GetFirstDate: {firstDate} != {weekPeriod.FirstDate}");
				lastDate = WeekPeriod.GetLastDate(testCase.Text);
				Assert.That(lastDate,Is.EqualTo(weekPeriod.LastDate),$"GetLastDate: {lastDate} != {weekPeriod.LastDate}");
			}
		}
		/// <summary>
		/// Auflistung der getesteten WeekPeriods
		/// </summary>
		private static WeekPeriodTestCase[] WeekPeriodTestCases = {
			// KW Jahr Erster Tag	Letzter Tag
			new WeekPeriodTestCase( 1, 2009,new DateTime(2008,12,29),new DateTime(2009,1,4)),
			new WeekPeriodTestCase(53, 2009,new DateTime(2009,12,28),new DateTime(2010,1,3)	),
			new WeekPeriodTestCase( 1, 2010,new DateTime(2010,1,4)	,new DateTime(2010,1,10)),
			new WeekPeriodTestCase( 2, 2010,new DateTime(2010,1,11)	,new DateTime(2010,1,17)),
			new WeekPeriodTestCase( 3, 2010,new DateTime(2010,1,18)	,new DateTime(2010,1,24)),
			new WeekPeriodTestCase( 4, 2010,new DateTime(2010,1,25)	,new DateTime(2010,1,31)),
			new WeekPeriodTestCase( 5, 2010,new DateTime(2010,2,1)	,new DateTime(2010,2,7)	),
			new WeekPeriodTestCase( 6, 2010,new DateTime(2010,2,8)	,new DateTime(2010,2,14)),
			new WeekPeriodTestCase( 7, 2010,new DateTime(2010,2,15)	,new DateTime(2010,2,21)),
			new WeekPeriodTestCase( 8, 2010,new DateTime(2010,2,22)	,new DateTime(2010,2,28)),
			new WeekPeriodTestCase( 9, 2010,new DateTime(2010,3,1)	,new DateTime(2010,3,7)	),
			new WeekPeriodTestCase(10, 2010,new DateTime(2010,3,8)	,new DateTime(2010,3,14)),
			new WeekPeriodTestCase(11, 2010,new DateTime(2010,3,15)	,new DateTime(2010,3,21)),
			new WeekPeriodTestCase(12, 2010,new DateTime(2010,3,22)	,new DateTime(2010,3,28)),
			new WeekPeriodTestCase(13, 2010,new DateTime(2010,3,29)	,new DateTime(2010,4,4)	),
			new WeekPeriodTestCase(14, 2010,new DateTime(2010,4,5)	,new DateTime(2010,4,11)),
			new WeekPeriodTestCase(15, 2010,new DateTime(2010,4,12)	,new DateTime(2010,4,18)),
			new WeekPeriodTestCase(16, 2010,new DateTime(2010,4,19)	,new DateTime(2010,4,25)),
			new WeekPeriodTestCase(17, 2010,new DateTime(2010,4,26)	,new DateTime(2010,5,2)	),
			new WeekPeriodTestCase(18, 2010,new DateTime(2010,5,3)	,new DateTime(2010,5,9)	),
			new WeekPeriodTestCase(19, 2010,new DateTime(2010,5,10)	,new DateTime(2010,5,16)),
			new WeekPeriodTestCase(20, 2010,new DateTime(2010,5,17)	,new DateTime(2010,5,23)),
			new WeekPeriodTestCase(21, 2010,new DateTime(2010,5,24)	,new DateTime(2010,5,30)),
			new WeekPeriodTestCase(22, 2010,new DateTime(2010,5,31)	,new DateTime(2010,6,6)	),
			new WeekPeriodTestCase(23, 2010,new DateTime(2010,6,7)	,new DateTime(2010,6,13)),
			new WeekPeriodTestCase(24, 2010,new DateTime(2010,6,14)	,new DateTime(2010,6,20)),
			new WeekPeriodTestCase(25, 2010,new DateTime(2010,6,21)	,new DateTime(2010,6,27)),
			new WeekPeriodTestCase(26, 2010,new DateTime(2010,6,28)	,new DateTime(2010,7,4)	),
			new WeekPeriodTestCase(27, 2010,new DateTime(2010,7,5)	,new DateTime(2010,7,11)),
			new WeekPeriodTestCase(28, 2010,new DateTime(2010,7,12)	,new DateTime(2010,7,18)),
			new WeekPeriodTestCase(29, 2010,new DateTime(2010,7,19)	,new DateTime(2010,7,25)),
			new WeekPeriodTestCase(30, 2010,new DateTime(2010,7,26)	,new DateTime(2010,8,1)	),
			new WeekPeriodTestCase(31, 2010,new DateTime(2010,8,2)	,new DateTime(2010,8,8)	),
			new WeekPeriodTestCase(32, 2010,new DateTime(2010,8,9)	,new DateTime(2010,8,15)),
			new WeekPeriodTestCase(33, 2010,new DateTime(2010,8,16)	,new DateTime(2010,8,22)),
			new WeekPeriodTestCase(34, 2010,new DateTime(2010,8,23)	,new DateTime(2010,8,29)),
			new WeekPeriodTestCase(35, 2010,new DateTime(2010,8,30)	,new DateTime(2010,9,5)	),
			new WeekPeriodTestCase(36, 2010,new DateTime(2010,9,6)	,new DateTime(2010,9,12)),
			new WeekPeriodTestCase(37, 2010,new DateTime(2010,9,13)	,new DateTime(2010,9,19)),
			new WeekPeriodTestCase(38, 2010,new DateTime(2010,9,20)	,new DateTime(2010,9,26)),
			new WeekPeriodTestCase(39, 2010,new DateTime(2010,9,27)	,new DateTime(2010,10,3)),
			new WeekPeriodTestCase(40, 2010,new DateTime(2010,10,4)	,new DateTime(2010,10,10)),
			new WeekPeriodTestCase(41, 2010,new DateTime(2010,10,11)	,new DateTime(2010,10,17)),
			new WeekPeriodTestCase(42, 2010,new DateTime(2010,10,18)	,new DateTime(2010,10,24)),
			new WeekPeriodTestCase(43, 2010,new DateTime(2010,10,25)	,new DateTime(2010,10,31)),
			new WeekPeriodTestCase(44, 2010,new DateTime(2010,11,1)	,new DateTime(2010,11,7)	),
			new WeekPeriodTestCase(45, 2010,new DateTime(2010,11,8)	,new DateTime(2010,11,14)),
			new WeekPeriodTestCase(46, 2010,new DateTime(2010,11,15)	,new DateTime(2010,11,21)),
			new WeekPeriodTestCase(47, 2010,new DateTime(2010,11,22)	,new DateTime(2010,11,28)),
			new WeekPeriodTestCase(48, 2010,new DateTime(2010,11,29)	,new DateTime(2010,12,5)	),
			new WeekPeriodTestCase(49, 2010,new DateTime(2010,12,6)	,new DateTime(2010,12,12)	),
			new WeekPeriodTestCase(50, 2010,new DateTime(2010,12,13)	,new DateTime(2010,12,19)	),
			new WeekPeriodTestCase(51, 2010,new DateTime(2010,12,20)	,new DateTime(2010,12,26)	),
			new WeekPeriodTestCase(52, 2010,new DateTime(2010,12,27)	,new DateTime(2011,1,2)		),
			new WeekPeriodTestCase( 1, 2011,new DateTime(2011,1,3)	,new DateTime(2011,1,9)	),
			new WeekPeriodTestCase(52, 2011,new DateTime(2011,12,26)	,new DateTime(2012,1,1)	),
			new WeekPeriodTestCase( 1, 2012,new DateTime(2012,1,2)	,new DateTime(2012,1,8)	),
			new WeekPeriodTestCase(52, 2012,new DateTime(2012,12,24)	,new DateTime(2012,12,30)	),
			new WeekPeriodTestCase( 1, 2013,new DateTime(2012,12,31)	,new DateTime(2013,1,6)	),
			new WeekPeriodTestCase(52, 2013,new DateTime(2013,12,23)	,new DateTime(2013,12,29)	),
			new WeekPeriodTestCase( 1, 2014,new DateTime(2013,12,30)	,new DateTime(2014,1,5)	),
			new WeekPeriodTestCase(52, 2014,new DateTime(2014,12,22)	,new DateTime(2014,12,28)	),
			new WeekPeriodTestCase( 1, 2015,new DateTime(2014,12,29)	,new DateTime(2015,1,4)	),
			new WeekPeriodTestCase(53, 2015,new DateTime(2015,12,28)	,new DateTime(2016,1,3)	),
		};
		/// <summary>
		/// Auflistung der getesteten WeekPeriodTestCases2
		/// </summary>
		private static WeekPeriodTestCase2[] WeekPeriodTestCases2 = {
			// Datum			       KW Jahr
			new WeekPeriodTestCase2(new DateTime(2008,12,29), 1,2009	),
			new WeekPeriodTestCase2(new DateTime(2008,12,31), 1,2009	),
			new WeekPeriodTestCase2(new DateTime(2009,1,4)	 , 1,2009		),
			new WeekPeriodTestCase2(new DateTime(2009,12,28),53,2009	),
			new WeekPeriodTestCase2(new DateTime(2009,12,31),53,2009	),
			new WeekPeriodTestCase2(new DateTime(2010,1,3)	 ,53,2009		),
			new WeekPeriodTestCase2(new DateTime(2010,1,4)	 , 1,2010		),
			new WeekPeriodTestCase2(new DateTime(2010,1,10)	 , 1,2010		),
			new WeekPeriodTestCase2(new DateTime(2010,1,11)	 , 2,2010		),
			new WeekPeriodTestCase2(new DateTime(2010,1,17)	 , 2,2010		),
			new WeekPeriodTestCase2(new DateTime(2010,1,18)	 , 3,2010		),
			new WeekPeriodTestCase2(new DateTime(2010,1,24)	 , 3,2010		),
			new WeekPeriodTestCase2(new DateTime(2010,1,25)	 , 4,2010		),
			new WeekPeriodTestCase2(new DateTime(2010,1,31)	 , 4,2010		),
			new WeekPeriodTestCase2(new DateTime(2010,12,13),50,2010	),
			new WeekPeriodTestCase2(new DateTime(2010,12,19),50,2010	),
			new WeekPeriodTestCase2(new DateTime(2010,12,20),51,2010	),
			new WeekPeriodTestCase2(new DateTime(2010,12,26),51,2010	),
			new WeekPeriodTestCase2(new DateTime(2010,12,27),52,2010	),
			new WeekPeriodTestCase2(new DateTime(2011,1,2)	 ,52,2010		),
			new WeekPeriodTestCase2(new DateTime(2011,1,3)	 , 1,2011		),
			new WeekPeriodTestCase2(new DateTime(2011,1,9)	 , 1,2011		),
			new WeekPeriodTestCase2(new DateTime(2011,12,26),52,2011	),
			new WeekPeriodTestCase2(new DateTime(2012,1,1)	 ,52,2011		),
			new WeekPeriodTestCase2(new DateTime(2012,1,2)	 , 1,2012		),
			new WeekPeriodTestCase2(new DateTime(2012,1,8)	 , 1,2012		),
			new WeekPeriodTestCase2(new DateTime(2012,12,24),52,2012	),
			new WeekPeriodTestCase2(new DateTime(2012,12,30),52,2012	),
			new WeekPeriodTestCase2(new DateTime(2012,12,31), 1,2013	),
			new WeekPeriodTestCase2(new DateTime(2013,1,6)	 , 1,2013		),
			new WeekPeriodTestCase2(new DateTime(2013,12,23),52,2013	),
			new WeekPeriodTestCase2(new DateTime(2013,12,29),52,2013	),
			new WeekPeriodTestCase2(new DateTime(2013,12,30), 1,2014	),
			new WeekPeriodTestCase2(new DateTime(2014,1,5)	 , 1,2014		),
			new WeekPeriodTestCase2(new DateTime(2014,12,22),52,2014	),
			new WeekPeriodTestCase2(new DateTime(2014,12,28),52,2014	),
			new WeekPeriodTestCase2(new DateTime(2014,12,29), 1,2015	),
			new WeekPeriodTestCase2(new DateTime(2015,1,4)	 , 1,2015		),
			new WeekPeriodTestCase2(new DateTime(2015,12,28),53,2015	),
			new WeekPeriodTestCase2(new DateTime(2016,1,3)	 ,53,2015		),
		};
		/// <summary>
		/// Auflistung der getesteten WeekPeriodTestCases3
		/// </summary>
		private static WeekPeriodTestCase3[] WeekPeriodTestCases3 = {
			// Previous Week Betrachtete Woche Next Week
			new WeekPeriodTestCase3(new WeekPeriod(52,2009),new WeekPeriod(53,2009),new WeekPeriod(1,2010)),
			new WeekPeriodTestCase3(new WeekPeriod(53,2009),new WeekPeriod(1,2010),new WeekPeriod(2,2010)),
			new WeekPeriodTestCase3(new WeekPeriod(1,2010),new WeekPeriod(2,2010),new WeekPeriod(3,2010)),
			new WeekPeriodTestCase3(new WeekPeriod(2,2010),new WeekPeriod(3,2010),new WeekPeriod(4,2010)),
			new WeekPeriodTestCase3(new WeekPeriod(21,2010),new WeekPeriod(22,2010),new WeekPeriod(23,2010)),
			new WeekPeriodTestCase3(new WeekPeriod(48,2010),new WeekPeriod(49,2010),new WeekPeriod(50,2010)),
			new WeekPeriodTestCase3(new WeekPeriod(49,2010),new WeekPeriod(50,2010),new WeekPeriod(51,2010)),
			new WeekPeriodTestCase3(new WeekPeriod(51,2010),new WeekPeriod(52,2010),new WeekPeriod(1,2011)),
			new WeekPeriodTestCase3(new WeekPeriod(52,2010),new WeekPeriod(1,2011),new WeekPeriod(2,2011)),
			new WeekPeriodTestCase3(new WeekPeriod(1,2011),new WeekPeriod(2,2011),new WeekPeriod(3,2011)),
			new WeekPeriodTestCase3(new WeekPeriod(2,2011),new WeekPeriod(3,2011),new WeekPeriod(4,2011)),
			new WeekPeriodTestCase3(new WeekPeriod(21,2011),new WeekPeriod(22,2011),new WeekPeriod(23,2011)),
			new WeekPeriodTestCase3(new WeekPeriod(48,2011),new WeekPeriod(49,2011),new WeekPeriod(50,2011)),
			new WeekPeriodTestCase3(new WeekPeriod(49,2011),new WeekPeriod(50,2011),new WeekPeriod(51,2011)),
			new WeekPeriodTestCase3(new WeekPeriod(51,2011),new WeekPeriod(52,2011),new WeekPeriod(1,2012)),
			new WeekPeriodTestCase3(new WeekPeriod(52,2011),new WeekPeriod(1,2012),new WeekPeriod(2,2012)),
			new WeekPeriodTestCase3(new WeekPeriod(1,2012),new WeekPeriod(2,2012),new WeekPeriod(3,2012)),
			new WeekPeriodTestCase3(new WeekPeriod(2,2012),new WeekPeriod(3,2012),new WeekPeriod(4,2012)),
			new WeekPeriodTestCase3(new WeekPeriod(21,2012),new WeekPeriod(22,2012),new WeekPeriod(23,2012)),
			new WeekPeriodTestCase3(new WeekPeriod(48,2012),new WeekPeriod(49,2012),new WeekPeriod(50,2012)),
			new WeekPeriodTestCase3(new WeekPeriod(49,2012),new WeekPeriod(50,2012),new WeekPeriod(51,2012)),
			new WeekPeriodTestCase3(new WeekPeriod(51,2012),new WeekPeriod(52,2012),new WeekPeriod(1,2013)),
			new WeekPeriodTestCase3(new WeekPeriod(52,2012),new WeekPeriod(1,2013),new WeekPeriod(2,2013)),
			new WeekPeriodTestCase3(new WeekPeriod(1,2013),new WeekPeriod(2,2013),new WeekPeriod(3,2013)),
			new WeekPeriodTestCase3(new WeekPeriod(2,2013),new WeekPeriod(3,2013),new WeekPeriod(4,2013)),
			new WeekPeriodTestCase3(new WeekPeriod(21,2013),new WeekPeriod(22,2013),new WeekPeriod(23,2013)),
			new WeekPeriodTestCase3(new WeekPeriod(48,2013),new WeekPeriod(49,2013),new WeekPeriod(50,2013)),
			new WeekPeriodTestCase3(new WeekPeriod(49,2013),new WeekPeriod(50,2013),new WeekPeriod(51,2013)),
			new WeekPeriodTestCase3(new WeekPeriod(51,2013),new WeekPeriod(52,2013),new WeekPeriod(1,2014)),
			new WeekPeriodTestCase3(new WeekPeriod(52,2013),new WeekPeriod(1,2014),new WeekPeriod(2,2014)),
			new WeekPeriodTestCase3(new WeekPeriod(1,2014),new WeekPeriod(2,2014),new WeekPeriod(3,2014)),
			new WeekPeriodTestCase3(new WeekPeriod(2,2014),new WeekPeriod(3,2014),new WeekPeriod(4,2014)),
			new WeekPeriodTestCase3(new WeekPeriod(21,2014),new WeekPeriod(22,2014),new WeekPeriod(23,2014)),
			new WeekPeriodTestCase3(new WeekPeriod(48,2014),new WeekPeriod(49,2014),new WeekPeriod(50,2014)),
			new WeekPeriodTestCase3(new WeekPeriod(49,2014),new WeekPeriod(50,2014),new WeekPeriod(51,2014)),
			new WeekPeriodTestCase3(new WeekPeriod(51,2014),new WeekPeriod(52,2014),new WeekPeriod(1,2015)),
			new WeekPeriodTestCase3(new WeekPeriod(52,2014),new WeekPeriod(1,2015),new WeekPeriod(2,2015)),
			new WeekPeriodTestCase3(new WeekPeriod(1,2015),new WeekPeriod(2,2015),new WeekPeriod(3,2015)),
			new WeekPeriodTestCase3(new WeekPeriod(2,2015),new WeekPeriod(3,2015),new WeekPeriod(4,2015)),
			new WeekPeriodTestCase3(new WeekPeriod(21,2015),new WeekPeriod(22,2015),new WeekPeriod(23,2015)),
			new WeekPeriodTestCase3(new WeekPeriod(48,2015),new WeekPeriod(49,2015),new WeekPeriod(50,2015)),
			new WeekPeriodTestCase3(new WeekPeriod(49,2015),new WeekPeriod(50,2015),new WeekPeriod(51,2015)),
			new WeekPeriodTestCase3(new WeekPeriod(50,2015),new WeekPeriod(51,2015),new WeekPeriod(52,2015)),
			new WeekPeriodTestCase3(new WeekPeriod(52,2015),new WeekPeriod(53,2015),new WeekPeriod(1,2016)),
		};
		/// <summary>
		/// Auflistung der getesteten WeekPeriodTestCases4
		/// </summary>
		private static WeekPeriodTestCase4[] WeekPeriodTestCases4 = {
			new WeekPeriodTestCase4("4/2009",new WeekPeriod(4,2009)),
			new WeekPeriodTestCase4("44/2009",new WeekPeriod(44,2009)),
			new WeekPeriodTestCase4("53/2009",new WeekPeriod(53,2009)),
			new WeekPeriodTestCase4("01/2010",new WeekPeriod(1,2010)),
			new WeekPeriodTestCase4("02/2010",new WeekPeriod(2,2010)),
			new WeekPeriodTestCase4("03/2010",new WeekPeriod(3,2010)),
			new WeekPeriodTestCase4("04/2010",new WeekPeriod(4,2010)),
			new WeekPeriodTestCase4("17/2011",new WeekPeriod(17,2011)),
			new WeekPeriodTestCase4("33/2011",new WeekPeriod(33,2011)),
			new WeekPeriodTestCase4("48/2011",new WeekPeriod(48,2011)),
			new WeekPeriodTestCase4("52/2011",new WeekPeriod(52,2011)),
			new WeekPeriodTestCase4("01/2012",new WeekPeriod(1,2012)),
			new WeekPeriodTestCase4("02/2012",new WeekPeriod(2,2012)),
			new WeekPeriodTestCase4("03/2012",new WeekPeriod(3,2012)),
			new WeekPeriodTestCase4("04/2012",new WeekPeriod(4,2012)),
			new WeekPeriodTestCase4("14/2013",new WeekPeriod(14,2013)),
			new WeekPeriodTestCase4("25/2013",new WeekPeriod(25,2013)),
			new WeekPeriodTestCase4("39/2013",new WeekPeriod(39,2013)),
			new WeekPeriodTestCase4("51/2013",new WeekPeriod(51,2013)),
			new WeekPeriodTestCase4("",WeekPeriod.Empty),
			new WeekPeriodTestCase4(null,WeekPeriod.Empty),
			new WeekPeriodTestCase4("ABC",WeekPeriod.Empty),
			new WeekPeriodTestCase4("2013/4",WeekPeriod.Empty),
			new WeekPeriodTestCase4("0/2013",WeekPeriod.Empty),
			new WeekPeriodTestCase4("54/2019",WeekPeriod.Empty),
			new WeekPeriodTestCase4("4/4",new WeekPeriod(4,4)),
		};
		#endregion
	}

	#region NUnit support classes
	/// <summary>
	/// Public record for one QuarterPeriod boundary case. Its fields are mutable and set once by
	/// the constructor, in the order the table lists them: quarter, year, first date, last date.
	/// </summary>
	public class QuarterPeriodTestCase
	{
		public int Quarter;
		public int Year;
		public DateTime FirstDate;
		public DateTime LastDate;
		public QuarterPeriodTestCase(int quarter,int year,DateTime firstDate,DateTime lastDate)
		{
			Quarter = quarter;
			Year = year;
			FirstDate = firstDate;
			LastDate = lastDate;
		}
	}
	/// <summary>
	/// A date together with the quarter and calendar year recorded for it. In every table row Year
	/// equals Date.Year.
	/// </summary>
	public class QuarterPeriodTestCase2
	{
		public DateTime Date;
		public int Quarter;
		public int Year;
		public QuarterPeriodTestCase2(DateTime date,int quarter, int year)
		{
			Date = date;
			Quarter = quarter;
			Year = year;
		}
	}
	/// <summary>
	/// The constructor takes previous, current and next quarter in that order, matching the table
	/// columns from left to right, while the fields are declared with the current quarter first.
	/// Arguments are matched by position, not by field order.
	/// </summary>
	public class QuarterPeriodTestCase3
	{
		public QuarterPeriod Quarter;
		public QuarterPeriod PreviousQuarter;
		public QuarterPeriod NextQuarter;
		public QuarterPeriodTestCase3(QuarterPeriod previousQuarter,QuarterPeriod quarter,QuarterPeriod nextQuarter)
		{
			Quarter = quarter;
			PreviousQuarter = previousQuarter;
			NextQuarter = nextQuarter;
		}
	}
	/// <summary>
	/// Text may be null or malformed on purpose; in that case Quarter holds QuarterPeriod.Empty as
	/// the expected outcome.
	/// </summary>
	public class QuarterPeriodTestCase4
	{
		public string Text;
		public QuarterPeriod Quarter;
		public QuarterPeriodTestCase4(string text,QuarterPeriod quarter)
		{
			Text = text;
			Quarter = quarter;
		}
	}
	/// <summary>
	/// Public record for one MonthPeriod boundary case: month, year and the expected first and last
	/// day, with the last day depending on the month and on leap years.
	/// </summary>
	public class MonthPeriodTestCase
	{
		public int Month;
		public int Year;
		public DateTime FirstDate;
		public DateTime LastDate;

		public MonthPeriodTestCase(int month,int year,DateTime firstDate,DateTime lastDate)
		{
			Month = month;
			Year = year;
			FirstDate = firstDate;
			LastDate = lastDate;
		}
	}

	/// <summary>
	/// A date with the month and calendar year expected for it. Year always matches Date.Year in
	/// the table.
	/// </summary>
	public class MonthPeriodTestCase2
	{
		public DateTime Date;
		public int Month;
		public int Year;

		public MonthPeriodTestCase2(DateTime date,int month,int year)
		{
			Date = date;
			Month = month;
			Year = year;
		}
	}

	/// <summary>
	/// As with the quarter record, the constructor takes previous, current and next, while the
	/// fields list the current month first.
	/// </summary>
	public class MonthPeriodTestCase3
	{
		public MonthPeriod Month;
		public MonthPeriod PreviousMonth;
		public MonthPeriod NextMonth;

		public MonthPeriodTestCase3(MonthPeriod previousMonth,MonthPeriod month,MonthPeriod nextMonth)
		{
			Month = month;
			PreviousMonth = previousMonth;
			NextMonth = nextMonth;
		}
	}
	/// <summary>
	/// Text may be null or malformed; Month then holds MonthPeriod.Empty as the expected result.
	/// </summary>
	public class MonthPeriodTestCase4
	{
		public string Text;
		public MonthPeriod Month;
		public MonthPeriodTestCase4(string text,MonthPeriod month)
		{
			Text = text;
			Month = month;
		}
	}
	/// <summary>
	/// For ISO week cases FirstDate may lie in the previous calendar year and LastDate in the next,
	/// so neither is guaranteed to share Year.
	/// </summary>
	public class WeekPeriodTestCase
	{
		public int Week;
		public int Year;
		public DateTime FirstDate;
		public DateTime LastDate;

		public WeekPeriodTestCase(int week,int year,DateTime firstDate,DateTime lastDate)
		{
			Week = week;
			Year = year;
			FirstDate = firstDate;
			LastDate = lastDate;
		}
	}

	/// <summary>
	/// Year is the ISO week-based year expected from the instance. It differs from Date.Year at
	/// year ends, for example 3 January 2010 belongs to 2009.
	/// </summary>
	public class WeekPeriodTestCase2
	{
		public DateTime Date;
		public int Week;
		public int Year;

		public WeekPeriodTestCase2(DateTime date,int week,int year)
		{
			Date = date;
			Week = week;
			Year = year;
		}
	}

	/// <summary>
	/// The constructor's parameter order is previous, current, next. Fields are assigned by name,
	/// so the declaration order of the fields does not matter.
	/// </summary>
	public class WeekPeriodTestCase3
	{
		public WeekPeriod Week;
		public WeekPeriod PreviousWeek;
		public WeekPeriod NextWeek;

		public WeekPeriodTestCase3(WeekPeriod previousWeek,WeekPeriod week,WeekPeriod nextWeek)
		{
			Week = week;
			PreviousWeek = previousWeek;
			NextWeek = nextWeek;
		}
	}
	/// <summary>
	/// Text may be null or malformed; Week then holds WeekPeriod.Empty as the expected outcome of
	/// parsing.
	/// </summary>
	public class WeekPeriodTestCase4
	{
		public string Text;
		public WeekPeriod Week;
		public WeekPeriodTestCase4(string text,WeekPeriod week)
		{
			Text = text;
			Week = week;
		}
	}
	#endregion
}
