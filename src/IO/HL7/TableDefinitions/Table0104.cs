/*
 * Enumerates version strings as static instances, from 2.0 through a 2.9 draft, each registering
 * itself in List when the class initializes. The lookup maps text such as "2.5.1" or "Release
 * 2.5.1" to its instance. ToString gives the version string back, so a parsed value can be written
 * out unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0104
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0104(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            if (!(List?.Contains(this) ?? true))
            {
                List?.Add(this);
            }
        }

        /// <summary>
        /// Entries appear in declaration order, oldest first, and the lookup returns the first
        /// match in that order.
        /// </summary>
        public static readonly List<Table0104> List = new List<Table0104>();

        public static Table0104 GetTable0104(string? matchname)
        {
            if (String.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // Matching compares whole strings, not version numbers. "2.5" returns Release25 and
            // never Release251, "2.5.0" returns null, and "2.0d" returns Demo20 because case is
            // ignored. "Draft 2.9" matches Release29 by its description, while "Release 2.9"
            // matches nothing.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString()
        {
            // Returns the dotted version text, for example "2.3.1" for Release231.
            return Value;
        }

        public static readonly Table0104 Release20 = new Table0104(value: "2.0", description: "Release 2.0", germanInterpretation: "2.0");
        /// <summary>
        /// The demo entry sits between the 2.0 and 2.1 releases, so the list stays in otherwise
        /// ascending order.
        /// </summary>
        public static readonly Table0104 Demo20 = new Table0104(value: "2.0D", description: "Demo 2.0", germanInterpretation: "2.0D");

        public static readonly Table0104 Release21 = new Table0104(value: "2.1", description: "Release 2.1", germanInterpretation: "2.1");

        public static readonly Table0104 Release22 = new Table0104(value: "2.2", description: "Release 2.2", germanInterpretation: "2.2");

        public static readonly Table0104 Release23 = new Table0104(value: "2.3", description: "Release 2.3", germanInterpretation: "2.3");

        public static readonly Table0104 Release231 = new Table0104(value: "2.3.1", description: "Release 2.3.1", germanInterpretation: "2.3.1");

        public static readonly Table0104 Release24 = new Table0104(value: "2.4", description: "Release 2.4", germanInterpretation: "2.4");

        public static readonly Table0104 Release25 = new Table0104(value: "2.5", description: "Release 2.5", germanInterpretation: "2.5");

        public static readonly Table0104 Release251 = new Table0104(value: "2.5.1", description: "Release 2.5.1", germanInterpretation: "2.5.1");

        public static readonly Table0104 Release26 = new Table0104(value: "2.6", description: "Release 2.6", germanInterpretation: "2.6");

        public static readonly Table0104 Release27 = new Table0104(value: "2.7", description: "Release 2.7", germanInterpretation: "2.7");

        public static readonly Table0104 Release271 = new Table0104(value: "2.7.1", description: "Release 2.7.1", germanInterpretation: "2.7.1");

        public static readonly Table0104 Release28 = new Table0104(value: "2.8", description: "Release 2.8", germanInterpretation: "2.8");

        public static readonly Table0104 Release281 = new Table0104(value: "2.8.1", description: "Release 2.8.1", germanInterpretation: "2.8.1");

        public static readonly Table0104 Release282 = new Table0104(value: "2.8.2", description: "Release 2.8.2", germanInterpretation: "2.8.2");

        /// <summary>
        /// Unlike the other entries, its description says Draft, so text built as "Release " plus
        /// the version would not find it by description.
        /// </summary>
        public static readonly Table0104 Release29 = new Table0104(value: "2.9", description: "Draft 2.9", germanInterpretation: "2.9");
    }
}
