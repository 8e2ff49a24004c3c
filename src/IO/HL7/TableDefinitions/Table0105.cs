/*
 * Represents three comment-source codes as static instances that add themselves to a shared list.
 * The lookup accepts either the single-letter code or the full English description, ignoring case.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0105
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0105(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            if (!(List?.Contains(this) ?? true))
            {
                List?.Add(this);
            }
        }

        public static readonly List<Table0105> List = new List<Table0105>();

        public static Table0105 GetTable0105(string? matchname)
        {
            if (String.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // For example, "o" and "other system is source of comment" both return O. "Andere
            // Stelle", the German text, returns null because GermanInterpretation is never
            // compared.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString()
        {
            return Value;
        }

        public static readonly Table0105 L = new Table0105(value: "L", description: "Ancillary (filler) department is source of comment", germanInterpretation: "Leistungsstelle");
        public static readonly Table0105 O = new Table0105(value: "O", description: "Other system is source of comment", germanInterpretation: "Andere Stelle");
        /// <summary>
        /// Codes need to stay unique within the table, since an added entry that reuses code P
        /// after this one would never be returned by a lookup on "P".
        /// </summary>
        public static readonly Table0105 P = new Table0105(value: "P", description: "Orderer (placer) is source of comment", germanInterpretation: "Auftraggeber / auftraggebende Stelle");
    }
}
