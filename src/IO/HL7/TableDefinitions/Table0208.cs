using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// 0208: Query response status
    /// </summary>
    public class Table0208
    {
        /// <summary>
        /// Declared first so it exists when the entries below add themselves during static
        /// initialization.
        /// </summary>
        public static readonly List<Table0208> List = new();

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;
        /// <summary>
        /// Self-registers in List. The duplicate check compares references only.
        /// </summary>
        public Table0208(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;

            if (!List.Contains(this))
                List.Add(this);
        }

        /// <summary>
        /// Matches code or description case-insensitively, with the first match in declaration
        /// order. Returns null for null, empty or unknown input. "ok" and "data found, no errors"
        /// both return OK.
        /// </summary>
        public static Table0208 GetTable0208(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
                return null;

            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }
        /// <summary>
        /// Returns the two-letter code, such as "NF".
        /// </summary>
        public override string ToString()
        {
            return this.Value;
        }
        /// <summary>Application error</summary>
        /// <remarks>AE</remarks>
        public static readonly Table0208 AE = new("AE", "Application error", "AE");
        /// <summary>Application reject</summary>
        /// <remarks>AR</remarks>
        public static readonly Table0208 AR = new("AR", "Application reject", "AR");
        /// <summary>No data found, no errors</summary>
        /// <remarks>NF</remarks>
        public static readonly Table0208 NF = new("NF", "No data found, no errors", "NF");
        /// <summary>Data found, no errors</summary>
        /// <remarks>OK</remarks>
        public static readonly Table0208 OK = new("OK", "Data found, no errors", "OK");
        /// <summary>Data matching the query parameters was found but could not be shared with the querying system for reasons including local policy or legal restrictions.</summary>
        /// <remarks>PD</remarks>
        public static readonly Table0208 PD = new("PD", "Data matching the query parameters was found but could not be shared with the querying system for reasons including local policy or legal restrictions.", "PD");
        /// <summary>The response would exceed the maximum length designated in RCP-2 of the query message.</summary>
        /// <remarks>TM</remarks>
        public static readonly Table0208 TM = new("TM", "The response would exceed the maximum length designated in RCP-2 of the query message.", "TM");
    }
}
