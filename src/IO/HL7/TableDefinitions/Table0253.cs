/*
 * Lists coded entries as static instances that add themselves to List on creation, and looks one
 * up by its code or full description. Unlike the preceding tables, GermanInterpretation here
 * repeats the English description rather than the code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0253
    {
        public static readonly List<Table0253> List = new List<Table0253>();

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public static readonly Table0253 B = new("B", "Breast milk", "Breast milk"); 
        public static readonly Table0253 P = new("P", "Transplacental", "Transplacental"); 
        public static readonly Table0253 F = new("F", "Father", "Father"); 
        public static readonly Table0253 X = new("X", "Blood product", "Blood product"); 
        public static readonly Table0253 O = new("O", "Other", "Other");

        public Table0253(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            if (!List.Contains(this)) List.Add(this);
        }

        public static Table0253 GetTable0253(string matchname)
        {
            if (String.IsNullOrEmpty(matchname)) return null;
            // "Breast milk" or "b" resolve to B, but "milk" returns null, because only whole
            // strings match.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString()
        {
            // Returns the code, so writing an entry into text yields "B" rather than its
            // description.
            return Value;
        }
    }
}
