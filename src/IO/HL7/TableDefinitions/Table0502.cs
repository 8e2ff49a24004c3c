/*
 * Defines three reason codes as static entries that the constructor appends to List in declaration
 * order. GetTable0502 looks them up by Value or Description with an ordinal, case-insensitive
 * whole-string comparison.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0502
    {
        public Table0502(string value, string description, string germanInterpretation)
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

        /// <summary>
        /// This list is shared by all instances and lives for the process; reading it through
        /// GetTable0502 first runs the entry initializers that fill it.
        /// </summary>
        public static readonly List<Table0502> List = [];

        public static Table0502 GetTable0502(string matchname)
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
        /// The Value here has three letters, so "MI" or "M" return null, and a description lookup
        /// needs the full sentence "Subject is a minor".
        /// </summary>
        public static readonly Table0502 MIN = new Table0502(
            "MIN",
            "Subject is a minor",
            "Subject is a minor");

        /// <summary>
        /// "nc" selects this entry, as does the full Description in any case, but "not competent"
        /// alone does not.
        /// </summary>
        public static readonly Table0502 NC = new Table0502(
            "NC",
            "Subject is not competent to consent",
            "Subject is not competent to consent");

        public static readonly Table0502 LM = new Table0502(
            "LM",
            "Legally mandated",
            "Legally mandated");

    }
}
