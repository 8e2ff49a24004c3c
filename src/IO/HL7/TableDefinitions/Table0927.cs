/*
 * Keeps three coded values whose descriptions name the left, right or both arms, and resolves text
 * back to one of them. Each instance registers itself in the static List from its constructor, and
 * the lookup reads only that List.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0927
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
        public static readonly List<Table0927> List = [];
        /// <summary>
        /// Left Arm
        /// </summary>
        public static readonly Table0927 LeftArm = new Table0927("L", "Left Arm", "Left Arm");
        /// <summary>
        /// Right Arm
        /// </summary>
        public static readonly Table0927 RightArm = new Table0927("R", "Right Arm", "Right Arm");
        /// <summary>
        /// Both Arms
        /// </summary>
        public static readonly Table0927 BothArms = new Table0927("B", "Both Arms", "Both Arms");

        public Table0927(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            // Contains uses reference equality, as no Equals override is present, so a second
            // instance with code "L" would also be kept, while the lookup of "L" still returns
            // LeftArm, registered earlier.
            if (!List.Contains(this))
                List.Add(this);
        }

        public static Table0927 GetTable0927(string matchname)
        {
            // Null or empty text yields null; "r" and "right arm" both give RightArm, since the
            // one-letter code and the description are matched case-insensitively.
            if (string.IsNullOrEmpty(matchname))
                return null;
            else
                return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }
        public override string ToString()
        {
            return Value;
        }
    }

}
