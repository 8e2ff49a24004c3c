/*
 * Provides the time-unit codes min and s as static instances, each paired with a description and a
 * German text, and converts text back to an instance. Construction registers each instance in the
 * static List that the lookup scans.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0932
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
        public static readonly List<Table0932> List = [];
        /// <summary>
        /// Minutes min
        /// </summary>
        public static readonly Table0932 Minutes = new Table0932("min", "Minutes", "Minutes");
        /// <summary>
        /// Seconds s
        /// </summary>
        public static readonly Table0932 Seconds = new Table0932("s", "Seconds", "Seconds");

        public Table0932(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            if (!List.Contains(this))
                List.Add(this);
        }

        public static Table0932 GetTable0932(string matchname)
        {
            // Returns null for null or empty text; "MIN" or "minutes" gives Minutes and "S" gives
            // Seconds, as both code and description are compared ordinally, ignoring case.
            if (string.IsNullOrEmpty(matchname))
                return null;
            else
                return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }
        /// <summary>
        /// Returns the code, such as "min", which is what string formatting of an instance
        /// produces.
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
    }

}
