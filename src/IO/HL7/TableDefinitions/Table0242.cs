using System;
using System.Collections.Generic;
using System.Linq;
 
 
namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// Reporter's Qualification
    ///This user-defined table denotes the role of the reporter.
    ///0242 - Reporter's Qualification
    /// </summary>
    public class Table0242
    {
        /// <summary>
        /// UserDefinedTable
        /// </summary>
        public readonly static System.Collections.Generic.List<Table0242> List = new System.Collections.Generic.List<Table0242>();

        /// <summary>
        /// Health care consumer/patient
        /// </summary>
        public readonly static Table0242 C = new Table0242("C", "Health care consumer/patient", "C");
        
        /// <summary>
        /// Other health professional
        /// </summary>
        public readonly static Table0242 H = new Table0242("H", "Other health professional", "H");
        
        /// <summary>
        /// Lawyer/attorney
        /// </summary>
        public readonly static Table0242 L = new Table0242("L", "Lawyer/attorney", "L");
        
        /// <summary>
        /// Mid-level professional (nurse, nurse practitioner, physician's assistant)
        /// </summary>
        public readonly static Table0242 M = new Table0242("M", "Mid-level professional (nurse, nurse practitioner, physician's assistant)", "M");
        
        /// <summary>
        /// Other non-health professional
        /// </summary>
        public readonly static Table0242 O = new Table0242("O", "Other non-health professional", "O");
        
        /// <summary>
        /// Physician (osteopath, homeopath)
        /// </summary>
        public readonly static Table0242 P = new Table0242("P", "Physician (osteopath, homeopath)", "P");
        
        /// <summary>
        /// Pharmacist
        /// </summary>
        public readonly static Table0242 R = new Table0242("R", "Pharmacist", "R");
        
        /// <summary>
        /// Labels repeat the codes. Code R stands for Pharmacist, so codes are not initials of the
        /// description.
        /// </summary>
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        /// <summary>
        /// Reporter's Qualification
        /// </summary>
        public Table0242(String value, String description, String germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            
            // Reference check only, so every instance is added to the shared List.
            if(!List.Contains(this))
                List.Add(this);
        }

        /// <summary>
        /// Get item out of Table0242 Reporter's Qualification
        /// </summary>
        /// <param name="matchname">Name of Table Element</param>
        /// <returns>Returns Element or null if not in</returns>
        public static Table0242 GetTable0242(string matchname)
        {
            // Null or empty input returns null.
            if (string.IsNullOrEmpty(matchname))
                return null;
            
            // Case-insensitive full match on code or description, and the first match in
            // declaration order wins. "pharmacist" returns R; "physician" returns null because the
            // description includes the parentheses.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// Prints the code.
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
    }
}
