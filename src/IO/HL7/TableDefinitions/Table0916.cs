/*
 * Encodes whether the patient fasted before a procedure as three static entries that add
 * themselves to List when the type initializes. GetTable0916 resolves them from text, and ToString
 * writes them back as their code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0916
    {
        public static readonly List<Table0916> List = new List<Table0916>();

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0916(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;


            if (!List.Contains(this))
                List.Add(this);
        }

        public static Table0916 GetTable0916(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
                return null;

            // Returns the first entry whose whole code or whole description equals the input,
            // ignoring case. "nf" gives NF, and "N" gives null since no entry has that code.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString()
        {
            return Value;
        }

        /// <summary>
        /// These descriptions are sentences ending in a period, which a description lookup must
        /// include.
        /// </summary>
        public static readonly Table0916 F = new Table0916("F", "Patient was fasting prior to the procedure.", "Patient was fasting prior to the procedure.");
        public static readonly Table0916 NF = new Table0916("NF", "The patient indicated they did not fast prior to the procedure.", "The patient indicated they did not fast prior to the procedure.");
        public static readonly Table0916 NG = new Table0916("NG", "Not Given - Patient was not asked at the time of the procedure.", "Not Given - Patient was not asked at the time of the procedure.");
    }
}
