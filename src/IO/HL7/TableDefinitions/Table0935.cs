using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// Code table for reasons a donation was stopped. Each field name equals its code, and most
    /// descriptions are shorter than the XML text above them; lookup uses only the code and the
    /// description.
    /// </summary>
    public class Table0935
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
        public static readonly List<Table0935> List = [];

        /// <summary>
        /// No reason given, donor decided to stop without giving a reason
        /// </summary> 
        public static readonly Table0935 NRG = new Table0935("NRG", "No reason given, donor decided to stop without giving a reason", "No reason given, donor decided to stop without giving a reason");
        /// <summary>
        /// The donor had to leave to phone for any number of reasons.
        /// </summary>
        public static readonly Table0935 PCD = new Table0935("PCD", "Phone Call-Donor", "Phone Call-Donor");
        /// <summary>
        /// Dontor Couldn't wait due to scheduling time issues
        /// </summary>
        public static readonly Table0935 DCW = new Table0935("DCW", "Couldn't wait", "Couldn't wait");
        /// <summary>
        /// Couldn't follow through with donation (scared)
        /// </summary>
        public static readonly Table0935 CFT = new Table0935("CFT", "Couldn't follow through with donation (scared)", "Couldn't follow through with donation (scared)");
        /// <summary>
        /// Donor needed to use the bathroom
        /// </summary>
        public static readonly Table0935 DBB = new Table0935("DBB", "Bathroom", "Bathroom");
        /// <summary>
        /// Donor Needlessstick
        /// </summary>
        public static readonly Table0935 DNI = new Table0935("DNI", "Phlebotomy Issue", "Phlebotomy Issue");
        /// <summary>
        /// Had to end procedure due to Apheresis Software Crash
        /// </summary>
        public static readonly Table0935 ASC = new Table0935("ASC", "Apheresis Software Crash", "Apheresis Software Crash");
        /// <summary>
        /// Had to end procedure due to Manufacturing Software Crash
        /// </summary>
        public static readonly Table0935 BSC = new Table0935("BSC", "Manufacturing Software Crash", "Manufacturing Software Crash");
        /// <summary>
        /// Donation aborted due to general facility issues that arose (tornadoes, hurricanes, disasters, water main breaks, power outages, etc.)
        /// </summary>
        public static readonly Table0935 GFE = new Table0935("GFE", "General Facility Emergency", "General Facility Emergency");

        /// <summary>
        /// Appends this entry to List. Because Equals is not overridden, Contains only finds the
        /// same object, so duplicate codes are possible. The first one declared is the one
        /// GetTable0935 returns.
        /// </summary>
        public Table0935(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            if (!List.Contains(this))
                List.Add(this);
        }

        /// <summary>
        /// Returns null for null or empty input. Matching ignores case on the code or the
        /// description, so "bathroom" returns DBB, and "dni" or "phlebotomy issue" returns DNI. The
        /// long description of NRG must be given in full to match by text.
        /// </summary>
        public static Table0935 GetTable0935(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
                return null;
            else
                return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }
        /// <summary>
        /// Returns the code, for example "GFE".
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
    }

}
