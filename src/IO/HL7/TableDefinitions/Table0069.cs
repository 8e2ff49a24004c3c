/*
 * Defines five service codes as static instances that add themselves to List as the type
 * initializes; GetTable0069 finds an instance by its code or English description and ToString
 * returns the code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0069
    {
        #region constants
        public static readonly List<Table0069> List = new List<Table0069>();

        /// <summary>
        /// Cardiac Service
        /// </summary>
        public static readonly Table0069 CAR = new Table0069("CAR", "Cardiac Service", "CAR");

        /// <summary>
        /// Medical Service
        /// </summary>
        public static readonly Table0069 MED = new Table0069("MED", "Medical Service", "MED");

        /// <summary>
        /// Pulmonary Service
        /// </summary>
        public static readonly Table0069 PUL = new Table0069("PUL", "Pulmonary Service", "PUL");

        /// <summary>
        /// Surgical Service
        /// </summary>
        public static readonly Table0069 SUR = new Table0069("SUR", "Surgical Service", "SUR");

        /// <summary>
        /// Urology Service
        /// </summary>
        public static readonly Table0069 URO = new Table0069("URO", "Urology Service", "URO");

        #endregion

        public readonly string Value;

        public readonly string Description;

        /// <summary>
        /// For every entry here this holds the same text as Value, so it adds nothing to what the
        /// code already shows.
        /// </summary>
        public readonly string GermanInterpretation;

        #region Constructor
        public Table0069(String value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;

            // A reference check, as Equals is not overridden; every constructed instance,
            // including one reusing a code, is appended.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }
        #endregion

        public static Table0069 GetTable0069(string matchname)
        {
            if (String.IsNullOrEmpty(matchname))
            {
                return null;
            }
            // Example: "surgical service" and "SUR" both return SUR, but "Surgical" returns null
            // because only whole-string matches count.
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
