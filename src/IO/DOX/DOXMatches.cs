/*
 * A fixed set of match kinds, each with a name and a short code, that can be looked up from either
 * form ignoring case.
 */
using System;
using System.Collections.Generic;

namespace BRARETIA.IO.DOX
{
    public class DOXMatches : IEquatable<DOXMatches>
    {
        public readonly string Name;
        public readonly string Code;

        /// <summary>
        /// The dictionaries must be declared above the instances: static fields initialize in
        /// textual order, and each constructor registers itself in both.
        /// </summary>
        private static readonly Dictionary<string, DOXMatches> _ByName = new(StringComparer.OrdinalIgnoreCase);
        private static readonly Dictionary<string, DOXMatches> _ByCode = new(StringComparer.OrdinalIgnoreCase);

        public static readonly DOXMatches WildCard = new DOXMatches("WildCard", "WC");
        public static readonly DOXMatches SingleValue = new DOXMatches("SingleValue", "SM");
        public static readonly DOXMatches ListOfUID = new DOXMatches("ListOfUID", "LU");
        public static readonly DOXMatches Universal = new DOXMatches("Universal", "UM");
        public static readonly DOXMatches PersonNameMatch = new DOXMatches("PersonNameMatch", "PN");
        public static readonly DOXMatches Range = new DOXMatches("Range", "RM");

        public static IReadOnlyCollection<DOXMatches> List => _ByName.Values;

        private DOXMatches(string name, string code)
        {
            Name = name;
            Code = code;

            _ByName[name] = this;
            _ByCode[code] = this;
        }

        /// <summary>
        /// Names are tried before codes, e.g. "rm" and "Range" both give Range; blank or unknown
        /// input gives null.
        /// </summary>
        public static DOXMatches Get(string input)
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
        /// Equality and hash code both use the name ignoring case, matching the lookup
        /// dictionaries.
        /// </summary>
        public bool Equals(DOXMatches other)
        {
            if (other is null) return false;
            if (ReferenceEquals(this, other)) return true;
            return string.Equals(Name, other.Name, StringComparison.OrdinalIgnoreCase);
        }

        public override bool Equals(object obj) =>
            obj is DOXMatches other && Equals(other);

        public override int GetHashCode() =>
            StringComparer.OrdinalIgnoreCase.GetHashCode(Name);
    }
}
