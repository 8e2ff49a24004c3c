using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// Code table 0739 of length-of-stay classes. Codes start at "1", so "0" resolves to nothing.
    /// </summary>
    public class Table0739
    {
        public readonly string Value;

        public readonly string Description;

        public readonly string GermanInterpretation;

        /// <summary>
        /// Must precede the entries, whose constructors add to it as static fields initialize top
        /// to bottom.
        /// </summary>
        public static readonly List<Table0739> List = new List<Table0739>();

        public static readonly Table0739 Normal = new Table0739("1", "Normal length of stay", "Normal length of stay");

        public static readonly Table0739 Short = new Table0739("2", "Short length of stay", "Short length of stay");

        public static readonly Table0739 Long = new Table0739("3", "Long length of stay", "Long length of stay");

        public Table0739(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        /// <summary>
        /// Accepts the code or the full description, ignoring case. "2" and "short length of stay"
        /// return Short, but "short" returns null.
        /// </summary>
        public static Table0739 GetTable0739(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString() => Value;

    }
}
