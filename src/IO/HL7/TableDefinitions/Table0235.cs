using System;
using System.Collections.Generic;
using System.Linq;
 
 
namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// Report Source
    ///This user-defined table denotes who is the source of the received adverse reaction information.
    ///User-Defined Table 0235 - Report Source 
    /// </summary>
    public class Table0235
    {
        /// <summary>
        /// UserDefinedTable
        /// </summary>
        public readonly static System.Collections.Generic.List<Table0235> List = new System.Collections.Generic.List<Table0235>();

        /// <summary>
        /// Clinical trial
        /// </summary>
        public readonly static Table0235 C = new Table0235("C", "Clinical trial", "Klinische Studie");
        
        /// <summary>
        /// Database/registry/poison control center
        /// </summary>
        public readonly static Table0235 D = new Table0235("D", "Database/registry/poison control center", "Datenbank / Registry/ Poison Control Center");
        
        /// <summary>
        /// Distributor
        /// </summary>
        public readonly static Table0235 E = new Table0235("E", "Distributor", "Verteiler");
        
        /// <summary>
        /// Health professional
        /// </summary>
        public readonly static Table0235 H = new Table0235("H", "Health professional", "Gesundheitspersonal");
        
        /// <summary>
        /// Literature
        /// </summary>
        public readonly static Table0235 L = new Table0235("L", "Literature", "Literatur");
        
        /// <summary>
        /// Manufacturer/marketing authority holder
        /// </summary>
        public readonly static Table0235 M = new Table0235("M", "Manufacturer/marketing authority holder", "Herstellter / Marketing Authority Holder");
        
        /// <summary>
        /// Non-healthcare professional
        /// </summary>
        public readonly static Table0235 N = new Table0235("N", "Non-healthcare professional", "Non-healthcare professional");
        
        /// <summary>
        /// Other
        /// </summary>
        public readonly static Table0235 O = new Table0235("O", "Other", "Andere");
        
        /// <summary>
        /// Patient
        /// </summary>
        public readonly static Table0235 P = new Table0235("P", "Patient", "Patient");
        
        /// <summary>
        /// Regulatory agency
        /// </summary>
        public readonly static Table0235 R = new Table0235("R", "Regulatory agency", "Regulierungsbehörde");
        
        /// <summary>
        /// Here the German labels are real translations, for example "Literatur" for L. Entry N
        /// reuses the English text as its label.
        /// </summary>
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        /// <summary>
        /// Report Source
        /// </summary>
        public Table0235(String value, String description, String germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            
            // Contains checks references, so duplicates are never detected; every instance built
            // is appended.
            if(!List.Contains(this))
                List.Add(this);
        }

        /// <summary>
        /// Get item out of Table0235 Report Source
        /// </summary>
        /// <param name="matchname">Name of Table Element</param>
        /// <returns>Returns Element or null if not in</returns>
        public static Table0235 GetTable0235(string matchname)
        {
            // Null or empty input returns null.
            if (string.IsNullOrEmpty(matchname))
                return null;
            
            // Code or English description only, ignoring case, with the first match winning. A
            // German label such as "Verteiler" finds nothing, while "distributor" returns E.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// Returns the single-letter code.
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
    }
}
