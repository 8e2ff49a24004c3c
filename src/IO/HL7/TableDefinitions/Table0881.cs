/*
 * Three entries, "T", "P" and "B", become static fields and register in List while the type
 * initializes, and GetTable0881 finds one by code or description.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0881
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        /// <summary>
        /// Stores the three strings unchanged, without checks, then appends this instance to the
        /// shared List.
        /// </summary>
        public Table0881(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;

            if (!List.Contains(this))
                List.Add(this);
        }

        /// <summary>
        /// Null or empty input returns null; "both" returns Both by its Description, and
        /// "Technical" returns null since partial text does not match.
        /// </summary>
        public static Table0881? GetTable0881(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
                return null;
            return List
                .Where(item => (item is not null))
                .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                               string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        #region Static

        public static readonly List<Table0881> List = new List<Table0881>();

        public static readonly Table0881 TechnicalPart = new Table0881("T", "Technical Part", "Technical Part");
        /// <summary>
        /// GermanInterpretation repeats the English text here, and lookups do not search it.
        /// </summary>
        public static readonly Table0881 ProfessionalPart = new Table0881("P", "Professional Part", "Professional Part");
        public static readonly Table0881 Both = new Table0881("B", "Both", "Both");
        #endregion

        public override string ToString()
        {
            return Value;
        }
    }
}
