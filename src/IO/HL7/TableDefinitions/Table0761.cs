/*
 * Five code-validity entries are created as static fields and collect themselves into List in
 * declaration order, "0" through "4". GetTable0761 resolves a string against that List by Value or
 * Description, and ToString gives back the code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0761
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0761(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;

            if (!List.Contains(this))
                List.Add(this);
        }

        /// <summary>
        /// Matching is exact apart from case, so "4" or "invalid for this age" finds
        /// InvalidForThisAge, while "04" finds nothing and returns null.
        /// </summary>
        public static Table0761? GetTable0761(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
                return null;
            return List
                .Where(item => (item is not null))
                .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                               string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        #region Static

        /// <summary>
        /// Declared ahead of the instances so it exists when their constructors add to it; moving
        /// it below them leaves it null during those calls and fails type initialization.
        /// </summary>
        public static readonly List<Table0761> List = new List<Table0761>();

        public static readonly Table0761 ValidCode = new Table0761("0", "Valid code", "Valid code");
        public static readonly Table0761 InvalidCode = new Table0761("1", "Invalid code", "Invalid code");
        public static readonly Table0761 NotUsed = new Table0761("2", "Not used", "Not used");
        public static readonly Table0761 InvalidForThisGender = new Table0761("3", "Invalid for this gender", "Invalid for this gender");
        public static readonly Table0761 InvalidForThisAge = new Table0761("4", "Invalid for this age", "Invalid for this age");

        #endregion

        public override string ToString()
        {
            return Value;
        }
    }
}
