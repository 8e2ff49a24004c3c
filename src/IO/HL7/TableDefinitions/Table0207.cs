/*
 * Provides the HL7 table 0207 processing modes as static instances that register themselves in
 * List during type initialization and are found again by code or description. One entry,
 * NotPresent, uses the two-word code "Not present" rather than a letter.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// 0207: Processing mode
    /// </summary>
    public class Table0207
    {
        /// <summary>
        /// Kept above the entries, because static fields initialize in order and each entry's
        /// constructor appends to this list.
        /// </summary>
        public static readonly List<Table0207> List = new();

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;
        public Table0207(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;

            // An instance built twice with the same arguments is still two objects, so both are
            // added.
            if (!List.Contains(this))
                List.Add(this);
        }

        public static Table0207 GetTable0207(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
                return null;

            // Example: "not present" matches NotPresent's code, and "Restore from archive" matches
            // R's description. The first matching entry in declaration order is returned.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }
        public override string ToString()
        {
            // NotPresent formats as "Not present", including the space.
            return this.Value;
        }

        /// <summary>Archive</summary>
        /// <remarks>A</remarks>
        public static readonly Table0207 A = new( "A", "Archive", "A");
        /// <summary>Initial load</summary>
        /// <remarks>I</remarks>
        public static readonly Table0207 I = new( "I", "Initial load", "I");
        /// <summary>Not present (the default, meaning current processing)</summary>
        /// <remarks>Not present</remarks>
        public static readonly Table0207 NotPresent = new("Not present", "Not present (the default, meaning current processing)", "Not present");
        /// <summary>Restore from archive</summary>
        /// <remarks>R</remarks>
        public static readonly Table0207 R = new("R", "Restore from archive", "R");
        /// <summary>Current processing, transmitted at intervals (scheduled or on demand)</summary>
        /// <remarks>T</remarks>
        public static readonly Table0207 T = new("T", "Current processing, transmitted at intervals (scheduled or on demand)", "T");
    }
}
