/*
 * Lists five predefined entries, each added to the shared static List by its constructor during
 * static initialisation. GetTable0387 finds one by code or by full description, ignoring case, and
 * ToString returns the code.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0387
    {

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;
        /// <summary>
        /// Must be created before the five entries below, which add themselves to it.
        /// </summary>
        public static readonly List<Table0387> List = new List<Table0387>();
        public static readonly Table0387 OK = new Table0387("OK", "Command completed successfully", "Command completed successfully");
        public static readonly Table0387 TI = new Table0387("TI", "Command cannot be completed within requested completion time", "Command cannot be completed within requested completion time");
        public static readonly Table0387 ER = new Table0387("ER", "Command cannot be completed because of error condition", "Command cannot be completed because of error condition");
        public static readonly Table0387 ST = new Table0387("ST", "Command cannot be completed because of the status of the requested equipment", "Command cannot be completed because of the status of the requested equipment");
        public static readonly Table0387 UN = new Table0387("UN", "Command cannot be completed for unknown reasons", "Command cannot be completed for unknown reasons");

        public Table0387(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            if (!List.Contains(this)) { List.Add(this); }
        }

        /// <summary>
        /// Returns null on null or empty input or when nothing matches. "ok" returns OK; a
        /// description must be given in full, so "Command cannot be completed" alone matches none
        /// of the four longer descriptions and returns null.
        /// </summary>
        public static Table0387 GetTable0387(string matchname)
        {
            if (string.IsNullOrEmpty(matchname)) { return null; }
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault();
        }

        public override string ToString()
        {
            return Value;
        }
    }
}
