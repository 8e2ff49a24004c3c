/*
 * Defines three disclosure levels as static entries, each registered in the shared List by its
 * constructor. GetTable0500 returns the first one whose Value or Description equals the input,
 * ignoring case, and ToString gives back the one-letter code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0500
    {
        public Table0500(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;

            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public static readonly List<Table0500> List = [];

        /// <summary>
        /// Null or empty input returns null, and so does a partial text such as "Disclosure", since
        /// only whole strings match.
        /// </summary>
        public static Table0500 GetTable0500(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
                return null;

            return List
                .Where(item => item != null)
                .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault();
        }

        /// <summary>
        /// NoDisclosure prints as "N", which GetTable0500 maps back to the same instance.
        /// </summary>
        public override string ToString() => Value;

        public static readonly Table0500 FullDisclosure = new Table0500(
            "F",
            "Full Disclosure",
            "Full Disclosure");

        public static readonly Table0500 PartialDisclosure = new Table0500(
            "P",
            "Partial Disclosure",
            "Partial Disclosure");

        public static readonly Table0500 NoDisclosure = new Table0500(
            "N",
            "No Disclosure",
            "No Disclosure");

    }
}
