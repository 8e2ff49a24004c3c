/*
 * Fixed set of marker sizes, built like the other StaticMap value sets. The private constructor
 * registers each instance by Name and Code in case-insensitive tables, Get accepts either, and
 * equality and hashing use Name ignoring case. Marker writes Code as the size option unless the
 * size is Normal, and drops labels for Tiny and Small.
 */
using System;
using System.Collections.Generic;


namespace BRARETIA.GoogleAPI.StaticMap
{
    public class MarkerSizes : IEquatable<MarkerSizes>
    {
        /// <summary>
        /// Initialized before the size fields below, because each field initializer calls the
        /// registering constructor.
        /// </summary>
        private static readonly Dictionary<string, MarkerSizes> _ByName = new Dictionary<string, MarkerSizes>(StringComparer.OrdinalIgnoreCase);
        private static readonly Dictionary<string, MarkerSizes> _ByCode = new Dictionary<string, MarkerSizes>(StringComparer.OrdinalIgnoreCase);

        public static IReadOnlyCollection<MarkerSizes> List => _ByName.Values;

        public readonly string Name;
        public readonly string Code;

        private MarkerSizes(string name, string code)
        {
            Name = name;
            Code = code;

            _ByName[name] = this;
            _ByCode[code] = this;
        }

        // Sucht per Name ODER Code (case-insensitive)
        public static MarkerSizes? Get(string input)
        {
            // Blank input gives null. Name is tried before Code.
            if (string.IsNullOrWhiteSpace(input)) return null;

            if (_ByName.TryGetValue(input, out var v)) return v;
            if (_ByCode.TryGetValue(input, out v)) return v;

            return null;
        }

        public override string ToString() => Name;
        public bool Equals(MarkerSizes other) => other != null && (ReferenceEquals(this, other) || string.Equals(Name, other.Name, StringComparison.OrdinalIgnoreCase));
        public override bool Equals(object obj) => obj is MarkerSizes o && Equals(o);
        public override int GetHashCode() => StringComparer.OrdinalIgnoreCase.GetHashCode(Name);

        public static MarkerSizes Normal = new MarkerSizes("Normal", "normal");
        public static MarkerSizes Tiny = new MarkerSizes("Tiny", "tiny");
        public static MarkerSizes Mid = new MarkerSizes("Mid", "mid");
        public static MarkerSizes Small = new MarkerSizes("Small", "small");
    }
}
