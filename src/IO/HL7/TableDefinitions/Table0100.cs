/*
 * Maps five timing codes to self-registering instances that carry an English description and a
 * German text. Incoming text resolves to the instance whose code or description equals it,
 * ignoring case.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0100
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0100(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            if (!(List?.Contains(this) ?? true))
            {
                List?.Add(this);
            }
        }

        public static readonly List<Table0100> List = new List<Table0100>();

        public static Table0100 GetTable0100(string? matchname)
        {
            if (String.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // "at time service is started" equals S's description when case is ignored, so it
            // returns S. "At time service started" differs by a word and returns null, and an
            // empty string returns null before any search runs.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString()
        {
            // Only the code is returned, so passing ToString through GetTable0100 yields the same
            // instance again for each entry declared here.
            return Value;
        }

        public static readonly Table0100 D = new Table0100(value: "D", description: "On discharge", germanInterpretation: "Bei Entlassung");
        public static readonly Table0100 O = new Table0100(value: "O", description: "On receipt of order", germanInterpretation: "Bei Auftragseingang");
        public static readonly Table0100 R = new Table0100(value: "R", description: "At time service is completed", germanInterpretation: "Mit Ende der Leistungserbringung");
        public static readonly Table0100 S = new Table0100(value: "S", description: "At time service is started", germanInterpretation: "Am Beginn der Leistungserbringung");
        /// <summary>
        /// T's German text is the code letter itself.
        /// </summary>
        public static readonly Table0100 T = new Table0100(value: "T", description: "At a designated date/time", germanInterpretation: "T");
    }
}
