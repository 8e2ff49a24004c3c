using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// HL7 table 0271
    /// </summary>
    public class Table0271
    {
        /// <summary>
        /// Value
        /// </summary>
        public readonly string Value;

        /// <summary>
        /// Description
        /// </summary>
        public readonly string Description;

        /// <summary>
        /// German translation
        /// </summary>
        public readonly string GermanInterpretation;

        /// <summary>
        /// Initializes an instance of the <see cref="Table0271"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="description">The description.</param>
        /// <param name="germanInterpretation">The German translation.</param>
        public Table0271(string value, string description, string germanInterpretation)
        {
            // Values are assigned before registration.
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            // Reference equality lets every new instance through, so List is not keyed by code.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        /// <summary>
        /// HL7 table 0271
        /// </summary>
        public static readonly List<Table0271> List = new List<Table0271>();

        /// <summary>
        /// Dictated
        /// </summary>
        public static readonly Table0271 DI = new Table0271("DI", "Dictated", "Diktiert");

        /// <summary>
        /// Documented
        /// </summary>
        public static readonly Table0271 DO = new Table0271("DO", "Documented", "Dokumentiert");

        /// <summary>
        /// In Progress
        /// </summary>
        public static readonly Table0271 IP = new Table0271("IP", "In Progress", "In Bearbeitung");

        /// <summary>
        /// Incomplete
        /// </summary>
        public static readonly Table0271 IN = new Table0271("IN", "Incomplete", "Unvollständig");

        /// <summary>
        /// Pre-authenticated
        /// </summary>
        public static readonly Table0271 PA = new Table0271("PA", "Pre-authenticated", "Vorabfreigabe");

        /// <summary>
        /// Authenticated
        /// </summary>
        public static readonly Table0271 AU = new Table0271("AU", "Authenticated", "Freigegeben");

        /// <summary>
        /// Legally authenticated
        /// </summary>
        public static readonly Table0271 LA = new Table0271("LA", "Legally authenticated", "Unterschrieben");

        /// <summary>
        /// Return the Table0271 for the matchname
        /// </summary>
        public static Table0271 GetTable0271(string matchname)
        {
            // A null or empty name returns null.
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // The code or the English description is matched, ignoring case, e.g. "au" or
            // "authenticated" returns AU. "Legally authenticated" returns only LA because the
            // comparison is over the whole string. German labels such as "Diktiert" are not
            // searched.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// To the string.
        /// </summary>
        public override string ToString()
        {
            // Returns the code.
            return Value;
        }
    }

}
