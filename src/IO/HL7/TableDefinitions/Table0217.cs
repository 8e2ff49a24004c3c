/*
 * Represents visit priority codes as shared instances whose Value is a digit string: "1"
 * Emergency, "2" Urgent and "3" Elective. The static initializers run in order and add each
 * instance to List. GetTable0217 finds an instance by its digit or by its description.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{

    /// <summary>
    /// Table 0217 – Visit priority code<br/>
    /// 
    /// </summary>
    public class Table0217
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        /// <summary>
        /// Table 0217
        /// </summary>
        public Table0217(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;

            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        /// <summary>
        /// Input is compared as text, not parsed as a number. "01" or " 1" return null, while "1"
        /// and "EMERGENCY" both return Emergency.
        /// </summary>
        public static Table0217? GetTable0217(string? matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            var matchingItem = List
                .Where(item => item != null)
                .Where(item =>
                    string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault();

            return matchingItem;
        }

        /// <summary>
        /// Yields the digit, so Urgent writes as "2".
        /// </summary>
        public override string ToString() => Value;

        /// <summary>
        /// Declared first so the three instances can add themselves to it.
        /// </summary>
        public static readonly List<Table0217>  List                    = new ();           

        /// <summary>
        /// Emergency
        /// </summary>
        public static readonly Table0217        Emergency               = new("1", "Emergency", "1");
        /// <summary>
        /// Urgent
        /// </summary>
        public static readonly Table0217        Urgent                  = new("2", "Urgent", "2");
        /// <summary>
        /// Elective
        /// </summary>
        public static readonly Table0217        Elective                = new("3", "Elective", "3");
    }
}
