using System;
using System.Collections.Generic;
using System.Linq;
 
 
namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// Student Status
    ///This user-defined table indicates the student’s degree of status (e.g., Full-time, Part-time, or Not a student) for insurance payment when a patient is covered by a student health insurance program.
    ///User-Defined Table 0231 - Student Status 
    /// </summary>
    public class Table0231
    {
        /// <summary>
        /// UserDefinedTable
        /// </summary>
        public readonly static System.Collections.Generic.List<Table0231> List = new System.Collections.Generic.List<Table0231>();

        /// <summary>
        /// Full-time student
        /// </summary>
        public readonly static Table0231 F = new Table0231("F", "Full-time student", "F");
        
        /// <summary>
        /// Not a student
        /// </summary>
        public readonly static Table0231 M = new Table0231("N", "Not a student", "N");
        
        /// <summary>
        /// Part-time student
        /// </summary>
        public readonly static Table0231 P = new Table0231("P", "Part-time student", "P");
        
        /// <summary>
        /// The entry for "Not a student" is held in field M, but its code is "N". Code lookup and
        /// ToString use "N".
        /// </summary>
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        /// <summary>
        /// Student Status
        /// </summary>
        public Table0231(String value, String description, String germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            
            // Reference comparison only. Every construction appends to the shared List, which was
            // initialized before the entries.
            if(!List.Contains(this))
                List.Add(this);
        }

        /// <summary>
        /// Get item out of Table0231 Student Status
        /// </summary>
        /// <param name="matchname">Name of Table Element</param>
        /// <returns>Returns Element or null if not in</returns>
        public static Table0231 GetTable0231(string matchname)
        {
            // Null or empty input returns null.
            if (string.IsNullOrEmpty(matchname))
                return null;
            
            // Matches code or description ignoring case, and the first entry in declaration order
            // wins. Looking up "n" returns the field named M.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// Returns the code, so the "Not a student" entry prints "N".
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
    }
}
