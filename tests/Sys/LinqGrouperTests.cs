/*
 * Covers the grouping helpers: the caching map of PersistentMapper, MultiLevelGrouper grouping and
 * sorting driven by text specs, the XML round trip of group order in InnerGroupMap, and a nameless
 * group built from a bare function.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRARETIA.Grouper;
using NUnit.Framework;

namespace BRARETIA.Tests.Sys
{
	[TestFixture]
	public class LinqGrouperTests
	{
		[Test]
		public void PersistentMapperMapsOnlyNewItems()
		{
			var source = new List<int> { 1, 2, 3 };
			int mapped = 0;
			var dropped = new List<int>();
			// The mapper keeps its results between calls. Only items that are new since the last
			// call run the map function, and removed items go to the drop callback.
			var mapper = source.PersistentMapper(i => { mapped++; return i * 10; }, dropped.Add);
			mapper();
			source.Remove(2);
			source.Add(4);
			// On the second call 1 and 3 are cached, 4 is mapped and 2 is dropped, so mapped ends
			// at 3 + 1 = 4.
			CollectionAssert.AreEqual(new[] { 10, 30, 40 }, mapper());
			Assert.AreEqual(4, mapped);
			CollectionAssert.AreEqual(new[] { 20 }, dropped);
			// The sum runs over ulong values: 1 + 3 + 4 = 8.
			Assert.AreEqual(8UL, source.Sum(i => (ulong)i));
			Assert.IsTrue(((List<int>)null).IsNullOrEmpty());
		}

		static readonly DateTime[] Dates = { new(2025, 3, 1), new(2026, 3, 2), new(2025, 1, 5), new(2026, 3, 1) };

		[Test]
		public void GroupAndSortFromText()
		{
			// Year DESC|Month groups by year descending, then by month ascending. 2026 holds two
			// March dates, and 2025 holds January and March.
			var groups = MultiLevelGrouper.Group(Dates.ToList(), MultiLevelGrouper.GetMultiLevelGroups<DateTime>("Year DESC|Month"));
			CollectionAssert.AreEqual(new object[] { 2026, 2025 }, groups.Select(g => g.GroupObject));
			CollectionAssert.AreEqual(new object[] { 1, 3 }, groups[1].GroupList.Select(g => g.GroupObject));
			Assert.AreEqual(2, groups[0].ObjectList.Count);

			var list = Dates.ToList();
			// Keys are Day DESC, then Month, then Year ascending. Both | and ; separate keys, and
			// spaces are trimmed. Days 5 and 2 come first; the two 1sts tie on month 3, so 2025
			// comes before 2026.
			MultiLevelGrouper.Sort(list, MultiLevelGrouper.GetSortProperties<DateTime>("Day DESC| Month;Year asc").ToArray());
			CollectionAssert.AreEqual(new[] { Dates[2], Dates[1], Dates[0], Dates[3] }, list);

			// Items of other types keep their places; only the dates are sorted among themselves.
			var mixed = new System.Collections.ArrayList { "a", Dates[1], 7, Dates[0], Dates[2] };
			// Sorted by their own order, the dates become 5 Jan 2025, 1 Mar 2025, 2 Mar 2026,
			// while "a" and 7 keep slots 0 and 2.
			MultiLevelGrouper.Sort<DateTime>(mixed);
			CollectionAssert.AreEqual(new object[] { "a", Dates[2], 7, Dates[0], Dates[1] }, mixed);
		}

		[Test]
		public void InnerGroupMapPersistsAndGroupsWithoutType()
		{
			var map = new InnerGroupMap<DateTime>();
			map["Jahr"] = new InnerGroup<DateTime>(map, "Jahr", d => d.Year);
			// The extra argument 1 is given only on the map that is written; the map that reads
			// leaves it out.
			map["Monat"] = new InnerGroup<DateTime>(map, "Monat", d => d.Month, 1);
			map.Add(map["Jahr"]);
			map.Add(map["Monat"]);
			// Moving Monat backward puts it before Jahr, and the reading map must take this order
			// from the XML.
			map.MoveBackward(map["Monat"]);
			var xml = map.WriteXml(new ACL.Sys.XmlPosDocument());

			var read = new InnerGroupMap<DateTime>();
			read["Jahr"] = new InnerGroup<DateTime>(read, "Jahr", d => d.Year);
			read["Monat"] = new InnerGroup<DateTime>(read, "Monat", d => d.Month);
			// ReadXml rebuilds GroupList from the XML, matching the groups already registered
			// under Jahr and Monat.
			read.ReadXml(xml);
			CollectionAssert.AreEqual(new[] { "Monat", "Jahr" }, read.GroupList.Select(g => g.DisplayName));

			// The (map) constructor leaves GroupType null: plain MultiLevelGroups are built.
			var complex = new InnerGroupComplex<DateTime>(read);
			complex.Group(Dates.ToList());
			Assert.IsTrue(complex.ShowGroup);
			// Monat is now the top level, so the dates fall into months 1 and 3.
			CollectionAssert.AreEqual(new object[] { 1, 3 }, complex.GroupList.Select(g => g.GroupObject));
		}

		[Test]
		public void GroupWithoutNameAndUnknownPath()
		{
			// A group built from a bare function (implicit conversion) has no name.
			MultiLevelGroup<DateTime> group = (Func<DateTime, object>)(d => d.Day);
			Assert.IsNull(group.DisplayName);
			// An unknown member yields the item itself, so sorting falls back to its own order.
			var list = Dates.ToList();
			MultiLevelGrouper.Sort(list, MultiLevelGrouper.GetSortProperties<DateTime>("Xyz desc").ToArray());
			// The expected order is simply the dates in descending order.
			CollectionAssert.AreEqual(Dates.OrderByDescending(d => d), list);
		}
	}
}
