// This file contains the definition of a Table "0939"

namespace BRARETIA.IO.HL7.TableDefinitions
{
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Each entry is a shared static instance that names a segment field or a segment pairing.
    /// Compare entries by reference or by Value; there is no value-based equality.
    /// </summary>
    public class Table0939
    {
        #region static Fields

        /// <summary>
        /// Contains all instances created for HL7 Table 0939.
        /// </summary>
        public static readonly List<Table0939> List = new List<Table0939>();

        /// <summary>
        /// OBX segment following an OBR segment
        /// </summary>
        public static readonly Table0939 OBR_OBX = new Table0939("OBR-OBX", "OBX segment following an OBR segment", "OBX segment following an OBR segment");

        /// <summary>
        /// OBX segment following an SPM segment
        /// </summary>
        public static readonly Table0939 SPM_OBX = new Table0939("SPM-OBX", "OBX segment following an SPM segment", "OBX segment following an SPM segment");

        /// <summary>
        /// Diagnosis Code
        /// </summary>
        public static readonly Table0939 DG1_3 = new Table0939("DG1-3", "Diagnosis Code", "Diagnosis Code");

        /// <summary>
        /// Next of Kin / Associated Parties Job Code/Class
        /// </summary>
        public static readonly Table0939 NK1_11 = new Table0939("NK1-11", "Next of Kin / Associated Parties Job Code/Class", "Next of Kin / Associated Parties Job Code/Class");

        /// <summary>
        /// Organization Name - NK1
        /// </summary>
        public static readonly Table0939 NK1_13 = new Table0939("NK1-13", "Organization Name - NK1", "Organization Name - NK1");

        /// <summary>
        /// Ethnic Group
        /// </summary>
        public static readonly Table0939 NK1_28 = new Table0939("NK1-28", "Ethnic Group", "Ethnic Group");

        /// <summary>
        /// Race
        /// </summary>
        public static readonly Table0939 NK1_35 = new Table0939("NK1-35", "Race", "Race");

        /// <summary>
        /// Ordering Provider
        /// </summary>
        public static readonly Table0939 OBR_16 = new Table0939("OBR-16", "Ordering Provider", "Ordering Provider");

        /// <summary>
        /// Relevant Clinical Information
        /// </summary>
        public static readonly Table0939 OBR_13 = new Table0939("OBR-13", "Relevant Clinical Information", "Relevant Clinical Information");

        /// <summary>
        /// Result Handling
        /// </summary>
        public static readonly Table0939 OBR_49 = new Table0939("OBR-49", "Result Handling", "Result Handling");

        /// <summary>
        /// Patient Address
        /// </summary>
        public static readonly Table0939 PID_11 = new Table0939("PID-11", "Patient Address", "Patient Address");

        /// <summary>
        /// Patient Identifier List
        /// </summary>
        public static readonly Table0939 PID_3 = new Table0939("PID-3", "Patient Identifier List", "Patient Identifier List");

        /// <summary>
        /// Patient Name
        /// </summary>
        public static readonly Table0939 PID_5 = new Table0939("PID-5", "Patient Name", "Patient Name");

        /// <summary>
        /// Mother's Maiden Name
        /// </summary>
        public static readonly Table0939 PID_6 = new Table0939("PID-6", "Mother\'s Maiden Name", "Mother\'s Maiden Name");

        /// <summary>
        /// Date/Time of Birth
        /// </summary>
        public static readonly Table0939 PID_7 = new Table0939("PID-7", "Date/Time of Birth", "Date/Time of Birth");

        /// <summary>
        /// Phone Number - Home
        /// </summary>
        public static readonly Table0939 PID_13 = new Table0939("PID-13", "Phone Number - Home", "Phone Number - Home");

        /// <summary>
        /// Phone Number - Business
        /// </summary>
        public static readonly Table0939 PID_14 = new Table0939("PID-14", "Phone Number - Business", "Phone Number - Business");

        /// <summary>
        /// Phone Number
        /// </summary>
        public static readonly Table0939 PID_40 = new Table0939("PID-40", "Phone Number", "Phone Number");

        /// <summary>
        /// Participation Person
        /// </summary>
        public static readonly Table0939 PRT_5 = new Table0939("PRT-5", "Participation Person", "Participation Person");

        /// <summary>
        /// Specimen Type
        /// </summary>
        public static readonly Table0939 SPM_4 = new Table0939("SPM-4", "Specimen Type", "Specimen Type");

        /// <summary>
        /// Specimen Source Site
        /// </summary>
        public static readonly Table0939 SPM_8 = new Table0939("SPM-8", "Specimen Source Site", "Specimen Source Site");

        /// <summary>
        /// The Table's value.
        /// </summary>
        public readonly string Value;

        /// <summary>
        /// The Table entry's description.
        /// </summary>
        public readonly string Description;

        /// <summary>
        /// The Table entry's description in German.
        /// </summary>
        public readonly string GermanInterpretation;

        #endregion

        #region Constructor

        /// <summary>
        /// Instance constructor.
        /// </summary>
        /// <param name="value">The Table's value.</param>
        /// <param name="description">The Table entry's description.</param>
        /// <param name="germanInterpretation">The Table entry's description in German.</param>
        public Table0939(string value, string description, string germanInterpretation)
        {
            // Fields are assigned before the instance is registered, so the list never holds an
            // entry whose Value or Description is still unset.
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;

            // Contains uses default reference equality here, so it only stops the same instance
            // being added twice. A second instance with an existing code such as "PID-3" is still
            // appended.
            if (!List.Contains(this))
            {
                // Any caller that constructs an instance grows this shared list for the rest of
                // the process. The list is a plain List, so concurrent construction and lookup are
                // not coordinated.
                List.Add(this);
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Return a Table0939 instance based on a given string. Lookup is case insensitive.
        /// </summary>
        /// <param name="matchname">The String to be converted to a Table0939.</param>
        /// <returns>A Table0939 instance matching the string.</returns>
        public static Table0939 GetTable0939(string matchname)
        {
            // A null or empty input returns null instead of matching an entry whose Value or
            // Description could be empty.
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // The input is compared to both Value and Description with ordinal, case-insensitive
            // matching, so "pid-3" and "patient name" both succeed. The first match in list order
            // wins, and an unknown string gives null.
            return List
                .Where(item => item != null)
                .Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault();
        }

        /// <summary>
        /// Returns the Table's Value.
        /// </summary>
        /// <returns>The Table's Value.</returns>
        public override string ToString()
        {
            // This returns the code, not the description, so string output writes "PID-3" rather
            // than "Patient Identifier List".
            return Value;
        }

        #endregion

    }
}
