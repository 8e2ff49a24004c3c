/*
 * Provides the two codes N and Y with English and German text, registered in List by their
 * constructors, with a lookup that matches code or English description, ignoring case.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0136
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;
        public Table0136(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;

            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }
        public static Table0136 GetTable0136(string matchname)
        {
            if (string.IsNullOrEmpty(matchname)) return null;

            // These entries are separate from the Y and N of Table0135: looking up "Y" here
            // returns a Table0136 instance, which cannot be used where a Table0135 is expected.
            return List.Where(item => item != null).Where(item =>
                 String.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || String.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString() => Value;

        public static readonly List<Table0136> List = new List<Table0136>();
        public static readonly Table0136 N = new Table0136("N", "No", "Nein");
        public static readonly Table0136 Y = new Table0136("Y", "Yes", "Ja");
    }
}
