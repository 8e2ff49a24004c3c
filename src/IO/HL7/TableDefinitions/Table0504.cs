/*
 * Defines four two-letter codes as static entries registered in List by the constructor. The first
 * letter gives the action on the related service requests and the second the action on the current
 * one, as the descriptions spell out. GetTable0504 matches the input against Value or Description,
 * ignoring case.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0504
    {
        public Table0504(string value, string description, string germanInterpretation)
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

        public static readonly List<Table0504> List = [];

        /// <summary>
        /// The first match in declaration order wins, and null comes back for null, empty or
        /// unmatched input.
        /// </summary>
        public static Table0504 GetTable0504(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
                return null;

            return List
                .Where(item => item != null)
                .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault();
        }

        public override string ToString() => Value;

        /// <summary>
        /// Reading the letters in order gives "End related" and "end current", matching the
        /// Description.
        /// </summary>
        public static readonly Table0504 EE = new Table0504(
            "EE",
            "End related service request(s), end current service request.",
            "End related service request(s), end current service request.");

        /// <summary>
        /// The trailing period belongs to the Description, so a text lookup without it returns
        /// null; "es" matches through the Value.
        /// </summary>
        public static readonly Table0504 ES = new Table0504(
            "ES",
            "End related service request(s), start current service request.",
            "End related service request(s), start current service request.");

        /// <summary>
        /// "SE" is the reverse of ES: start related, end current. "se" selects it because case is
        /// ignored.
        /// </summary>
        public static readonly Table0504 SE = new Table0504(
            "SE",
            "Start related service request(s), end current service request.",
            "Start related service request(s), end current service request.");

        /// <summary>
        /// This is the last entry, so GetTable0504 checks it last, after EE, ES and SE.
        /// </summary>
        public static readonly Table0504 SS = new Table0504(
            "SS",
            "Start related service request(s), start current service request.",
            "Start related service request(s), start current service request.");

    }
}
