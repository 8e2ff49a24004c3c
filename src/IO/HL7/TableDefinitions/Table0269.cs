using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// HL7 table 0269
    /// </summary>
    public class Table0269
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
        /// Initializes an instance of the <see cref="Table0269"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="description">The description.</param>
        /// <param name="germanInterpretation">The German translation.</param>
        public Table0269(string value, string description, string germanInterpretation)
        {
            // The entry is complete before being registered.
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            // Contains compares by reference, so List grows with every new instance.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        /// <summary>
        /// HL7 table 0269
        /// </summary>
        public static readonly List<Table0269> List = new List<Table0269>();

        /// <summary>
        /// Charge on Order
        /// </summary>
        public static readonly Table0269 O = new Table0269("O", "Charge on Order", "O");

        /// <summary>
        /// Charge on Result
        /// </summary>
        public static readonly Table0269 R = new Table0269("R", "Charge on Result", "R");

        /// <summary>
        /// Return the Table0269 for the matchname
        /// </summary>
        public static Table0269 GetTable0269(string matchname)
        {
            // A null or empty name returns null.
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // "o" or "charge on order" returns O, and "r" or "charge on result" returns R.
            // Matching is ordinal over the whole string, ignoring case.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// To the string.
        /// </summary>
        public override string ToString()
        {
            // Returns the code.
            return Value;
        }
    }

}
