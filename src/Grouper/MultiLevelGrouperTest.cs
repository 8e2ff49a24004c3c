/*
 * Exercises MultiLevelGrouper's string-driven sorting and grouping over DateTime values with
 * NUnit. A definition string names property paths, which may be dotted and in any letter case,
 * each followed by an optional direction word; entries are split on commas, pipes and semicolons.
 * The tests check the delegate each entry yields and the ascending flag, direction name and
 * display name carried with it. Most checks come in two forms: a generic one where the item type
 * is a type argument, and one that passes a sample object and gets IComparable-based delegates.
 * TestSort reuses one list across six in-place sorts, so each block starts from the order the
 * previous block left.
 */
using NUnit.Framework;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.Grouper
{
    /// <summary>
    /// Holds no fields; each test builds its own dates, so the tests do not depend on each other or
    /// on run order.
    /// </summary>
    [TestFixture]
    public class MultiLevelGrouperTest
    {
        /// <summary>
        /// Checks that a property path becomes a getter delegate, using one reference date whose
        /// Day, Month, Year, DayOfWeek and DayOfYear are 15, 6, 1981, Monday and 166.
        /// </summary>
        [Test]
        public void TestGetFunc()
        {
            // The generic overload takes the item type as a type argument and returns a delegate
            // typed on DateTime whose result is boxed to object.
            Func<DateTime, object> func1 = MultiLevelGrouper.GetFunc<DateTime>("Day");
            Assert.IsNotNull(func1);
            Func<DateTime, object> func2 = MultiLevelGrouper.GetFunc<DateTime>("Month");
            Assert.IsNotNull(func2);
            Func<DateTime, object> func3 = MultiLevelGrouper.GetFunc<DateTime>("Year");
            Assert.IsNotNull(func3);
            Func<DateTime, object> func4 = MultiLevelGrouper.GetFunc<DateTime>("DayOfWeek");
            Assert.IsNotNull(func4);
            Func<DateTime, object> func5 = MultiLevelGrouper.GetFunc<DateTime>("DayOfYear");
            Assert.IsNotNull(func5);
            // A name that is not a DateTime property is still expected to give a non-null
            // delegate; the assertion further down shows what it returns.
            Func<DateTime, object> func6 = MultiLevelGrouper.GetFunc<DateTime>("XYZ");
            Assert.IsNotNull(func6);

            // For 15 June 1981, 31+28+31+30+31 = 151 days precede June, so DayOfYear is 151 + 15 =
            // 166, and 165 days after Thursday 1 January lands on a Monday.
            DateTime dt = new DateTime(1981, 6, 15);
            // AreEqual receives an int and a boxed object here, and NUnit compares numeric values
            // by value, so the boxed Day of 15 matches.
            Assert.AreEqual(15, func1(dt));
            Assert.AreEqual(6, func2(dt));
            Assert.AreEqual(1981, func3(dt));
            // DayOfWeek comes back as the enum value, not as its number or its name.
            Assert.AreEqual(DayOfWeek.Monday, func4(dt));
            Assert.AreEqual(166, func5(dt));
            // The unknown name XYZ is expected to yield the date unchanged, so an unmatched
            // property name sorts or groups by the whole item instead of throwing.
            Assert.AreEqual(dt, func6(dt));

            // Dotted paths chain properties: Date on a DateTime returns the same day at midnight,
            // so any number of Date steps before Day is expected to still give 15.
            Func<DateTime, object> func7 = MultiLevelGrouper.GetFunc<DateTime>("Date.Day");
            Assert.IsNotNull(func7);
            Func<DateTime, object> func8 = MultiLevelGrouper.GetFunc<DateTime>("Date.Date.Day");
            Assert.IsNotNull(func8);
            Func<DateTime, object> func9 = MultiLevelGrouper.GetFunc<DateTime>("Date.Date.Date.Day");
            Assert.IsNotNull(func9);
            Assert.AreEqual(15, func7(dt));
            Assert.AreEqual(15, func8(dt));
            Assert.AreEqual(15, func9(dt));

            // Each segment is expected to match its property regardless of letter case, as the
            // lower, upper and mixed-case paths below show.
            Func<DateTime, object> func10 = MultiLevelGrouper.GetFunc<DateTime>("date.day");
            Assert.IsNotNull(func10);
            Func<DateTime, object> func11 = MultiLevelGrouper.GetFunc<DateTime>("Date.date.Day");
            Assert.IsNotNull(func11);
            Func<DateTime, object> func12 = MultiLevelGrouper.GetFunc<DateTime>("Date.DATE.Date.DAY");
            Assert.IsNotNull(func12);
            Assert.AreEqual(15, func10(dt));
            Assert.AreEqual(15, func11(dt));
            Assert.AreEqual(15, func12(dt));

            // The object overload takes a sample item, here the date boxed to object, so the item
            // type is only known at run time; the returned delegate takes IComparable, which
            // DateTime implements, so the date can be passed straight in.
            Func<IComparable, object> comparableFunc1 = MultiLevelGrouper.GetFunc((object)dt, "Day");
            Assert.IsNotNull(comparableFunc1);
            Func<IComparable, object> comparableFunc2 = MultiLevelGrouper.GetFunc((object)dt, "Month");
            Assert.IsNotNull(comparableFunc2);
            Func<IComparable, object> comparableFunc3 = MultiLevelGrouper.GetFunc((object)dt, "Year");
            Assert.IsNotNull(comparableFunc3);
            Func<IComparable, object> comparableFunc4 = MultiLevelGrouper.GetFunc((object)dt, "DayOfWeek");
            Assert.IsNotNull(comparableFunc4);
            Func<IComparable, object> comparableFunc5 = MultiLevelGrouper.GetFunc((object)dt, "DayOfYear");
            Assert.IsNotNull(comparableFunc5);
            Func<IComparable, object> comparableFunc6 = MultiLevelGrouper.GetFunc((object)dt, "XYZ");
            Assert.IsNotNull(comparableFunc6);

            // Each expected value equals the generic result above, so both overloads must resolve
            // names to the same properties.
            Assert.AreEqual(15, comparableFunc1(dt));
            Assert.AreEqual(6, comparableFunc2(dt));
            Assert.AreEqual(1981, comparableFunc3(dt));
            Assert.AreEqual(DayOfWeek.Monday, comparableFunc4(dt));
            Assert.AreEqual(166, comparableFunc5(dt));
            Assert.AreEqual(dt, comparableFunc6(dt));

            // Chained Date steps behave the same through the run-time overload.
            Func<IComparable, object> comparableFunc7 = MultiLevelGrouper.GetFunc((object)dt, "Date.Day");
            Assert.IsNotNull(comparableFunc7);
            Func<IComparable, object> comparableFunc8 = MultiLevelGrouper.GetFunc((object)dt, "Date.Date.Day");
            Assert.IsNotNull(comparableFunc8);
            Func<IComparable, object> comparableFunc9 = MultiLevelGrouper.GetFunc((object)dt, "Date.Date.Date.Day");
            Assert.IsNotNull(comparableFunc9);
            Assert.AreEqual(15, comparableFunc7(dt));
            Assert.AreEqual(15, comparableFunc8(dt));
            Assert.AreEqual(15, comparableFunc9(dt));

            // Case-insensitive matching is expected here too, including a fully lower-case path.
            Func<IComparable, object> comparableFunc10 = MultiLevelGrouper.GetFunc((object)dt, "date.day");
            Assert.IsNotNull(comparableFunc10);
            Func<IComparable, object> comparableFunc11 = MultiLevelGrouper.GetFunc((object)dt, "Date.date.Day");
            Assert.IsNotNull(comparableFunc11);
            Func<IComparable, object> comparableFunc12 = MultiLevelGrouper.GetFunc((object)dt, "Date.DATE.Date.DAY");
            Assert.IsNotNull(comparableFunc12);
            Assert.AreEqual(15, comparableFunc10(dt));
            Assert.AreEqual(15, comparableFunc11(dt));
            Assert.AreEqual(15, comparableFunc12(dt));
        }

        /// <summary>
        /// Checks how one definition entry, a path plus an optional direction word, is turned into
        /// a SortProperty.
        /// </summary>
        [Test]
        public void TestGetSortProperty()
        {
            DateTime dt = new DateTime(1981, 6, 15);

            // With no direction word the entry sorts ascending: Ascending and Descending are
            // opposite, DescendingName reads ASC, and DisplayName is the bare path.
            SortProperty<DateTime> sortProperty1 = MultiLevelGrouper.GetSortProperty<DateTime>("Day");
            Assert.IsNotNull(sortProperty1);
            Assert.AreEqual(true, sortProperty1.Ascending);
            Assert.AreEqual(false, sortProperty1.Descending);
            Assert.AreEqual("ASC", sortProperty1.DescendingName);
            Assert.AreEqual("Day", sortProperty1.DisplayName);
            Assert.AreEqual((object)15, sortProperty1.SortFunction(dt));

            // DESC after a space flips the direction, and DisplayName drops the word, leaving
            // Month.
            SortProperty<DateTime> sortProperty2 = MultiLevelGrouper.GetSortProperty<DateTime>("Month DESC");
            Assert.IsNotNull(sortProperty2);
            Assert.AreEqual(false, sortProperty2.Ascending);
            Assert.AreEqual(true, sortProperty2.Descending);
            Assert.AreEqual("DESC", sortProperty2.DescendingName);
            Assert.AreEqual("Month", sortProperty2.DisplayName);
            Assert.AreEqual(6, sortProperty2.SortFunction(dt));

            // The long words ascending and descending are accepted too, and DescendingName is
            // reduced to ASC or DESC, while DisplayName keeps the caller's casing, here lower-case
            // year.
            SortProperty<DateTime> sortProperty3 = MultiLevelGrouper.GetSortProperty<DateTime>("year ascending");
            Assert.IsNotNull(sortProperty3);
            Assert.AreEqual(true, sortProperty3.Ascending);
            Assert.AreEqual(false, sortProperty3.Descending);
            Assert.AreEqual("ASC", sortProperty3.DescendingName);
            Assert.AreEqual("year", sortProperty3.DisplayName);
            Assert.AreEqual(1981, sortProperty3.SortFunction(dt));

            // DayofWeek has a lower-case o yet still reaches the DayOfWeek property, and
            // DisplayName keeps the spelling as typed.
            SortProperty<DateTime> sortProperty4 = MultiLevelGrouper.GetSortProperty<DateTime>("DayofWeek descending");
            Assert.IsNotNull(sortProperty4);
            Assert.AreEqual(false, sortProperty4.Ascending);
            Assert.AreEqual(true, sortProperty4.Descending);
            Assert.AreEqual("DESC", sortProperty4.DescendingName);
            Assert.AreEqual("DayofWeek", sortProperty4.DisplayName);
            Assert.AreEqual(DayOfWeek.Monday, sortProperty4.SortFunction(dt));

            // A dotted path is kept whole in DisplayName.
            SortProperty<DateTime> sortProperty5 = MultiLevelGrouper.GetSortProperty<DateTime>("Date.Day");
            Assert.IsNotNull(sortProperty5);
            Assert.AreEqual(true, sortProperty5.Ascending);
            Assert.AreEqual(false, sortProperty5.Descending);
            Assert.AreEqual("ASC", sortProperty5.DescendingName);
            Assert.AreEqual("Date.Day", sortProperty5.DisplayName);
            Assert.AreEqual(15, sortProperty5.SortFunction(dt));

            // The direction word is matched regardless of case, so dEsC counts as descending, and
            // the path before it keeps its mixed casing in DisplayName.
            SortProperty<DateTime> sortProperty6 = MultiLevelGrouper.GetSortProperty<DateTime>("Date.DATE.day dEsC");
            Assert.IsNotNull(sortProperty6);
            Assert.AreEqual(false, sortProperty6.Ascending);
            Assert.AreEqual(true, sortProperty6.Descending);
            Assert.AreEqual("DESC", sortProperty6.DescendingName);
            Assert.AreEqual("Date.DATE.day", sortProperty6.DisplayName);
            Assert.AreEqual(15, sortProperty6.SortFunction(dt));
        }

        /// <summary>
        /// Checks that a definition with several entries becomes a list of SortProperty objects,
        /// one per entry, in the order written.
        /// </summary>
        [Test]
        public void TestGetSortProperties()
        {
            DateTime dt = new DateTime(1981, 6, 15);

            // Comma, pipe and semicolon all act as separators within one string, giving four
            // entries: Day, Month DESC, year ascending and DayofWeek descending.
            List<SortProperty<DateTime>> sortProperties1 = MultiLevelGrouper.GetSortProperties<DateTime>("Day,Month DESC|year ascending;DayofWeek descending");
            Assert.IsNotNull(sortProperties1);
            Assert.AreEqual(4, sortProperties1.Count);

            // FirstOrDefault and index 0 address the same entry; the list keeps the written order,
            // which is the order the sort keys apply in.
            SortProperty<DateTime> sortProperty1 = sortProperties1.FirstOrDefault();
            Assert.IsNotNull(sortProperty1);
            Assert.AreEqual(true, sortProperty1.Ascending);
            Assert.AreEqual(false, sortProperty1.Descending);
            Assert.AreEqual("ASC", sortProperty1.DescendingName);
            Assert.AreEqual("Day", sortProperty1.DisplayName);
            Assert.AreEqual(15, sortProperty1.SortFunction(dt));

            SortProperty<DateTime> sortProperty2 = sortProperties1[1];
            Assert.IsNotNull(sortProperty2);
            Assert.AreEqual(false, sortProperty2.Ascending);
            Assert.AreEqual(true, sortProperty2.Descending);
            Assert.AreEqual("DESC", sortProperty2.DescendingName);
            Assert.AreEqual("Month", sortProperty2.DisplayName);
            Assert.AreEqual(6, sortProperty2.SortFunction(dt));

            SortProperty<DateTime> sortProperty3 = sortProperties1[2];
            Assert.IsNotNull(sortProperty3);
            Assert.AreEqual(true, sortProperty3.Ascending);
            Assert.AreEqual(false, sortProperty3.Descending);
            Assert.AreEqual("ASC", sortProperty3.DescendingName);
            Assert.AreEqual("year", sortProperty3.DisplayName);
            Assert.AreEqual(1981, sortProperty3.SortFunction(dt));

            // The last entry follows a semicolon, so each of the three separators is exercised
            // once.
            SortProperty<DateTime> sortProperty4 = sortProperties1[3];
            Assert.IsNotNull(sortProperty4);
            Assert.AreEqual(false, sortProperty4.Ascending);
            Assert.AreEqual(true, sortProperty4.Descending);
            Assert.AreEqual("DESC", sortProperty4.DescendingName);
            Assert.AreEqual("DayofWeek", sortProperty4.DisplayName);
            Assert.AreEqual(DayOfWeek.Monday, sortProperty4.SortFunction(dt));

            // The trailing semicolon leaves an empty piece that is expected to be skipped, so the
            // count is 3 rather than 4.
            List<SortProperty<DateTime>> sortProperties2 = MultiLevelGrouper.GetSortProperties<DateTime>("Date.Day,DATE.date.DATE.Month DESC|date.year ascending;");
            Assert.IsNotNull(sortProperties2);
            Assert.AreEqual(3, sortProperties2.Count);

            SortProperty<DateTime> sortProperty5 = sortProperties2.FirstOrDefault();
            Assert.IsNotNull(sortProperty5);
            Assert.AreEqual(true, sortProperty5.Ascending);
            Assert.AreEqual(false, sortProperty5.Descending);
            Assert.AreEqual("ASC", sortProperty5.DescendingName);
            Assert.AreEqual("Date.Day", sortProperty5.DisplayName);
            Assert.AreEqual(15, sortProperty5.SortFunction(dt));

            SortProperty<DateTime> sortProperty6 = sortProperties2[1];
            Assert.IsNotNull(sortProperty6);
            Assert.AreEqual(false, sortProperty6.Ascending);
            Assert.AreEqual(true, sortProperty6.Descending);
            Assert.AreEqual("DESC", sortProperty6.DescendingName);
            // DisplayName keeps the full path with its original casing, while the delegate still
            // resolves to Month, 6.
            Assert.AreEqual("DATE.date.DATE.Month", sortProperty6.DisplayName);
            Assert.AreEqual(6, sortProperty6.SortFunction(dt));

            SortProperty<DateTime> sortProperty7 = sortProperties2[2];
            Assert.IsNotNull(sortProperty7);
            Assert.AreEqual(true, sortProperty7.Ascending);
            Assert.AreEqual(false, sortProperty7.Descending);
            Assert.AreEqual("ASC", sortProperty7.DescendingName);
            // Lower-case dotted path with the long direction word, giving ascending on Year, 1981.
            Assert.AreEqual("date.year", sortProperty7.DisplayName);
            Assert.AreEqual(1981, sortProperty7.SortFunction(dt));
        }

        /// <summary>
        /// Checks multi-key in-place sorting of eighteen dates, many sharing a day or month so that
        /// the later keys have ties to break.
        /// </summary>
        [Test]
        public void TestSort()
        {
            // Ten of these dates fall on the 27th, six of them in June across different years, so
            // the Month and Year keys both decide positions.
            DateTime dt1 = new DateTime(2013, 6, 27);
            DateTime dt2 = new DateTime(2013, 6, 29);
            DateTime dt3 = new DateTime(2013, 7, 4);
            DateTime dt4 = new DateTime(2013, 6, 20);
            DateTime dt5 = new DateTime(2013, 6, 25);
            DateTime dt6 = new DateTime(2013, 7, 11);
            DateTime dt7 = new DateTime(2013, 8, 15);
            DateTime dt8 = new DateTime(2013, 5, 9);
            DateTime dt9 = new DateTime(2013, 6, 13);
            DateTime dt10 = new DateTime(2013, 8, 27);
            DateTime dt11 = new DateTime(2014, 1, 27);
            // dt12 is the only November date, so it leads the month-descending order further down.
            DateTime dt12 = new DateTime(2012, 11, 27);
            DateTime dt13 = new DateTime(2013, 4, 27);
            DateTime dt14 = new DateTime(2015, 6, 27);
            DateTime dt15 = new DateTime(2020, 6, 27);
            DateTime dt16 = new DateTime(2006, 6, 27);
            DateTime dt17 = new DateTime(2011, 6, 27);
            // dt18 shares day 15 with dt7 but falls in June, so month ascending places it before
            // the August date among the 15ths.
            DateTime dt18 = new DateTime(1981, 6, 15);

            // The starting order differs from every expected order below, so each block must move
            // items to pass.
            List<DateTime> items = new List<DateTime>()
            {
                dt1,
                dt2,
                dt3,
                dt4,
                dt5,
                dt6,
                dt7,
                dt8,
                dt9,
                dt10,
                dt11,
                dt12,
                dt13,
                dt14,
                dt15,
                dt16,
                dt17,
                dt18
            };

            // Guards the setup, since every index asserted below assumes exactly eighteen items.
            Assert.AreEqual(18, items.Count);

            // Spaces after the separators are allowed; the keys are day descending, then month
            // ascending, then year descending.
            string definition = "Day DESC| Month ASC; Year DESC";
            List<SortProperty<DateTime>> properties = MultiLevelGrouper.GetSortProperties<DateTime>(definition);
            // Sort rearranges the list passed in rather than returning a new one, so the asserts
            // read items directly.
            MultiLevelGrouper.Sort(items, properties);
            // Trace: day 29 (dt2) comes first; the ten 27ths follow by month ascending, January
            // dt11, April dt13, then the June ones by year descending 2020, 2015, 2013, 2011,
            // 2006, then August dt10 and November dt12; then days 25, 20, 15, 13, 11, 9 and 4.
            Assert.AreEqual(dt2, items[0]);
            Assert.AreEqual(dt11, items[1]);
            Assert.AreEqual(dt13, items[2]);
            Assert.AreEqual(dt15, items[3]);
            Assert.AreEqual(dt14, items[4]);
            Assert.AreEqual(dt1, items[5]);
            Assert.AreEqual(dt17, items[6]);
            Assert.AreEqual(dt16, items[7]);
            Assert.AreEqual(dt10, items[8]);
            Assert.AreEqual(dt12, items[9]);
            Assert.AreEqual(dt5, items[10]);
            Assert.AreEqual(dt4, items[11]);
            Assert.AreEqual(dt18, items[12]);
            Assert.AreEqual(dt7, items[13]);
            Assert.AreEqual(dt9, items[14]);
            Assert.AreEqual(dt6, items[15]);
            Assert.AreEqual(dt8, items[16]);
            Assert.AreEqual(dt3, items[17]);

            // Leading and trailing spaces around the whole definition are expected to be trimmed
            // before parsing.
            definition = " Month descending ";
            properties = MultiLevelGrouper.GetSortProperties<DateTime>(definition);
            // This sort starts from the order the first block left, with June 2020 ahead of
            // earlier June dates.
            MultiLevelGrouper.Sort(items, properties);
            // Months run November, August, July, June, May, April, January, but within a month the
            // dates come out in ascending date order: June runs 1981, 2006, 2011, then the 2013
            // days 13, 20, 25, 27, 29, then 2015 and 2020. The previous order is not kept, so the
            // test expects items that tie on every key to end up ordered by their own value.
            Assert.AreEqual(dt12, items[0]);
            Assert.AreEqual(dt7, items[1]);
            Assert.AreEqual(dt10, items[2]);
            Assert.AreEqual(dt3, items[3]);
            Assert.AreEqual(dt6, items[4]);
            Assert.AreEqual(dt18, items[5]);
            Assert.AreEqual(dt16, items[6]);
            Assert.AreEqual(dt17, items[7]);
            Assert.AreEqual(dt9, items[8]);
            Assert.AreEqual(dt4, items[9]);
            Assert.AreEqual(dt5, items[10]);
            Assert.AreEqual(dt1, items[11]);
            Assert.AreEqual(dt2, items[12]);
            Assert.AreEqual(dt14, items[13]);
            Assert.AreEqual(dt15, items[14]);
            Assert.AreEqual(dt8, items[15]);
            Assert.AreEqual(dt13, items[16]);
            Assert.AreEqual(dt11, items[17]);

            // The same three keys as the first block, written with dotted, mixed-case paths and
            // dEsC; starting from the month-sorted order, the expected result still matches the
            // first block exactly.
            definition = "date.DATE.Day DESC| DATE.month ASC; date.Year dEsC";
            properties = MultiLevelGrouper.GetSortProperties<DateTime>(definition);
            MultiLevelGrouper.Sort(items, properties);
            Assert.AreEqual(dt2, items[0]);
            Assert.AreEqual(dt11, items[1]);
            Assert.AreEqual(dt13, items[2]);
            Assert.AreEqual(dt15, items[3]);
            Assert.AreEqual(dt14, items[4]);
            Assert.AreEqual(dt1, items[5]);
            Assert.AreEqual(dt17, items[6]);
            Assert.AreEqual(dt16, items[7]);
            Assert.AreEqual(dt10, items[8]);
            Assert.AreEqual(dt12, items[9]);
            Assert.AreEqual(dt5, items[10]);
            Assert.AreEqual(dt4, items[11]);
            Assert.AreEqual(dt18, items[12]);
            Assert.AreEqual(dt7, items[13]);
            Assert.AreEqual(dt9, items[14]);
            Assert.AreEqual(dt6, items[15]);
            Assert.AreEqual(dt8, items[16]);
            Assert.AreEqual(dt3, items[17]);

            definition = "Day DESC| Month ASC; Year DESC";
            // The run-time overload takes the first list item as a sample to resolve the property
            // names against.
            List<SortProperty<IComparable>> comparableProperties = MultiLevelGrouper.GetSortProperties((object)items.FirstOrDefault(), definition);
            // The list is passed as a non-generic IList so its elements are handled as
            // IComparable; the asserts then read the same List<DateTime>, so the sort must write
            // its result back into that list.
            MultiLevelGrouper.Sort<IComparable>((IList)items, comparableProperties);
            Assert.AreEqual(dt2, items[0]);
            Assert.AreEqual(dt11, items[1]);
            Assert.AreEqual(dt13, items[2]);
            Assert.AreEqual(dt15, items[3]);
            Assert.AreEqual(dt14, items[4]);
            Assert.AreEqual(dt1, items[5]);
            Assert.AreEqual(dt17, items[6]);
            Assert.AreEqual(dt16, items[7]);
            Assert.AreEqual(dt10, items[8]);
            Assert.AreEqual(dt12, items[9]);
            Assert.AreEqual(dt5, items[10]);
            Assert.AreEqual(dt4, items[11]);
            Assert.AreEqual(dt18, items[12]);
            Assert.AreEqual(dt7, items[13]);
            Assert.AreEqual(dt9, items[14]);
            Assert.AreEqual(dt6, items[15]);
            Assert.AreEqual(dt8, items[16]);
            Assert.AreEqual(dt3, items[17]);

            // The month-only sort through the run-time overload; the expected order, including
            // ties in ascending date order, matches the generic run.
            definition = " Month descending ";
            comparableProperties = MultiLevelGrouper.GetSortProperties((object)items.FirstOrDefault(), definition);
            MultiLevelGrouper.Sort<IComparable>((IList)items, comparableProperties);
            Assert.AreEqual(dt12, items[0]);
            Assert.AreEqual(dt7, items[1]);
            Assert.AreEqual(dt10, items[2]);
            Assert.AreEqual(dt3, items[3]);
            Assert.AreEqual(dt6, items[4]);
            Assert.AreEqual(dt18, items[5]);
            Assert.AreEqual(dt16, items[6]);
            Assert.AreEqual(dt17, items[7]);
            Assert.AreEqual(dt9, items[8]);
            Assert.AreEqual(dt4, items[9]);
            Assert.AreEqual(dt5, items[10]);
            Assert.AreEqual(dt1, items[11]);
            Assert.AreEqual(dt2, items[12]);
            Assert.AreEqual(dt14, items[13]);
            Assert.AreEqual(dt15, items[14]);
            Assert.AreEqual(dt8, items[15]);
            Assert.AreEqual(dt13, items[16]);
            Assert.AreEqual(dt11, items[17]);

            // Dotted, mixed-case keys through the run-time overload; the expected order again
            // matches the first block.
            definition = "date.DATE.Day DESC| DATE.month ASC; date.Year dEsC";
            comparableProperties = MultiLevelGrouper.GetSortProperties((object)items.FirstOrDefault(), definition);
            MultiLevelGrouper.Sort<IComparable>((IList)items, comparableProperties);
            Assert.AreEqual(dt2, items[0]);
            Assert.AreEqual(dt11, items[1]);
            Assert.AreEqual(dt13, items[2]);
            Assert.AreEqual(dt15, items[3]);
            Assert.AreEqual(dt14, items[4]);
            Assert.AreEqual(dt1, items[5]);
            Assert.AreEqual(dt17, items[6]);
            Assert.AreEqual(dt16, items[7]);
            Assert.AreEqual(dt10, items[8]);
            Assert.AreEqual(dt12, items[9]);
            Assert.AreEqual(dt5, items[10]);
            Assert.AreEqual(dt4, items[11]);
            Assert.AreEqual(dt18, items[12]);
            Assert.AreEqual(dt7, items[13]);
            Assert.AreEqual(dt9, items[14]);
            Assert.AreEqual(dt6, items[15]);
            Assert.AreEqual(dt8, items[16]);
            Assert.AreEqual(dt3, items[17]);
        }

        /// <summary>
        /// Mirrors TestGetSortProperty for MultiLevelGroup: one entry gives the same direction
        /// flags, DescendingName and DisplayName, with GroupFunction in place of SortFunction.
        /// </summary>
        [Test]
        public void TestGetMultiLevelGroup()
        {
            DateTime dt = new DateTime(1981, 6, 15);

            // A group entry with no direction word is ascending, and GroupFunction yields the
            // boxed Day value, 15.
            MultiLevelGroup<DateTime> multiLevelGroup1 = MultiLevelGrouper.GetMultiLevelGroup<DateTime>("Day");
            Assert.IsNotNull(multiLevelGroup1);
            Assert.AreEqual(true, multiLevelGroup1.Ascending);
            Assert.AreEqual(false, multiLevelGroup1.Descending);
            Assert.AreEqual("ASC", multiLevelGroup1.DescendingName);
            Assert.AreEqual("Day", multiLevelGroup1.DisplayName);
            Assert.AreEqual((object)15, multiLevelGroup1.GroupFunction(dt));

            // DESC sets descending, and GroupFunction for this entry returns Month, 6.
            MultiLevelGroup<DateTime> multiLevelGroup2 = MultiLevelGrouper.GetMultiLevelGroup<DateTime>("Month DESC");
            Assert.IsNotNull(multiLevelGroup2);
            Assert.AreEqual(false, multiLevelGroup2.Ascending);
            Assert.AreEqual(true, multiLevelGroup2.Descending);
            Assert.AreEqual("DESC", multiLevelGroup2.DescendingName);
            Assert.AreEqual("Month", multiLevelGroup2.DisplayName);
            Assert.AreEqual(6, multiLevelGroup2.GroupFunction(dt));

            // A lower-case path with the long direction word, handled as for sort properties.
            MultiLevelGroup<DateTime> multiLevelGroup3 = MultiLevelGrouper.GetMultiLevelGroup<DateTime>("year ascending");
            Assert.IsNotNull(multiLevelGroup3);
            Assert.AreEqual(true, multiLevelGroup3.Ascending);
            Assert.AreEqual(false, multiLevelGroup3.Descending);
            Assert.AreEqual("ASC", multiLevelGroup3.DescendingName);
            Assert.AreEqual("year", multiLevelGroup3.DisplayName);
            Assert.AreEqual(1981, multiLevelGroup3.GroupFunction(dt));

            // The misspelt-case DayofWeek still resolves, and the delegate returns the enum value
            // Monday.
            MultiLevelGroup<DateTime> multiLevelGroup4 = MultiLevelGrouper.GetMultiLevelGroup<DateTime>("DayofWeek descending");
            Assert.IsNotNull(multiLevelGroup4);
            Assert.AreEqual(false, multiLevelGroup4.Ascending);
            Assert.AreEqual(true, multiLevelGroup4.Descending);
            Assert.AreEqual("DESC", multiLevelGroup4.DescendingName);
            Assert.AreEqual("DayofWeek", multiLevelGroup4.DisplayName);
            Assert.AreEqual(DayOfWeek.Monday, multiLevelGroup4.GroupFunction(dt));

            MultiLevelGroup<DateTime> multiLevelGroup5 = MultiLevelGrouper.GetMultiLevelGroup<DateTime>("Date.Day");
            Assert.IsNotNull(multiLevelGroup5);
            Assert.AreEqual(true, multiLevelGroup5.Ascending);
            Assert.AreEqual(false, multiLevelGroup5.Descending);
            Assert.AreEqual("ASC", multiLevelGroup5.DescendingName);
            Assert.AreEqual("Date.Day", multiLevelGroup5.DisplayName);
            Assert.AreEqual(15, multiLevelGroup5.GroupFunction(dt));

            // Mixed-case direction word and mixed-case path; DisplayName keeps the path as typed,
            // without the direction word.
            MultiLevelGroup<DateTime> multiLevelGroup6 = MultiLevelGrouper.GetMultiLevelGroup<DateTime>("Date.DATE.day dEsC");
            Assert.IsNotNull(multiLevelGroup6);
            Assert.AreEqual(false, multiLevelGroup6.Ascending);
            Assert.AreEqual(true, multiLevelGroup6.Descending);
            Assert.AreEqual("DESC", multiLevelGroup6.DescendingName);
            Assert.AreEqual("Date.DATE.day", multiLevelGroup6.DisplayName);
            Assert.AreEqual(15, multiLevelGroup6.GroupFunction(dt));
        }

        /// <summary>
        /// Mirrors TestGetSortProperties: a multi-entry definition becomes a list of
        /// MultiLevelGroup objects, one per entry, in written order.
        /// </summary>
        [Test]
        public void TestGetMultiLevelGroups()
        {
            DateTime dt = new DateTime(1981, 6, 15);

            // The same definition as the sort-property test: four entries split on comma, pipe and
            // semicolon.
            List<MultiLevelGroup<DateTime>> multiLevelGroups1 = MultiLevelGrouper.GetMultiLevelGroups<DateTime>("Day,Month DESC|year ascending;DayofWeek descending");
            Assert.IsNotNull(multiLevelGroups1);
            Assert.AreEqual(4, multiLevelGroups1.Count);

            MultiLevelGroup<DateTime> multiLevelGroup1 = multiLevelGroups1.FirstOrDefault();
            Assert.IsNotNull(multiLevelGroup1);
            Assert.AreEqual(true, multiLevelGroup1.Ascending);
            Assert.AreEqual(false, multiLevelGroup1.Descending);
            Assert.AreEqual("ASC", multiLevelGroup1.DescendingName);
            Assert.AreEqual("Day", multiLevelGroup1.DisplayName);
            // The expected values here are cast to object, so AreEqual compares a boxed int with
            // the boxed result.
            Assert.AreEqual((object)15, multiLevelGroup1.GroupFunction(dt));

            MultiLevelGroup<DateTime> multiLevelGroup2 = multiLevelGroups1[1];
            Assert.IsNotNull(multiLevelGroup2);
            Assert.AreEqual(false, multiLevelGroup2.Ascending);
            Assert.AreEqual(true, multiLevelGroup2.Descending);
            Assert.AreEqual("DESC", multiLevelGroup2.DescendingName);
            Assert.AreEqual("Month", multiLevelGroup2.DisplayName);
            Assert.AreEqual((object)6, multiLevelGroup2.GroupFunction(dt));

            MultiLevelGroup<DateTime> multiLevelGroup3 = multiLevelGroups1[2];
            Assert.IsNotNull(multiLevelGroup3);
            Assert.AreEqual(true, multiLevelGroup3.Ascending);
            Assert.AreEqual(false, multiLevelGroup3.Descending);
            Assert.AreEqual("ASC", multiLevelGroup3.DescendingName);
            Assert.AreEqual("year", multiLevelGroup3.DisplayName);
            Assert.AreEqual((object)1981, multiLevelGroup3.GroupFunction(dt));

            MultiLevelGroup<DateTime> multiLevelGroup4 = multiLevelGroups1[3];
            Assert.IsNotNull(multiLevelGroup4);
            Assert.AreEqual(false, multiLevelGroup4.Ascending);
            Assert.AreEqual(true, multiLevelGroup4.Descending);
            Assert.AreEqual("DESC", multiLevelGroup4.DescendingName);
            Assert.AreEqual("DayofWeek", multiLevelGroup4.DisplayName);
            // The expected enum is boxed too and compared with the boxed DayOfWeek the delegate
            // returns.
            Assert.AreEqual((object)DayOfWeek.Monday, multiLevelGroup4.GroupFunction(dt));

            // The trailing semicolon again yields no empty entry, so there are three groups.
            List<MultiLevelGroup<DateTime>> multiLevelGroups2 = MultiLevelGrouper.GetMultiLevelGroups<DateTime>("Date.Day,DATE.date.DATE.Month DESC|date.year ascending;");
            Assert.IsNotNull(multiLevelGroups2);
            Assert.AreEqual(3, multiLevelGroups2.Count);

            MultiLevelGroup<DateTime> multiLevelGroup5 = multiLevelGroups2.FirstOrDefault();
            Assert.IsNotNull(multiLevelGroup5);
            Assert.AreEqual(true, multiLevelGroup5.Ascending);
            Assert.AreEqual(false, multiLevelGroup5.Descending);
            Assert.AreEqual("ASC", multiLevelGroup5.DescendingName);
            Assert.AreEqual("Date.Day", multiLevelGroup5.DisplayName);
            Assert.AreEqual((object)15, multiLevelGroup5.GroupFunction(dt));

            MultiLevelGroup<DateTime> multiLevelGroup6 = multiLevelGroups2[1];
            Assert.IsNotNull(multiLevelGroup6);
            Assert.AreEqual(false, multiLevelGroup6.Ascending);
            Assert.AreEqual(true, multiLevelGroup6.Descending);
            Assert.AreEqual("DESC", multiLevelGroup6.DescendingName);
            // DisplayName keeps the full path with its original casing, while GroupFunction still
            // resolves to Month, 6.
            Assert.AreEqual("DATE.date.DATE.Month", multiLevelGroup6.DisplayName);
            Assert.AreEqual((object)6, multiLevelGroup6.GroupFunction(dt));


            // The last entry, date.year ascending, is a lower-case dotted path with the long
            // direction word, giving 1981 ascending.
            MultiLevelGroup<DateTime> multiLevelGroup7 = multiLevelGroups2[2];
            Assert.IsNotNull(multiLevelGroup7);
            Assert.AreEqual(true, multiLevelGroup7.Ascending);
            Assert.AreEqual(false, multiLevelGroup7.Descending);
            Assert.AreEqual("ASC", multiLevelGroup7.DescendingName);
            Assert.AreEqual("date.year", multiLevelGroup7.DisplayName);
            Assert.AreEqual((object)1981, multiLevelGroup7.GroupFunction(dt));
        }
    }
}
