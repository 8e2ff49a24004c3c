/*
 * Builds three SortProperty instances over DateTime through each constructor and checks the
 * defaults: ascending unless the third argument is true, and a null display name when none is
 * given.
 */
using System;
using NUnit.Framework;

namespace BRARETIA.Grouper
{
  /// <summary>
  /// Testklasse für die Sortierung.
  /// </summary>
  [TestFixture]
  public class SortPropertyTest
  {
    [Test]
    public void Test()
    {
      SortProperty<DateTime> Tag = new(d => d.Day);

      Assert.IsNotNull(Tag);
      Assert.AreEqual(true, Tag.Ascending);
      Assert.AreEqual(false, Tag.Descending);
      Assert.AreEqual("ASC", Tag.DescendingName);
      Assert.AreEqual(null, Tag.DisplayName);
      // ToString joins a null DisplayName as empty text, so only the space and direction remain.
      Assert.AreEqual(" ASC", Tag.ToString());

      SortProperty<DateTime> Jahr = new("Jahr", d => d.Year);

      Assert.IsNotNull(Jahr);
      Assert.AreEqual(true, Jahr.Ascending);
      Assert.AreEqual(false, Jahr.Descending);
      Assert.AreEqual("ASC", Jahr.DescendingName);
      Assert.AreEqual("Jahr", Jahr.DisplayName);
      Assert.AreEqual("Jahr ASC", Jahr.ToString());

      // The true argument sets Descending, and Ascending is always read back as its negation.
      SortProperty<DateTime> Monat = new("Monat", d => d.Month, true);

      Assert.IsNotNull(Monat);
      Assert.AreEqual(false, Monat.Ascending);
      Assert.AreEqual(true, Monat.Descending);
      Assert.AreEqual("DESC", Monat.DescendingName);
      Assert.AreEqual("Monat", Monat.DisplayName);
      Assert.AreEqual("Monat DESC", Monat.ToString());
    }
  }
}
