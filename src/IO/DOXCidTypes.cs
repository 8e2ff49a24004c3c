/*
 * Defines a closed set of three named code values, and registers each one at construction in two
 * case-insensitive lookup tables, keyed by its display name and by its one-letter code. Get
 * resolves text against the name table first and the code table second. The Is properties compare
 * against the static instances by reference, while Equals and GetHashCode both use the name and
 * ignore case.
 */
using System;
using System.Collections.Generic;

namespace BRARETIA.IO
{
    public class DOXCidTypes : IEquatable<DOXCidTypes>
    {
        /// <summary>
        /// Both tables must be declared above the static instances, because static initializers run
        /// in textual order and the constructor would otherwise write into null dictionaries.
        /// </summary>
        private static readonly Dictionary<string, DOXCidTypes> _ByName = new Dictionary<string, DOXCidTypes>(StringComparer.OrdinalIgnoreCase);
        private static readonly Dictionary<string, DOXCidTypes> _ByCode = new Dictionary<string, DOXCidTypes>(StringComparer.OrdinalIgnoreCase);

        public static readonly DOXCidTypes Extensible = new DOXCidTypes("Extensible", "E");

        public static readonly DOXCidTypes Defined = new DOXCidTypes("Defined", "D");

        public static readonly DOXCidTypes NoneExtensible = new DOXCidTypes("None Extensible", "N");

        public readonly string Name;

        public readonly string Code;

        public static IReadOnlyCollection<DOXCidTypes> List
        {
            get
            {
                // Holds one entry per distinct name, so all three instances appear.
                return _ByName.Values;
            }
        }

        public bool IsExtensible
        {
            get
            {
                return this == Extensible;
            }
        }

        public bool IsNoneExtensible
        {
            get
            {
                return this == NoneExtensible;
            }
        }

        public bool IsDefined
        {
            get
            {
                return this == Defined;
            }
        }

        public bool IsEditable
        {
            get
            {
                // Of the three instances, only NoneExtensible is not editable.
                return this.IsExtensible || this.IsDefined;
            }
        }

        private DOXCidTypes(string name, string code)
        {
            this.Name = name;
            this.Code = code;
            _ByName[name] = this;
            _ByCode[code] = this;
        }

        public static DOXCidTypes Get(string input)
        {
            if (string.IsNullOrWhiteSpace(input))
            {
                return null;
            }

            // Example: "none extensible" matches by name, and "n" falls through to the code table;
            // both return NoneExtensible, while blank or unmatched input returns null.
            if (_ByName.TryGetValue(input, out DOXCidTypes value))
            {
                return value;
            }
            else if (_ByCode.TryGetValue(input, out value))
            {
                return value;
            }

            return null;
        }

        public override string ToString()
        {
            return this.Name;
        }

        public bool Equals(DOXCidTypes other)
        {
            if (other == null)
            {
                return false;
            }

            if (this == other)
            {
                return true;
            }

            return string.Equals(this.Name, other.Name, StringComparison.OrdinalIgnoreCase);
        }

        public override bool Equals(object obj)
        {
            return (obj is DOXCidTypes other) && this.Equals(other);
        }

        public override int GetHashCode()
        {
            return StringComparer.OrdinalIgnoreCase.GetHashCode(this.Name);
        }
    }
}
