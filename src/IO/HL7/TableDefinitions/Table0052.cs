/*
 * Defines three coded entries, each holding a code, an English description and German text, as
 * static instances that add themselves to a shared list in declaration order. GetTable0052 scans
 * that list to map an incoming code or description back to its entry, and ToString turns an entry
 * back into its bare code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0052
    {
        #region constants
        public static readonly List<Table0052> List = new List<Table0052>();

        /// <summary>
        /// Admitting
        /// </summary>
        public static readonly Table0052 A = new Table0052("A", "Admitting", "Aufnahme");

        /// <summary>
        /// Final
        /// </summary>
        public static readonly Table0052 F = new Table0052("F", "Final", "Enddiagnose");

        /// <summary>
        /// Working
        /// </summary>
        public static readonly Table0052 W = new Table0052("W", "Working", "W");

        #endregion

        public readonly string Value;

        public readonly string Description;

        public readonly string GermanInterpretation;

        #region Constructor
        public Table0052(String value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;

            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }
        #endregion

        public static Table0052 GetTable0052(string matchname)
        {
            if (String.IsNullOrEmpty(matchname))
            {
                return null;
            }
            // Both fields are compared for whole-string equality, ignoring case, so "final" or "F"
            // both return F, while a partial text such as "Fin" matches nothing and yields null.
            return List
                .Where(item => item != null)
                .Where(item =>
                    String.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                    String.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)
                )
                .FirstOrDefault();
        }

        public override String ToString()
        {
            return Value;
        }

    }
}
