/*
 * Lists six status codes as static entries; each constructor call appends its instance to List.
 * GetTable0498 returns the first entry whose Value or Description equals the input, ignoring case.
 * Here each Description combines the label with an explanation, and GermanInterpretation repeats
 * it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0498
    {
        public Table0498(string value, string description, string germanInterpretation)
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
        /// Declared before the entries so that it already exists when their constructors run during
        /// type initialization.
        /// </summary>
        public static readonly List<Table0498> List = [];

        public static Table0498 GetTable0498(string matchname)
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
        /// The lookup compares the whole Description, so "Active" alone returns null; "A", "a" or
        /// the full sentence select this entry.
        /// </summary>
        public static readonly Table0498 Active = new Table0498(
            "A",
            "Active - Consent has been granted",
            "Active - Consent has been granted");

        public static readonly Table0498 Limited = new Table0498(
            "L",
            "Limited - Consent has been granted with limitations",
            "Limited - Consent has been granted with limitations");

        public static readonly Table0498 Refused = new Table0498(
            "R",
            "Refused - Consent has been refused",
            "Refused - Consent has been refused");

        public static readonly Table0498 Pending = new Table0498(
            "P",
            "Pending - Consent has not yet been sought",
            "Pending - Consent has not yet been sought");

        /// <summary>
        /// The trailing period is part of the Description and must be included in a description
        /// lookup. The code here is "X", because "R" already selects Refused.
        /// </summary>
        public static readonly Table0498 Rescinded = new Table0498(
            "X",
            "Rescinded - Consent was initially granted, but was subsequently revoked or ended.",
            "Rescinded - Consent was initially granted, but was subsequently revoked or ended.");

        public static readonly Table0498 Bypassed = new Table0498(
            "B",
            "Bypassed (Consent not sought)",
            "Bypassed (Consent not sought)");
    }
}
