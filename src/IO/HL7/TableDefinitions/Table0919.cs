/*
 * Defines whether a test may be combined with others as three static entries registered in List by
 * their constructors. GetTable0919 maps a code or full description back to an entry, and ToString
 * gives the code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0919
    {
        public static readonly List<Table0919> List = new List<Table0919>();

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0919(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;


            if (!List.Contains(this))
                List.Add(this);
        }

        public static Table0919 GetTable0919(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
                return null;

            // A null or empty argument has already returned null. Otherwise the first entry whose
            // code or description equals the input, ignoring case, wins, so "y" returns Y and
            // "yes" returns null.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString()
        {
            return Value;
        }

        /// <summary>
        /// Field names equal the codes here, so Table0919.D.ToString() gives "D".
        /// </summary>
        public static readonly Table0919 Y = new Table0919("Y", "This test should be exclusive", "This test should be exclusive");        
        public static readonly Table0919 N = new Table0919("N", "This test can be included with any number of other tests", "This test can be included with any number of other tests");        
        public static readonly Table0919 D = new Table0919("D", "In some cases, this test should be only exclusively with like tests (examples are cyto or pathology)", "In some cases, this test should be only exclusively with like tests (examples are cyto or pathology)");        
    }
}
