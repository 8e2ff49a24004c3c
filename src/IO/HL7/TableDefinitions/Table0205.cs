/*
 * Lists the seven HL7 table 0205 price types as static instances that add themselves to List, in
 * the order declared, when the class initializes. GetTable0205 resolves text to one of them by
 * code or description, and ToString gives the code back.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// 0205: Price type
    /// </summary>
    public class Table0205
    {
        /// <summary>
        /// Declared before the entries because static initializers run in textual order; otherwise
        /// the constructor would call Contains on null.
        /// </summary>
        public static readonly List<Table0205> List = new();

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;
        public Table0205(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;

            // Any instance created later through the public constructor is appended too, after the
            // built-in entries, and lookups can then find it.
            if (!List.Contains(this))
                List.Add(this);
        }

        public static Table0205 GetTable0205(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
                return null;

            // The descriptions here are lowercase, but the comparison ignores case, so "Total
            // Price" and "tp" both return TP. Text that matches neither field, such as "price",
            // returns null.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }
        public override string ToString()
        {
            // Returns the two-letter code, such as "UP", not the description.
            return this.Value;
        }
        /// <summary>administrative price or handling fee</summary>
        /// <remarks>AP</remarks>
        public static readonly Table0205 AP = new("AP", "administrative price or handling fee", "AP");
        /// <summary>direct unit cost</summary>
        /// <remarks>DC</remarks>
        public static readonly Table0205 DC = new("DC", "direct unit cost", "DC");
        /// <summary>indirect unit cost</summary>
        /// <remarks>IC</remarks>
        public static readonly Table0205 IC = new("IC", "indirect unit cost", "IC");
        /// <summary>professional fee for performing provider</summary>
        /// <remarks>PF</remarks>
        public static readonly Table0205 PF = new("PF", "professional fee for performing provider", "PF");
        /// <summary>technology fee for use of equipment</summary>
        /// <remarks>TF</remarks>
        public static readonly Table0205 TF = new("TF", "technology fee for use of equipment", "TF");
        /// <summary>total price</summary>
        /// <remarks>TP</remarks>
        public static readonly Table0205 TP = new("TP", "total price", "TP");
        /// <summary>unit price, may be based on length of procedure or service</summary>
        /// <remarks>UP</remarks>
        public static readonly Table0205 UP = new("UP", "unit price, may be based on length of procedure or service", "UP");
    }
}
