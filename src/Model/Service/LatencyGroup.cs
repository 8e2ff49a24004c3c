/*
 * Summarises a list of latency entries under a key: the constructor computes count, minimum,
 * maximum, truncated average and sum once, and maps the average and maximum to colours through
 * LatencyService. The figures are not recomputed, so entries added to LatencyList later do not
 * change them. A group can hold child groups in GroupList, and groups order by Key.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

namespace BRARETIA.Model.Service
{
    public class LatencyGroup : IComparable
    {
        #region public Property - Count
        public int Count
        {
            get { return _Count; }
        }
        #endregion
        #region public Property - Average
        public int Average
        {
            get { return _Average; }
        }
        #endregion
        #region public Property - AverageColor
        public Color AverageColor
        {
            get { return _AverageColor; }
        }
        #endregion
        #region public Property - Min
        public int Min
        {
            get { return _Min; }
        }
        #endregion
        #region public Property - Max
        public int Max
        {
            get { return _Max; }
        }
        #endregion
        #region public Property - MaxColor
        public Color MaxColor
        {
            get { return _MaxColor; }
        }
        #endregion
        #region public Property - Sum
        public int Sum
        {
            get { return _Sum; }
        }
        #endregion
        #region public Property - GroupCount (Read Only)
        /// <summary>
        /// GroupList is a public assignable field, so both this and HasGroups treat a null list as
        /// having no groups.
        /// </summary>
        public int GroupCount
        {
            get
            {
                if (GroupList == null)
                {
                    return 0;
                }
                return GroupList.Count();
            }
        }
        #endregion
        #region public Property - HasGroups (Read Only)
        public bool HasGroups
        {
            get
            {
                if (GroupList == null)
                {
                    return false;
                }
                return GroupList.Any();
            }
        }
        #endregion

        #region Members
        public string Key;
        public readonly List<LatencyEntry> LatencyList = new List<LatencyEntry>();
        public int _Count;
        public int _Average;
        public Color _AverageColor = Color.Transparent;
        public int _Min;
        public int _Max;
        public Color _MaxColor = Color.Transparent;
        public int _Sum;
        public List<LatencyGroup> GroupList = new List<LatencyGroup>();
        #endregion

        #region Ctor
        /// <summary>
        /// A null list is replaced by an empty one, while a given list is kept by reference, not
        /// copied. With no entries every figure stays 0 and both colours stay Transparent.
        /// </summary>
        public LatencyGroup(string key, List<LatencyEntry> latencyList)
        {
            Key = key;
            LatencyList = latencyList ?? new List<LatencyEntry>();

            if (LatencyList.Any())
            {
                _Count = LatencyList.Count();                
                _Min = LatencyList.Select(l => l.Latency).Min();
                _Max = LatencyList.Select(l => l.Latency).Max();
                // The cast truncates toward zero: latencies 10 and 11 average 10.5, stored as 10.
                _Average = (int)LatencyList.Select(l => l.Latency).Average();
                // Integer Sum is checked, so a total beyond the int range throws OverflowException
                // instead of wrapping.
                _Sum = LatencyList?.Select(l => l.Latency)?.Sum() ?? 0;
                _AverageColor = LatencyService.MapToColor(_Average);
                _MaxColor = LatencyService.MapToColor(_Max);
            }
        }
        #endregion

        #region IComparable Implementation
        /// <summary>
        /// An object that is not a LatencyGroup is treated as null, so this group sorts before it
        /// and -1 is returned.
        /// </summary>
        public int CompareTo(object obj)
        {
            return CompareTo(obj as LatencyGroup);
        }
        public int CompareTo(LatencyGroup latencygroup)
        {
            return Compare(this, latencygroup);
        }
        /// <summary>
        /// Null groups sort last; otherwise keys are compared ordinally, so case matters and "B"
        /// sorts before "a".
        /// </summary>
        public static int Compare(LatencyGroup latencygroupA, LatencyGroup latencygroupB)
        {
            if (latencygroupA == null && latencygroupB == null)
            {
                return 0;
            }
            if (latencygroupA == null)
            {
                return 1;
            }
            if (latencygroupB == null)
            {
                return -1;
            }
            return string.Compare(latencygroupA.Key, latencygroupB.Key, StringComparison.Ordinal);
        }
        #endregion
    }
}
