/*
 * Adds extension methods for null-or-empty checks, a ulong sum and a caching mapper.
 * PersistentMapper returns a closure that reads the source again on each call. The closure reuses
 * mapped results per element through a dictionary kept across calls. It passes results for
 * elements that left the source to a callback. It returns the same list object while the sequence
 * is unchanged.
 */
using NUnit.Framework;

using System.Collections.Generic;
using System.Diagnostics.Tracing;
using System.Linq;
using System.Text.Json;

namespace System.Linq;
public static class LinqExtensions {
    public static bool IsNullOrEmpty<TSource>(this IEnumerable<TSource> source) {
        return source == null || !source.Any();
    }
    public static bool IsNullOrEmpty<TSource>(this List<TSource> source) {
        // This List overload checks Count instead of starting an enumeration, and the compiler
        // picks it for List-typed arguments.
        return source == null || !(source.Count > 0);
    }
    public static ulong Sum<TSource>(this IEnumerable<TSource> source, Func<TSource, ulong> summer) {
        // Adds in ulong, so in an unchecked context a total past ulong.MaxValue wraps around.
        var sum = 0UL;
        foreach (TSource item in source) {
            sum += summer(item);
        }

        return sum;
    }

    public static Func<List<TResult>> PersistentMapper<TSource, TResult>(this IEnumerable<TSource> source, Func<TSource, TResult> mapping) {
        return source.PersistentMapper(mapping, null);
    }

    public static Func<List<TResult>> PersistentMapper<TSource, TResult>(this IEnumerable<TSource> source, Func<TSource, TResult> mapping, Action<TResult> onDropped) {

        var cache = new Dictionary<TSource, TResult>();

        TSource[] previousItems = Array.Empty<TSource>();
        var previousResult = new List<TResult>(0);

        return () => {

            var items = source.ToArray();

            // Element-wise default equality against the last snapshot; when nothing changed, the
            // very same list instance comes back, and on the first call an empty source returns
            // the initial empty list.
            if (items.SequenceEqual(previousItems)) { return previousResult; }

            // ToArray copies the dropped keys first, because the dictionary cannot be modified
            // while its Keys are enumerated; e.g. cache {a,b} and items [b,c] drop a.
            foreach (var dropped in cache.Keys.Except(items).ToArray()) {

                onDropped?.Invoke(cache[dropped]);

                _ = cache.Remove(dropped);
            }

            var result = new List<TResult>(items.Length);
            foreach (var item in items) {

                // Duplicate elements are mapped once and share one result in every position they
                // occupy.
                if (!cache.TryGetValue(item, out var mapped)) {

                    mapped = mapping(item);
                    cache.Add(item, mapped);
                }

                result.Add(mapped);
            }

            previousItems = items;
            // The snapshot and result are both kept for the unchanged-sequence shortcut on the
            // next call.
            return previousResult = result;
        };
    }
}

[TestFixture]
public class DistinctByTester {
    private class TestClass {
        public string Name;
        public string Text;
        public int Zahl;
        public DateTime Datum;

        public TestClass(string name, string text, int zahl, DateTime datum) {
            Name = name;
            Text = text;
            Zahl = zahl;
            Datum = datum;
        }
    }
}
