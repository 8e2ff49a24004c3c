/*
 * Holds three self-registering entries whose lookup matches the code or the English description,
 * ignoring case. One entry uses the literal three-dot text as its code instead of a letter.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0093
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0093(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            if (!(List?.Contains(this) ?? true))
            {
                List?.Add(this);
            }
        }

        public static readonly List<Table0093> List = new List<Table0093>();

        public static Table0093 GetTable0093(string? matchname)
        {
            if (String.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // A lookup of "..." returns UDC and "yes" returns Y. UDC is first in the list because
            // it is declared first, so any code or description shared with it would resolve to
            // UDC.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString()
        {
            // For UDC this returns the three dots, not a letter.
            return Value;
        }

        public static readonly Table0093 UDC = new Table0093(value: "...", description: "user-defined codes", germanInterpretation: "keine Werte vorgeschlagen");
        public static readonly Table0093 N = new Table0093(value: "N", description: "No", germanInterpretation: "Nein oder benutzerdefinierte Code");
        public static readonly Table0093 Y = new Table0093(value: "Y", description: "Yes", germanInterpretation: "Ja");
    }
}
