/*
 * Fixed set of named colors for static-map marker and path styles, each with a display Name and a
 * Code written into URLs. The private constructor registers every instance in two case-insensitive
 * lookup tables, so the static fields at the bottom are the only instances and Get finds them by
 * Name or Code. Equality and hashing use Name, ignoring case.
 */
using System;
using System.Collections.Generic;


namespace BRARETIA.GoogleAPI.StaticMap
{
    public class Colors : IEquatable<Colors>
    {
        /// <summary>
        /// Declared before the color fields so that these tables exist when the field initializers,
        /// which run in textual order, call the constructor.
        /// </summary>
        private static readonly Dictionary<string, Colors> _ByName = new Dictionary<string, Colors>(StringComparer.OrdinalIgnoreCase);
        private static readonly Dictionary<string, Colors> _ByCode = new Dictionary<string, Colors>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Live view of the registered instances, keyed by name.
        /// </summary>
        public static IReadOnlyCollection<Colors> List => _ByName.Values;

        public readonly string Name;
        public readonly string Code;

        private Colors(string name, string code)
        {
            Name = name;
            Code = code;

            _ByName[name] = this;
            _ByCode[code] = this;
        }

        // Sucht per Name ODER Code (case-insensitive)
        public static Colors? Get(string input)
        {
            // Empty or blank input returns null before any lookup, so None, whose Code is empty,
            // can be found only by its Name.
            if (string.IsNullOrWhiteSpace(input)) return null;

            // Name is tried first, then Code, so "RED" matches Red by name.
            if (_ByName.TryGetValue(input, out var v)) return v;
            if (_ByCode.TryGetValue(input, out v)) return v;

            return null;
        }

        public override string ToString() => Name;
        public bool Equals(Colors other) => other != null && (ReferenceEquals(this, other) || string.Equals(Name, other.Name, StringComparison.OrdinalIgnoreCase));
        public override bool Equals(object obj) => obj is Colors o && Equals(o);
        public override int GetHashCode() => StringComparer.OrdinalIgnoreCase.GetHashCode(Name);

        /// <summary>
        /// None has an empty Code, and Marker and Path treat it as no color and write nothing for
        /// it.
        /// </summary>
        public static Colors None = new Colors("None", "");
        public static Colors Black = new Colors("Black", "black");
        public static Colors Brown = new Colors("Brown", "brown");
        public static Colors Green = new Colors("Green", "green");
        public static Colors Purple = new Colors("Purple", "purple");
        public static Colors Yellow = new Colors("Yellow", "yellow");
        public static Colors Blue = new Colors("Blue", "blue");
        public static Colors Gray = new Colors("Gray", "gray");
        public static Colors Orange = new Colors("Orange", "orange");
        public static Colors Red = new Colors("Red", "red");
        public static Colors White = new Colors("White", "white");
    }
}
