/*
 * Lists the special program indicator codes CH, ES, FP, O and U as shared instances with their
 * descriptions. Each constructor call adds its instance to the static List in declaration order.
 * GetTable0214 scans that List to resolve an incoming code or description to the matching
 * instance, and ToString turns that instance back into the code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{

    /// <summary>
    /// Table 0214 – Special program indicator<br/>
    /// 
    /// </summary>
    public class Table0214
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        /// <summary>
        /// Table 0214
        /// </summary>
        public Table0214(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;

            // The comparison is by reference, so every constructed instance is appended. Calling
            // the public constructor from elsewhere also grows this shared List.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        public static Table0214? GetTable0214(string? matchname)
        {
            // Null and "" both give null without scanning the List.
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // The null check on items only matters if something was added to the public List
            // directly. A lookup of "family planning" returns FP, and "x" returns null.
            var matchingItem = List
                .Where(item => item != null)
                .Where(item =>
                    string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault();

            return matchingItem;
        }

        public override string ToString() => Value;

        public static readonly List<Table0214>  List                    = new ();           

        /// <summary>
        /// Child Health Assistance
        /// </summary>
        public static readonly Table0214        CH                      = new("CH", "Child Health Assistance", "CH");
        /// <summary>
        /// Elective Surgery Program
        /// </summary>
        public static readonly Table0214        ES                      = new("ES", "Elective Surgery Program", "ES");
        /// <summary>
        /// Family Planning
        /// </summary>
        public static readonly Table0214        FP                      = new("FP", "Family Planning", "FP");
        /// <summary>
        /// Other
        /// </summary>
        public static readonly Table0214        O                       = new("O", "Other", "O");
        /// <summary>
        /// Unknown
        /// </summary>
        public static readonly Table0214        U                       = new("U", "Unknown", "U");
    }
}
