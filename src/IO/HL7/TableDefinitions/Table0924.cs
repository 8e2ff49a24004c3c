using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// Code table for the time span over which a limit applies. Moving List below the entries would
    /// leave it null while they are constructed, so the first constructor call would throw.
    /// </summary>
    public class Table0924
    {

        /// <summary>
        /// Value Description
        /// </summary>
        public readonly string Value;
        /// <summary>
        /// The Description
        /// </summary>
        public readonly string Description;
        /// <summary>
        /// The GermanInterpretation
        /// </summary>
        public readonly string GermanInterpretation;
        /// <summary>
        /// The list of values
        /// </summary>
        public static readonly List<Table0924> List = [];
        /// <summary>
        /// Annual: Over the course of a year
        /// </summary>
        public static readonly Table0924 A = new Table0924("A", "Annual", "Annual");
        /// <summary>
        /// Per Day: During a twenty-four hour day
        /// </summary>
        public static readonly Table0924 D = new Table0924("D", "Per Day", "Per Day");
        /// <summary>
        /// Per Month: During a month
        /// </summary>
        public static readonly Table0924 M = new Table0924("M", "Per Month", "Per Month");
        /// <summary>
        /// Duration of the Order: During the time defined on the order
        /// </summary>
        public static readonly Table0924 O = new Table0924("O", "Duration of the Order", "Duration of the Order");
        /// <summary>
        /// Patients Lifetime: Over the course of the patient’s life
        /// </summary>
        public static readonly Table0924 PL = new Table0924("PL", "Patients Lifetime", "Patients Lifetime");
        /// <summary>
        /// Per Week: During a week
        /// </summary>
        public static readonly Table0924 WK = new Table0924("WK", "Per Week", "Per Week");

        /// <summary>
        /// Every call, including one from outside this class, adds to the shared List. The
        /// reference check does not stop two entries with the same code.
        /// </summary>
        public Table0924(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            if (!List.Contains(this))
                List.Add(this);
        }

        /// <summary>
        /// Returns null for null or empty input and when nothing matches. The comparison ignores
        /// case, so "wk" or "per week" both return WK. When several entries match, the first
        /// declared wins.
        /// </summary>
        public static Table0924 GetTable0924(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
                return null;
            else
                return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }
        /// <summary>
        /// Returns the code, for example "PL" for the lifetime entry.
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
    }

}
