/*
 * Defines eleven predefined entries, paired as warning and error codes plus OK, each added to the
 * shared static List as its field is initialised. GetTable0383 resolves code or description text
 * to an entry, and ToString returns the code.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0383
    {

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;
        /// <summary>
        /// Must stay above the entries below, whose constructors append to it during static
        /// initialisation.
        /// </summary>
        public static readonly List<Table0383> List = new List<Table0383>();
        public static readonly Table0383 EW = new Table0383("EW", "Expired Warning", "Expired Warning");
        public static readonly Table0383 EE = new Table0383("EE", "Expired Error", "Expired Error");
        public static readonly Table0383 CW = new Table0383("CW", "Calibration Warning", "Calibration Warning");
        public static readonly Table0383 CE = new Table0383("CE", "Calibration Error", "Calibration Error");
        public static readonly Table0383 QW = new Table0383("QW", "QC Warning", "QC Warning");
        public static readonly Table0383 QE = new Table0383("QE", "QC Error", "QC Error");
        public static readonly Table0383 NW = new Table0383("NW", "Not Available Warning", "Not Available Warning");
        public static readonly Table0383 NE = new Table0383("NE", "Not Available Error", "Not Available Error");
        public static readonly Table0383 OW = new Table0383("OW", "Other Warning", "Other Warning");
        public static readonly Table0383 OE = new Table0383("OE", "Other Error", "Other Error");
        /// <summary>
        /// The code "OK" also appears in Table0387, but each class has its own static list and
        /// lookup method, so GetTable0383("OK") returns only this entry.
        /// </summary>
        public static readonly Table0383 OK = new Table0383("OK", "OK Status", "OK Status");

        public Table0383(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            if (!List.Contains(this)) { List.Add(this); }
        }

        /// <summary>
        /// Returns null for null or empty input or no match. Matching compares the whole code or
        /// description ignoring case: "qe" gives QE and "qc warning" gives QW, while "QC" alone
        /// gives null.
        /// </summary>
        public static Table0383 GetTable0383(string matchname)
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
