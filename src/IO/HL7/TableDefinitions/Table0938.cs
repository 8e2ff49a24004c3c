/*
 * Holds the two coded steps, placing the order and collecting the specimen, and resolves text to
 * one of them. The constructor registers each instance in a shared static List, and the lookup
 * scans that List in declaration order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0938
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
        public static readonly List<Table0938> List = [];

        /// <summary>
        /// Placing the order		
        /// </summary>
        public static readonly Table0938 ORD = new Table0938("ORD", "Placing the order", "Placing the order");
        /// <summary>
        /// Collecting the specimen		
        /// </summary>
        public static readonly Table0938 DRW = new Table0938("DRW", "Collecting the specimen", "Collecting the specimen");

        public Table0938(string value, string description, string germanInterpretation)
        {
            // The German text is stored, but neither the lookup nor ToString reads it; only Value
            // and Description are searched.
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            if (!List.Contains(this))
                List.Add(this);
        }

        public static Table0938 GetTable0938(string matchname)
        {
            // Null or empty input returns null at once; "drw" or "collecting the specimen" gives
            // DRW, and unmatched text also gives null.
            if (string.IsNullOrEmpty(matchname))
                return null;
            else
                return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }
        public override string ToString()
        {
            // Returns the code, for example "ORD".
            return Value;
        }
    }

}
