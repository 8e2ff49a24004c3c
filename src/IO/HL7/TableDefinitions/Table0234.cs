using System;
using System.Collections.Generic;
using System.Linq;
 
 
namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// Report Timing
    ///This user-defined table denotes the timing of the report.
    ///User-Defined Table 0234 - Report Timing 
    /// </summary>
    public class Table0234
    {
        /// <summary>
        /// UserDefinedTable
        /// </summary>
        public readonly static System.Collections.Generic.List<Table0234> List = new System.Collections.Generic.List<Table0234>();

        /// <summary>
        /// 3 day report
        /// </summary>
        public readonly static Table0234 R3D = new Table0234("3D", "3 day report", "3D");
        
        /// <summary>
        /// 7 day report
        /// </summary>
        public readonly static Table0234 R7D = new Table0234("7D", "7 day report", "7D");
        
        /// <summary>
        /// 10 day report
        /// </summary>
        public readonly static Table0234 R10D = new Table0234("10D", "10 day report", "10D");
        
        /// <summary>
        /// 15 day report
        /// </summary>
        public readonly static Table0234 R15D = new Table0234("15D", "15 day report", "15D");
        
        /// <summary>
        /// 30 day report
        /// </summary>
        public readonly static Table0234 R30D = new Table0234("30D", "30 day report", "30D");
        
        /// <summary>
        /// Additional information
        /// </summary>
        public readonly static Table0234 AD = new Table0234("AD", "Additional information", "AD");
        
        /// <summary>
        /// Correction
        /// </summary>
        public readonly static Table0234 CO = new Table0234("CO", "Correction", "CO");
        
        /// <summary>
        /// Device evaluation
        /// </summary>
        public readonly static Table0234 DE = new Table0234("DE", "Device evaluation", "DE");
        
        /// <summary>
        /// Periodic
        /// </summary>
        public readonly static Table0234 PD = new Table0234("PD", "Periodic", "PD");
        
        /// <summary>
        /// Requested information
        /// </summary>
        public readonly static Table0234 RQ = new Table0234("RQ", "Requested information", "RQ");
        
        /// <summary>
        /// Codes that start with a digit, such as "3D", cannot be C# identifiers, so those fields
        /// carry an R prefix. Lookups and output use the code without it.
        /// </summary>
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        /// <summary>
        /// Report Timing
        /// </summary>
        public Table0234(String value, String description, String germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            
            // Reference equality only, so each construction appends. List must stay declared above
            // the entries so it is non-null here.
            if(!List.Contains(this))
                List.Add(this);
        }

        /// <summary>
        /// Get item out of Table0234 Report Timing
        /// </summary>
        /// <param name="matchname">Name of Table Element</param>
        /// <returns>Returns Element or null if not in</returns>
        public static Table0234 GetTable0234(string matchname)
        {
            // Null or empty input yields null.
            if (string.IsNullOrEmpty(matchname))
                return null;
            
            // The whole string must equal a code or description, ignoring case. "10d" returns
            // R10D, while "10" or "R10D" return null, because field names are not searched.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// Prints the code, for example "30D", not the field name.
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
    }
}
