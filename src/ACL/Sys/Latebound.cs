using System;
using System.Reflection;

namespace ACL.Sys
{
    /// <summary>
    /// Reads public properties and fields by name at run time. A path may name nested members,
    /// separated by dots ("Address.City").
    /// </summary>
    public static class Latebound
    {
        private sealed class NotFoundValue
        {
            public override string ToString() => "<not found>";
        }

        /// <summary>
        /// Returned when a path does not resolve; compare with ==.
        /// </summary>
        public static readonly object NotFound = new NotFoundValue();

        private const BindingFlags Flags = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static;

        /// <summary>
        /// The value at the path, null when a step on the way is null, or <see cref="NotFound"/>
        /// when a name is not a public property or field.
        /// </summary>
        public static object GetResolvedValue(object obj, string propertyPath)
        {
            if (obj == null || string.IsNullOrEmpty(propertyPath))
                return NotFound;
            object value = obj;
            foreach (var name in propertyPath.Split('.'))
            {
                if (value == null)
                    return null;
                var member = FindMember(value.GetType(), name);
                if (member == null)
                    return NotFound;
                value = member is PropertyInfo property ? property.GetValue(value) : ((FieldInfo)member).GetValue(value);
            }
            return value;
        }

        /// <summary>
        /// The declared type of the member at the path, or null when it does not resolve.
        /// </summary>
        public static Type GetValueType(object obj, string propertyPath)
        {
            if (obj == null || string.IsNullOrEmpty(propertyPath))
                return null;
            Type type = obj.GetType();
            object value = obj;
            foreach (var name in propertyPath.Split('.'))
            {
                var member = FindMember(value?.GetType() ?? type, name);
                if (member == null)
                    return null;
                type = member is PropertyInfo property ? property.PropertyType : ((FieldInfo)member).FieldType;
                value = value == null ? null : member is PropertyInfo p ? p.GetValue(value) : ((FieldInfo)member).GetValue(value);
            }
            return type;
        }

        /// <summary>
        /// An exact name wins over one that differs only in case.
        /// </summary>
        private static MemberInfo FindMember(Type type, string name)
        {
            foreach (var comparison in new[] { StringComparison.Ordinal, StringComparison.OrdinalIgnoreCase })
            {
                foreach (var property in type.GetProperties(Flags))
                    if (string.Equals(property.Name, name, comparison) && property.GetIndexParameters().Length == 0)
                        return property;
                foreach (var field in type.GetFields(Flags))
                    if (string.Equals(field.Name, name, comparison))
                        return field;
            }
            return null;
        }
    }
}
