/*
 * Wraps levels of a patient/study hierarchy as typed records, and groups patients with aggregate
 * statistics. DOXPatient and DOXStudy read each value from an element held by the DOXLevel base.
 * When that element is absent they return null, zero or DateTime.MinValue, and they expose their
 * child levels through LevelList. Both order themselves with a static Compare that CompareTo
 * forwards to, while Equals and GetHashCode rest on a single identifier. DOXPatientGroup collects
 * DOXPatient objects through MultiLevelGroup and derives sums, averages, minima and maxima. The
 * static RealtimeCalculation switch decides whether these are computed on each read or once into
 * private cached fields.
 */
using ACL.Sys;
using BRARETIA.Grouper;
using BRARETIA.IO.Offis;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace BRARETIA.IO.DOX
{
    /// <summary>
    /// Patient-level record whose accessors each read the matching base element; its children come
    /// from LevelList. Ordering and equality use different keys: Compare sorts by name, ID and
    /// birth date, but Equals and GetHashCode look only at PatID.
    /// </summary>
    public class DOXPatient : DOXLevel, IComparable
    {
        public string UIInfo
        {
            get
            {
                // A missing name element short-circuits to null before
                // DSRDocument.RenderHTMLPatientData is reached, even when other patient elements
                // are present.
                if (ElementPatName == null) { return null; }

                return DSRDocument.RenderHTMLPatientData(this);
            }
        }

        public string PatName
        {
            get
            {
                if (ElementPatName == null) { return null; }
                // The direct cast expects the element's Object to hold a string; a null Object
                // yields null, while a value of another type makes the cast throw
                // InvalidCastException.
                return (string)ElementPatName.Object;
            }
        }

        public string PatID
        {
            get
            {
                if (ElementPatID == null) { return null; }
                return (string)ElementPatID.Object;
            }
        }

        public DateTime PatBdt
        {
            get
            {
                // A missing element and a null Object both map to DateTime.MinValue, which Compare
                // and PatBdtYear then treat as an ordinary date.
                if (ElementPatBdt == null) { return DateTime.MinValue; }
                var datum = ElementPatBdt.Object;
                if (datum == null) { return DateTime.MinValue; }
                return (DateTime)datum;
            }
        }

        /// <summary>
        /// With no birth date this returns 1, the year of DateTime.MinValue, rather than a separate
        /// missing marker.
        /// </summary>
        public int PatBdtYear { get => PatBdt.Year; }

        public string PatSex
        {
            get
            {
                if (ElementPatSex == null) { return null; }
                return (string)ElementPatSex.Object;
            }
        }

        public string OtherPatientIDs
        {
            get
            {
                if (ElementOtherPatientIDs == null) { return null; }
                return (string)ElementOtherPatientIDs.Object;
            }
        }

        public string PatComments
        {
            get
            {
                if (ElementPatComments == null) { return null; }
                return (string)ElementPatComments.Object;
            }
        }

        public int PatientStudies
        {
            get
            {
                // Counts unbox the element's Object straight to int. A missing element gives 0,
                // but a present element whose Object is null or not a boxed int throws; series and
                // instances below follow the same rule.
                if (ElementPatientStudies == null) { return 0; }
                return (int)ElementPatientStudies.Object;
            }
        }

        public int PatientSeries
        {
            get
            {
                if (ElementPatientSeries == null) { return 0; }
                return (int)ElementPatientSeries.Object;
            }
        }

        public int PatientInstances
        {
            get
            {
                if (ElementPatientInstances == null) { return 0; }
                return (int)ElementPatientInstances.Object;
            }
        }

        public UInt64 SizeUncoded
        {
            get
            {
                if (ElementSizeUncoded == null) { return 0; }
                // Unlike the counts, the sizes also return 0 when the element's Value text is null
                // or empty, so the unboxing to UInt64 runs only when text is present.
                if (string.IsNullOrEmpty(ElementSizeUncoded.Value)) { return 0; }
                return (UInt64)ElementSizeUncoded.Object;
            }
        }

        public UInt64 SizeCoded
        {
            get
            {
                if (ElementSizeCoded == null) { return 0; }
                if (string.IsNullOrEmpty(ElementSizeCoded.Value)) { return 0; }
                return (UInt64)ElementSizeCoded.Object;
            }
        }

        public List<DOXLevel> StudyList
        {
            get
            {
                // Only relabels the base LevelList; its entries stay typed as DOXLevel.
                return LevelList;
            }
        }

        internal DOXPatient(Primitive parent) : base(parent)
        {
            // Both constructors let the base take the parent first and then fix QRLevel to the
            // patient level.
            QRLevel = DOXQRLevels.Patient;
        }

        internal DOXPatient(DOXLevel parent) : base(parent)
        {
            QRLevel = DOXQRLevels.Patient;
        }

        #region IComparable Member

        public int CompareTo(object obj)
        {
            // A null or non-patient argument becomes null through the as-cast, and Compare then
            // returns -1, placing this instance first.
            return CompareTo(obj as DOXPatient);
        }

        public int CompareTo(DOXPatient patient)
        {
            return Compare(this, patient);
        }

        #endregion IComparable Member

        /// <summary>
        /// Sort order is: nulls last, then ordinal PatName, then ordinal PatID, then birth date.
        /// string.Compare ranks a null string before any non-null one, so a patient without a name
        /// element sorts ahead of named ones.
        /// </summary>
        public static int Compare(DOXPatient patientA, DOXPatient patientB)
        {
            int ret;

            if (patientA == null && patientB == null)
            {
                return 0;
            }
            // With exactly one null side, the null one ranks after the real patient, so a list
            // sorted with this comparer ends with its nulls.
            if (patientA == null) { return 1; }
            if (patientB == null) { return -1; }

            // Ordinal comparison works on character codes, not numbers: with equal names, IDs "10"
            // and "9" give a negative result because '1' is below '9', so "10" sorts first.
            ret = string.Compare(patientA.PatName, patientB.PatName, StringComparison.Ordinal); if (ret != 0) { return ret; }
            ret = string.Compare(patientA.PatID, patientB.PatID, StringComparison.Ordinal); if (ret != 0) { return ret; }

            // Missing birth dates are DateTime.MinValue, so when name and ID tie they come before
            // any real date.
            if (patientA.PatBdt < patientB.PatBdt) { return -1; }
            if (patientA.PatBdt > patientB.PatBdt) { return 1; }

            return 0;
        }

        public override bool Equals(object obj)
        {
            var patient = obj as DOXPatient;
            if (null == patient)
            {
                return false;
            }
            // Equality depends only on PatID. Two patients with the same ID but different names
            // are Equal yet Compare non-zero, and two patients with no ID element both yield null
            // and count as equal.
            return string.Equals(patient.PatID, PatID, StringComparison.Ordinal);
        }

        public override int GetHashCode()
        {
            // Null or empty IDs hash to 0, matching Equals for the null case. A null ID and an
            // empty ID share hash 0 although Equals tells them apart, which a hash code permits.
            return string.IsNullOrEmpty(PatID) == false ? PatID.GetHashCode() : 0;
        }
    }

    /// <summary>
    /// Group of patients that MultiLevelGrouper builds from a grouping function. It adds
    /// patient-named forwarders over the base object list plus five measures: studies, series,
    /// instances, uncoded size and coded size. Each measure has a sum, an average, a minimum and a
    /// maximum.
    /// </summary>
    public class DOXPatientGroup : MultiLevelGroup<DOXPatient>
    {
        /// <summary>
        /// yes (true) or no (false) realtime calculation of the group properties, default is false
        /// </summary>
        public static bool RealtimeCalculation;

        /// <summary>
        /// count of all objects of group
        /// </summary>       
        public int DOXPatientCount
        {
            get
            {
                return ObjectCount;
            }
        }

        /// <summary>
        /// Hands out the base ObjectList typed as a read-only collection; the neighbouring members
        /// forward HasObjects, FirstObject and LastObject the same way.
        /// </summary>
        public IReadOnlyCollection<DOXPatient> DOXPatientList
        {
            get
            {
                return ObjectList;
            }
        }

        public bool HatDOXPatient
        {
            get
            {
                return HasObjects;
            }
        }

        public DOXPatient FirstDOXPatient
        {
            get
            {
                return FirstObject;
            }
        }

        public DOXPatient LastDOXPatient
        {
            get
            {
                return LastObject;
            }
        }

        /// <summary>
        /// These are the not-yet-computed markers. The int caches start at int.MinValue and the
        /// UInt64 caches rely on their default 0. A getter that finds its marker calls Calculate,
        /// which fills all twenty fields in one pass.
        /// </summary>
        private int _Sum_PatientStudies = int.MinValue;
        private int _Sum_PatientSeries = int.MinValue;
        private int _Sum_PatientInstances = int.MinValue;
        /// <summary>
        /// Because 0 is also a valid result for the unsigned sizes, a group whose size sum,
        /// average, minimum or maximum really is 0 runs Calculate again on every read of that
        /// property.
        /// </summary>
        private ulong _Sum_SizeUncoded;
        private ulong _Sum_SizeCoded;

        private int _Average_PatientStudies = int.MinValue;
        private int _Average_PatientSeries = int.MinValue;
        private int _Average_PatientInstances = int.MinValue;
        private ulong _Average_SizeUncoded;
        private ulong _Average_SizeCoded;

        private int _Min_PatientStudies = int.MinValue;
        private int _Min_PatientSeries = int.MinValue;
        private int _Min_PatientInstances = int.MinValue;
        private ulong _Min_SizeUncoded;
        private ulong _Min_SizeCoded;

        private int _Max_PatientStudies = int.MinValue;
        private int _Max_PatientSeries = int.MinValue;
        private int _Max_PatientInstances = int.MinValue;
        private ulong _Max_SizeUncoded;
        private ulong _Max_SizeCoded;

        /// <summary>
        /// RealtimeCalculation is static, so switching it affects every DOXPatientGroup at once.
        /// When it is true, each getter walks ObjectList afresh; otherwise it serves the cache.
        /// Calculate is the only writer of the private caches, so a filled cache keeps its values
        /// regardless of later changes to the object list.
        /// </summary>
        public int Sum_PatientStudies
        {
            get
            {
                if (RealtimeCalculation)
                {
                    // The null-conditional and coalescing operators turn a null ObjectList into a
                    // result of 0 here.
                    return ObjectList?.Sum(p => p.PatientStudies) ?? 0;
                }
                else
                {
                    // The first cached read of any statistic triggers Calculate, which fills every
                    // cache field together. Later reads of the other int statistics find their
                    // markers replaced and skip the work.
                    if (_Sum_PatientStudies == int.MinValue) { Calculate(); }
                    return _Sum_PatientStudies;
                }
            }
        }

        public int Sum_PatientSeries
        {
            get
            {
                if (RealtimeCalculation)
                {
                    return ObjectList?.Sum(p => p.PatientSeries) ?? 0;
                }
                else
                {
                    if (_Sum_PatientSeries == int.MinValue) { Calculate(); }
                    return _Sum_PatientSeries;
                }
            }
        }

        public int Sum_PatientInstances
        {
            get
            {
                if (RealtimeCalculation)
                {
                    return ObjectList?.Sum(p => p.PatientInstances) ?? 0;
                }
                else
                {
                    if (_Sum_PatientInstances == int.MinValue) { Calculate(); }
                    return _Sum_PatientInstances;
                }
            }
        }

        public UInt64 Sum_SizeUncoded
        {
            get
            {
                if (RealtimeCalculation)
                {
                    return ObjectList?.Sum(p => p.SizeUncoded) ?? 0;
                }
                else
                {
                    if (_Sum_SizeUncoded == 0) { Calculate(); }
                    return _Sum_SizeUncoded;
                }
            }
        }

        public UInt64 Sum_SizeCoded
        {
            get
            {
                if (RealtimeCalculation)
                {
                    return ObjectList?.Sum(p => p.SizeCoded) ?? 0;
                }
                else
                {
                    if (_Sum_SizeCoded == 0) { Calculate(); }
                    return _Sum_SizeCoded;
                }
            }
        }

        public int Average_PatientStudies
        {
            get
            {
                if (RealtimeCalculation)
                {
                    // Realtime averages read ObjectList.Count without a null check and return 0
                    // for an empty list before dividing.
                    var anzahl = ObjectList.Count;
                    if (anzahl == 0) { return 0; }

                    var summe = Sum_PatientStudies;
                    var ergebnis = 0;
                    // Integer division truncates, and a sum of 0 or below yields 0: a sum of 7
                    // studies over 2 patients gives 3.
                    if (summe > 0) { ergebnis = summe / anzahl; }
                    return ergebnis;
                }
                else
                {
                    if (_Average_PatientStudies == int.MinValue) { Calculate(); }
                    return _Average_PatientStudies;
                }
            }
        }

        public int Average_PatientSeries
        {
            get
            {
                if (RealtimeCalculation)
                {
                    var anzahl = ObjectList.Count;
                    if (anzahl == 0) { return 0; }

                    var summe = Sum_PatientSeries;
                    var ergebnis = 0;
                    if (summe > 0) { ergebnis = summe / anzahl; }
                    return ergebnis;
                }
                else
                {
                    if (_Average_PatientSeries == int.MinValue) { Calculate(); }
                    return _Average_PatientSeries;
                }
            }
        }

        public int Average_PatientInstances
        {
            get
            {
                if (RealtimeCalculation)
                {
                    var anzahl = ObjectList.Count;
                    if (anzahl == 0) { return 0; }

                    var summe = Sum_PatientInstances;
                    var ergebnis = 0;
                    if (summe > 0) { ergebnis = summe / anzahl; }
                    return ergebnis;
                }
                else
                {
                    if (_Average_PatientInstances == int.MinValue) { Calculate(); }
                    return _Average_PatientInstances;
                }
            }
        }

        public UInt64 Average_SizeUncoded
        {
            get
            {
                if (RealtimeCalculation)
                {
                    var anzahl = ObjectList.Count;
                    if (anzahl == 0) { return 0; }

                    var summe = Sum_SizeUncoded;
                    UInt64 ergebnis = 0;
                    // Same rule in UInt64 for sizes: 10 bytes over 4 patients gives 2.
                    if (summe > 0) { ergebnis = summe / (UInt64)anzahl; }
                    return ergebnis;
                }
                else
                {
                    if (_Average_SizeUncoded == 0) { Calculate(); }
                    return _Average_SizeUncoded;
                }
            }
        }

        public UInt64 Average_SizeCoded
        {
            get
            {
                if (RealtimeCalculation)
                {
                    var anzahl = ObjectList.Count;
                    if (anzahl == 0) { return 0; }

                    var summe = Sum_SizeCoded;
                    UInt64 ergebnis = 0;
                    if (summe > 0) { ergebnis = summe / (UInt64)anzahl; }
                    return ergebnis;
                }
                else
                {
                    if (_Average_SizeCoded == 0) { Calculate(); }
                    return _Average_SizeCoded;
                }
            }
        }

        public int Min_PatientStudies
        {
            get
            {
                if (RealtimeCalculation)
                {
                    var _list = ObjectList;
                    // An empty list returns 0 instead of the seed. Otherwise the Int32.MaxValue
                    // seed is lowered by the first patient, so counts 3, 1, 2 give 1.
                    if (_list.Count == 0) { return 0; }

                    int num = Int32.MaxValue;
                    foreach (var p in _list)
                    {
                        if (num > p.PatientStudies) { num = p.PatientStudies; }
                    }
                    return num;
                }
                else
                {
                    if (_Min_PatientStudies == int.MinValue) { Calculate(); }
                    return _Min_PatientStudies;
                }
            }
        }

        public int Min_PatientSeries
        {
            get
            {
                if (RealtimeCalculation)
                {
                    var _list = ObjectList;
                    if (_list.Count == 0) { return 0; }

                    int num = Int32.MaxValue;
                    foreach (var p in _list)
                    {
                        if (num > p.PatientSeries) { num = p.PatientSeries; }
                    }
                    return num;
                }
                else
                {
                    if (_Min_PatientSeries == int.MinValue) { Calculate(); }
                    return _Min_PatientSeries;
                }
            }
        }

        public int Min_PatientInstances
        {
            get
            {
                if (RealtimeCalculation)
                {
                    var _list = ObjectList;
                    if (_list.Count == 0) { return 0; }

                    int num = Int32.MaxValue;
                    foreach (var p in _list)
                    {
                        if (num > p.PatientInstances) { num = p.PatientInstances; }
                    }
                    return num;
                }
                else
                {
                    if (_Min_PatientInstances == int.MinValue) { Calculate(); }
                    return _Min_PatientInstances;
                }
            }
        }

        public UInt64 Min_SizeUncoded
        {
            get
            {
                if (RealtimeCalculation)
                {
                    var _list = ObjectList;
                    if (_list.Count == 0) { return 0; }

                    UInt64 num = UInt64.MaxValue;
                    foreach (var p in _list)
                    {
                        if (num > p.SizeUncoded) { num = p.SizeUncoded; }
                    }
                    return num;
                }
                else
                {
                    if (_Min_SizeUncoded == 0) { Calculate(); }
                    return _Min_SizeUncoded;
                }
            }
        }

        public UInt64 Min_SizeCoded
        {
            get
            {
                if (RealtimeCalculation)
                {
                    var _list = ObjectList;
                    if (_list.Count == 0) { return 0; }

                    UInt64 num = UInt64.MaxValue;
                    foreach (var p in _list)
                    {
                        if (num > p.SizeCoded) { num = p.SizeCoded; }
                    }
                    return num;
                }
                else
                {
                    if (_Min_SizeCoded == 0) { Calculate(); }
                    return _Min_SizeCoded;
                }
            }
        }

        public int Max_PatientStudies
        {
            get
            {
                if (RealtimeCalculation)
                {
                    var _list = ObjectList;
                    if (_list.Count == 0) { return 0; }

                    // Maxima seed at Int32.MinValue for the counts, so counts 3, 1, 2 give 3.
                    int num = Int32.MinValue;
                    foreach (var p in _list)
                    {
                        if (num < p.PatientStudies) { num = p.PatientStudies; }
                    }
                    return num;
                }
                else
                {
                    if (_Max_PatientStudies == int.MinValue) { Calculate(); }
                    return _Max_PatientStudies;
                }
            }
        }

        public int Max_PatientSeries
        {
            get
            {
                if (RealtimeCalculation)
                {
                    var _list = ObjectList;
                    if (_list.Count == 0) { return 0; }

                    int num = Int32.MinValue;
                    foreach (var p in _list)
                    {
                        if (num < p.PatientSeries) { num = p.PatientSeries; }
                    }
                    return num;
                }
                else
                {
                    if (_Max_PatientSeries == int.MinValue) { Calculate(); }
                    return _Max_PatientSeries;
                }
            }
        }

        public int Max_PatientInstances
        {
            get
            {
                if (RealtimeCalculation)
                {
                    var _list = ObjectList;
                    if (_list.Count == 0) { return 0; }

                    int num = Int32.MinValue;
                    foreach (var p in _list)
                    {
                        if (num < p.PatientInstances) { num = p.PatientInstances; }
                    }
                    return num;
                }
                else
                {
                    if (_Max_PatientInstances == int.MinValue) { Calculate(); }
                    return _Max_PatientInstances;
                }
            }
        }

        public UInt64 Max_SizeUncoded
        {
            get
            {
                if (RealtimeCalculation)
                {
                    var _list = ObjectList;
                    if (_list.Count == 0) { return 0; }

                    // For unsigned sizes the max seed is 0, the smallest UInt64, so any non-zero
                    // size raises it and all-zero sizes give 0.
                    UInt64 num = 0;
                    foreach (var p in _list)
                    {
                        if (num < p.SizeUncoded) { num = p.SizeUncoded; }
                    }
                    return num;
                }
                else
                {
                    if (_Max_SizeUncoded == 0) { Calculate(); }
                    return _Max_SizeUncoded;
                }
            }
        }

        public UInt64 Max_SizeCoded
        {
            get
            {
                if (RealtimeCalculation)
                {
                    var _list = ObjectList;
                    if (_list.Count == 0) { return 0; }

                    UInt64 num = 0;
                    foreach (var p in _list)
                    {
                        if (num < p.SizeCoded) { num = p.SizeCoded; }
                    }
                    return num;
                }
                else
                {
                    if (_Max_SizeCoded == 0) { Calculate(); }
                    return _Max_SizeCoded;
                }
            }
        }

        /// <summary>
        /// The two shorter constructors pass null as group object and false for sortDescending to
        /// the base.
        /// </summary>
        public DOXPatientGroup(string displayName, Func<DOXPatient, object> groupFunction) : base(displayName, groupFunction, null, false)
        {
        }

        public DOXPatientGroup(string displayName, Func<DOXPatient, object> groupFunction, object groupObject) : base(displayName, groupFunction, groupObject, false)
        {
        }

        public DOXPatientGroup(string displayName, Func<DOXPatient, object> groupFunction, object groupObject, bool sortDescending) : base(displayName, groupFunction, groupObject, sortDescending)
        {
        }

        public static List<DOXPatientGroup> Group(List<DOXPatient> inputlist, List<MultiLevelGroup<DOXPatient>> vorgabeList)
        {
            // Delegates to MultiLevelGrouper with this type. OfType keeps only the DOXPatientGroup
            // entries of the result, and ToList copies them into a new list.
            return MultiLevelGrouper.Group(inputlist, vorgabeList, typeof(DOXPatientGroup)).OfType<DOXPatientGroup>().ToList();
        }

        public static List<DOXPatientGroup> Group(List<DOXPatient> inputlist, DOXPatientGroup vorgabe)
        {
            // Wraps the single template group in a one-element list and makes the same call as the
            // overload above.
            var vorgabeList = new List<MultiLevelGroup<DOXPatient>>() { vorgabe };
            return MultiLevelGrouper.Group(inputlist, vorgabeList, typeof(DOXPatientGroup)).OfType<DOXPatientGroup>().ToList();
        }

        /// <summary>
        /// Computes every statistic in one pass over ObjectList and stores them in the cache
        /// fields. The getters call it lazily when RealtimeCalculation is false.
        /// </summary>
        private void Calculate()
        {
            var _list = ObjectList;

            int anzahl = _list.Count;
            // An empty group writes 0 to all twenty fields. This replaces the int.MinValue
            // markers, so later int reads skip Calculate; the unsigned fields stay 0, so their
            // reads still call it and it returns here at once.
            if (anzahl == 0)
            {
                _Sum_PatientStudies = 0;
                _Sum_PatientSeries = 0;
                _Sum_PatientInstances = 0;
                _Sum_SizeUncoded = 0;
                _Sum_SizeCoded = 0;

                _Average_PatientStudies = 0;
                _Average_PatientSeries = 0;
                _Average_PatientInstances = 0;
                _Average_SizeUncoded = 0;
                _Average_SizeCoded = 0;

                _Min_PatientStudies = 0;
                _Min_PatientSeries = 0;
                _Min_PatientInstances = 0;
                _Min_SizeUncoded = 0;
                _Min_SizeCoded = 0;

                _Max_PatientStudies = 0;
                _Max_PatientSeries = 0;
                _Max_PatientInstances = 0;
                _Max_SizeUncoded = 0;
                _Max_SizeCoded = 0;

                return;
            }

            // Minima start at the type's largest value and maxima at its smallest (0 for UInt64),
            // so the first patient sets both; sums start at 0.
            int summe_PatientStudies = 0;
            int minimum_PatientStudies = Int32.MaxValue;
            int maximum_PatientStudies = Int32.MinValue;

            int summe_PatientSeries = 0;
            int minimum_PatientSeries = Int32.MaxValue;
            int maximum_PatientSeries = Int32.MinValue;

            int summe_PatientInstances = 0;
            int minimum_PatientInstances = Int32.MaxValue;
            int maximum_PatientInstances = Int32.MinValue;

            UInt64 summe_SizeUncoded = 0;
            UInt64 minimum_SizeUncoded = UInt64.MaxValue;
            UInt64 maximum_SizeUncoded = 0;

            UInt64 summe_SizeCoded = 0;
            UInt64 minimum_SizeCoded = UInt64.MaxValue;
            UInt64 maximum_SizeCoded = 0;

            // Each measure reads the patient's property getter up to three times, and every read
            // repeats the element lookup and cast.
            foreach (var p in _list)
            {
                //PatientStudies
                {
                    summe_PatientStudies += p.PatientStudies;
                    if (minimum_PatientStudies > p.PatientStudies) { minimum_PatientStudies = p.PatientStudies; }
                    if (maximum_PatientStudies < p.PatientStudies) { maximum_PatientStudies = p.PatientStudies; }
                }

                //PatientSeries
                {
                    summe_PatientSeries += p.PatientSeries;
                    if (minimum_PatientSeries > p.PatientSeries) { minimum_PatientSeries = p.PatientSeries; }
                    if (maximum_PatientSeries < p.PatientSeries) { maximum_PatientSeries = p.PatientSeries; }
                }

                //PatientInstances
                {
                    summe_PatientInstances += p.PatientInstances;
                    if (minimum_PatientInstances > p.PatientInstances) { minimum_PatientInstances = p.PatientInstances; }
                    if (maximum_PatientInstances < p.PatientInstances) { maximum_PatientInstances = p.PatientInstances; }
                }

                //SizeUncoded
                {
                    summe_SizeUncoded += p.SizeUncoded;
                    if (minimum_SizeUncoded > p.SizeUncoded) { minimum_SizeUncoded = p.SizeUncoded; }
                    if (maximum_SizeUncoded < p.SizeUncoded) { maximum_SizeUncoded = p.SizeUncoded; }
                }

                //SizeCoded
                {
                    summe_SizeCoded += p.SizeCoded;
                    if (minimum_SizeCoded > p.SizeCoded) { minimum_SizeCoded = p.SizeCoded; }
                    if (maximum_SizeCoded < p.SizeCoded) { maximum_SizeCoded = p.SizeCoded; }
                }
            }

            {
                _Sum_PatientStudies = summe_PatientStudies;
                _Min_PatientStudies = minimum_PatientStudies;
                _Max_PatientStudies = maximum_PatientStudies;

                // The average comes from the stored sum by truncating division and stays 0 when
                // the sum is not positive: a sum of 9 over 4 patients stores 2. The series and
                // instances blocks below work the same way.
                int e = 0;
                if (_Sum_PatientStudies > 0) { e = _Sum_PatientStudies / anzahl; }
                _Average_PatientStudies = e;
            }

            {
                _Sum_PatientSeries = summe_PatientSeries;
                _Min_PatientSeries = minimum_PatientSeries;
                _Max_PatientSeries = maximum_PatientSeries;

                int e = 0;
                if (_Sum_PatientSeries > 0) { e = _Sum_PatientSeries / anzahl; }
                _Average_PatientSeries = e;
            }

            {
                _Sum_PatientInstances = summe_PatientInstances;
                _Min_PatientInstances = minimum_PatientInstances;
                _Max_PatientInstances = maximum_PatientInstances;

                int e = 0;
                if (_Sum_PatientInstances > 0) { e = _Sum_PatientInstances / anzahl; }
                _Average_PatientInstances = e;
            }

            {
                _Sum_SizeUncoded = summe_SizeUncoded;
                _Min_SizeUncoded = minimum_SizeUncoded;
                _Max_SizeUncoded = maximum_SizeUncoded;

                // Sizes use the same rule in UInt64, casting the count first; a sum of 0 leaves
                // the average at 0.
                UInt64 e = 0;
                if (_Sum_SizeUncoded > 0) { e = _Sum_SizeUncoded / (UInt64)anzahl; }
                _Average_SizeUncoded = e;
            }

            {
                _Sum_SizeCoded = summe_SizeCoded;
                _Min_SizeCoded = minimum_SizeCoded;
                _Max_SizeCoded = maximum_SizeCoded;

                UInt64 e = 0;
                if (_Sum_SizeCoded > 0) { e = _Sum_SizeCoded / (UInt64)anzahl; }
                _Average_SizeCoded = e;
            }
        }
    }



    /// <summary>
    /// Study-level record that exposes both study values and patient values from its own elements,
    /// caches a few derived strings and sorts chronologically. Equality and hashing use only
    /// StudyUID.
    /// </summary>
    public class DOXStudy : DOXLevel, IComparable
    {
        public string UIInfoPatient
        {
            get
            {
                // As for patients, a missing name element returns null before any rendering.
                if (ElementPatName == null) { return null; }

                return DSRDocument.RenderHTMLPatientData(this);
            }
        }

        public string UIInfo
        {
            get
            {
                // Builds a one-line label from ID, modalities, date-time, study ID and
                // description, in that order. Once text exists, each later part is preceded by a
                // space and then written with a leading ", ". For example, ID "7" with modalities
                // "M" gives "#7 , M".
                var txt = new StringBuilder();

                // The ID uses the element's raw Value rather than its Object, prefixed with "#".
                if (ElementPatID != null && ElementPatID.Value != null)
                {
                    txt.Append($"#{ElementPatID.Value}");
                }

                {
                    // Modalities are added whenever they are non-null, including as an empty
                    // string.
                    if (ModalitiesInStudy != null)
                    {
                        if (txt.Length > 0) { txt.Append(" "); }
                        txt.Append($", {ModalitiesInStudy}");
                    }
                }

                // The date-time part appears only when StudyDate exists;
                // DcmDate.getISOFormattedDateFromString formats it.
                if (StudyDateTime != DateTime.MinValue)
                {
                    if (txt.Length > 0) { txt.Append(" "); }
                    txt.Append($", {DcmDate.getISOFormattedDateFromString(StudyDateTime)}");
                }

                if (StudyID != null)
                {
                    if (txt.Length > 0) { txt.Append(" "); }
                    txt.Append($", {StudyID}");
                }

                if (StudyDescription != null)
                {
                    if (txt.Length > 0) { txt.Append(" "); }
                    txt.Append($", {StudyDescription}");
                }

                var ret = txt.ToString();
                // When nothing was appended, or the result is only whitespace, the label falls
                // back to "Study".
                if (ret == null || ret.Trim().Length == 0)
                {
                    ret = "Study";
                }

                return ret;
            }
        }

        public DateTime StudyDate
        {
            get
            {
                if (ElementStudyDate == null) { return DateTime.MinValue; }
                var datum = ElementStudyDate.Object;
                if (datum == null) { return DateTime.MinValue; }
                return (DateTime)datum;
            }
        }

        public DateTime StudyTime
        {
            get
            {
                if (ElementStudyTime == null) { return DateTime.MinValue; }
                var zeit = ElementStudyTime.Object;
                if (zeit == null) { return DateTime.MinValue; }
                return (DateTime)zeit;
            }
        }

        /// <summary>
        /// Adds the time-of-day part of StudyTime to the date. A missing date gives MinValue even
        /// if a time exists, and a missing time leaves the date unchanged. For example, a date at
        /// midnight plus a time whose time of day is 14:30 gives that day at 14:30.
        /// </summary>
        public DateTime StudyDateTime
        {
            get
            {
                var datum = StudyDate;
                if (datum == DateTime.MinValue) { return DateTime.MinValue; }
                var zeit = StudyTime;
                if (zeit == DateTime.MinValue) { return datum; }
                datum = datum.Add(zeit.TimeOfDay);
                return datum;
            }
        }

        /// <summary>
        /// Cached label; null or empty means it has not been computed yet.
        /// </summary>
        private string _StudyDateTimeWeek;

        public string StudyDateTimeWeek
        {
            get
            {
                // Once built, the label is kept and does not follow later changes to the date
                // elements. A missing date returns null without caching, so it is retried on every
                // read.
                if (string.IsNullOrEmpty(_StudyDateTimeWeek) == true)
                {
                    var datum = StudyDateTime;
                    if (datum == DateTime.MinValue) { return null; }

                    var jahr = RelativeDateParser.GetYear(datum);
                    var kw = RelativeDateParser.GetWeek(datum);

                    // RelativeDateParser supplies year and week, which are zero-padded to four and
                    // two digits, so week 5 is written "05".
                    _StudyDateTimeWeek = "Jahr: " + jahr.ToString("0000") + " - KW: " + kw.ToString("00");
                }
                return _StudyDateTimeWeek;
            }
        }

        private string _StudyDateTimeMonth;

        public string StudyDateTimeMonth
        {
            get
            {
                if (string.IsNullOrEmpty(_StudyDateTimeMonth) == true)
                {
                    var datum = StudyDateTime;
                    if (datum == DateTime.MinValue) { return null; }

                    var jahr = RelativeDateParser.GetYear(datum);
                    var monat = RelativeDateParser.GetMonth(datum);

                    // Same format as the week label, with the month in place of the week.
                    _StudyDateTimeMonth = "Jahr: " + jahr.ToString("0000") + " - Monat: " + monat.ToString("00");
                }
                return _StudyDateTimeMonth;
            }
        }

        public string AccessionNumber
        {
            get
            {
                // The null-conditional access returns null when the element is missing; otherwise
                // Object is cast to string. The other string accessors of this class follow the
                // same pattern.
                return (string)ElementAccessionNumber?.Object;
            }
        }

        public string ModalitiesInStudy
        {
            get
            {
                return (string)ElementModalitiesInStudy?.Object;
            }
        }

        public string ReferringPhysicianName
        {
            get
            {
                return (string)ElementReferringPhysicianName?.Object;
            }
        }

        public string StudyDescription
        {
            get
            {
                return (string)ElementStudyDescription?.Object;
            }
        }

        private string _PatText;

        public string PatText
        {
            get
            {
                // Cached like the week label. Because an empty result counts as not computed, a
                // study with no name, ID or birth date rebuilds the text on every read.
                if (string.IsNullOrEmpty(_PatText) == true)
                {
                    var txt = new StringBuilder();
                    // Layout is "name #ID *yyyy-MM-dd": name "X", ID "42" and a birth date give "X
                    // #42 *" followed by the date. A null name appends nothing, so the ID then
                    // appears without the " #" prefix, because the prefix depends on existing
                    // text.
                    txt.Append(PatName);
                    if (string.IsNullOrEmpty(PatID) == false)
                    {
                        if (txt.Length > 0) { txt.Append(" #"); }
                        txt.Append(PatID);
                    }
                    if (PatBdt != DateTime.MinValue)
                    {
                        if (txt.Length > 0) { txt.Append(" *"); }
                        txt.Append(PatBdt.ToString("yyyy-MM-dd"));
                    }

                    _PatText = txt.ToString();
                }
                return _PatText;
            }
        }

        public string PatName
        {
            get
            {
                return (string)ElementPatName?.Object;
            }
        }

        public string PatID
        {
            get
            {
                return (string)ElementPatID?.Object;
            }
        }

        public DateTime PatBdt
        {
            get
            {
                if (ElementPatBdt == null) { return DateTime.MinValue; }
                var datum = ElementPatBdt.Object;
                if (datum == null) { return DateTime.MinValue; }
                return (DateTime)datum;
            }
        }

        public string PatSex
        {
            get
            {
                return (string)ElementPatSex?.Object;
            }
        }

        public string PatComments
        {
            get
            {
                return (string)ElementPatComments?.Object;
            }
        }

        public string StudyID
        {
            get
            {
                return (string)ElementStudyID?.Object;
            }
        }

        public string StudyUID
        {
            get
            {
                // The UID prefers the element's Value text and casts Object only when that text is
                // null or empty. With no element, both steps give null.
                string wert = ElementStudyUID?.Value;
                if (string.IsNullOrEmpty(wert) == true)
                {
                    wert = (string)ElementStudyUID?.Object;
                }
                return wert;
            }
        }

        public int StudySeries
        {
            get
            {
                // Counts unbox Object to int as in DOXPatient: a missing element gives 0, while a
                // null or non-int Object throws.
                if (ElementStudySeries == null) { return 0; }
                return (int)ElementStudySeries.Object;
            }
        }

        public int StudyInstances
        {
            get
            {
                if (ElementStudyInstances == null) { return 0; }
                return (int)ElementStudyInstances.Object;
            }
        }

        public string RequestingPhysician
        {
            get
            {
                return (string)ElementRequestingPhysician?.Object;
            }
        }

        public string StudyDir
        {
            get
            {
                // StudyDir and GlobalStudyDir use the same Value-first, Object-fallback rule as
                // StudyUID.
                string wert = ElementStudyDir?.Value;
                if (string.IsNullOrEmpty(wert) == true)
                {
                    wert = (string)ElementStudyDir?.Object;
                }
                return wert;
            }
        }

        public string GlobalStudyDir
        {
            get
            {
                string wert = ElementGlobalStudyDir?.Value;
                if (string.IsNullOrEmpty(wert) == true)
                {
                    wert = (string)ElementGlobalStudyDir?.Object;
                }
                return wert;
            }
        }

        public UInt64 SizeUncoded
        {
            get
            {
                if (ElementSizeUncoded == null) { return 0; }
                // Sizes are 0 for a missing element or empty Value text, as in DOXPatient.
                if (string.IsNullOrEmpty(ElementSizeUncoded.Value)) { return 0; }
                return (UInt64)ElementSizeUncoded.Object;
            }
        }

        public UInt64 SizeCoded
        {
            get
            {
                if (ElementSizeCoded == null) { return 0; }
                if (string.IsNullOrEmpty(ElementSizeCoded.Value)) { return 0; }
                return (UInt64)ElementSizeCoded.Object;
            }
        }

        public string AEsInStudy
        {
            get
            {
                return (string)ElementAEsInStudy?.Object;
            }
        }

        public string SLMStatus
        {
            get
            {
                return (string)ElementSLMStatus?.Object;
            }
        }

        public List<DOXLevel> SeriesList
        {
            get
            {
                // Children are the base LevelList under a study-specific name; HasSeries likewise
                // forwards HasLevels.
                return LevelList;
            }
        }

        public bool HasSeries
        {
            get
            {
                return HasLevels;
            }
        }

        internal DOXStudy(Primitive parent) : base(parent)
        {
            // Both constructors fix QRLevel to the study level after the base has taken the
            // parent.
            QRLevel = DOXQRLevels.Study;
        }

        internal DOXStudy(DOXLevel parent) : base(parent)
        {
            QRLevel = DOXQRLevels.Study;
        }

        #region IComparable Member

        public int CompareTo(object obj)
        {
            // A null or non-study argument becomes null and sorts after this instance.
            return CompareTo(obj as DOXStudy);
        }

        public int CompareTo(DOXStudy study)
        {
            return Compare(this, study);
        }

        #endregion IComparable Member

        /// <summary>
        /// Sorts chronologically first, then by ordinal comparison of PatText, AEsInStudy and
        /// StudyID, with nulls last. Studies without a date have MinValue and come first among
        /// non-null studies. Because PatText is cached, a comparison also builds and stores that
        /// text for both studies.
        /// </summary>
        public static int Compare(DOXStudy studyA, DOXStudy studyB)
        {
            int ret;

            if (studyA == null && studyB == null)
            {
                return 0;
            }
            if (studyA == null) { return 1; }
            if (studyB == null) { return -1; }

            if (studyA.StudyDateTime < studyB.StudyDateTime) { return -1; }
            if (studyA.StudyDateTime > studyB.StudyDateTime) { return 1; }

            // Under ordinal comparison, "B #1" sorts before "a #1", because uppercase letters have
            // lower character codes.
            ret = string.Compare(studyA.PatText, studyB.PatText, StringComparison.Ordinal); if (ret != 0) { return ret; }
            ret = string.Compare(studyA.AEsInStudy, studyB.AEsInStudy, StringComparison.Ordinal); if (ret != 0) { return ret; }
            ret = string.Compare(studyA.StudyID, studyB.StudyID, StringComparison.Ordinal); if (ret != 0) { return ret; }

            return 0;
        }

        public override bool Equals(object obj)
        {
            var study = obj as DOXStudy;
            if (null == study)
            {
                return false;
            }
            // Equality uses only StudyUID, so studies with the same date and IDs but different
            // UIDs are unequal. Two studies lacking a UID both give null and count as equal.
            return string.Equals(study.StudyUID, StudyUID, StringComparison.Ordinal);
        }

        public override int GetHashCode()
        {
            // Hashes the UID, or returns 0 when it is null or empty, which keeps equal studies on
            // equal hashes.
            return string.IsNullOrEmpty(StudyUID) == false ? StudyUID.GetHashCode() : 0;
        }
    }
}
