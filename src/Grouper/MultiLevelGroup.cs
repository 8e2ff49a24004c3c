/*
 * Groups objects of type T into nested, named groups and keeps the user's ordered choice of
 * grouping levels. InnerGroupMap holds a catalogue of available inner groups keyed by name, plus
 * GroupList, the ordered subset the user picked; that selection can be reordered, saved to XML and
 * read back. MultiLevelGroup is one node of the result tree: a grouping key, an optional group
 * value, a sort direction, its own objects and child groups, and the captions and late-bound
 * property lists built from them. InnerGroupComplex takes an input list and the map's selection,
 * then hands both to MultiLevelGrouper. It switches its display mode to Group only when that call
 * returns groups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRARETIA.IO.Log;

namespace BRARETIA.Grouper;

/// <summary>
/// Keeps two collections: _DefaultMap, every known group by name, and GroupList, the ordered
/// selection drawn from it. The Move methods, the Remove methods and the XML methods act only on
/// GroupList.
/// </summary>
public class InnerGroupMap<T>
    : IInnerGroupMap where T : IComparable
{
    public InnerGroup<T> this[string key]
    {
        // Reading an unknown name creates and stores a default group, so lookups add to the
        // catalogue. Its number is the count before insertion: the first name gets 0 and the third
        // gets 2.
        get
        {
            if (string.IsNullOrEmpty(key))
            {
                return null;
            }
            
            if (!_DefaultMap.ContainsKey(key))
                _DefaultMap.Add(key, new InnerGroup<T>(this, key, null, _DefaultMap.Count));

            return _DefaultMap[key];
        }
        set
        {
            // A group that belongs to another map is rebuilt with this map as owner, keeping its
            // name, function and number, so every stored group points back to this map.
            if ((null != value) && !ReferenceEquals(value.Map, this))
            {
                value = new InnerGroup<T>(this, value.DisplayName, value.GroupFunction, value.GroupNo);
            }
            _DefaultMap[key] = value;
        }
    }


    public List<InnerGroup<T>> GroupList { get; set; } = new List<InnerGroup<T>>();

    public List<InnerGroup<T>> DefaultGroupList
    {
        get
        {
            // Builds a new sorted list on each read, ordered by InnerGroup's own comparison, so
            // callers can change it without touching the dictionary.
            return _DefaultMap.Values.OrderBy((InnerGroup<T> item) => item).ToList();
        }
    }


    public List<InnerGroup<T>> PossibleGroupList
    {
        get
        {
            // Catalogue groups not yet selected. For example, with defaults A, B, C and GroupList
            // [B], the result is [A, C].
            List<InnerGroup<T>> list = DefaultGroupList;
            foreach (InnerGroup<T> innerGroup in GroupList)
                list.Remove(innerGroup);
            return list;
        }
    }

    private Dictionary<string, InnerGroup<T>> _DefaultMap = new Dictionary<string, InnerGroup<T>>();

    public InnerGroupMap()
    {
        _DefaultMap = new Dictionary<string, InnerGroup<T>>();
        GroupList = new List<InnerGroup<T>>();
    }

    /// <summary>
    /// Duplicates are refused, so a group appears at most once in the selection.
    /// </summary>
    public void Add(InnerGroup<T> innerGroup)
    {
        if (!CanAdd(innerGroup))
        {
            return;
        }
        GroupList.Add(innerGroup);
    }
    public bool CanAdd(InnerGroup<T> innerGroup)
    {
        if (null == innerGroup)
        {
            return false;
        }
        if (null == GroupList)
        {
            return false;
        }
        return !GroupList.Contains(innerGroup);
    }

    /// <summary>
    /// Swaps the group with its left neighbour. For example, moving C in [A, B, C] gives [A, C, B].
    /// It does nothing at index 0 or for groups not in the list.
    /// </summary>
    public void MoveBackward(InnerGroup<T> innerGroup)
    {
        if (!CanMoveBackward(innerGroup))
        {
            return;
        }
        int indexOf = GroupList.IndexOf(innerGroup);
        InnerGroup<T> innerGroupOld = GroupList[indexOf];
        InnerGroup<T> innerGroupNew = GroupList[indexOf - 1];

        GroupList[indexOf] = innerGroupNew;
        GroupList[indexOf - 1] = innerGroupOld;

    }

    public bool CanMoveBackward(InnerGroup<T> innerGroup)
    {
        if (null == innerGroup)
        {
            return false;
        }
        if (GroupList.IsNullOrEmpty())
        {
            return false;
        }
        if (!GroupList.Contains(innerGroup))
        {
            return false;
        }
        int indexOf = GroupList.IndexOf(innerGroup);
        int minIndex = 0;

        return indexOf != minIndex;
    }

    /// <summary>
    /// Swaps the group with its right neighbour. For example, moving A in [A, B, C] gives [B, A,
    /// C]. It does nothing on the last entry.
    /// </summary>
    public void MoveForward(InnerGroup<T> innerGroup)
    {
        if (!CanMoveForward(innerGroup))
        {
            return;
        }
        int indexOf = GroupList.IndexOf(innerGroup);
        InnerGroup<T> innerGroupOld = GroupList[indexOf];
        InnerGroup<T> innerGroupNew = GroupList[indexOf + 1];

        GroupList[indexOf] = innerGroupNew;
        GroupList[indexOf + 1] = innerGroupOld;

    }

    public bool CanMoveForward(InnerGroup<T> innerGroup)
    {
        if (null == innerGroup)
        {
            return false;
        }
        if (GroupList.IsNullOrEmpty())
        {
            return false;
        }
        if (!GroupList.Contains(innerGroup))
        {
            return false;
        }
        int indexOf = GroupList.IndexOf(innerGroup);
        int maxIndex = GroupList.Count - 1;

        return indexOf != maxIndex;
    }

    public void Remove(InnerGroup<T> innerGroup)
    {
        if (!CanRemove(innerGroup))
        {
            return;
        }
        GroupList.Remove(innerGroup);
    }

    public bool CanRemove(InnerGroup<T> innerGroup)
    {
        if (null == innerGroup)
        {
            return false;
        }
        if (null == GroupList)
        {
            return false;
        }
        return GroupList.Contains(innerGroup);
    }

    public void RemoveAll()
    {
        if (GroupList.IsNullOrEmpty())
        {
            return;
        }
        GroupList.Clear();
    }
   
    public bool Contains(InnerGroup<T> innerGroup)
    {
        if (null == innerGroup)
        {
            return false;
        }
        if (null == GroupList)
        {
            return false;
        }
        return GroupList.Contains(innerGroup);
    }

    /// <summary>
    /// Replaces the selection with the names listed under the node. Attributes are only logged. A
    /// name is taken only if it is already in the catalogue, so reading XML never creates new
    /// groups through the indexer.
    /// </summary>
    public void ReadXml(System.Xml.XmlNode node)
    {
        if (null == node)
        {
            return;
        }
        GroupList.Clear();

        foreach (System.Xml.XmlAttribute attribute in node.Attributes)
        {
            string lowercasename = attribute.Name.ToLower();

            Log.Debug($"{GetType()}.ReadXML ?Attribute? [{attribute.Name}, {attribute.Value}]");
       
        }

        foreach (System.Xml.XmlNode subnode in node.ChildNodes)
        {
            if (string.Compare(subnode.Name, "InnerGroup", true) == 0)
            {
                string name = subnode.Attributes?["DisplayName"]?.Value;
                if (string.IsNullOrEmpty(name) || !_DefaultMap.TryGetValue(name, out InnerGroup<T> defaultGroup) || defaultGroup == null)
                {
                    continue;
                }
                // The indexer only returns the existing entry here, because TryGetValue above has
                // already found it.
                InnerGroup<T> innertGroup = this[name];
                if (null != innertGroup && !GroupList.Contains(innertGroup))
                {
                    GroupList.Add(innertGroup);
                }

            }
            else
            {
                Log.Debug($"{GetType()}.ReadXML ?SubNode? [{subnode.Name}, {subnode.InnerText}]");
            }
        }
    }

    /// <summary>
    /// Writes one InnerGroup element per selected group, keeping list order, so ReadXml restores
    /// the same order. Groups with an empty name are skipped.
    /// </summary>
    public System.Xml.XmlNode WriteXml(ACL.Sys.XmlPosDocument xmlDocument)
    {
        System.Xml.XmlElement node = xmlDocument.CreateElement("InnerGroupMap");

        foreach (InnerGroup<T> innerGroup in GroupList)
        {
            if (string.IsNullOrEmpty(innerGroup.DisplayName))
            {
                continue;
            }
            System.Xml.XmlElement subnode = xmlDocument.CreateElement("InnerGroup");

            subnode.SetAttribute("DisplayName", innerGroup.DisplayName);

            node.AppendChild(subnode);
        }
        return node;
    }


    /// <summary>
    /// The interface members cast with 'as'. A group of another T type arrives as null, so adding
    /// or moving it does nothing and checks return false.
    /// </summary>
    List<IInnerGroup> IInnerGroupMap.GroupList => GroupList.OfType<IInnerGroup>().ToList();
    void IInnerGroupMap.Add(IInnerGroup innerGroup) => Add(innerGroup as InnerGroup<T>);
    bool IInnerGroupMap.CanAdd(IInnerGroup innerGroup) => CanAdd(innerGroup as InnerGroup<T>);
    void IInnerGroupMap.MoveBackward(IInnerGroup innerGroup) => MoveBackward(innerGroup as InnerGroup<T>);
    bool IInnerGroupMap.CanMoveBackward(IInnerGroup innerGroup) => CanMoveBackward(innerGroup as InnerGroup<T>);
    void IInnerGroupMap.MoveForward(IInnerGroup innerGroup) => MoveForward(innerGroup as InnerGroup<T>);
    bool IInnerGroupMap.CanMoveForward(IInnerGroup innerGroup) => CanMoveForward(innerGroup as InnerGroup<T>);
    void IInnerGroupMap.Remove(IInnerGroup innerGroup) => Remove(innerGroup as InnerGroup<T>);
    bool IInnerGroupMap.CanRemove(IInnerGroup innerGroup) => CanRemove(innerGroup as InnerGroup<T>);
    bool IInnerGroupMap.Contains(IInnerGroup innerGroup) => Contains(innerGroup as InnerGroup<T>);
}

/// <summary>
/// One node of the group tree. GroupFunction picks the key from an object, GroupObject is this
/// node's value for that key, and objects live either directly in _InternalSet or in child groups.
/// </summary>
public class MultiLevelGroup<T>
    : IMultiLevelGroup, IComparable where T : IComparable
{
    public readonly List<MultiLevelGroup<T>> GroupList = new List<MultiLevelGroup<T>>();

    public string DisplayName { get; set; }

    public virtual string GroupCaption
    {
        // A Workspace value, or the name "Workspace", marks the grand total. Otherwise a name
        // "Monat" with value 7 gives "total 'Monat - 7 ':".
        get
        {
            if (GroupObject is ACL.Data.Workspace || DisplayName == "Workspace")
            {
                return "TOTAL:";
            }
            if (GroupObject != null)
            {
                return $"total '{DisplayName} - {GroupObject} ':";
            }
            return "total '" + DisplayName + " - <null>':";
        }
    }

    /// <summary>
    /// Backed only by Descending, so the two can never disagree and the default is ascending.
    /// </summary>
    public bool Ascending
    {
        get
        {
            return !Descending;
        }
        set
        {
            Descending = !value;
        }
    }

    public bool Descending { get; set; }

    public string DescendingName
    {
        get
        {
            if (Descending)
            {
                return "DESC";
            }
            return "ASC";
        }
    }

    public Func<T, object> GroupFunction { get; set; }

    public object GroupObject { get; set; }

    public bool GroupObjectIsNull
    {
        get
        {
            return GroupObject == null;
        }
    }

    public bool GroupObjectIsDateTime
    {
        get
        {
            return GroupObject is DateTime;
        }
    }

    public bool GroupObjectIsDateTimeMinValue
    {
        get
        {
            return GroupObject is DateTime && GroupObject.Equals(DateTime.MinValue);
        }
    }

    public bool GroupObjectIsWorkspace
    {
        get
        {
            return GroupObject is ACL.Data.Workspace;
        }
    }

    public bool GroupObjectIsString
    {
        get
        {
            return GroupObject is string;
        }
    }

    public bool GroupObjectIsInt16
    {
        get
        {
            return GroupObject is short;
        }
    }

    public bool GroupObjectIsInt32
    {
        get
        {
            return GroupObject is int;
        }
    }

    public bool GroupObjectIsFloat
    {
        get
        {
            return GroupObject is float;
        }
    }

    public bool GroupObjectIsDecimal
    {
        get
        {
            return GroupObject is decimal;
        }
    }

    public bool GroupObjectIsDouble
    {
        get
        {
            return GroupObject is double;
        }
    }

    public bool GroupObjectIsBoolean
    {
        get
        {
            return GroupObject is bool;
        }
    }

    public int GroupCount
    {
        get
        {
            // Counts direct children only, not grandchildren.
            return GroupList.Count();
        }
    }

    public bool HasGroups
    {
        get
        {
            var list = GroupList;
            return null != list && list.Any();
        }
    }

    public MultiLevelGroup<T> FirstGroup
    {
        get
        {
            var list = GroupList;
            return null == list
                ? null
                : list.FirstOrDefault();
        }
    }

    public MultiLevelGroup<T> SecondGroup
    {
        get
        {
            var list = GroupList;
            return null == list
                ? null
                : list.ElementAtOrDefault(1);
        }
    }

    public MultiLevelGroup<T> ThridGroup
    {
        get
        {
            var list = GroupList;
            return null == list
                ? null
                : list.ElementAtOrDefault(2);
        }
    }

    public MultiLevelGroup<T> SecondToLastGroup
    {
        get
        {
            var list = GroupList;
            // With one child the index is -1 and ElementAtOrDefault gives null, just as it does
            // with no children.
            return null == list
                ? null
                : list.ElementAtOrDefault((list?.Count ?? 0) - 2);
        }
    }

    public MultiLevelGroup<T> LastGroup
    {
        get
        {
            var list = GroupList;
            return null == list
                ? null
                : list.LastOrDefault();
        }
    }

    private HashSet<T> _InternalSet = new HashSet<T>();
    public HashSet<T> InternalSet
    {
        get { return _InternalSet; }
    }
    public int ObjectCount
    {
        get { return ObjectList.Count(); }
    }

    /// <summary>
    /// Builds a new distinct collection on every read: own objects plus those of all descendants,
    /// merged recursively through the HashSet. Index-based getters below follow that set's
    /// enumeration order, and each of them pays the full rebuild.
    /// </summary>
    public IReadOnlyCollection<T> ObjectList
    {
        get 
        {
            var list = new HashSet<T>(_InternalSet);
            foreach (var subgroup in GroupList)
                foreach (var item in subgroup.ObjectList)
                    list.Add(item);

            return list.ToList(); 
        }
    }

    public bool HasObjects
    {
        get { return ObjectList.Any(); }
    }

    public T FirstObject
    {
        get { return ObjectList.FirstOrDefault(); }
    }

    public T SecondObject
    {
        get { return ObjectList.ElementAtOrDefault(1); }
    }

    public T ThirdObject
    {
        get { return ObjectList.ElementAtOrDefault(2); }
    }

    public T SecondToLastObject
    {
        // Reads ObjectList twice, so the tree is walked twice. With one object the index is -1 and
        // default(T) comes back.
        get { return ObjectList.ElementAtOrDefault(ObjectList.Count - 2); }
    }

    public T LastObject
    {
        get { return ObjectList.LastOrDefault(); }
    }

    public MultiLevelGroup(Func<T, object> groupFunction) : this(null, groupFunction, null, false) { }
    public MultiLevelGroup(string displayName, Func<T, object> groupFunction) : this(displayName, groupFunction, null, false) { }
    public MultiLevelGroup(string displayName, Func<T, object> groupFunction, object groupObject) : this(displayName, groupFunction, groupObject, false) { }
    public MultiLevelGroup(string displayName, Func<T, object> groupFunction, object groupObject, bool sortDescending)
    {
        // A null name stays null (group by function only). The stored name is trimmed, so " Jahr " becomes "Jahr".
        DisplayName = displayName?.Trim();
        GroupFunction = groupFunction;
        GroupObject = groupObject;
        Descending = sortDescending;
    }

    /// <summary>
    /// Returns false for null or for an object already held directly by this node. Objects held
    /// only by children are not checked.
    /// </summary>
    public virtual bool AddObject(T obj)
    {
        if (null == obj)
            return false;

        return _InternalSet.Add(obj);
    }
    public virtual bool ContainsObject(T obj)
    {
        if (null == obj)
            return false;

        return InternalSet.Contains(obj);
    }
    
    /// <summary>
    /// Unlike AddObject there is no null check and no result. Repeats are absorbed by the set.
    /// </summary>
    public void AddObjectRange(IEnumerable<T> range)
    {
        if (null == range)
            return;

        foreach (T item in range)
            InternalSet.Add(item);
    }

    /// <summary>
    /// If a child already has the same name, the same delegate, an equal value and the same
    /// direction, that child is returned and the argument is dropped. A group with an empty name
    /// never matches in GetGroup, so it is always appended.
    /// </summary>
    public virtual MultiLevelGroup<T> AddGroup(MultiLevelGroup<T> group)
    {
        if (null == group)
            return null;

        var comparedgroup = GetGroup(group.DisplayName, group.GroupFunction, group.GroupObject, group.Descending);
        if (null != comparedgroup)
            return comparedgroup;

        GroupList.Add(group);
        return group;
    }
    public virtual MultiLevelGroup<T> AddGroup(string displayName, Func<T, object> groupFunction, object groupObject, bool sortDescending)
    {
        if (string.IsNullOrEmpty(displayName))
            return null;

        var comparedgroup = GetGroup(displayName, groupFunction, groupObject, sortDescending);
        if (null != comparedgroup)
            return comparedgroup;

        // Creates an instance of this node's runtime type, so subclasses build children of their
        // own type. That type needs a public constructor taking (string, Func<T, object>, object,
        // bool).
        var newgroup = (MultiLevelGroup<T>)Activator.CreateInstance(GetType(), displayName, groupFunction, groupObject, sortDescending);
       
        GroupList.Add(newgroup);
        return newgroup;  
    }
    public virtual MultiLevelGroup<T> GetGroup(string displayName, Func<T, object> groupFunction, object groupObject, bool sortDescending)
    {
        if (string.IsNullOrEmpty(displayName))
            return null;

        var list = GroupList;
        if (null == list)
            return null;

        // Delegate equality compares target and method, so two separately created lambdas with the
        // same body may not match.
        return list.FirstOrDefault(group =>
            string.Equals(group.DisplayName, displayName) &&
            Equals(group.GroupFunction, groupFunction) &&
            Equals(group.GroupObject, groupObject) &&
            Equals(group.Descending, sortDescending)
        );
    }

    public override string ToString()
    {
        // Yields "Name value DIR", or "Name DIR" without a value. With a null name the result
        // starts with a space, as in " ASC".
        return $"{DisplayName} {(null == GroupObject ? null : ACL.Sys.Tools.ObjString(GroupObject) + " ")}{DescendingName}";
    }

    /// <summary>
    /// Resolves propertyname on every object in the subtree, drops null values and optionally
    /// removes repeats with default equality.
    /// </summary>
    public List<object> List(string propertyname, bool allowDoubleEntry )
    {
        IEnumerable<object> listtoreturn = ObjectList
            .Where(obj => (object)obj != null)
            .Select(obj => (object)ACL.Sys.Latebound.GetResolvedValue(obj, propertyname))
            .Where(objValue => objValue != null);

        if (!allowDoubleEntry)
        {
            listtoreturn = listtoreturn.Distinct();
        }
        return listtoreturn.ToList();
    }

    public static implicit operator System.Func<T, object>(BRARETIA.Grouper.MultiLevelGroup<T> value)
    {
        return value.GroupFunction;
    }

    /// <summary>
    /// Lets a bare key function stand in for a group: the result has no name, no value and
    /// ascending order.
    /// </summary>
    public static implicit operator MultiLevelGroup<T>(System.Func<T, object> value)
    {
        return new MultiLevelGroup<T>(value);
    }

    public string Concatenate(string propertyname, bool allowDoubleEntry)
    {
        return Concatenate(propertyname, allowDoubleEntry,this.ObjectList);
    }

    /// <summary>
    /// Joins the resolved values with ';'. For example, values A, B, A give "A;B" without doubles
    /// and "A;B;A" with them. An input that IsNullOrEmpty reports empty gives null, not "".
    /// </summary>
    public static string Concatenate(string propertyname, bool allowDoubleEntry, IEnumerable<T> objectList)
    {
        if (objectList.IsNullOrEmpty())
            return null;

        IEnumerable<string> listtoconcatenate = objectList
                .Where(obj => (object)obj !=null)
                .Select(obj => (object)ACL.Sys.Latebound.GetResolvedValue(obj, propertyname))
                .Where(objValue => objValue != null)
                .Select(objValue => objValue.ToString());

        if (!allowDoubleEntry)
        {
            listtoconcatenate = listtoconcatenate.Distinct();
        }
        return string.Join(";", listtoconcatenate);



    }

    

    /// <summary>
    /// Anything that is not a MultiLevelGroup&lt;T&gt; is treated as null, and null sorts after
    /// this instance, so the result is -1.
    /// </summary>
    public int CompareTo(object obj)
    {
        return CompareTo(obj as MultiLevelGroup<T>);
    }

    public int CompareTo(BRARETIA.Grouper.MultiLevelGroup<T> multilevelgroup)
    {
        return Compare(this, multilevelgroup);
    }

    /// <summary>
    /// Orders by ordinal name, then by GroupObject. Nulls sort last at both levels. Descending is
    /// not considered. For example, "Jahr" with 3 against "Jahr" with 5 compares 3 to 5 and gives a
    /// negative result.
    /// </summary>
    public static int Compare(MultiLevelGroup<T> multilevelgroupA, MultiLevelGroup<T> multilevelgroupB)
    {
        if (null == multilevelgroupA && null == multilevelgroupB)
        {
            return 0;
        }
        if (null == multilevelgroupA)
        {
            return 1;
        }
        if (null == multilevelgroupB)
        {
            return -1;
        }

        var result = String.Compare(multilevelgroupA.DisplayName, multilevelgroupB.DisplayName,  StringComparison.Ordinal);
        if (result != 0)
        {
            return result;
        }

        var objectA = multilevelgroupA.GroupObject;
        var objectB = multilevelgroupB.GroupObject;

        if (null == objectA && null == objectB)
        {
            return 0;
        }
        if (null == objectA)
        {
            return 1;
        }
        if (null == objectB)
        {
            return -1;
        }
        if (objectA is IComparable comparableA)
        {
            result = comparableA.CompareTo(objectB);
            return result;
        }
        // Only B can compare, so its result is negated to keep the order as seen from A. If
        // neither value is comparable, the pair counts as equal.
        if (objectB is IComparable comparableB)
        {
            result = comparableB.CompareTo(objectA);
            return -result;
        }
        return 0;
    }
}

public class InnerGroupComplex<T>
    : IInnerGroupComplex where T 
    :IComparable
{
    public InnerGroupAnzeige Anzeige { get; set; }
    /// <summary>
    /// ShowList and ShowGroup are two views of the single Anzeige value. Setting either one to
    /// false selects the other mode.
    /// </summary>
    public bool ShowList
    {
        get
        {
            return Anzeige == InnerGroupAnzeige.List;
        }
        set
        {
            Anzeige = value ? InnerGroupAnzeige.List : InnerGroupAnzeige.Group;
        }
    }

    public bool ShowGroup
    {
        get
        {
            return Anzeige == InnerGroupAnzeige.Group;
        }
        set
        {
            Anzeige = value ? InnerGroupAnzeige.Group : InnerGroupAnzeige.List;
        }
    }


    /// <summary>
    /// Getter-only with an initializer, so the map constructors replace it. Without them a fresh
    /// empty map is used, and Group then returns in List mode.
    /// </summary>
    public InnerGroupMap<T> Map { get; } = new InnerGroupMap<T>();
    IInnerGroupMap IInnerGroupComplex.Map => this.Map;


    public Type GroupType { get; set; }
    
    public List<MultiLevelGroup<T>> GroupList { get; private set; } = new List<MultiLevelGroup<T>>();

    public List<T> List { get; private set; } = new List<T>();

    public InnerGroupComplex()
    {
    }

    public InnerGroupComplex(InnerGroupMap<T> map)
    {
        this.Map = map;
    }

    public InnerGroupComplex(Type groupType)
    {
        GroupType = groupType;
    }

    public InnerGroupComplex(InnerGroupMap<T> map, Type groupType)
    {
        this.Map = map;
        GroupType = groupType;
    }

    public void Group(System.Collections.IList inputlist)
    {
        // Keeps only the elements that are T, so mixed lists are silently filtered.
        Group(inputlist.OfType<T>().ToList());
    }
    public void Group(List<T> inputlist)
    {
        // Starts in List mode, so every early return below leaves a plain list display. On those
        // returns GroupList keeps the value from a previous call.
        Anzeige = InnerGroupAnzeige.List;


        // Copies the input, so later changes to the caller's list do not reach List.
        List = null != inputlist ? inputlist.ToList() : null ;


        if (null == List)
        {
            return;
        }

        if (this.Map == null || this.Map.GroupList.IsNullOrEmpty())
        {
            return;
        }

        // Without a GroupType (the () and (map) constructors) the plain MultiLevelGroup is built.
        GroupList = MultiLevelGrouper.Group(List, this.Map, GroupType ?? typeof(MultiLevelGroup<T>));

        if (GroupList.IsNullOrEmpty())
        {
            return;
        }

        // Reached only when grouping produced at least one group.
        Anzeige = InnerGroupAnzeige.Group;
    }
}
