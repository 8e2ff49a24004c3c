/*
 * Registers three reason codes as static entries in the shared List through the constructor.
 * GetTable0501 returns the first entry whose Value or Description equals the input, ignoring case,
 * or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0501
    {
        public Table0501(string value, string description, string germanInterpretation)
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

        public static readonly List<Table0501> List = [];

        public static Table0501 GetTable0501(string matchname)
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
        /// The field name and the Value are both "E", and a lookup by "emergency" also lands here
        /// through the Description.
        /// </summary>
        public static readonly Table0501 E = new Table0501(
            "E",
            "Emergency",
            "Emergency");

        /// <summary>
        /// The Value is "RX" while the Description starts with "Rx"; case is ignored, so "rx" and
        /// "RX PRIVATE" both match.
        /// </summary>
        public static readonly Table0501 RX = new Table0501(
            "RX",
            "Rx Private",
            "Rx Private");

        public static readonly Table0501 PR = new Table0501(
            "PR",
            "Patient Request",
            "Patient Request");

    }
}
