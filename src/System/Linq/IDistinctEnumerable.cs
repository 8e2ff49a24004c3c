/*
 * A sequence that can derive another IDistinctEnumerable through CreateDestinctEnumerable from a
 * key selector and key comparer. Because it is declared in System.Linq, it is visible wherever
 * that namespace is imported.
 */
using System;
using System.Collections.Generic;

namespace System.Linq
{
    public interface IDistinctEnumerable<TSource> : IEnumerable<TSource>
    {
        IDistinctEnumerable<TSource> CreateDestinctEnumerable<TKey>(
            Func<TSource, TKey> keySelector, IEqualityComparer<TKey> comparer);
    }
}
