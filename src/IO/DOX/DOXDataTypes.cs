/*
 * Keeps a fixed, name-keyed registry of data types. Each constructor call records its instance in
 * a case-insensitive dictionary, and the six static fields register VARCHAR through INTEGER when
 * the type initializes. Get looks instances up by name, and equality and hashing also ignore case,
 * so the two stay consistent.
 */
using System;
using System.Collections.Generic;

namespace BRARETIA.IO.DOX
{
    public class DOXDataTypes : IEquatable<DOXDataTypes>
    {
        #region ---------------------------------- PRIVATE ----------------------------------
        /// <summary>
        /// This must stay declared above the static fields at the end. Static initializers run in
        /// text order, so the dictionary has to exist before those constructors add to it.
        /// </summary>
        static readonly Dictionary<string, DOXDataTypes> _ByName = new Dictionary<string, DOXDataTypes>(StringComparer.OrdinalIgnoreCase);

        public static IReadOnlyCollection<DOXDataTypes> List
        {
            get { return _ByName.Values; }
        }

        /// <summary>Unique name of the data type.</summary>
        public readonly string Name;

        DOXDataTypes(string name)
        {
            this.Name = name;
            // Registration overwrites by name, ignoring case, so a second type with an equal name
            // would replace the first in both List and Get.
            _ByName[name] = this;
        }

        /// <summary>
        /// Returns null for null, empty or whitespace input and for unknown names. Example:
        /// Get("varchar") returns VARCHAR.
        /// </summary>
        public static DOXDataTypes Get(string input)
        {
            if (string.IsNullOrWhiteSpace(input))
                return null;

            DOXDataTypes returnValue;
            if (_ByName.TryGetValue(input, out returnValue))
                return returnValue;

            return null;
        }

        public override string ToString()
        {
            return Name;
        }

        public bool Equals(DOXDataTypes other)
        {
            if (other == null)
                return false;

            if (ReferenceEquals(this, other))
                return true;

            return string.Equals(Name, other.Name, StringComparison.OrdinalIgnoreCase);
        }

        public override bool Equals(object obj)
        {
            DOXDataTypes other = obj as DOXDataTypes;
            return other != null && Equals(other);
        }

        public override int GetHashCode()
        {
            return StringComparer.OrdinalIgnoreCase.GetHashCode(Name);
        }
        #endregion
        #region ---------------------------------- FIELD NAMES ------------------------------
        public static readonly DOXDataTypes VARCHAR = new DOXDataTypes("VARCHAR");
        public static readonly DOXDataTypes TEXT = new DOXDataTypes("TEXT");
        public static readonly DOXDataTypes DATE = new DOXDataTypes("DATE");
        public static readonly DOXDataTypes TIME = new DOXDataTypes("TIME");
        public static readonly DOXDataTypes DATETIME = new DOXDataTypes("DATETIME");
        public static readonly DOXDataTypes INTEGER = new DOXDataTypes("INTEGER");

        #endregion
    }
}
