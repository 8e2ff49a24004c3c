/*
 * Defines the HL7 table 0206 segment action codes as static instances registered in List at type
 * initialization. Several field names here are words while the codes are single letters, and both
 * lookup and ToString work with the letter code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// 0206: Segment action code
    /// </summary>
    public class Table0206
    {
        /// <summary>
        /// Must precede the entries so that the constructor finds it initialized.
        /// </summary>
        public static readonly List<Table0206> List = new();

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;
        public Table0206(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;

            // Because equality is by reference, this keeps one instance from being listed twice
            // but lets two instances share a code; the earlier one wins in lookup.
            if (!List.Contains(this))
                List.Add(this);
        }

        /// <summary>
        /// "Add" or "Update" return null because neither equals a code or a full description. Pass
        /// "A", "U" or "Add/Insert" instead.
        /// </summary>
        public static Table0206 GetTable0206(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
                return null;

            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }
        public override string ToString()
        {
            // Update.ToString() yields "U", so formatting emits the code, not the field name.
            return this.Value;
        }
        /// <summary>Add/Insert</summary>
        /// <remarks>A</remarks>
        public static readonly Table0206 Add = new("A", "Add/Insert", "A");
        /// <summary>Delete</summary>
        /// <remarks>D</remarks>
        public static readonly Table0206 Delete = new("D", "Delete", "D");
        ///<summary>Declares when segment falls under snapshot mode handling, i.e. all elements that were previously sent will be sent, not just any changes</summary>
        public static readonly Table0206 S = new( "S", "Declares when segment falls under snapshot mode handling, i.e. all elements that were previously sent will be sent, not just any changes", "S");
        /// <summary>Update</summary>
        /// <remarks>U</remarks>
        public static readonly Table0206 Update = new("U", "Update", "U");
        /// <summary>No Change</summary>
        /// <remarks>X</remarks>
        public static readonly Table0206 NoChange = new("X", "No Change", "X");
    }
}
