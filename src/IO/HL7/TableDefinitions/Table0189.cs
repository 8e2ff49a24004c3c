/*
 * Lists ethnic group codes (Hispanic or Latino, not Hispanic or Latino, and unknown) as shared
 * instances whose German field repeats the code. Each constant adds itself to List during type
 * initialization so GetTable0189 can find it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0189
    {
        public static readonly List<Table0189> List = new List<Table0189>();
        public readonly string Value, Description, GermanInterpretation;
        public Table0189(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }
        /// <summary>
        /// This method provides access to your constants on runtime
        /// Usage:  Table0189 yourConstant = Table0189.GetTable0189("YOUR_CONSTANT_NAME");
        /// </summary>
        public static Table0189 GetTable0189(string matchname)
        {
            // Does no scan for null or empty names; the result is null.
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }
            // Compares ordinally and case-insensitively on Value or Description. "unknown" returns
            // U, and "Not Hispanic or Latino" returns N rather than H because whole strings are
            // compared.
            var matchingItems = List
                .Where(item => item != null)
                .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                              string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase));

            return matchingItems.FirstOrDefault();
        }
        public override string ToString()
        {
            // Returns the letter code.
            return this.Value;
        }
        public static readonly Table0189 H = new Table0189("H", "Hispanic or Latino", "H");
        public static readonly Table0189 N = new Table0189("N", "Not Hispanic or Latino", "N");
        public static readonly Table0189 U = new Table0189("U", "Unknown", "U");
    }
}
