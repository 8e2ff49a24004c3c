using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// Generic class representing entries in HL7 Table 0339 - Special program code
    /// </summary>
    /// <param name="value">The value of this entry</param>
    /// <param name="description">The description of this entry</param>
    /// <param name="germanInterpretation">The german interpretation of this entry</param>
    public class Table0339
    {        
        public readonly string Value;
        public readonly string Description;
        public readonly string @GermanInterpretation;
        /// <summary>
        /// Adds the new entry to List. Because of reference equality, the duplicate check only
        /// skips the exact same instance. List is declared before the entries, which keeps it
        /// non-null while they are being built.
        /// </summary>
        public Table0339(string value, string description, string germanInterpretation)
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
        /// The codes are plain digits, so "2" finds C2 but "C2" finds nothing. A full description
        /// also matches, ignoring case. Null or empty input returns null.
        /// </summary>
        public static Table0339 GetTable0339(string matchname)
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
        /// Gives the digit code, for example "3" for C3, not the field name.
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
        #endregion
        #region Codes
        /// <summary>
        /// Gets all codes of Table0339
        /// </summary>
        public static readonly List<Table0339> List = new List<Table0339>();

        /// <summary>
        /// Service is subject to medical necessity procedures
        /// </summary>
        public static readonly Table0339 C1 = new Table0339(value: "1", description: "Service is subject to medical necessity procedures", germanInterpretation: "Zuzahlung muss abgeklärt werden");
        
        /// <summary>
        /// Patient has been informed of responsibility, and agrees to pay for service
        /// </summary>
        public static readonly Table0339 C2 = new Table0339(value: "2", description: "Patient has been informed of responsibility, and agrees to pay for service", germanInterpretation: "2");
        
        /// <summary>
        /// Patient has been informed of responsibility, and asks that the payer be billed
        /// </summary>
        public static readonly Table0339 C3 = new Table0339(value: "3", description: "Patient has been informed of responsibility, and asks that the payer be billed", germanInterpretation: "Patient fragt nach Rechnung");
        
        /// <summary>
        /// Advanced Beneficiary Notice has not been signed
        /// </summary>
        public static readonly Table0339 C4 = new Table0339(value: "4", description: "Advanced Beneficiary Notice has not been signed", germanInterpretation: "Zustimmung zur Zuzahlung liegt nicht vor");
        
        #endregion
    }
}
