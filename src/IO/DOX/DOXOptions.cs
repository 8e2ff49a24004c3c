/*
 * Same pattern as DOXMatches for the three options Instance, Series and Study; here name and code
 * are the same string, so lookup by either gives the same entry.
 */
using System;
using System.Collections.Generic;

namespace BRARETIA.IO.DOX
{
    public class DOXOptions : IEquatable<DOXOptions>
    {
        public readonly string Name;
        public readonly string Code;

        /// <summary>
        /// Must stay above the instance fields, which register themselves in these dictionaries as
        /// they are created.
        /// </summary>
        private static readonly Dictionary<string, DOXOptions> _ByName = new(StringComparer.OrdinalIgnoreCase);
        private static readonly Dictionary<string, DOXOptions> _ByCode = new(StringComparer.OrdinalIgnoreCase);

        public static readonly DOXOptions Instance = new DOXOptions("Instance", "Instance");
        public static readonly DOXOptions Series = new DOXOptions("Series", "Series");
        public static readonly DOXOptions Study = new DOXOptions("Study", "Study");

        public static IReadOnlyCollection<DOXOptions> List => _ByName.Values;

        private DOXOptions(string name, string code)
        {
            Name = name;
            Code = code;

            _ByName[name] = this;
            _ByCode[code] = this;
        }

        /// <summary>
        /// Ignores case, so "series" returns Series; blank or unknown input returns null.
        /// </summary>
        public static DOXOptions Get(string input)
        {
            if (string.IsNullOrWhiteSpace(input)) return null;

            if (_ByName.TryGetValue(input, out var byName))
                return byName;

            if (_ByCode.TryGetValue(input, out var byCode))
                return byCode;

            return null;
        }

        public override string ToString() => Name;

        /// <summary>
        /// Compares names ignoring case, consistent with GetHashCode.
        /// </summary>
        public bool Equals(DOXOptions other)
        {
            if (other is null) return false;
            if (ReferenceEquals(this, other)) return true;
            return string.Equals(Name, other.Name, StringComparison.OrdinalIgnoreCase);
        }

        public override bool Equals(object obj) =>
            obj is DOXOptions other && Equals(other);

        public override int GetHashCode() =>
            StringComparer.OrdinalIgnoreCase.GetHashCode(Name);
    }
}
