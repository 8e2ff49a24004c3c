/*
 * Groups DOXStudy objects through the MultiLevelGroup base and reports the sum, average, minimum
 * and maximum of four per-study figures: series count, instance count, uncoded size and coded
 * size. The static RealtimeCalculation switch picks the mode for every group at once. When it is
 * set, each getter walks ObjectList on every read; when it is clear, the first read of a statistic
 * runs Calculate, which fills all sixteen cached fields in one pass. The static Group overloads
 * hand the study list and template groups to MultiLevelGrouper and keep only the DOXStudyGroup
 * results.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRARETIA.Grouper;

namespace BRARETIA.IO.DOX;

public class DOXStudyGroup : MultiLevelGroup<DOXStudy>
{
    /// <summary>
    /// Shared by all groups. The realtime branches leave the cache fields untouched, so values
    /// cached while this was false come back unchanged if it is cleared again.
    /// </summary>
    public static bool RealtimeCalculation = false;

    #region properties

    /// <summary>
    /// These aliases expose the base members ObjectCount, ObjectList, HasObjects, FirstObject and
    /// LastObject under study-specific names.
    /// </summary>
    public int DOXStudyCount => ObjectCount;

    public IReadOnlyCollection<DOXStudy> DOXStudyList => ObjectList;

    public bool HatDOXStudy => HasObjects;

    public DOXStudy FirstDOXStudy => FirstObject;

    public DOXStudy LastDOXStudy => LastObject;

    #region Sum_

    /// <summary>
    /// int.MinValue marks this int statistic as not yet calculated; the other int cache fields use
    /// the same marker.
    /// </summary>
    private int _Sum_StudySeries = int.MinValue;

    /// <summary>
    /// In realtime mode the sum is recomputed on each read, and an empty group gives 0. Otherwise
    /// the cached value is returned, after running Calculate if the field still holds its marker.
    /// </summary>
    public int Sum_StudySeries
    {
        get
        {
            if (RealtimeCalculation)
            {
                var studyList = ObjectList;
                if (studyList.Count == 0)
                {
                    return 0;
                }

                var sum = 0;
                foreach (var study in studyList)
                {
                    sum += study.StudySeries;
                }

                return sum;
            }
            if (_Sum_StudySeries == int.MinValue)
            {
                Calculate();
            }
            return _Sum_StudySeries;
        }
    }

    private int _Sum_StudyInstances = int.MinValue;

    /// <summary>
    /// Mirrors Sum_StudySeries for StudyInstances. Because the cached branch goes through
    /// Calculate, a first read here also fills the series, size and average fields.
    /// </summary>
    public int Sum_StudyInstances
    {
        get
        {
            if (RealtimeCalculation)
            {
                var studyList = ObjectList;
                if (studyList.Count == 0)
                {
                    return 0;
                }

                var sum = 0;
                foreach (var study in studyList)
                {
                    sum += study.StudyInstances;
                }

                return sum;
            }
            if (_Sum_StudyInstances == int.MinValue)
            {
                Calculate();
            }
            return _Sum_StudyInstances;
        }
    }

    /// <summary>
    /// The ulong cache fields use 0 as their not-yet-calculated marker. In cached mode, a group
    /// whose true value is 0 therefore runs Calculate again on every read.
    /// </summary>
    private ulong _Sum_SizeUncoded;

    /// <summary>
    /// Accumulates in ulong, so the sizes of all studies add up without the int range of the count
    /// statistics.
    /// </summary>
    public ulong Sum_SizeUncoded
    {
        get
        {
            if (RealtimeCalculation)
            {
                var studyList = ObjectList;
                if (studyList.Count == 0)
                {
                    return 0;
                }

                ulong sum = 0;
                foreach (var study in studyList)
                {
                    sum += study.SizeUncoded;
                }

                return sum;
            }
            if (_Sum_SizeUncoded == 0)
            {
                Calculate();
            }
            return _Sum_SizeUncoded;
        }
    }

    private ulong _Sum_SizeCoded;

    public ulong Sum_SizeCoded
    {
        get
        {
            if (RealtimeCalculation)
            {
                var studyList = ObjectList;
                if (studyList.Count == 0)
                {
                    return 0;
                }

                ulong sum = 0;
                foreach (var study in studyList)
                {
                    sum += study.SizeCoded;
                }

                return sum;
            }
            if (_Sum_SizeCoded == 0)
            {
                Calculate();
            }
            return _Sum_SizeCoded;
        }
    }

    #endregion

    #region Average_

    private int _Average_StudySeries = int.MinValue;

    /// <summary>
    /// Integer division truncates: 7 series over 2 studies gives 3. A sum of 0 or below yields 0
    /// without dividing. The realtime branch takes the sum from Sum_StudySeries, which is itself
    /// computed live in that mode.
    /// </summary>
    public int Average_StudySeries
    {
        get
        {
            if (RealtimeCalculation)
            {
                var count = ObjectList.Count;
                if (count == 0)
                {
                    return 0;
                }

                var sum = Sum_StudySeries;
                var average = 0;
                if (sum > 0)
                {
                    average = sum / count;
                }

                return average;
            }
            if (_Average_StudySeries == int.MinValue)
            {
                Calculate();
            }

            return _Average_StudySeries;
        }
    }

    private int _Average_StudyInstances = int.MinValue;

    /// <summary>
    /// Same rule as Average_StudySeries: 10 instances over 4 studies average 2.
    /// </summary>
    public int Average_StudyInstances
    {
        get
        {
            if (RealtimeCalculation)
            {
                var count = ObjectList.Count;
                if (count == 0)
                {
                    return 0;
                }

                var sum = Sum_StudyInstances;
                var average = 0;
                if (sum > 0)
                {
                    average = sum / count;
                }

                return average;
            }
            if (_Average_StudyInstances == int.MinValue)
            {
                Calculate();
            }

            return _Average_StudyInstances;
        }
    }

    private ulong _Average_SizeUncoded;

    /// <summary>
    /// Same truncating average in ulong, with the count widened to ulong for the division: 1000
    /// bytes over 3 studies gives 333.
    /// </summary>
    public ulong Average_SizeUncoded
    {
        get
        {
            if (RealtimeCalculation)
            {
                var count = ObjectList.Count;
                if (count == 0)
                {
                    return 0;
                }

                var sum = Sum_SizeUncoded;
                ulong average = 0;
                if (sum > 0)
                {
                    average = sum / (ulong)count;
                }

                return average;
            }
            if (_Average_SizeUncoded == 0)
            {
                Calculate();
            }

            return _Average_SizeUncoded;
        }
    }

    private ulong _Average_SizeCoded;

    public ulong Average_SizeCoded
    {
        get
        {
            if (RealtimeCalculation)
            {
                var count = ObjectList.Count;
                if (count == 0)
                {
                    return 0;
                }

                var sum = Sum_SizeCoded;
                ulong average = 0;
                if (sum > 0)
                {
                    average = sum / (ulong)count;
                }

                return average;
            }
            if (_Average_SizeCoded == 0)
            {
                Calculate();
            }

            return _Average_SizeCoded;
        }
    }

    #endregion

    #region Min_

    private int _Min_StudySeries = int.MinValue;

    /// <summary>
    /// The running minimum starts at int.MaxValue, so the first study replaces it. Because an empty
    /// group returns 0 first, int.MaxValue is not returned from this branch.
    /// </summary>
    public int Min_StudySeries
    {
        get
        {
            if (RealtimeCalculation)
            {
                var studyList = ObjectList;
                if (studyList.Count == 0)
                {
                    return 0;
                }

                var min = int.MaxValue;
                foreach (var study in studyList)
                {
                    if (min > study.StudySeries) min = study.StudySeries;
                }

                return min;
            }
            if (_Min_StudySeries == int.MinValue)
            {
                Calculate();
            }
            return _Min_StudySeries;
        }
    }

    private int _Min_StudyInstances = int.MinValue;

    public int Min_StudyInstances
    {
        get
        {
            if (RealtimeCalculation)
            {
                var studyList = ObjectList;
                if (studyList.Count == 0)
                {
                    return 0;
                }

                var min = int.MaxValue;
                foreach (var study in studyList)
                {
                    if (min > study.StudyInstances) min = study.StudyInstances;
                }

                return min;
            }
            if (_Min_StudyInstances == int.MinValue)
            {
                Calculate();
            }
            return _Min_StudyInstances;
        }
    }

    private ulong _Min_SizeUncoded;

    /// <summary>
    /// Starts from ulong.MaxValue for the same reason. In cached mode, a true minimum of 0 leaves
    /// the field at its 0 marker, so Calculate reruns on each read.
    /// </summary>
    public ulong Min_SizeUncoded
    {
        get
        {
            if (RealtimeCalculation)
            {
                var studyList = ObjectList;
                if (studyList.Count == 0)
                {
                    return 0;
                }

                var min = ulong.MaxValue;
                foreach (var study in studyList)
                {
                    if (min > study.SizeUncoded) min = study.SizeUncoded;
                }

                return min;
            }
            if (_Min_SizeUncoded == 0)
            {
                Calculate();
            }
            return _Min_SizeUncoded;
        }
    }

    private ulong _Min_SizeCoded;

    public ulong Min_SizeCoded
    {
        get
        {
            if (RealtimeCalculation)
            {
                var studyList = ObjectList;
                if (studyList.Count == 0)
                {
                    return 0;
                }

                var min = ulong.MaxValue;
                foreach (var study in studyList)
                {
                    if (min > study.SizeCoded) min = study.SizeCoded;
                }

                return min;
            }
            if (_Min_SizeCoded == 0)
            {
                Calculate();
            }
            return _Min_SizeCoded;
        }
    }

    #endregion

    #region Max_

    private int _Max_StudySeries = int.MinValue;

    /// <summary>
    /// The running maximum starts at int.MinValue, the lowest int, so any study's value replaces
    /// it.
    /// </summary>
    public int Max_StudySeries
    {
        get
        {
            if (RealtimeCalculation)
            {
                var studyList = ObjectList;
                if (studyList.Count == 0)
                {
                    return 0;
                }

                var max = int.MinValue;
                foreach (var study in studyList)
                {
                    if (max < study.StudySeries) max = study.StudySeries;
                }

                return max;
            }
            if (_Max_StudySeries == int.MinValue)
            {
                Calculate();
            }

            return _Max_StudySeries;
        }
    }

    private int _Max_StudyInstances = int.MinValue;

    public int Max_StudyInstances
    {
        get
        {
            if (RealtimeCalculation)
            {
                var studyList = ObjectList;
                if (studyList.Count == 0)
                {
                    return 0;
                }

                var max = int.MinValue;
                foreach (var study in studyList)
                {
                    if (max < study.StudyInstances) max = study.StudyInstances;
                }

                return max;
            }
            if (_Max_StudyInstances == int.MinValue)
            {
                Calculate();
            }

            return _Max_StudyInstances;
        }
    }

    private ulong _Max_SizeUncoded;

    /// <summary>
    /// An unsigned running maximum can start at 0, the lowest ulong, so no MinValue marker is
    /// needed here.
    /// </summary>
    public ulong Max_SizeUncoded
    {
        get
        {
            if (RealtimeCalculation)
            {
                var studyList = ObjectList;
                if (studyList.Count == 0)
                {
                    return 0;
                }

                ulong max = 0;
                foreach (var study in studyList)
                {
                    if (max < study.SizeUncoded) max = study.SizeUncoded;
                }

                return max;
            }
            if (_Max_SizeUncoded == 0)
            {
                Calculate();
            }

            return _Max_SizeUncoded;
        }
    }

    private ulong _Max_SizeCoded;

    public ulong Max_SizeCoded
    {
        get
        {
            if (RealtimeCalculation)
            {
                var studyList = ObjectList;
                if (studyList.Count == 0)
                {
                    return 0;
                }

                ulong max = 0;
                foreach (var study in studyList)
                {
                    if (max < study.SizeCoded) max = study.SizeCoded;
                }

                return max;
            }
            if (_Max_SizeCoded == 0)
            {
                Calculate();
            }

            return _Max_SizeCoded;
        }
    }

    #endregion

    #endregion

    #region constructors

    /// <summary>
    /// Defaults to no group object and ascending order. The other overloads add those arguments,
    /// and all three pass them to the base unchanged.
    /// </summary>
    public DOXStudyGroup(string displayName, Func<DOXStudy, object> groupFunction) : base(displayName, groupFunction, null, false)
    {
    }

    public DOXStudyGroup(string displayName, Func<DOXStudy, object> groupFunction, object groupObject) : base(displayName, groupFunction, groupObject, false)
    {
    }

    public DOXStudyGroup(string displayName, Func<DOXStudy, object> groupFunction, object groupObject, bool sortDescending) : base(displayName, groupFunction, groupObject, sortDescending)
    {
    }

    #endregion

    #region static Group methods

    /// <summary>
    /// Runs the multi-level grouping with DOXStudyGroup as the type to create, then drops any
    /// result that is not a DOXStudyGroup through OfType.
    /// </summary>
    public static List<DOXStudyGroup> Group(List<DOXStudy> inputlist, List<MultiLevelGroup<DOXStudy>> vorgabeList)
    {
        return MultiLevelGrouper.Group<DOXStudy>(inputlist, vorgabeList, typeof(DOXStudyGroup)).OfType<DOXStudyGroup>().ToList();
    }

    /// <summary>
    /// Single-template convenience: wraps vorgabe in a one-element list and groups exactly like the
    /// list overload.
    /// </summary>
    public static List<DOXStudyGroup> Group(List<DOXStudy> inputlist, DOXStudyGroup vorgabe)
    {
        List<MultiLevelGroup<DOXStudy>> vorgabeList = [vorgabe];
        return MultiLevelGrouper.Group<DOXStudy>(inputlist, vorgabeList, typeof(DOXStudyGroup)).OfType<DOXStudyGroup>().ToList();
    }

    #endregion

    #region private Calculate method

    /// <summary>
    /// Fills all sixteen cache fields in one pass over ObjectList, so reading any one cached
    /// statistic computes the rest too. Example: StudySeries values 2, 5 and 4 give sum 11, minimum
    /// 2, maximum 5 and average 3.
    /// </summary>
    private void Calculate()
    {
        var studyList = ObjectList;
        var count = studyList.Count;

        // An empty group sets every field to 0. This clears the int markers, while the ulong
        // fields stay at their 0 marker.
        if (count == 0)
        {
            _Sum_StudySeries = 0;
            _Sum_StudyInstances = 0;
            _Sum_SizeUncoded = 0;
            _Sum_SizeCoded = 0;

            _Average_StudySeries = 0;
            _Average_StudyInstances = 0;
            _Average_SizeUncoded = 0;
            _Average_SizeCoded = 0;

            _Min_StudySeries = 0;
            _Min_StudyInstances = 0;
            _Min_SizeUncoded = 0;
            _Min_SizeCoded = 0;

            _Max_StudySeries = 0;
            _Max_StudyInstances = 0;
            _Max_SizeUncoded = 0;
            _Max_SizeCoded = 0;

            return;
        }

        // Minimums start at their type's maximum and maximums at its minimum (0 for ulong), so the
        // first study replaces each.
        var studySeriesSum = 0;
        var studySeriesMin = int.MaxValue;
        var studySeriesMax = int.MinValue;

        var studyInstancesSum = 0;
        var studyInstancesMin = int.MaxValue;
        var studyInstancesMax = int.MinValue;

        ulong SizeUncodedSum = 0;
        var SizeUncodedMin = ulong.MaxValue;
        ulong SizeUncodedMax = 0;

        ulong SizeCodedSum = 0;
        var SizeCodedMin = ulong.MaxValue;
        ulong SizeCodedMax = 0;

        foreach (var study in studyList)
        {
            studySeriesSum += study.StudySeries;
            if (studySeriesMin > study.StudySeries) studySeriesMin = study.StudySeries;
            if (studySeriesMax < study.StudySeries) studySeriesMax = study.StudySeries;

            studyInstancesSum += study.StudyInstances;
            if (studyInstancesMin > study.StudyInstances) studyInstancesMin = study.StudyInstances;
            if (studyInstancesMax < study.StudyInstances) studyInstancesMax = study.StudyInstances;

            SizeUncodedSum += study.SizeUncoded;
            if (SizeUncodedMin > study.SizeUncoded) SizeUncodedMin = study.SizeUncoded;
            if (SizeUncodedMax < study.SizeUncoded) SizeUncodedMax = study.SizeUncoded;

            SizeCodedSum += study.SizeCoded;
            if (SizeCodedMin > study.SizeCoded) SizeCodedMin = study.SizeCoded;
            if (SizeCodedMax < study.SizeCoded) SizeCodedMax = study.SizeCoded;
        }

        _Sum_StudySeries = studySeriesSum;
        _Min_StudySeries = studySeriesMin;
        _Max_StudySeries = studySeriesMax;

        // Averages are derived from the stored sums after the loop, with the same truncating
        // division and non-positive guard as the realtime getters.
        var average = 0;
        if (_Sum_StudySeries > 0)
        {
            average = _Sum_StudySeries / count;
        }

        _Average_StudySeries = average;

        _Sum_StudyInstances = studyInstancesSum;
        _Min_StudyInstances = studyInstancesMin;
        _Max_StudyInstances = studyInstancesMax;

        average = 0;
        if (_Sum_StudyInstances > 0)
        {
            average = _Sum_StudyInstances / count;
        }

        _Average_StudyInstances = average;

        _Sum_SizeUncoded = SizeUncodedSum;
        _Min_SizeUncoded = SizeUncodedMin;
        _Max_SizeUncoded = SizeUncodedMax;

        // Size averages use a separate ulong variable because the size sums are ulong, and the
        // count is widened to ulong for the division.
        ulong Sizeaverage = 0;
        if (_Sum_SizeUncoded > 0)
        {
            Sizeaverage = _Sum_SizeUncoded / (ulong)count;
        }

        _Average_SizeUncoded = Sizeaverage;

        _Sum_SizeCoded = SizeCodedSum;
        _Min_SizeCoded = SizeCodedMin;
        _Max_SizeCoded = SizeCodedMax;

        Sizeaverage = 0;
        if (_Sum_SizeCoded > 0)
        {
            Sizeaverage = _Sum_SizeCoded / (ulong)count;
        }

        _Average_SizeCoded = Sizeaverage;
    }

    #endregion
}
