using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// Code table for whether and when a process was interrupted. List must stay declared above the
    /// entries, because static fields initialise in textual order and the constructor adds to List.
    /// </summary>
    public class Table0923
    {
        /// <summary>
        /// Value Description
        /// </summary>
        public readonly string Value;
        /// <summary>
        /// The Description
        /// </summary>
        public readonly string Description;
        /// <summary>
        /// The GermanInterpretation
        /// </summary>
        public readonly string GermanInterpretation;
        /// <summary>
        /// The list of values
        /// </summary>
        public static readonly List<Table0923> List = [];

        /// <summary>
        /// Process was not interrupted
        /// </summary>
        public static readonly Table0923 NIN = new Table0923("NIN", "Process was not interrupted", "Process was not interrupted");
        /// <summary>
        /// Walk Out: Process interrupted before the Phlebotomist inserts the needle in the Donor's arm
        /// </summary>
        public static readonly Table0923 WOT = new Table0923("WOT", "Walk Out: Process interrupted before the Phlebotomist inserts the needle in the Donor's arm", "Walk Out: Process interrupted before the Phlebotomist inserts the needle in the Donor's arm");
        /// <summary>
        /// Aborted Run: Process interrupted after the Phlebotomist inserts the needle in the Donor's arm
        /// </summary>
        public static readonly Table0923 ABR = new Table0923("ABR", "Aborted Run: Process interrupted after the Phlebotomist inserts the needle in the Donor's arm", "Aborted Run: Process interrupted after the Phlebotomist inserts the needle in the Donor's arm");

        /// <summary>
        /// Registers this entry in List. The Contains check compares references, so it never blocks
        /// an entry built with a repeated code.
        /// </summary>
        public Table0923(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            if (!List.Contains(this))
                List.Add(this);
        }

        /// <summary>
        /// Null or empty input gives null. A match on either the code or the full description
        /// counts, ignoring case, so "wot" finds WOT. The first match in declaration order wins.
        /// </summary>
        public static Table0923 GetTable0923(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
                return null;
            else
                return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }
        /// <summary>
        /// Gives the short code, such as "ABR", not the long description text.
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
    }

}
