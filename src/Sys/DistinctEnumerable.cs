/*
 * Wraps a sequence so that enumerating it yields distinct elements, where distinctness can be
 * built up from several key selectors chained together. Each call to CreateDestinctEnumerable
 * returns a new wrapper over the same source whose comparer puts the new key comparison after the
 * previous comparer, and the existing wrapper is left unchanged. Enumeration runs Distinct with
 * the chained comparer. Two elements therefore count as equal only when the newest key and every
 * earlier comparer in the chain agree.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.Sys;

/// <summary>
/// DistinctEnumerable
/// </summary>
/// <typeparam name="TSource"></typeparam>
internal sealed class DistinctEnumerable<TSource> : IDistinctEnumerable<TSource>
{
    #region Properties

    public IEnumerable<TSource> Enumerable { get; private set; }

    public IEqualityComparer<TSource> EqualityComparer { get; private set; }
    #endregion


    #region ConstructionDelete

    public DistinctEnumerable(IEnumerable<TSource> enumerable, IEqualityComparer<TSource> equalityComparer)
    {
        Enumerable = enumerable;
        EqualityComparer = equalityComparer;
    }

    #endregion


    #region IDestictEnumerable Implementation
    public IDistinctEnumerable<TSource> CreateDestinctEnumerable<TKey>(Func<TSource, TKey> keySelector, IEqualityComparer<TKey> comparer)
    {
        // The current comparer becomes Next, so earlier criteria are checked before this key. When
        // the current comparer is null, the chain simply ends here.
        var nextEqualityComparer = new EqualityComparerChain<TSource, TKey>(keySelector, comparer, EqualityComparer);
        var newDistinctEnumerable = new DistinctEnumerable<TSource>(Enumerable, nextEqualityComparer);

        return newDistinctEnumerable;
    }
    #endregion


    #region IEnumerable Implementation

    public IEnumerator<TSource> GetEnumerator()
    {
        // Distinct runs anew on each enumeration, so later changes in the source show up. With a
        // null comparer it falls back to the default equality of TSource.
        var result = Enumerable.Distinct(EqualityComparer);
        return result.GetEnumerator();
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }
    #endregion
}


/// <summary>
/// EqualityComparerChain
/// </summary>
/// <typeparam name="TSource"></typeparam>
/// <typeparam name="TKey"></typeparam>
internal sealed class EqualityComparerChain<TSource, TKey> : IEqualityComparer<TSource>
{
    #region Properties

    public Func<TSource, TKey> KeySelector { get; private set; }


    public IEqualityComparer<TKey> Comparer { get; private set; }


    public IEqualityComparer<TSource> Next { get; private set; }
    #endregion

    #region ConstructionDelete
    public EqualityComparerChain(Func<TSource, TKey> keySelector, IEqualityComparer<TKey> baseEqualityComparer, IEqualityComparer<TSource> nextEqualityComparer)
    {
        KeySelector = keySelector;
        Next        = nextEqualityComparer;
        Comparer    = baseEqualityComparer;

        // A missing key comparer falls back to the default equality of TKey, so callers may pass
        // null.
        if (Comparer == null)
        {
            Comparer = EqualityComparer<TKey>.Default;
        }
    }
    #endregion


    #region IEqualityComparer Implementation

    public bool Equals(TSource x, TSource y)
    {
        // Earlier links are tested first, and any mismatch there ends the comparison before this
        // key selector runs.
        if (Next != null && Next.Equals(x, y) == false)
        {
            return false;
        }

        TKey xKey = KeySelector(x);
        TKey yKey = KeySelector(y);
        bool result = Comparer.Equals(xKey, yKey);

        return result;
    }

    public int GetHashCode(TSource obj)
    {
        TKey xKey = KeySelector(obj);

        int hashCode;
        try
        {
            hashCode = Comparer.GetHashCode(xKey);
        }
        catch (ArgumentNullException)
        {
            // A comparer that rejects a null key with ArgumentNullException gets hash 0 here. That
            // is the same value the default comparer gives a null key, so Distinct can still
            // bucket such elements.
            hashCode = 0;
        }

        if (Next != null)
        {
            // Mixing in the rest of the chain keeps hashes consistent with Equals, because
            // elements equal under all links produce equal parts at every level. Multiplying by 23
            // before the XOR stops two links with the same hash from cancelling out: 5 ^ (5*23) =
            // 5 ^ 115 = 118, not 0.
            hashCode ^= Next.GetHashCode(obj) * 23;
        }

        return hashCode;
    }
    #endregion
}
