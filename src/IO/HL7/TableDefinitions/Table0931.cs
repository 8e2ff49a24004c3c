/*
 * Holds the two temperature-unit codes, degF and Cel, as static instances and resolves text to one
 * of them. Each constructor call appends to the static List, and the lookup walks that List in the
 * order the fields are declared.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0931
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
        public static readonly List<Table0931> List = [];

        /// <summary>
        /// Degrees Fahrenheit F degF
        /// </summary>
        public static readonly Table0931 Fahrenheit = new Table0931("degF", "Degrees Fahrenheit", "Degrees Fahrenheit");
        /// <summary>
        /// Degrees Celsius C Cel
        /// </summary>
        public static readonly Table0931 Celsius = new Table0931("Cel", "Degrees Celsius", "Degrees Celsius");

        public Table0931(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            // The check compares references, so it only skips an instance already in List; a
            // freshly constructed instance is appended.
            if (!List.Contains(this))
                List.Add(this);
        }

        public static Table0931 GetTable0931(string matchname)
        {
            // Only exact codes or descriptions match, ignoring case: "CEL" gives Celsius, but
            // "Celsius" alone gives null because the description is "Degrees Celsius".
            if (string.IsNullOrEmpty(matchname))
                return null;
            else
                return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// Formatting an instance yields its code, for example "degF".
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
    }

}
