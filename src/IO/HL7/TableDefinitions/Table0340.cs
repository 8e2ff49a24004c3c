using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// Generic class representing entries in HL7 Table 0340 - Diagnosis code qualifier
    /// </summary>
    /// <param name="value">The value of this entry</param>
    /// <param name="description">The description of this entry</param>
    /// <param name="germanInterpretation">The german interpretation of this entry</param>
    public class Table0340
    {        
        public readonly string Value;
        public readonly string Description;
        public readonly string @GermanInterpretation;
        /// <summary>
        /// Adds the new entry to List. List has to be initialized before the entry fields, because
        /// static initializers run in the order they are written.
        /// </summary>
        public Table0340(string value, string description, string germanInterpretation)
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
        /// Matches "cptm" or "CPT Modifier Code" to CPTM, ignoring case. Null or empty input
        /// returns null, and so does a string that matches nothing.
        /// </summary>
        public static Table0340 GetTable0340(string matchname)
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
        /// Returns the code, for example "HPC".
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
        #endregion
        #region Codes
        /// <summary>
        /// Gets all codes of Table0340
        /// </summary>
        public static readonly List<Table0340> List = new List<Table0340>();

        /// <summary>
        /// CPT Modifier Code
        /// </summary>
        public static readonly Table0340 CPTM = new Table0340(value: "CPTM", description: "CPT Modifier Code", germanInterpretation: "CPT Modifier Code");
        
        /// <summary>
        /// CMS (formerly HCFA) Procedure Codes (HCPCS)
        /// </summary>
        public static readonly Table0340 HPC = new Table0340(value: "HPC", description: "CMS (formerly HCFA) Procedure Codes (HCPCS)", germanInterpretation: "CMS (formerly HCFA) Procedure Codes (HCPCS)");
        
        #endregion
    }
}
