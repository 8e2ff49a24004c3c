/*
 * Holds a fixed set of coded entries, each pairing a short code with an English description and a
 * German text, and resolves an incoming string back to its entry. Every constructor call appends
 * the new object to the shared List, so the static fields below fill List in declaration order
 * when the type initializes.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0250
    {
        public static readonly List<Table0250> List = new List<Table0250>();

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public static readonly Table0250 H = new("H", "Highly probable", "H"); 
        public static readonly Table0250 I = new("I", "Improbable", "I"); 
        public static readonly Table0250 M = new("M", "Moderately probable", "M"); 
        public static readonly Table0250 N = new("N", "Not related", "N"); 
        public static readonly Table0250 S = new("S", "Somewhat probable", "S");

        public Table0250(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            if (!List.Contains(this)) List.Add(this);
        }

        public static Table0250 GetTable0250(string matchname)
        {
            if (String.IsNullOrEmpty(matchname)) return null;
            // Compares the whole string, ignoring case, with the code and then the description, so
            // "h" and "highly probable" both give H, while "high" gives null.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString()
        {
            return Value;
        }
    }
}
