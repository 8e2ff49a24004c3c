using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{

    /// <summary>
    /// Table 0213 – Patient status codes<br/>
    /// FC, IS Preferred
    /// </summary>
    public class Table0213
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        /// <summary>
        /// Table 0213
        /// </summary>
        public Table0213(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;

            // Contains checks reference identity only, so this always adds a freshly constructed
            // instance.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        /// <summary>
        /// Matches Value or Description, ignoring case. "d" returns D. A null or empty string
        /// returns null.
        /// </summary>
        public static Table0213? GetTable0213(string? matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            var matchingItem = List
                .Where(item => item != null)
                .Where(item =>
                    string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault();

            return matchingItem;
        }

        public override string ToString() => Value;

        /// <summary>
        /// Must precede the entries. Their constructors add to it while the static fields are
        /// initialized in text order.
        /// </summary>
        public static readonly List<Table0213>  List                    = new ();           

        /// <summary>
        /// The visit is marked for deletion and the user cannot enter new data against it
        /// </summary>
        public static readonly Table0213        D                       = new("D", "The visit is marked for deletion and the user cannot enter new data against it", "D");
        /// <summary>
        /// The visit is marked inactive and the user cannot enter new data against it
        /// </summary>
        public static readonly Table0213        I                       = new("I", "The visit is marked inactive and the user cannot enter new data against it", "I");
        /// <summary>
        /// Marked for purge. User is no longer able to update the visit
        /// </summary>
        public static readonly Table0213        P                       = new("P", "Marked for purge. User is no longer able to update the visit", "P");
    }
}
