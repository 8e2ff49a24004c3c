/*
 * Maps the publicity codes F, N, O and U to shared instances whose field names spell out the
 * meaning, while Value keeps the single-letter code. Instances add themselves to List as the
 * static initializers run. GetTable0215 resolves strings against that List, and ToString emits the
 * letter.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{

    /// <summary>
    /// Table 0215 – Publicity code<br/>
    /// 
    /// </summary>
    public class Table0215
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        /// <summary>
        /// Table 0215
        /// </summary>
        public Table0215(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;

            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        public static Table0215? GetTable0215(string? matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // A caller may pass the code or the description: "n" and "No Publicity" both yield
            // NoPublicity, since both fields are compared with ordinal case-insensitive equality.
            var matchingItem = List
                .Where(item => item != null)
                .Where(item =>
                    string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault();

            return matchingItem;
        }

        /// <summary>
        /// Returns the bare code, so writing FamilyOnly into a message or an interpolated string
        /// gives "F", not the description.
        /// </summary>
        public override string ToString() => Value;

        /// <summary>
        /// Kept ahead of the instances; otherwise their constructors would find it null.
        /// </summary>
        public static readonly List<Table0215>  List                    = new ();           

        /// <summary>
        /// Family only
        /// </summary>
        public static readonly Table0215        FamilyOnly              = new("F", "Family only", "F");
        /// <summary>
        /// No Publicity
        /// </summary>
        public static readonly Table0215        NoPublicity             = new("N", "No Publicity", "N");
        /// <summary>
        /// Other
        /// </summary>
        public static readonly Table0215        Other                   = new("O", "Other", "O");
        /// <summary>
        /// Unknown
        /// </summary>
        public static readonly Table0215        U                       = new("U", "Unknown", "U");
    }
}
