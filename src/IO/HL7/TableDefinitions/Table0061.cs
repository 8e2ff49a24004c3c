/*
 * Lists five coded entries as static instances that each register themselves in List while being
 * built, so GetTable0061 sees them in declaration order and ToString writes back only the code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0061
    {
        #region constants
        /// <summary>
        /// Declared ahead of the entries because static field initializers run in textual order;
        /// placed after them, each entry's constructor would call Contains on a null list and the
        /// type initializer would throw.
        /// </summary>
        public static readonly List<Table0061> List = new List<Table0061>();

        /// <summary>
        /// Bank Card Validation Number
        /// </summary>
        public static readonly Table0061 BCV = new Table0061("BCV", "Bank Card Validation Number", "BCV");

        /// <summary>
        /// ISO 7064: 1983
        /// </summary>
        public static readonly Table0061 ISO = new Table0061("ISO", "ISO 7064: 1983", "ISO");

        /// <summary>
        /// Mod 10 algorithm
        /// </summary>
        public static readonly Table0061 M10 = new Table0061("M10", "Mod 10 algorithm", "Modulo10-Verfahren");

        /// <summary>
        /// Mod 11 algorithm
        /// </summary>
        public static readonly Table0061 M11 = new Table0061("M11", "Mod 11 algorithm", "Modulo11-Verfahren");

        /// <summary>
        /// Stock exchange listing name
        /// </summary>
        public static readonly Table0061 NPI = new Table0061("NPI", "Stock exchange listing name", "Börsenlistenname");

        #endregion

        public readonly string Value;

        public readonly string Description;

        public readonly string GermanInterpretation;

        #region Constructor
        public Table0061(String value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;

            // Contains compares references here, since Equals is not overridden, so a freshly
            // built instance is always appended, even one whose code repeats an existing entry's
            // code.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }
        #endregion

        public static Table0061 GetTable0061(string matchname)
        {
            if (String.IsNullOrEmpty(matchname))
            {
                return null;
            }
            // Example: "mod 10 algorithm" and "m10" both return M10, whereas "Modulo10-Verfahren"
            // returns null because the German text is never searched.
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
