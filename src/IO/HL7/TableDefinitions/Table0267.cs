using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// HL7 table 0267
    /// </summary>
    public class Table0267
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
        /// Initializes an instance of the <see cref="Table0267"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="description">The description.</param>
        /// <param name="germanInterpretation">The German translation.</param>
        public Table0267(string value, string description, string germanInterpretation)
        {
            // The instance is complete before it is registered.
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            // Contains compares by reference, so each new instance is appended, including a repeat
            // of "MON".
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        /// <summary>
        /// HL7 table 0267
        /// </summary>
        public static readonly List<Table0267> List = new List<Table0267>();

        /// <summary>
        /// SAT
        /// </summary>
        public static readonly Table0267 Saturday = new Table0267("SAT", "Saturday", "Samstag");

        /// <summary>
        /// SUN
        /// </summary>
        public static readonly Table0267 Sunday = new Table0267("SUN", "Sunday", "Sonntag");

        /// <summary>
        /// MON
        /// </summary>
        public static readonly Table0267 Monday = new Table0267("MON", "Monday", "Montag");

        /// <summary>
        /// TUE
        /// </summary>
        public static readonly Table0267 Tuesday = new Table0267("TUE", "Tuesday", "Dienstag");

        /// <summary>
        /// WED
        /// </summary>
        public static readonly Table0267 Wednesday = new Table0267("WED", "Wednesday", "Mittwoch");

        /// <summary>
        /// THU
        /// </summary>
        public static readonly Table0267 Thursday = new Table0267("THU", "Thursday", "Donnerstag");

        /// <summary>
        /// FRI
        /// </summary>
        public static readonly Table0267 Friday = new Table0267("FRI", "Friday", "Freitag");

        /// <summary>
        /// Return the Table0267 for the matchname
        /// </summary>
        public static Table0267 GetTable0267(string matchname)
        {
            // A null or empty name returns null.
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // The three-letter code or the English day name is accepted, ignoring case, e.g. "sat"
            // or "SATURDAY" returns Saturday. The German label is not searched, so "Samstag"
            // returns null. Members are named by the day while Value holds the code, and List
            // order starts at Saturday.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// To the string.
        /// </summary>
        public override string ToString()
        {
            // Returns the code, e.g. "MON", not the member name.
            return Value;
        }
    }

}
