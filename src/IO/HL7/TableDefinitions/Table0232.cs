using System;
using System.Collections.Generic;
using System.Linq;
 
 
namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// Insurance Company Contact Reason
    ///This user-defined table denotes the reason for contacting the insurance company.
    ///User-Defined Table 0232 - Insurance Company Contact Reason 
    /// </summary>
    public class Table0232
    {
        /// <summary>
        /// UserDefinedTable
        /// </summary>
        public readonly static System.Collections.Generic.List<Table0232> List = new System.Collections.Generic.List<Table0232>();

        /// <summary>
        /// Medicare claim status
        /// </summary>
        public readonly static Table0232 MedicareClaimStatus = new Table0232("01", "Medicare claim status", "01");
        
        /// <summary>
        /// Medicaid claim status
        /// </summary>
        public readonly static Table0232 MedicaidClaimStatus = new Table0232("02", "Medicaid claim status", "02");
        
        /// <summary>
        ///  Name/address change
        /// </summary>
        public readonly static Table0232 NameAddressChange = new Table0232("03", " Name/address change", "03");
        
        /// <summary>
        /// Codes are two-digit strings such as "01", and they are compared as text. Looking up "1"
        /// matches nothing.
        /// </summary>
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        /// <summary>
        /// Insurance Company Contact Reason
        /// </summary>
        public Table0232(String value, String description, String germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            
            // Equals is not overridden, so Contains is a reference check and every new instance is
            // added.
            if(!List.Contains(this))
                List.Add(this);
        }

        /// <summary>
        /// Get item out of Table0232 Insurance Company Contact Reason
        /// </summary>
        /// <param name="matchname">Name of Table Element</param>
        /// <returns>Returns Element or null if not in</returns>
        public static Table0232 GetTable0232(string matchname)
        {
            // Null or empty input returns null.
            if (string.IsNullOrEmpty(matchname))
                return null;
            
            // Exact ordinal comparison apart from case. The "03" description begins with a space,
            // so a description lookup must include it. "Name/address change" without the space
            // returns null.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// Prints the code with its leading zero, for example "02".
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
    }
}
