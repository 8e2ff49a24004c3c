/*
 * Holds five coded entries whose codes mix two-digit numbers and single letters. Each static
 * instance appends itself to List during type initialization, and GetTable0062 resolves a code or
 * description text back to the matching instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0062
    {
        #region constants
        public static readonly List<Table0062> List = new List<Table0062>();

        /// <summary>
        /// Admitting
        /// </summary>
        public static readonly Table0062 ER01 = new Table0062("01", "Admitting", "Veranlassung durch Patient");

        /// <summary>
        /// Physician/health practitioner order
        /// </summary>
        public static readonly Table0062 ER02 = new Table0062("02", "Physician/health practitioner order", "Veranlassung durch den Arzt");

        /// <summary>
        /// Census management
        /// </summary>
        public static readonly Table0062 ER03 = new Table0062("03", "Census management", "Veranlassung durch Patientenverwaltung");

        /// <summary>
        /// Other
        /// </summary>
        public static readonly Table0062 O = new Table0062("O", "Other", "andere Veranlassung");

        /// <summary>
        /// Unknown
        /// </summary>
        public static readonly Table0062 U = new Table0062("U", "Unknown", "Veranlassung unbekannt");

        #endregion

        /// <summary>
        /// The code that ToString writes out; it is compared as a string, so "01" and "1" are
        /// different codes.
        /// </summary>
        public readonly string Value;

        public readonly string Description;

        public readonly string GermanInterpretation;

        #region Constructor
        public Table0062(String value, string description, string germanInterpretation)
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

        /// <summary>
        /// Returns null for null or empty input and also when nothing matches; otherwise it returns
        /// the first entry in List whose Value or Description equals the input, ignoring case.
        /// </summary>
        public static Table0062 GetTable0062(string matchname)
        {
            if (String.IsNullOrEmpty(matchname))
            {
                return null;
            }
            // Example: "1" returns null because the stored code is "01", "o" returns O, and
            // "other" also returns O through its Description.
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
