using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// HL7 table 0273
    /// </summary>
    public class Table0273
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
        /// Initializes an instance of the <see cref="Table0273"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="description">The description.</param>
        /// <param name="germanInterpretation">The German translation.</param>
        public Table0273(string value, string description, string germanInterpretation)
        {
            // The fields are set before the entry enters List.
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            // Contains compares by reference, so no new instance is ever rejected.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        /// <summary>
        /// HL7 table 0273
        /// </summary>
        public static readonly List<Table0273> List = new List<Table0273>();

        /// <summary>
        /// Available for patient care
        /// </summary>
        public static readonly Table0273 AV = new Table0273("AV", " Available for patient care", "Verfügbar (Kann zur Behandlung herangezogen werden.)");

        /// <summary>
        /// Deleted
        /// </summary>
        public static readonly Table0273 CA = new Table0273("CA", "Deleted", "Gelöscht");

        /// <summary>
        /// Obsolete
        /// </summary>
        public static readonly Table0273 OB = new Table0273("OB", "Obsolete", "Nicht mehr relevant");

        /// <summary>
        /// Unavailable for patient care
        /// </summary>
        public static readonly Table0273 UN = new Table0273("UN", "Unavailable for patient care", "Nicht verfügbar (Kann nicht zur Behandlung verwendet werden.)");

        /// <summary>
        /// Return the Table0273 for the matchname
        /// </summary>
        public static Table0273 GetTable0273(string matchname)
        {
            // A null or empty input returns null.
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // AV's description begins with a space, so "Available for patient care" finds nothing
            // by description, while "av" finds it by code. "unavailable for patient care" returns
            // UN. German labels are not searched. The first match in List order wins.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// To the string.
        /// </summary>
        public override string ToString()
        {
            // Returns the code such as "AV".
            return Value;
        }
    }

}
