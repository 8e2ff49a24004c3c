/*
 * Five category entries keyed by three-letter codes register in List when the static fields
 * initialize. GetTable0778 resolves a code or its English description to the matching entry, and
 * ToString yields the code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0778
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0778(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;

            if (!List.Contains(this))
                List.Add(this);
        }

        /// <summary>
        /// Both fields are tested for each entry, so "imp" and "implant" each return IMP; an entry
        /// whose Value is null makes string.Equals return false rather than throw.
        /// </summary>
        public static Table0778? GetTable0778(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
                return null;
            return List
                .Where(item => (item is not null))
                .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                               string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        #region Static

        public static readonly List<Table0778> List = new List<Table0778>();

        public static readonly Table0778 EQP = new Table0778("EQP", "Equipment", "Equipment");
        public static readonly Table0778 SUP = new Table0778("SUP", "Supply", "Supply");
        public static readonly Table0778 IMP = new Table0778("IMP", "Implant", "Implant");
        public static readonly Table0778 MED = new Table0778("MED", "Medication", "Medication");
        /// <summary>
        /// The Description contains commas, so a lookup by description needs the full text "Tubes,
        /// Drains, and Catheters", in any letter case.
        /// </summary>
        public static readonly Table0778 TDC = new Table0778("TDC", "Tubes, Drains, and Catheters", "Tubes, Drains, and Catheters");
        #endregion

        public override string ToString()
        {
            return Value;
        }
    }
}
