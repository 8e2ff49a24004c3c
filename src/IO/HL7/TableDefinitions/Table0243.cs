using System;
using System.Collections.Generic;
using System.Linq;
 
 
namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// Remedial Action Initiated
    ///This user-defined table denotes whether there is any action for the event, such as recall or withdrawal.  
    ///User-Defined Table 0243 -  Remedial Action Initiated
    /// </summary>
    public class Table0243
    {
        /// <summary>
        /// UserDefinedTable
        /// </summary>
        public readonly static System.Collections.Generic.List<Table0243> List = new System.Collections.Generic.List<Table0243>();

        /// <summary>
        /// No
        /// </summary>
        public readonly static Table0243 N = new Table0243("N", "No", "Nein");
        
        /// <summary>
        /// Not applicable
        /// </summary>
        public readonly static Table0243 NA = new Table0243("NA", "Not applicable", "NA");
        
        /// <summary>
        /// Yes
        /// </summary>
        public readonly static Table0243 Y = new Table0243("Y", "Yes", "Ja");
        
        /// <summary>
        /// The German labels are "Nein" and "Ja" for N and Y, and "NA" is repeated for NA.
        /// </summary>
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        /// <summary>
        /// Remedial Action Initiated
        /// </summary>
        public Table0243(String value, String description, String germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            
            // Contains compares references, so duplicates are never filtered; each construction
            // appends.
            if(!List.Contains(this))
                List.Add(this);
        }

        /// <summary>
        /// Get item out of Table0243 Remedial Action Initiated
        /// </summary>
        /// <param name="matchname">Name of Table Element</param>
        /// <returns>Returns Element or null if not in</returns>
        public static Table0243 GetTable0243(string matchname)
        {
            // Null or empty input returns null.
            if (string.IsNullOrEmpty(matchname))
                return null;
            
            // Whole-string comparison, so "N" returns N and never NA, while "na" returns NA. "Ja"
            // is not matched.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// Returns the code, which may be two letters ("NA").
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
    }
}
