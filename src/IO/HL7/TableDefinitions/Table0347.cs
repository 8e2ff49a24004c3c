using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// Generic class representing entries in HL7 Table 0347 - Prior authorization response
    /// </summary>
    /// <param name="value">The value of this entry</param>
    /// <param name="description">The description of this entry</param>
    /// <param name="germanInterpretation">The german interpretation of this entry</param>
    public class Table0347
    {        
        public readonly string Value;
        public readonly string Description;
        public readonly string @GermanInterpretation;
        /// <summary>
        /// Adds the new entry to List. Contains compares references, so it only skips the same
        /// instance. List has to be declared before the entry fields so that it exists when they
        /// are built.
        /// </summary>
        public Table0347(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }
        #region Feature Definitions
        /// <summary>
        /// Matches the code or the description, ignoring case, so "mi" and "segment sequence error"
        /// both return MI. Null or empty input returns null, and so does any unknown text.
        /// </summary>
        public static Table0347 GetTable0347(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }
            return (from item in List
                    where item != null
                    where string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)
                    select item).FirstOrDefault();
        }
        /// <summary>
        /// Returns the code, for example "AB".
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
        #endregion
        #region Codes
        /// <summary>
        /// Gets all codes of Table0347
        /// </summary>
        public static readonly List<Table0347> List = new List<Table0347>();

        /// <summary>
        /// Alberta (US and Canada)
        /// </summary>
        public static readonly Table0347 AB = new Table0347(value: "AB", description: "Alberta (US and Canada)", germanInterpretation: "AB");
        
        /// <summary>
        /// Segment sequence error
        /// </summary>
        public static readonly Table0347 MI = new Table0347(value: "MI", description: "Segment sequence error", germanInterpretation: "MI");
        
        #endregion
    }
}
