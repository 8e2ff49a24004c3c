/*
 * Wraps a function that maps an item of T to a grouping key, together with a display name, a sort
 * number and a descending flag, and ties it to the map it belongs to. Groups sort by GroupNo first
 * and then by DisplayName using ordinal comparison, and null groups go last. The implicit
 * conversion lets an instance be passed wherever a Func<T, object> is expected.
 */
using System;

namespace BRARETIA.Grouper
{
    #region InnerGroup
    public class InnerGroup<T> : IInnerGroup, IComparable where T : IComparable
    {
        public InnerGroupMap<T> Map { get; private set; }
        IInnerGroupMap IInnerGroup.Map { get { return Map; } }
        public string DisplayName { get; private set; }
        public bool Descending { get; set; }
        public int GroupNo { get; set; }
        public Func<T, object> GroupFunction { get; set; }
        /// <summary>
        /// Returns the wrapped GroupFunction, so the group can be used directly as a key selector;
        /// a null value throws NullReferenceException.
        /// </summary>
        public static implicit operator Func<T, object>(InnerGroup<T> value)
        {
            return value.GroupFunction;
        }
        public InnerGroup(InnerGroupMap<T> map, string displayname, Func<T, object> groupFunction)
            : this(map, displayname, groupFunction, 0)
        {
        }
        public InnerGroup(InnerGroupMap<T> map, string displayname, Func<T, object> groupFunction, int groupno)
        {
            Map = map;
            DisplayName = displayname;
            GroupFunction = groupFunction;
            GroupNo = groupno;
        }
        public override string ToString()
        {
            return DisplayName;
        }

        public int CompareTo(object obj)
        {
            // Any object that is not an InnerGroup<T> becomes null here, so this group sorts
            // before it (Compare returns -1).
            return CompareTo(obj as InnerGroup<T>);
        }
        public int CompareTo(InnerGroup<T> innerGroup)
        {
            return InnerGroup<T>.Compare(this, innerGroup);
        }
        public static int Compare(InnerGroup<T> innerGroupA, InnerGroup<T> innerGroupB)
        {
            // Nulls rank after every group. Example: A with GroupNo 1 and name "Z" against B with
            // GroupNo 2 and name "A" gives -1, because the number decides before the name is
            // looked at.
            if (innerGroupA == null && innerGroupB == null) return 0;
            if (innerGroupA == null) return 1;
            if (innerGroupB == null) return -1;
            var res = innerGroupA.GroupNo.CompareTo(innerGroupB.GroupNo);
            if (res != 0) return res;
            return String.Compare(innerGroupA.DisplayName, innerGroupB.DisplayName, StringComparison.Ordinal);
        }

    }
    #endregion
}
