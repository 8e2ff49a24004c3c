/*
 * Defines the room privacy codes AI and DI as shared instances that register in the static List
 * when created. GetTable0216 resolves a code or description string back to one of them, and
 * ToString returns the code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{

    /// <summary>
    /// Table 0216 – Room privacy code <br/>
    /// 
    /// </summary>
    public class Table0216
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        /// <summary>
        /// Table 0216
        /// </summary>
        public Table0216(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;

            // Because Equals is not overridden, this check never finds the new object, so each
            // constructor call adds exactly one entry.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        public static Table0216? GetTable0216(string? matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // Returns the first entry whose code or description equals the input ignoring case, so
            // "ai" gives AI. A string matching neither field, such as "Active", gives null because
            // partial text does not match.
            var matchingItem = List
                .Where(item => item != null)
                .Where(item =>
                    string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault();

            return matchingItem;
        }

        public override string ToString() => Value;

        public static readonly List<Table0216>  List                    = new ();           

        /// <summary>
        /// Active Inpatient
        /// </summary>
        public static readonly Table0216        AI                      = new("AI", "Active Inpatient", "AI");
        /// <summary>
        /// Discharged Inpatient
        /// </summary>
        public static readonly Table0216        DI                      = new("DI", "Discharged Inpatient", "DI");
    }
}
