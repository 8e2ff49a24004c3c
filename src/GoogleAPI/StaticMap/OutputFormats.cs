/*
 * Fixed set of image formats for the static map, built like the other StaticMap value sets. Each
 * instance registers itself by Name and Code in case-insensitive tables, Get looks up either one,
 * and equality uses Name ignoring case. Request writes Code as format unless the value is PNG, and
 * treats only JPG and JPG_BASELINE as JPEG when storing its image.
 */
using System;
using System.Collections.Generic;


namespace BRARETIA.GoogleAPI.StaticMap
{
    public class OutputFormats : IEquatable<OutputFormats>
    {
        /// <summary>
        /// Must be declared before the format fields so the constructor finds these tables during
        /// static initialization.
        /// </summary>
        private static readonly Dictionary<string, OutputFormats> _ByName = new Dictionary<string, OutputFormats>(StringComparer.OrdinalIgnoreCase);
        private static readonly Dictionary<string, OutputFormats> _ByCode = new Dictionary<string, OutputFormats>(StringComparer.OrdinalIgnoreCase);

        public static IReadOnlyCollection<OutputFormats> List => _ByName.Values;

        public readonly string Name;
        public readonly string Code;

        private OutputFormats(string name, string code)
        {
            Name = name;
            Code = code;

            _ByName[name] = this;
            _ByCode[code] = this;
        }

        // Sucht per Name ODER Code (case-insensitive)
        public static OutputFormats? Get(string input)
        {
            // Blank input gives null. Lookup is by Name first, then by Code.
            if (string.IsNullOrWhiteSpace(input)) return null;

            if (_ByName.TryGetValue(input, out var v)) return v;
            if (_ByCode.TryGetValue(input, out v)) return v;

            return null;
        }

        public override string ToString() => Name;
        public bool Equals(OutputFormats other) => other != null && (ReferenceEquals(this, other) || string.Equals(Name, other.Name, StringComparison.OrdinalIgnoreCase));
        public override bool Equals(object obj) => obj is OutputFormats o && Equals(o);
        public override int GetHashCode() => StringComparer.OrdinalIgnoreCase.GetHashCode(Name);

        public static OutputFormats PNG = new OutputFormats("PNG", "png");
        public static OutputFormats PNG32 = new OutputFormats("PNG32", "png32");
        public static OutputFormats GIF = new OutputFormats("GIF", "gif");
        public static OutputFormats JPG = new OutputFormats("JPG", "jpg");
        /// <summary>
        /// Name and Code use a hyphen, so Get matches "jpg-baseline" but not the underscore
        /// spelling of the field.
        /// </summary>
        public static OutputFormats JPG_BASELINE = new OutputFormats("JPG-BASELINE", "jpg-baseline");
    }
}
