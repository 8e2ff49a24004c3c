using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// HL7 table 0258
    /// </summary>
    public class Table0258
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
        /// Initializes an instance of the <see cref="Table0258"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="description">The description.</param>
        /// <param name="germanInterpretation">The German translation.</param>
        public Table0258(string value, string description, string germanInterpretation)
        {
            // All three fields are set before the entry is added to List, so lookups never see a
            // partly built entry.
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            // Equality is by reference here, so this check never rejects a fresh instance; each
            // construction grows List.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        /// <summary>
        /// HL7 table 0258
        /// </summary>
        public static readonly List<Table0258> List = new List<Table0258>();

        /// <summary>
        /// Control
        /// </summary>
        public static readonly Table0258 CONTROL = new Table0258("CONTROL", "Control", "CONTROL");

        /// <summary>
        /// Patient
        /// </summary>
        public static readonly Table0258 PATIENT = new Table0258("PATIENT", "Patient", "PATIENT");

        /// <summary>
        /// Donor
        /// </summary>
        public static readonly Table0258 DONOR = new Table0258("DONOR", "Donor", "DONOR");

        /// <summary>
        /// Blood product unit
        /// </summary>
        public static readonly Table0258 BPU = new Table0258("BPU", "Blood product unit", "BPU");

        /// <summary>
        /// Return the Table0258 for the matchname
        /// </summary>
        public static Table0258 GetTable0258(string matchname)
        {
            // A null or empty input returns null instead of matching anything.
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // "patient" and "PATIENT" both find PATIENT, either through the code or through the
            // description. Matching is ordinal and ignores case. The first hit in List order is
            // returned.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// To the string.
        /// </summary>
        public override string ToString()
        {
            // The code is returned, not the description.
            return Value;
        }
    }

}
