/*
 * NUnit tests for IntervalBuffer, a collection of timestamped values that drops entries falling
 * outside a retention period. The cases add values with or without explicit DateTime stamps and
 * check Count, Contains, Remove, CopyTo, enumeration and Clear. Because stamps from the year 2000
 * or a few ticks are kept, the tests expect eviction to be measured against the newest stamp added
 * rather than against the current clock. Several cases also set the retention to zero, negative or
 * very short spans.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using NUnit.Framework;

namespace BRARETIA.Sys;

[TestFixture]
internal class IntervalBufferTest
{
    #region Test-Methods

    [Test]
    public static void AddAndDeletingTest()
    {
        var collection = new IntervalBuffer<int>(TimeSpan.FromDays(1)) { new KeyValuePair<DateTime, int>(new(2000, 10, 2, 2, 2, 2), 10) };
        Assert.AreEqual(1, collection.Count);

        collection.Add(new KeyValuePair<DateTime, int>(new(2000, 10, 3, 1, 2, 2), 10));
        Assert.AreEqual(2, collection.Count);

        // The third stamp is 2 days 2 hours after the first and 1 day 3 hours after the second, so
        // both fall outside the one-day window and only the new entry remains. The second add kept
        // two entries because its gap was only 23 hours.
        collection.Add(new KeyValuePair<DateTime, int>(new(2000, 10, 4, 4, 2, 2), 10));
        Assert.AreEqual(1, collection.Count);
    }


    [Test]
    public static void ClearingTest()
    {
        var collection = new IntervalBuffer<int>(TimeSpan.FromDays(1));
        for (int i = 0; i < 20; i++)
        {
            collection.Add(i);
        }

        Assert.AreEqual(20, collection.Count);

        collection.Clear();
        Assert.AreEqual(0, collection.Count);
    }


    [Test]
    public static void ContainsTest()
    {
        var collection = new IntervalBuffer<int>(TimeSpan.FromDays(1));

        // Values added alone are mixed with one added as a pair, so that Contains can be checked
        // in both its value form and its pair form.
        var pair = new KeyValuePair<DateTime, int>(DateTime.Now, 1337);
        collection.Add(10);
        collection.Add(470);
        collection.Add(30);
        collection.Add(pair);
        Assert.AreEqual(4, collection.Count);

        Assert.IsTrue(collection.Contains(10), message: "1");
        Assert.IsTrue(collection.Contains(30), message: "2");
        Assert.IsTrue(collection.Contains(470), message: "3");
        Assert.IsTrue(collection.Contains(1337), message: "4");

        Assert.IsFalse(collection.Contains(211));

        Assert.IsTrue(collection.Contains(pair));
        // The value 1337 with a different timestamp must not match, so pair lookup compares the
        // stamp as well as the value.
        Assert.IsFalse(collection.Contains(new KeyValuePair<DateTime, int>(new(234567890), 1337)));
    }


    [Test]
    public static void CopyTest()
    {
        var firstPair  = new KeyValuePair<DateTime, int>(new(1234),   20);
        var secondPair = new KeyValuePair<DateTime, int>(new(12343),  10);
        var thirdPair  = new KeyValuePair<DateTime, int>(new(123478), 50);

        var collection = new IntervalBuffer<int>(TimeSpan.FromDays(10))
        {
            firstPair,
            secondPair,
            thirdPair
        };

        // The array has one slot more than the three stored items. The assertions only check that
        // each value is present, so the spare slot is never examined.
        var elements = new int[4];
        collection.CopyTo(elements, 0);

        Assert.IsTrue(elements.Contains(20));
        Assert.IsTrue(elements.Contains(10));
        Assert.IsTrue(elements.Contains(50));
    }


    [Test]
    public static void RemoveTest()
    {
        var collection = new IntervalBuffer<int>(TimeSpan.FromDays(10));

        var pair = new KeyValuePair<DateTime, int>(DateTime.Now, 50);
        collection.Add(10);
        collection.Add(20);
        collection.Add(30);
        collection.Add(pair);

        Assert.IsTrue(collection.Remove(30));
        // Removing by value deletes a matching entry and reports false once none is left.
        Assert.IsFalse(collection.Remove(30));

        Assert.IsTrue(collection.Remove(pair));
        // After the pair holding 50 is removed, no entry with value 50 remains, so removing by
        // value fails.
        Assert.IsFalse(collection.Remove(50));

        Assert.AreEqual(2, collection.Count);
    }


    [Test]
    public static void EnumeratorTest()
    {
        var collection = new IntervalBuffer<int>(TimeSpan.FromDays(10));
        for (int i = 0; i < 20; i++)
        {
            collection.Add(i);
        }

        foreach (var pair in collection)
        {
            Assert.Greater(20, pair.Value);
        }
    }


    [Test]
    public static void LargeScaleTest()
    {
        // new(200) is a span of 200 ticks. The stamps run from tick 100000 to 100980 in steps of
        // 20, so most early entries are older than the window of the newest one, and fewer than 20
        // are expected to survive.
        var buffer = new IntervalBuffer<int>(new(200));
        for (int i = 0; i < 50; i++)
        {
            buffer.Add(new(100_000 + (i * 20)), i * 20);
        }

        Assert.Greater(20, buffer.Count);
        // 25 is never added, since every value is a multiple of 20.
        Assert.IsFalse(buffer.Contains(25));

        // Tick 1234 is far older than the newest stamp at 100980, so this entry is expected to be
        // dropped at once.
        buffer.Add(new DateTime(1234), 1337);
        Assert.IsFalse(buffer.Contains(1337));

        buffer.Clear();
        Assert.AreEqual(0, buffer.Count);

        // The new period is one day, one hour, one minute and one second. The stamps that follow
        // lie at i cubed ticks, from 0 to 729, all well inside it.
        buffer.RetentionPeriod = new(1, 1, 1, 1);

        for (int i = 0; i < 10; i++)
        {
            buffer.Add(new DateTime((int)(Math.Pow(i, 3))), i);
        }

        Assert.Less(0, buffer.Count);
    }


    [Test]
    public static void IsReadOnlyTest()
    {
        var buffer = new IntervalBuffer<int>(TimeSpan.Zero);

        Assert.IsFalse(buffer.IsReadOnly);
    }


    [Test]
    public static void TimespanZeroTest()
    {
        var buffer = new IntervalBuffer<int>(TimeSpan.Zero);
        buffer.Add(20);
        Assert.AreEqual(1, buffer.Count);

        // The pause separates the two adds in time so the first value can age out of a zero
        // window. Last then expects the newest value at the end of the enumeration.
        Thread.Sleep(1);
        buffer.Add(10);
        Assert.AreEqual(1, buffer.Count);
        Assert.AreEqual(10, buffer.Last().Value);
    }


    [Test]
    public static void NoElements()
    {
        // With a negative retention not even a fresh entry is kept, so Count stays 0.
        var buffer = new IntervalBuffer<int>(TimeSpan.FromTicks(-1));

        buffer.Add(10);
        Assert.AreEqual(0, buffer.Count);
    }

    #endregion
}
