/*
 * Fixed set of static-map base layers, built like the other StaticMap value sets. The private
 * constructor registers each instance by Name and Code in case-insensitive tables, Get looks up
 * either one, and equality uses Name ignoring case. Request writes Code as the maptype parameter
 * for any value other than Roadmap.
 */
using System;
using System.Collections.Generic;


namespace BRARETIA.GoogleAPI.StaticMap
{
    public class Maptypes : IEquatable<Maptypes>
    {
        /// <summary>
        /// Must come before the instance fields so the tables exist when the constructor runs
        /// during static initialization.
        /// </summary>
        private static readonly Dictionary<string, Maptypes> _ByName = new Dictionary<string, Maptypes>(StringComparer.OrdinalIgnoreCase);
        private static readonly Dictionary<string, Maptypes> _ByCode = new Dictionary<string, Maptypes>(StringComparer.OrdinalIgnoreCase);

        public static IReadOnlyCollection<Maptypes> List => _ByName.Values;

        public readonly string Name;
        public readonly string Code;

        private Maptypes(string name, string code)
        {
            Name = name;
            Code = code;

            _ByName[name] = this;
            _ByCode[code] = this;
        }

        // Sucht per Name ODER Code (case-insensitive)
        public static Maptypes? Get(string input)
        {
            // Blank input returns null. Otherwise Name is tried before Code, so "hybrid" and
            // "Hybrid" both give Hybrid.
            if (string.IsNullOrWhiteSpace(input)) return null;

            if (_ByName.TryGetValue(input, out var v)) return v;
            if (_ByCode.TryGetValue(input, out v)) return v;

            return null;
        }

        public override string ToString() => Name;
        public bool Equals(Maptypes other) => other != null && (ReferenceEquals(this, other) || string.Equals(Name, other.Name, StringComparison.OrdinalIgnoreCase));
        public override bool Equals(object obj) => obj is Maptypes o && Equals(o);
        public override int GetHashCode() => StringComparer.OrdinalIgnoreCase.GetHashCode(Name);

        /// <summary>
        /// Roadmap is the default in Request and is left out of its URL.
        /// </summary>
        public static Maptypes Roadmap = new Maptypes("Roadmap", "roadmap");
        public static Maptypes Satellite = new Maptypes("Satellite", "satellite");
        public static Maptypes Terrain = new Maptypes("Terrain", "terrain");
        public static Maptypes Hybrid = new Maptypes("Hybrid", "hybrid");
    }
}
