/*
 * Turns a list into a tree of nested groups, and also sorts lists in place by chained key
 * functions. Group orders the items by every level's key, then recursively splits the ordered list
 * one level at a time with GroupBy, adding each key as a child group under its parent. Sort runs
 * the same chain of ordering keys and writes the result back into the caller's list. The key
 * functions come from GetFunc, which compiles a dotted member path into a null-guarded
 * expression-tree delegate. The string parsers turn text such as "Address.City desc, Age" into
 * sort or group specs built on those delegates.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;

namespace BRARETIA.Grouper {

    /// <summary>
    /// Has only static members, so there is no instance state shared between calls.
    /// </summary>
    public abstract class MultiLevelGrouper {

        #region Gruppieren

        /// <summary>
        /// Die Liste wird aufgeteilt
        /// </summary>        
        public static List<MultiLevelGroup<T>> Group<T>(List<T> inputlist, List<MultiLevelGroup<T>> vorgabeList) where T : IComparable {
            // Uses MultiLevelGroup<T> itself as the root type; OfType copies the children into a
            // new list and leaves out null entries.
            return Group(inputlist, vorgabeList, typeof(MultiLevelGroup<T>)).OfType<MultiLevelGroup<T>>().ToList();
        }

        /// <summary>
        /// Die Liste wird entsprechend an die Vorgabe-Map gruppiert.
        /// </summary>        
        public static List<MultiLevelGroup<T>> Group<T>(List<T> inputlist, MultiLevelGroup<T> vorgabe) where T : IComparable {
            // A single spec gives a tree with exactly one level of groups.
            var vorgabeList = new List<MultiLevelGroup<T>>() { vorgabe };
            return Group(inputlist, vorgabeList, typeof(MultiLevelGroup<T>)).OfType<MultiLevelGroup<T>>().ToList();
        }

        /// <summary>
        /// Die Liste wird entsprechend an die Vorgabe-Map gruppiert.
        /// </summary>        
        public static List<MultiLevelGroup<T>> Group<T>(List<T> objectList, InnerGroupMap<T> map, Type grouptype) where T : IComparable {
            // Each map entry becomes a spec carrying its display name, key function and Descending
            // value, with null as the third constructor argument; the list overload then does the
            // grouping.
            List<MultiLevelGroup<T>> groupList = map.GroupList.Select(grp => new MultiLevelGroup<T>(grp.DisplayName, grp.GroupFunction, null, grp.Descending)).ToList();
            return Group(objectList, groupList, grouptype);
        }

        public static List<MultiLevelGroup<T>> Group<T>(List<T> objectList, List<MultiLevelGroup<T>> groupList, Type grouptype) where T : IComparable {
            // When IsNullOrEmpty holds for the input, a new empty list is returned and no root
            // group is created.
            if (objectList.IsNullOrEmpty()) {
                return new List<MultiLevelGroup<T>>();
            }

            // Sortierung
            IOrderedEnumerable<T>? OE;
            // The items are presorted once by all levels, because GroupBy emits groups in order of
            // each key's first occurrence and keeps source order inside a group. Specs [City asc,
            // Age desc] give OrderBy(City).ThenByDescending(Age), so groups and their members come
            // out already ordered.
            if (groupList.FirstOrDefault().Ascending) {
                OE = objectList.OrderBy(groupList.FirstOrDefault().GroupFunction);
            } else {
                OE = objectList.OrderByDescending(groupList.FirstOrDefault().GroupFunction);
            }
            for (var i = 1; i < groupList.Count; i++) {
                var gruppierung = groupList[i];
                if (gruppierung.Ascending) {
                    OE = OE.ThenBy(gruppierung.GroupFunction);
                } else {
                    OE = OE.ThenByDescending(gruppierung.GroupFunction);
                }
            }
            // A last tie-break on the item's own CompareTo orders items that are equal on every
            // key.
            OE = OE.ThenBy(item => item);
            // grouptype needs a constructor that accepts these four arguments and must be castable
            // to MultiLevelGroup<T>; otherwise Activator or the cast throws.
            MultiLevelGroup<T> group = (MultiLevelGroup<T>)Activator.CreateInstance(grouptype, "master", null, "master", false);
            Group(group, groupList, OE.ToList());
            // The synthetic root only collects the first level, so only its children are returned.
            return group.GroupList;
        }

        /// <summary>
        /// Handles one level per call: the first spec builds the groups here, and the remaining
        /// specs are handed down to each new child.
        /// </summary>
        private static void Group<T>(MultiLevelGroup<T> parent, List<MultiLevelGroup<T>> parameterGroupList, List<T> objectList) where T : IComparable {
            if (parameterGroupList.IsNullOrEmpty()) {
                return;
            }
            var firstPattern = parameterGroupList.FirstOrDefault();
            // Works on a copy so the caller's spec list keeps all its entries for the other
            // sibling branches.
            var groupList = parameterGroupList.ToList();
            groupList.Remove(firstPattern);
            var displayName = firstPattern.DisplayName;
            // A spec without a display name or key function ends the recursion here, so this level
            // and every deeper level stay empty.
            if (string.IsNullOrEmpty(displayName)) {
                return;
            }
            var func = firstPattern.GroupFunction;
            if (func is null) {
                return;
            }

            IEnumerable<IGrouping<object, T>> groups = objectList.GroupBy(func);

            foreach (var iGroup in groups) {
                var list = iGroup.ToList();
                // Every distinct key gets one child. For (Berlin,30),(Berlin,40),(Bonn,30) grouped
                // by City then Age, Berlin gets two items and children 30 and 40, and Bonn gets
                // one item and child 30.
                var newGroup = parent.AddGroup(displayName, null, iGroup.Key, firstPattern.Descending);
                newGroup.AddObjectRange(list);
                // Only this group's items go down, so deeper levels split within the parent's
                // subset.
                Group(newGroup, groupList, list);                                              // Rekursion
            }
        }

        #endregion Gruppieren

        #region Sortieren

        /// <summary>
        /// Passing null explicitly for the params array gives an empty spec list, which sorts by
        /// the items' natural order only.
        /// </summary>
        public static void Sort<T>(IList inputList, params SortProperty<T>[] sortProps) where T : IComparable {
            if (sortProps != null) {
                Sort<T>(inputList, sortProps.ToList());
            } else {
                Sort<T>(inputList, new List<SortProperty<T>>());
            }
        }

        public static void Sort<T>(IList inputList, List<SortProperty<T>> sortProps) where T : IComparable {
            // OfType skips null and non-T elements, and `is T` below skips the same ones, so the
            // count of sorted items matches the slots being written.
            var inputListT = inputList.OfType<T>();
            var sortiert = InternalSort(inputListT, sortProps);
            var j = 0;
            // Sorted T items are written back only into slots that held a T, and other elements
            // keep their positions. With T = int, [3, "x", 1] becomes [1, "x", 3].
            for (int i = 0; i < inputList.Count; i++) {
                if (inputList[i] is T) {
                    inputList[i] = sortiert[j++];
                }
            }
        }

        public static void Sort<T>(List<T> inputList, params SortProperty<T>[] sortProps) where T : IComparable {
            if (sortProps != null) {
                Sort(inputList, sortProps.ToList());
            } else {
                Sort(inputList, new List<SortProperty<T>>());
            }
        }

        public static void Sort<T>(List<T> inputList, List<SortProperty<T>> sortProps) where T : IComparable {
            var sortiert = InternalSort(inputList, sortProps);
            // InternalSort returns a separate materialized list, so overwriting the input by index
            // cannot disturb the ordering being read.
            for (int i = 0; i < sortiert.Count; i++) {
                inputList[i] = sortiert[i];
            }
        }

        public static void Sort<T>(IList<T> inputList, params SortProperty<T>[] sortProps) where T : IComparable {
            if (sortProps != null) {
                Sort(inputList, sortProps.ToList());
            } else {
                Sort(inputList, new List<SortProperty<T>>());
            }
        }

        public static void Sort<T>(IList<T> inputList, List<SortProperty<T>> sortProps) where T : IComparable {
            var sortiert = InternalSort(inputList, sortProps);
            for (int i = 0; i < sortiert.Count; i++) {
                inputList[i] = sortiert[i];
            }
        }

        /// <summary>
        /// Builds the same ordering chain as Group, but from SortFunction. The result is always a
        /// new list, so callers can overwrite the input while they read it.
        /// </summary>
        private static IList<T> InternalSort<T>(IEnumerable<T> inputList, List<SortProperty<T>> sortProps) where T : IComparable {
            List<T> sortiert;
            if (sortProps.IsNullOrEmpty()) {
                // With no specs, the items' own CompareTo is the only key.
                sortiert = inputList.OrderBy(item => item).ToList();
                return sortiert;
            } else {
                IOrderedEnumerable<T>? OE;
                if (sortProps.FirstOrDefault().Ascending) {
                    OE = inputList.OrderBy(sortProps.FirstOrDefault().SortFunction);
                } else {
                    OE = inputList.OrderByDescending(sortProps.FirstOrDefault().SortFunction);
                }
                for (var i = 1; i < sortProps.Count; i++) {
                    var sorting = sortProps[i];
                    if (sorting.Ascending) {
                        OE = OE.ThenBy(sorting.SortFunction);
                    } else {
                        OE = OE.ThenByDescending(sorting.SortFunction);
                    }
                }
                // Ties on all keys fall back to the item's own comparison.
                OE = OE.ThenBy(item => item);
                sortiert = OE.ToList();
                return sortiert;
            }
        }
        #endregion Sortieren

        #region Funktionen

        /// <summary>
        /// An empty path yields the identity, so the item itself becomes the key. Each call
        /// compiles a new delegate, so reusing the result avoids recompiling.
        /// </summary>
        public static Func<T, object> GetFunc<T>(string path) {
            if (string.IsNullOrEmpty(path)) {
                return a => a;
            }

            var param = Expression.Parameter(typeof(T), "x");
            var body = Expression.Convert(BuildNullSafeExpression(param, path), typeof(object));
            var expression = Expression.Lambda<Func<T, object>>(body, param);
            return expression.Compile();
        }

        /// <summary>
        /// The delegate casts its argument to obj's runtime type, so every item it is later called
        /// with must be castable to that type or the call throws InvalidCastException.
        /// </summary>
        public static Func<object, object> GetFunc(object obj, string path) {
            if (obj is null || string.IsNullOrEmpty(path)) {
                return a => a;
            }

            var type = obj.GetType();
            var param = Expression.Parameter(typeof(object), "x");
            var innerBody = Expression.Convert((Expression)param, type);
            var body = Expression.Convert(BuildNullSafeExpression(innerBody, path), typeof(object));
            var expression = Expression.Lambda<Func<object, object>>(body, param);
            return expression.Compile();
        }

        /// <summary>
        /// Walks the dotted path segment by segment, resolving each name on the static type reached
        /// so far. A member access on a reference-typed owner is wrapped as "owner == null ?
        /// default : owner.member". Because the owner expression appears in both the test and the
        /// access, getters earlier in a path run more than once per call.
        /// </summary>
        private static Expression BuildNullSafeExpression(Expression expression, string path) {
            var components = path.Split('.');
            var resultExpression = expression;

            for (int i = 0; i < components.Length; i++) {
                var component = components[i];
                var propertyAccess = GetPropertyOrField(resultExpression, component);
                var isLast = (i == components.Length - 1);

                // For "Address.City" on Person, step one builds x == null ? default(Address) :
                // x.Address. Step two tests that whole expression for null before reading City.
                if (resultExpression.Type.IsValueType == false) {
                    Expression defaultValue;
                    if (isLast) {
                        // On the last segment both branches are boxed to object so the
                        // conditional's types match. A null owner of an int member therefore
                        // yields boxed 0, not null.
                        defaultValue = Expression.Convert(Expression.Default(propertyAccess.Type), typeof(object));
                        propertyAccess = Expression.Convert(propertyAccess, typeof(object));
                    } else {
                        // Intermediate steps keep the member's own type so the next segment can
                        // resolve against it. A value-type intermediate becomes its default, for
                        // example 0, and the walk continues.
                        defaultValue = Expression.Default(propertyAccess.Type);
                    }

                    propertyAccess = Expression.Condition(
                        Expression.Equal(resultExpression, Expression.Constant(null, resultExpression.Type)),
                        defaultValue,
                        propertyAccess);
                } else {
                    // value types cannot be null, so the result of this
                    // expression is guaranteed to be a non-null object,
                    // unless requested
                    if (isLast) {
                        // Value-type owners skip the null test, and only the final value is boxed.
                        propertyAccess = Expression.Convert(propertyAccess, typeof(object));
                    }
                }

                resultExpression = propertyAccess;
            }

            return resultExpression;
        }

        /// <summary>
        /// A name that is neither a property nor a field is logged but does not throw. The step
        /// then yields its owner unchanged, as an empty path yields the item itself.
        /// </summary>
        private static Expression GetPropertyOrField(Expression expression, string name) {
            // Properties are tried before fields, so a property shadows a field whose name differs
            // only in case.
            var prop = GetProperty(expression.Type, name);
            if (!(prop is null)) {
                return Expression.Property(expression, prop);
            } else {
                var field = GetField(expression.Type, name);
                if (!(field is null)) {
                    return Expression.Field(expression, field);
                } else {
                    BRARETIA.IO.Log.Log.Notice($"GetPropertyOrField(). Name '{name}' konnte für Expression '{expression}' nicht aufgelöst werden.");
                    Trace.WriteLine($"GetPropertyOrField(). Name '{name}' konnte für Expression '{expression}' nicht aufgelöst werden.");
                    return expression;
                }
            }
        }

        private static PropertyInfo GetProperty(Type type, string name) {
            // Matching is case-insensitive over public instance properties, and the first match
            // wins.
            var property = type.GetProperties(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(p => p.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
            if (property is null) {
                // GetProperties on an interface type does not return members of its base
                // interfaces. The search therefore recurses into each implemented interface and
                // takes the first one found.
                property = type.GetInterfaces().Select(t => GetProperty(t, name)).FirstOrDefault(p => !(p is null));
            }
            return property;
        }

        private static FieldInfo GetField(Type type, string name) {
            // Only public instance fields are searched, with the same case-insensitive matching.
            return type.GetFields(BindingFlags.Public | BindingFlags.Instance).FirstOrDefault(f => f.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
        }

        #endregion Funktionen

        #region String-parser

        /// <summary>
        /// Parsen der Strings in die entsprechendne SortParameter. Es kann mehrere durch Komma getrennte angegeben werden.
        /// </summary>
        public static List<SortProperty<T>> GetSortProperties<T>(string? inputs) where T : IComparable {
            if (string.IsNullOrEmpty(inputs)) {
                // An empty string throws ArgumentNullException just as null does.
                throw new ArgumentNullException(nameof(inputs));
            }
            // Comma, semicolon and pipe all separate entries, and empty entries are dropped. A
            // blank entry such as the " " in "A, ,B" still reaches GetSortProperty and produces a
            // spec with a null name and the identity key.
            var properties = inputs.Split(new string[] { ",", ";", "|" }, System.StringSplitOptions.RemoveEmptyEntries).Select(input => GetSortProperty<T>(input)).ToList();
            return properties;
        }

        /// <summary>
        /// Parsen des Strings in den entsprechenden SortParameter. Es kann auch die Reihenfolge angegeben werden, indem ein Leerzeichen und dann Ascending oder Descending angegeben wird.
        /// </summary>
        public static SortProperty<T> GetSortProperty<T>(string? input) where T : IComparable {
            if (string.IsNullOrEmpty(input)) {
                throw new ArgumentNullException(nameof(input));
            }
            // The first word is the member path, and the optional second word sets the flag.
            var inputs = input.Split(new string[] { " " }, System.StringSplitOptions.RemoveEmptyEntries);
            var property = inputs.FirstOrDefault();

            // A missing second word leaves the flag false. The four listed descending words set it
            // to true, and every other word, including the ascending ones, leaves it false.
            var ascending = false;
            if (inputs.Length > 1) {
                switch (inputs[1].ToLower()) {
                    case "desc":
                    case "descending":
                    case "absteigend":
                    case "deszendierend":
                        ascending = true;
                        break;
                    case "asc":
                    case "ascending":
                    case "aufsteigend":
                    default:
                        ascending = false;
                        break;
                }
            }

            // The path string serves as both the spec's name and the source of its compiled key.
            return new SortProperty<T>(property, GetFunc<T>(property), ascending);
        }

        /// <summary>
        /// Parsen der Strings in die entsprechendne SortParameter. Es kann mehrere durch Komma getrennte angegeben werden.
        /// </summary>
        public static List<SortProperty<IComparable>> GetSortProperties(object obj, string? inputs) {
            // obj supplies only the runtime type that the keys are compiled against. Its own
            // values are never read.
            if (obj is null) {
                throw new ArgumentNullException(nameof(obj));
            }
            if (string.IsNullOrEmpty(inputs)) {
                throw new ArgumentNullException(nameof(inputs));
            }
            // Uses the same separators and empty-entry rule as the generic overload.
            var properties = inputs.Split(new string[] { ",", ";", "|" }, System.StringSplitOptions.RemoveEmptyEntries).Select(input => GetSortProperty(obj, input)).ToList();
            return properties;
        }

        /// <summary>
        /// Parsen des Strings in den entsprechenden SortParameter. Es kann auch die Reihenfolge angegeben werden, indem ein Leerzeichen und dann Ascending oder Descending angegeben wird.
        /// </summary>
        public static SortProperty<IComparable> GetSortProperty(object obj, string input) {
            if (obj is null) {
                throw new ArgumentNullException(nameof(obj));
            }
            if (string.IsNullOrEmpty(input)) {
                throw new ArgumentNullException(nameof(input));
            }
            // A first word that does not resolve on obj's type is logged by GetPropertyOrField,
            // and that segment yields the object unchanged.
            var inputs = input.Split(new string[] { " " }, System.StringSplitOptions.RemoveEmptyEntries);
            var property = inputs.FirstOrDefault();

            var ascending = false;
            if (inputs.Length > 1) {
                // The flag follows the same word rules as the generic parser.
                switch (inputs[1].ToLower()) {
                    case "desc":
                    case "descending":
                    case "absteigend":
                    case "deszendierend":
                        ascending = true;
                        break;
                    case "asc":
                    case "ascending":
                    case "aufsteigend":
                    default:
                        ascending = false;
                        break;
                }
            }

            // The delegate takes object, so the spec is typed as SortProperty<IComparable>.
            return new SortProperty<IComparable>(property, GetFunc(obj, property), ascending);
        }


        /// <summary>
        /// Parsen der Strings in die entsprechendne Group-Parameter. Es kann mehrere durch Komma getrennte angegeben werden.
        /// </summary>
        public static List<MultiLevelGroup<T>> GetMultiLevelGroups<T>(string? inputs) where T : IComparable {
            // Null and empty input both throw ArgumentNullException.
            if (string.IsNullOrEmpty(inputs)) {
                throw new ArgumentNullException(nameof(inputs));
            }
            // Entries split the same way as in GetSortProperties, and each entry becomes one
            // grouping level in list order.
            var parameters = inputs.Split(new string[] { ",", ";", "|" }, System.StringSplitOptions.RemoveEmptyEntries).Select(input => GetMultiLevelGroup<T>(input)).ToList();
            return parameters;
        }

        /// <summary>
        /// Parsen des Strings in den entsprechenden Group-Parameter. Es kann auch die Reihenfolge angegeben werden, indem ein Leerzeichen und dann Ascending oder Descending angegeben wird.
        /// </summary>
        public static MultiLevelGroup<T> GetMultiLevelGroup<T>(string? input) where T : IComparable {
            if (string.IsNullOrEmpty(input)) {
                throw new ArgumentNullException(nameof(input));
            }
            var inputs = input.Split(new string[] { " " }, System.StringSplitOptions.RemoveEmptyEntries);
            var property = inputs.FirstOrDefault();

            var ascending = false;
            if (inputs.Length > 1) {
                // The flag follows the same rules: only the four descending words set it to true.
                switch (inputs[1].ToLower()) {
                    case "desc":
                    case "descending":
                    case "absteigend":
                    case "deszendierend":
                        ascending = true;
                        break;
                    case "asc":
                    case "ascending":
                    case "aufsteigend":
                    default:
                        ascending = false;
                        break;
                }
            }

            // The flag goes in as the fourth constructor argument, and the third argument is null,
            // as in the other spec builders.
            return new MultiLevelGroup<T>(property, GetFunc<T>(property), null, ascending);
        }

        /// <summary>
        /// Parsen der Strings in die entsprechendne Group-Parameter. Es kann mehrere durch Komma getrennte angegeben werden.
        /// </summary>
        public static List<MultiLevelGroup<IComparable>> GetMultiLevelGroups(object obj, string? inputs) {
            // obj only fixes the type that the compiled keys cast to.
            if (obj is null) {
                throw new ArgumentNullException(nameof(obj));
            }
            if (string.IsNullOrEmpty(inputs)) {
                throw new ArgumentNullException(nameof(inputs));
            }
            // Each entry becomes one level, in order, with keys compiled against obj's runtime
            // type.
            var parameters = inputs.Split(new string[] { ",", ";", "|" }, System.StringSplitOptions.RemoveEmptyEntries).Select(input => GetMultiLevelGroup(obj, input)).ToList();
            return parameters;
        }

        /// <summary>
        /// Parsen des Strings in den entsprechenden Group-Parameter. Es kann auch die Reihenfolge angegeben werden, indem ein Leerzeichen und dann Ascending oder Descending angegeben wird.
        /// </summary>
        public static MultiLevelGroup<IComparable> GetMultiLevelGroup(object obj, string? input) {
            if (obj is null) {
                throw new ArgumentNullException(nameof(obj));
            }
            if (string.IsNullOrEmpty(input)) {
                throw new ArgumentNullException(nameof(input));
            }
            var inputs = input.Split(new string[] { " " }, System.StringSplitOptions.RemoveEmptyEntries);
            var property = inputs.FirstOrDefault();

            var ascending = false;
            if (inputs.Length > 1) {
                // Same flag rules as the other parsers.
                switch (inputs[1].ToLower()) {
                    case "desc":
                    case "descending":
                    case "absteigend":
                    case "deszendierend":
                        ascending = true;
                        break;
                    case "asc":
                    case "ascending":
                    case "aufsteigend":
                    default:
                        ascending = false;
                        break;
                }
            }

            // The resulting spec works on IComparable items, with keys that first cast each item
            // to obj's runtime type.
            return new MultiLevelGroup<IComparable>(property, GetFunc(obj, property), null, ascending);
        }

        #endregion String-parser

    }

}
