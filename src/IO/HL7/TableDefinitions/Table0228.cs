using System;
using System.Collections.Generic;
using System.Linq;
 
 
namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// Diagnosis Classification
    ///This user-defined table denotes the classification of the diagnosis.
    ///User-Defined Table 0228 - Diagnosis Classification 
    /// </summary>
    public class Table0228
    {
        /// <summary>
        /// UserDefinedTable
        /// </summary>
        public readonly static System.Collections.Generic.List<Table0228> List = new System.Collections.Generic.List<Table0228>();

        /// <summary>
        /// Consultation
        /// </summary>
        public readonly static Table0228 C = new Table0228("C", "Consultation", "C");
        
        /// <summary>
        /// Diagnosis
        /// </summary>
        public readonly static Table0228 D = new Table0228("D", "Diagnosis", "D");
        
        /// <summary>
        /// Invasive procedure not classified elsewhere (I.V., catheter, etc.)
        /// </summary>
        public readonly static Table0228 I = new Table0228("I", "Invasive procedure not classified elsewhere (I.V., catheter, etc.)", "I");
        
        /// <summary>
        /// Medication (antibiotic)
        /// </summary>
        public readonly static Table0228 M = new Table0228("M", "Medication (antibiotic)", "M");
        
        /// <summary>
        /// Other
        /// </summary>
        public readonly static Table0228 O = new Table0228("O", "Other", "O");
        
        /// <summary>
        /// Radiological scheduling (not using ICDA codes)
        /// </summary>
        public readonly static Table0228 R = new Table0228("R", "Radiological scheduling (not using ICDA codes)", "R");
        
        /// <summary>
        /// Sign and symptom
        /// </summary>
        public readonly static Table0228 S = new Table0228("S", "Sign and symptom", "S");
        
        /// <summary>
        /// Tissue diagnosis
        /// </summary>
        public readonly static Table0228 T = new Table0228("T", "Tissue diagnosis", "T");
        
        /// <summary>
        /// Entries are built by the static initializers above. List is declared first, so it
        /// already exists when each entry adds itself. If List were moved below the entries, the
        /// constructor would reach a null list.
        /// </summary>
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        /// <summary>
        /// Diagnosis Classification
        /// </summary>
        public Table0228(String value, String description, String germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            
            // Equals is not overridden, so Contains compares references and a new instance is
            // never found. Every construction, including one from outside this class, appends to
            // the shared List.
            if(!List.Contains(this))
                List.Add(this);
        }

        /// <summary>
        /// Get item out of Table0228 Diagnosis Classification
        /// </summary>
        /// <param name="matchname">Name of Table Element</param>
        /// <returns>Returns Element or null if not in</returns>
        public static Table0228 GetTable0228(string matchname)
        {
            // Null or empty input returns null without scanning the list.
            if (string.IsNullOrEmpty(matchname))
                return null;
            
            // Matches either the code or the English description, ignoring case with ordinal
            // rules. The first match in declaration order wins. GermanInterpretation is never
            // searched. For example "tissue diagnosis" and "t" both return T.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// Prints the bare code, for example "R", so an entry can be written straight into a
        /// message field.
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
    }
}
