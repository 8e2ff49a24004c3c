/*
 * Lists the directory distribution codes A, N and U as shared instances named Arranged,
 * NotArranged and Unknown. They add themselves to the static List as the type initializes.
 * GetTable0224 maps a code or description string back to the shared instance, whose ToString is
 * the code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{

    /// <summary>
    /// Table 0224 – Directory distribution code <br/>
    /// 
    /// </summary>
    public class Table0224
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        /// <summary>
        /// Table 0224
        /// </summary>
        public Table0224(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;

            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        public static Table0224? GetTable0224(string? matchname)
        {
            // Null and empty strings give null without touching List.
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // Compares both Value and Description with ordinal case-insensitive equality and
            // returns the first match. So "not arranged" gives NotArranged, and "a" gives
            // Arranged.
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
        /// Must precede the instance fields so it is not null when their constructors run.
        /// </summary>
        public static readonly List<Table0224>  List                    = new ();           

        /// <summary>
        /// Arranged
        /// </summary>
        public static readonly Table0224        Arranged                = new("A", "Arranged", "A");
        /// <summary>
        /// Not Arranged
        /// </summary>
        public static readonly Table0224        NotArranged             = new("N", "Not Arranged", "N");
        /// <summary>
        /// Unknown
        /// </summary>
        public static readonly Table0224        Unknown                 = new("U", "Unknown", "U");
    }
}
