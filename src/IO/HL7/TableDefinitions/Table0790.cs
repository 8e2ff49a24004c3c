/*
 * Two organization entries, "FDA" and "AMA", register in the static List as they are constructed,
 * and GetTable0790 finds one by code or full name.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0790
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0790(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;

            if (!List.Contains(this))
                List.Add(this);
        }

        /// <summary>
        /// Returns null for null or empty input and for any string that equals neither a Value nor
        /// a Description; "fda" and "food and drug administration" both yield FDA.
        /// </summary>
        public static Table0790? GetTable0790(string matchname)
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
        /// Must stay above the instance fields, since static initializers run top to bottom.
        /// </summary>
        public static readonly List<Table0790> List = new List<Table0790>();

        public static readonly Table0790 FDA = new Table0790("FDA", "Food and Drug Administration", "Food and Drug Administration");
        public static readonly Table0790 AMA = new Table0790("AMA", "American Medical Association", "American Medical Association");
        #endregion

        public override string ToString()
        {
            return Value;
        }
    }
}
