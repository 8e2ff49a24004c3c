using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// Code table for reasons a needle or collection attempt failed. The entries depend on List
    /// already existing when they are constructed, so List has to stay first among the static
    /// fields.
    /// </summary>
    public class Table0925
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
        public static readonly List<Table0925> List = [];

        /// <summary>
        /// Infiltration, ISBT NAK 0844
        /// </summary>
        public static readonly Table0925 INF = new Table0925("INF", "Infiltration", "Infiltration");
        /// <summary>
        /// Vein Spasm, ISBT NAK 0845
        /// </summary>
        public static readonly Table0925 VSM = new Table0925("VSM", "Vein Spasm", "Vein Spasm");
        /// <summary>
        /// Collapse, ISBT NAK 0846
        /// </summary>
        public static readonly Table0925 COL = new Table0925("COL", "Collapse", "Collapse");
        /// <summary>
        /// Missed / in tissue, ISBT NAK 0847
        /// </summary>
        public static readonly Table0925 MIS = new Table0925("MIS", "Missed / in tissue", "Missed / in tissue");
        /// <summary>
        /// Needle adjustment (this may not end a procedure, if successful will impact component production), ISBT NAK 0848
        /// </summary>
        public static readonly Table0925 NAD = new Table0925("NAD", "Needle adjustment (this may not end a procedure, if successful will impact component production)", "Needle adjustment (this may not end a procedure, if successful will impact component production)");
        /// <summary>
        /// Poor flow, ISBT NAK 0849
        /// </summary>
        public static readonly Table0925 PFL = new Table0925("PFL", "Poor flow", "Poor flow");
        /// <summary>
        /// Clotted, ISBT NAK 0850
        /// </summary>
        public static readonly Table0925 CLT = new Table0925("CLT", "Clotted", "Clotted");
        /// <summary>
        /// Defective Needle, ISBT NAK 0851
        /// </summary>
        public static readonly Table0925 DND = new Table0925("DND", "Defective Needle", "Defective Needle");
        /// <summary>
        /// Defective Bag, ISBT NAK 0852
        /// </summary>
        public static readonly Table0925 DBG = new Table0925("DBG", "Defective Bag", "Defective Bag");
        /// <summary>
        /// Defective Apheresis Kit, ISBT NAK 0853
        /// </summary>
        public static readonly Table0925 DAK = new Table0925("DAK", "Defective Apheresis Kit", "Defective Apheresis Kit");
        /// <summary>
        /// Defective Instrument, ISBT NAK 0854
        /// </summary>
        public static readonly Table0925 DMT = new Table0925("DMT", "Defective Instrument", "Defective Instrument");
        /// <summary>
        /// Instrument Power Failure, ISBT NAK 0855
        /// </summary>
        public static readonly Table0925 IPF = new Table0925("IPF", "Instrument Power Failure", "Instrument Power Failure");
        /// <summary>
        /// Air Contamination, ISBT NAK 0856	
        /// </summary>
        public static readonly Table0925 ACN = new Table0925("ACN", "Air Contamination", "Luftverschmutzung");

        /// <summary>
        /// Adds this entry to List. Because the class has no Equals override, Contains only detects
        /// the very same object. An entry built again with the code "INF" would become a second
        /// item, and lookups would keep returning the first one.
        /// </summary>
        public Table0925(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            if (!List.Contains(this))
                List.Add(this);
        }

        /// <summary>
        /// Returns null for null, empty or unknown input. Both the code and the description are
        /// compared ignoring case, so "clotted" and "CLT" both return CLT. Only the first match in
        /// declaration order is returned.
        /// </summary>
        public static Table0925 GetTable0925(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
                return null;
            else
                return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// Returns the code only. GermanInterpretation is not used here, so the German text of ACN
        /// never appears in this output.
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
    }

}
