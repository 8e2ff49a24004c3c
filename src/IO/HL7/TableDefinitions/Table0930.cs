/*
 * Defines the volume units with their codes and descriptions and maps incoming text to the
 * matching instance. The shared static List is filled by the constructor as each static field is
 * initialized, before any lookup can read it.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0930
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
        public static readonly List<Table0930> List = [];

        /// <summary>
        /// Liter l
        /// </summary>
        public static readonly Table0930 Liter = new Table0930("l", "Liter", "Liter");
        /// <summary>
        /// Pint [pt_us]
        /// </summary>
        public static readonly Table0930 Pint = new Table0930("[pt_us]", "Pint", "Pint");
        /// <summary>
        /// Milliliters ml
        /// </summary>
        public static readonly Table0930 Milliliters = new Table0930("ml", "Milliliters", "Milliliters");

        /// <summary>
        /// Value, Description and GermanInterpretation are readonly and set only here, so an
        /// instance does not change after it is registered in List.
        /// </summary>
        public Table0930(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            if (!List.Contains(this))
                List.Add(this);
        }

        public static Table0930 GetTable0930(string matchname)
        {
            // Null or empty returns null without scanning; otherwise the first instance in
            // declaration order whose code or description equals the text, ignoring case, wins, so
            // "ML" gives Milliliters and "L" gives Liter.
            if (string.IsNullOrEmpty(matchname))
                return null;
            else
                return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }
        public override string ToString()
        {
            return Value;
        }
    }

}
