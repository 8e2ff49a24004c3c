using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// Generic class representing entries in HL7 Table 0338 - Warranty type value table
    /// </summary>
    /// <param name="value">The value of this entry</param>
    /// <param name="description">The description of this entry</param>
    /// <param name="germanInterpretation">The german interpretation of this entry</param>
    public class Table0338
    {        
        /// <summary>
        /// Set once in the constructor; GetTable0338 matches on Value and Description only, so
        /// GermanInterpretation never affects a lookup.
        /// </summary>
        public readonly string Value;
        public readonly string Description;
        public readonly string @GermanInterpretation;
        /// <summary>
        /// Each entry adds itself to List. Contains uses the default reference equality, so two
        /// entries with the same code are both kept. The static fields run in the order they are
        /// written, so List must stay above the entries; if it were moved below them, it would
        /// still be null when the first entry is built.
        /// </summary>
        public Table0338(string value, string description, string germanInterpretation)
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
        /// Returns null for a null or empty argument and for any text that matches nothing. The
        /// comparison is ordinal and ignores case, so "dea" finds DEA. If two entries match, the
        /// one declared first wins: "Labor and industries number" is the description of both L_I
        /// and LI, so it returns L_I.
        /// </summary>
        public static Table0338 GetTable0338(string matchname)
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
        /// Returns the code itself, for example "L&amp;I", so an entry can be written straight into
        /// a message field.
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
        #endregion
        #region Codes
        /// <summary>
        /// Gets all codes of Table0338
        /// </summary>
        public static readonly List<Table0338> List = new List<Table0338>();

        /// <summary>
        /// County number
        /// </summary>
        public static readonly Table0338 CY = new Table0338(value: "CY", description: "County number", germanInterpretation: "CY");
        
        /// <summary>
        /// Drug Enforcement Agency no.
        /// </summary>
        public static readonly Table0338 DEA = new Table0338(value: "DEA", description: "Drug Enforcement Agency no.", germanInterpretation: "DEA");
        
        /// <summary>
        /// General ledger number
        /// </summary>
        public static readonly Table0338 GL = new Table0338(value: "GL", description: "General ledger number", germanInterpretation: "GL");
        
        /// <summary>
        /// Labor and industries number
        /// </summary>
        public static readonly Table0338 L_I = new Table0338(value: "L&I", description: "Labor and industries number", germanInterpretation: "L&I");
        
        /// <summary>
        /// Labor and industries number
        /// </summary>
        public static readonly Table0338 LI = new Table0338(value: "LI", description: "Labor and industries number", germanInterpretation: "LI");
        
        /// <summary>
        /// Medicaid number
        /// </summary>
        public static readonly Table0338 MCD = new Table0338(value: "MCD", description: "Medicaid number", germanInterpretation: "MCD");
        
        /// <summary>
        /// Medicare number
        /// </summary>
        public static readonly Table0338 MCR = new Table0338(value: "MCR", description: "Medicare number", germanInterpretation: "MCR");
        
        /// <summary>
        /// QA number
        /// </summary>
        public static readonly Table0338 QA = new Table0338(value: "QA", description: "QA number", germanInterpretation: "QA");
        
        /// <summary>
        /// State license number
        /// </summary>
        public static readonly Table0338 SL = new Table0338(value: "SL", description: "State license number", germanInterpretation: "SL");
        
        /// <summary>
        /// Tax ID number
        /// </summary>
        public static readonly Table0338 TAX = new Table0338(value: "TAX", description: "Tax ID number", germanInterpretation: "TAX");
        
        /// <summary>
        /// Training license number
        /// </summary>
        public static readonly Table0338 TRL = new Table0338(value: "TRL", description: "Training license number", germanInterpretation: "TRL");
        
        /// <summary>
        /// Unique physician ID no.
        /// </summary>
        public static readonly Table0338 UPIN = new Table0338(value: "UPIN", description: "Unique physician ID no.", germanInterpretation: "UPIN");
        
        #endregion
    }
}
