/*
 * Checks the default direction, display name, direction text and ToString output of
 * MultiLevelGroup<DateTime> built through three different constructors.
 */
using System;
using NUnit.Framework;

namespace BRARETIA.Grouper
{
	[TestFixture]
	public class MultiLevelGroupTest
	{
		[Test]
		public void Test()
		{
			var multilevelgroup = new MultiLevelGroup<DateTime>(d => d.Day);
			Assert.IsNotNull(multilevelgroup);
			Assert.AreEqual(true, multilevelgroup.Ascending);
			Assert.AreEqual(false, multilevelgroup.Descending);
			Assert.AreEqual("ASC", multilevelgroup.DescendingName);
			Assert.AreEqual(null, multilevelgroup.DisplayName);
			// A null name still yields the direction part, so the text starts with a space.
			Assert.AreEqual(" ASC", multilevelgroup.ToString());

			var multilevelgroupyear = new MultiLevelGroup<DateTime>("Jahr", d => d.Year);
			Assert.IsNotNull(multilevelgroupyear);
			Assert.AreEqual(true, multilevelgroupyear.Ascending);
			Assert.AreEqual(false, multilevelgroupyear.Descending);
			Assert.AreEqual("ASC", multilevelgroupyear.DescendingName);
			Assert.AreEqual("Jahr", multilevelgroupyear.DisplayName);
			Assert.AreEqual("Jahr ASC", multilevelgroupyear.ToString());

			// A null group value keeps ToString free of a value part, and true turns the order
			// into descending.
			var multilevelgroupmonth = new MultiLevelGroup<DateTime>("Monat", d => d.Month, null, true);
			Assert.IsNotNull(multilevelgroupmonth);
			Assert.AreEqual(false, multilevelgroupmonth.Ascending);
			Assert.AreEqual(true, multilevelgroupmonth.Descending);
			Assert.AreEqual("DESC", multilevelgroupmonth.DescendingName);
			Assert.AreEqual("Monat", multilevelgroupmonth.DisplayName);
			Assert.AreEqual("Monat DESC", multilevelgroupmonth.ToString());
		}

	}
}
