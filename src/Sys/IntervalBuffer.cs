/*
 * Keeps timestamped values in a linked list sorted by ascending time and drops old entries as new
 * ones arrive. Each add finds the insertion point by walking from the node inserted last, then
 * removes every entry older than the newest key minus the retention period. Reads, counts, copies
 * and removals work straight on that list, so they see entries in time order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.Sys
{
    public class IntervalBuffer<T> : ICollection<KeyValuePair<DateTime, T>>
    {
        /// <summary>
        /// Insertion hint for the next Add; it may point at a node that has since left the list.
        /// </summary>
        private volatile LinkedListNode<KeyValuePair<DateTime, T>> previous;
        /// <summary>
        /// Kept sorted by key, oldest first; edits made directly on it skip the pruning that Add
        /// does.
        /// </summary>
        public LinkedList<KeyValuePair<DateTime, T>> Items;

        public TimeSpan RetentionPeriod { get; set; }


        /// <summary>
        /// Newest key minus oldest key, so it is zero when the buffer is empty or holds a single
        /// entry.
        /// </summary>
        public TimeSpan BufferedTimeSpan
        {
            get
            {
                var last = Items.Last;
                var first = Items.First;
                if (last is null || first is null)
                    return TimeSpan.Zero;
                return last.Value.Key - first.Value.Key;
            }
        }


        public IntervalBuffer(TimeSpan retentionPeriod)
        {
            RetentionPeriod = retentionPeriod;
            Items = new LinkedList<KeyValuePair<DateTime, T>>();
        }


        /// <summary>
        /// Stamps the item with the local clock time.
        /// </summary>
        public void Add(T item) => Add(DateTime.Now, item);

        public void Add(DateTime time, T item) => Add(new KeyValuePair<DateTime, T>(time, item));

        public void Add(KeyValuePair<DateTime, T> item)
        {
            var node = new LinkedListNode<KeyValuePair<DateTime, T>>(item);
            // The search starts at the last inserted node, so adds in near time order walk only a
            // few nodes. It goes forward when the new key is not earlier than that node, and
            // backward otherwise. A start node that was removed or pruned since has left the list,
            // so the search then starts at the newest entry.
            var last = previous?.List is null ? Items.Last : previous;
            // Both walks keep the list sorted: forward insertion goes before the first
            // later-or-equal key, backward insertion goes after the first earlier-or-equal key.
            if (last is not null && last.Value.Key <= node.Value.Key)
            {
                do
                {
                    last = last.Next;
                } while (last is not null && last.Value.Key < node.Value.Key);
                if (last is not null)
                    Items.AddBefore(last, node);
                else
                    Items.AddLast(node);
            }
            else
            {
                while (last is not null && last.Value.Key > node.Value.Key)
                {
                    last = last.Previous;
                }
                if (last is not null)
                    Items.AddAfter(last, node);
                else
                    Items.AddFirst(node);
            }
            previous = node;
            // Subtracting a retention longer than the newest timestamp would go below
            // DateTime.MinValue, so the cutoff is clamped and nothing is pruned. With a one-hour
            // retention and a newest key of 10:00, entries before 09:00 are dropped and one at
            // exactly 09:00 stays. A newly added item older than the cutoff is removed at once.
            var last2 = RetentionPeriod.Ticks >= Items.Last!.Value.Key.Ticks ? DateTime.MinValue : Items.Last!.Value.Key - RetentionPeriod;
            while (Items.First is not null && Items.First.Value.Key < last2)
                Items.RemoveFirst();
        }



        #region IEnumerable<KeyValuePair<DateTime, T>>

        /// <summary>
        /// Yields entries oldest to newest.
        /// </summary>
        public IEnumerator<KeyValuePair<DateTime, T>> GetEnumerator() => Items.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        #endregion

        #region ICollection<KeyValuePair<DateTime, T>>


        private class Enumerator : IEnumerator<KeyValuePair<DateTime, T>>
        {
            public IntervalBuffer<T> IntervalBuffer;
            public LinkedListNode<KeyValuePair<DateTime, T>> Node;

            public KeyValuePair<DateTime, T> Current => Node.Value;

            object IEnumerator.Current => Current;

            public Enumerator(IntervalBuffer<T> intervalBuffer, LinkedListNode<KeyValuePair<DateTime, T>> node)
            {
                IntervalBuffer = intervalBuffer;
                Node = node;
            }



            public void Dispose() { }

            public bool MoveNext() => (Node = Node.Previous) is not null;

            public void Reset() => Node = IntervalBuffer.Items.Last;
        }

        public int Count => Items.Count;

        public bool IsReadOnly => false;

        /// <summary>
        /// The insertion hint now points at a detached node, which Add detects and ignores.
        /// </summary>
        public void Clear() => Items.Clear();

        public bool Contains(T item) => Contains(item, null);

        /// <summary>
        /// Matches on the value alone and ignores timestamps; a null comparer falls back to the
        /// default one.
        /// </summary>
        public bool Contains(T item, IEqualityComparer<T> comparer)
        {
            comparer = comparer ?? EqualityComparer<T>.Default;
            return Items.Any(kvp => comparer.Equals(kvp.Value, item));
        }

        /// <summary>
        /// Both the timestamp and the value must match.
        /// </summary>
        public bool Contains(KeyValuePair<DateTime, T> item) => Items.Contains(item);

        /// <summary>
        /// Writes values oldest first; an array too short for Count entries throws from the
        /// indexer.
        /// </summary>
        public void CopyTo(T[] array, int arrayIndex)
        {
            for (var node = Items.First; node is not null; node = node.Next)
                array[arrayIndex++] = node.Value.Value;
        }

        public void CopyTo(KeyValuePair<DateTime, T>[] array, int arrayIndex) => Items.CopyTo(array, arrayIndex);

        /// <summary>
        /// Removes only the oldest entry whose value matches.
        /// </summary>
        public bool Remove(T item)
        {
            for (var node = Items.First; node is not null; node = node.Next)
            {
                if (EqualityComparer<T>.Default.Equals(node.Value.Value, item))
                {
                    Items.Remove(node);
                    return true;
                }
            }
            return false;
        }

        public bool Remove(KeyValuePair<DateTime, T> item) => Items.Remove(item);

        #endregion
    }
}
