using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// Code table for observation sub-types. Several descriptions are long sentences, and each one
    /// is stored the same in the German text. List must remain above the entries so that their
    /// constructors find it initialised.
    /// </summary>
    public class Table0937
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
        public static readonly List<Table0937> List = [];

        /// <summary>
        /// Ask at Order Entry
        /// </summary>
        public static readonly Table0937 AOE = new Table0937("AOE", "Ask at Order Entry", "Ask at Order Entry");
        /// <summary>
        /// Ask at Specimen Collection
        /// </summary>
        public static readonly Table0937 ASC = new Table0937("ASC", "Ask at Specimen Collection", "Ask at Specimen Collection");
        /// <summary>
        /// Sub-type of RSLT (Result) This term identifies observations that give overall culture outcome, when no specific organism is being named.
        /// </summary>
        public static readonly Table0937 MCS = new Table0937("MCS", "Sub-type of RSLT (Result) This term identifies observations that give overall culture outcome, when no specific organism is being named.", "Sub-type of RSLT (Result) This term identifies observations that give overall culture outcome, when no specific organism is being named.");
        /// <summary>
        /// Sub-type of RSLT (Result) This term identifies any other observations about the isolate.
        /// </summary>
        public static readonly Table0937 MID = new Table0937("MID", "Sub-type of RSLT (Result) This term identifies any other observations about the isolate.", "Sub-type of RSLT (Result) This term identifies any other observations about the isolate.");
        /// <summary>		
        /// 	Sub-type of RSLT (Result) This term identifies growth levels of an isolate – can be numeric or categorical.		
        /// </summary>		
        public static readonly Table0937 MIG = new Table0937("MIG", "Sub-type of RSLT (Result) This term identifies growth levels of an isolate – can be numeric or categorical.", "Sub-type of RSLT (Result) This term identifies growth levels of an isolate – can be numeric or categorical.");
        /// <summary>		
        /// 	Sub-type of RSLT (Result) This term identifies observations that name a specific organism either at the species or the genus level.		
        /// </summary>		
        public static readonly Table0937 MIN = new Table0937("MIN", "Sub-type of RSLT (Result) This term identifies observations that name a specific organism either at the species or the genus level.", "Sub-type of RSLT (Result) This term identifies observations that name a specific organism either at the species or the genus level.");
        /// <summary>		
        /// 	Micro Isolate Related		
        /// </summary>		
        public static readonly Table0937 MIR = new Table0937("MIR", "Micro Isolate Related", "Micro Isolate Related");
        /// <summary>		
        /// 	Micro Isolate Related Modifier		
        /// </summary>		
        public static readonly Table0937 MIRM = new Table0937("MIRM", "Micro Isolate Related Modifier", "Micro Isolate Related Modifier");
        /// <summary>		
        /// 	Micro Non-Isolate Related		
        /// </summary>		
        public static readonly Table0937 MNIR = new Table0937("MNIR", "Micro Non-Isolate Related", "Micro Non-Isolate Related");
        /// <summary>		
        /// 	Sub-type of RSLT (Result) This term identifies observations that do not fit the culture status, but is not at the isolate level.		
        /// </summary>		
        public static readonly Table0937 MOD = new Table0937("MOD", "Sub-type of RSLT (Result) This term identifies observations that do not fit the culture status, but is not at the isolate level.", "Sub-type of RSLT (Result) This term identifies observations that do not fit the culture status, but is not at the isolate level.");
        /// <summary>		
        /// 	Sub-type of RSLT (Result) This term identifies observations on gram stains (and other stains or smears) on the clinical sample.		
        /// </summary>		
        public static readonly Table0937 MSS = new Table0937("MSS", "Sub-type of RSLT (Result) This term identifies observations on gram stains (and other stains or smears) on the clinical sample.", "Sub-type of RSLT (Result) This term identifies observations on gram stains (and other stains or smears) on the clinical sample.");
        /// <summary>		
        /// 	Supplemental Result		
        /// </summary>		
        public static readonly Table0937 SUP = new Table0937("SUP", "Supplemental Result", "Supplemental Result");
        /// <summary>		
        /// 	Susceptibility Related		
        /// </summary>		
        public static readonly Table0937 SUR = new Table0937("SUR", "Susceptibility Related", "Susceptibility Related");
        /// <summary>		
        /// 	Unspecified		
        /// </summary>		
        public static readonly Table0937 UNSP = new Table0937("UNSP", "Unspecified", "Unspecified");

        /// <summary>
        /// Adds each new instance to List. Contains compares references only, so it never prevents
        /// an entry with an existing code. Lookups then return the first such entry by declaration
        /// order.
        /// </summary>
        public Table0937(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            if (!List.Contains(this))
                List.Add(this);
        }

        /// <summary>
        /// Null or empty input returns null. Otherwise the argument must equal a code or a whole
        /// description, ignoring case. "mirm" returns MIRM, and "Micro Isolate Related" returns
        /// MIR, because the comparison is for equality and not a prefix test. Matching the long
        /// sentence entries by text needs the full sentence, including its final period and the
        /// dash character used in the MIG text. In practice the codes are the usable keys. Each
        /// class keeps its own List, so the code "ASC" here is separate from the ASC entry of
        /// Table0935.
        /// </summary>
        public static Table0937 GetTable0937(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
                return null;
            else
                return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }
        /// <summary>
        /// Returns the code, for example "UNSP".
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
    }

}
