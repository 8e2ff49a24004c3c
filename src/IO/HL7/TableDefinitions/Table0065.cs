/*
 * Defines seven one-letter codes describing how a specimen relates to an order, each as a static
 * instance with English description and German text. Instances register in List during type
 * initialization, GetTable0065 maps text back to an instance, and ToString returns the code.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0065
    {
        #region constants
        public static readonly List<Table0065> List = new List<Table0065>();

        /// <summary>
        /// Add ordered tests to the existing specimen
        /// </summary>
        public static readonly Table0065 A = new Table0065("A", "Add ordered tests to the existing specimen", "Zusätzliche Tests zur vorhandenen Probe");

        /// <summary>
        /// Generated order; reflex order
        /// </summary>
        public static readonly Table0065 G = new Table0065("G", "Generated order; reflex order", "Nachgeordneter Auftrag / Auftrag als Reaktion auf Untersuchungsergebnis");

        /// <summary>
        /// Lab to obtain specimen from patient
        /// </summary>
        public static readonly Table0065 L = new Table0065("L", "Lab to obtain specimen from patient", "Holauftrag für Labor");

        /// <summary>
        /// Specimen obtained by service other than Lab
        /// </summary>
        public static readonly Table0065 O = new Table0065("O", "Specimen obtained by service other than Lab", "Probe wird / wurde mit dem Auftrag zur Verfügung gestellt");

        /// <summary>
        /// Pending specimen; Order sent prior to delivery
        /// </summary>
        public static readonly Table0065 P = new Table0065("P", "Pending specimen; Order sent prior to delivery", "Probe steht noch aus Auftrag liegt schon vor");

        /// <summary>
        /// Revised order
        /// </summary>
        public static readonly Table0065 R = new Table0065("R", "Revised order", "Geänderter Auftrag");

        /// <summary>
        /// Schedule the tests specified below
        /// </summary>
        public static readonly Table0065 S = new Table0065("S", "Schedule the tests specified below", "Spezifizierte Untersuchungen einplanen");

        #endregion

        /// <summary>
        /// One-letter code; distinct from the static field names only by coincidence of spelling,
        /// the lookup uses this string, not the field name.
        /// </summary>
        public readonly string Value;

        public readonly string Description;

        public readonly string GermanInterpretation;

        #region Constructor
        public Table0065(String value, string description, string germanInterpretation)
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
        /// Returns the first entry in List, in declaration order, whose code or description equals
        /// the input ignoring case; null or empty input and unmatched input both give null.
        /// </summary>
        public static Table0065 GetTable0065(string matchname)
        {
            if (String.IsNullOrEmpty(matchname))
            {
                return null;
            }
            // Descriptions must match in full including punctuation: "Revised order" returns R,
            // but "Generated order" returns null because G's description continues with "; reflex
            // order", and "g" returns G through its code.
            return List
                .Where(item => item != null)
                .Where(item =>
                    String.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                    String.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)
                )
                .FirstOrDefault();
        }

        /// <summary>
        /// Gives the bare code, e.g. "L" for L, for writing into output.
        /// </summary>
        public override String ToString()
        {
            return Value;
        }

    }
}
