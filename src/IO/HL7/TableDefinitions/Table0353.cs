using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// Generic class representing entries in HL7 Table 0353 - Primary language indicator
    /// </summary>
    /// <param name="value">The value of this entry</param>
    /// <param name="description">The description of this entry</param>
    /// <param name="germanInterpretation">The german interpretation of this entry</param>
    public class Table0353
    {        
        public readonly string Value;
        public readonly string Description;
        public readonly string @GermanInterpretation;
        /// <summary>
        /// Adds the new entry to List. List must stay declared above the entry fields, because
        /// static initializers run in the order they are written.
        /// </summary>
        public Table0353(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }
        #region Feature Definitions
        /// <summary>
        /// Each Description here is unique, so matching by description is unambiguous. "na" returns
        /// NA, while "Not available" returns NAV, because it is NAV's description. Null or empty
        /// input returns null.
        /// </summary>
        public static Table0353 GetTable0353(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }
            return (from item in List
                    where item != null
                    where string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)
                    select item).FirstOrDefault();
        }
        /// <summary>
        /// Returns the code, for example "UASK".
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
        #endregion
        #region Codes
        /// <summary>
        /// Gets all codes of Table0353
        /// </summary>
        public static readonly List<Table0353> List = new List<Table0353>();

        /// <summary>
        /// Unknown
        /// </summary>
        public static readonly Table0353 U = new Table0353(value: "U", description: "Unknown", germanInterpretation: "Unknown");
        
        /// <summary>
        /// Asked but Unknown
        /// </summary>
        public static readonly Table0353 UASK = new Table0353(value: "UASK", description: "Asked but Unknown", germanInterpretation: "Asked but Unknown");
        
        /// <summary>
        /// Not available
        /// </summary>
        public static readonly Table0353 NAV = new Table0353(value: "NAV", description: "Not available", germanInterpretation: "Not available");
        
        /// <summary>
        /// Not applicable
        /// </summary>
        public static readonly Table0353 NA = new Table0353(value: "NA", description: "Not applicable", germanInterpretation: "Not applicable");
        
        /// <summary>
        /// Not asked
        /// </summary>
        public static readonly Table0353 NASK = new Table0353(value: "NASK", description: "Not asked", germanInterpretation: "Not asked");
        
        #endregion
    }
}
