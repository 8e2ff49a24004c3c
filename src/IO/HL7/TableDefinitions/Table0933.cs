using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// Code table for donation types. The field DoubleRC carries the code "2RC", so searching for
    /// "DoubleRC" finds nothing. List must stay above the entries, since static fields initialise
    /// in textual order.
    /// </summary>
    public class Table0933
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
        public static readonly List<Table0933> List = [];
        /// <summary>
        /// Whole Blood WBL used for transfusion purpose.
        /// </summary>
        public static readonly Table0933 WBL = new Table0933("WBL", "Whole Blood", "Whole Blood");
        /// <summary>		
        /// 	Double Red Cells, A procedure used to collect double the normal amount of red blood cells from a blood donation 
        /// </summary>		
        public static readonly Table0933 DoubleRC = new Table0933("2RC", "Double Red Cells", "Double Red Cells");
        /// <summary>		
        /// 	Plasma
        /// </summary>		
        public static readonly Table0933 PLS = new Table0933("PLS", "Plasma", "Plasma");
        /// <summary>		
        /// 	Platelets
        /// </summary>		
        public static readonly Table0933 PLT = new Table0933("PLT", "Platelets", "Platelets");
        /// <summary>		
        /// 	Platelets and Plasma
        /// </summary>		
        public static readonly Table0933 PNP = new Table0933("PNP", "Platelets and Plasma", "Platelets and Plasma");
        /// <summary>		
        /// 	Platelets and Red Cells
        /// </summary>		
        public static readonly Table0933 PNR = new Table0933("PNR", "Platelets and Red Cells", "Platelets and Red Cells");
        /// <summary>		
        /// 	Platelets, Plasma, and Red Cells
        /// </summary>		
        public static readonly Table0933 PPR = new Table0933("PPR", "Platelets, Plasma, and Red Cells", "Platelets, Plasma, and Red Cells");
        /// <summary>		
        /// 	Granulocytes
        /// </summary>		
        public static readonly Table0933 GRN = new Table0933("GRN", "Granulocytes", "Granulocytes");
        /// <summary>		
        /// 	Hemachromatosis
        /// </summary>		
        public static readonly Table0933 HEM = new Table0933("HEM", "Hemachromatosis", "Hemachromatosis");
        /// <summary>		
        /// 	Hematopoietic Progenitor Cells
        /// </summary>		
        public static readonly Table0933 HPC = new Table0933("HPC", "Hematopoietic Progenitor Cells", "Hematopoietic Progenitor Cells");
        /// <summary>		
        /// 	Lymphocytes
        /// </summary>		
        public static readonly Table0933 LYM = new Table0933("LYM", "Lymphocytes", "Lymphocytes");
        /// <summary>		
        /// 	Therapeutic Apheresis
        /// </summary>		
        public static readonly Table0933 THA = new Table0933("THA", "Therapeutic Apheresis", "Therapeutic Apheresis");
        /// <summary>		
        /// 	Therapeutic Whole Blood
        /// </summary>		
        public static readonly Table0933 THW = new Table0933("THW", "Therapeutic Whole Blood", "Therapeutic Whole Blood");

        /// <summary>
        /// Each instance is added to List, including any created elsewhere. Contains compares
        /// references, so a second entry with the same code is kept, and lookups return whichever
        /// was declared first.
        /// </summary>
        public Table0933(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            if (!List.Contains(this))
                List.Add(this);
        }

        /// <summary>
        /// Returns null for null or empty input. Otherwise it returns the first entry whose code or
        /// description equals the argument ignoring case. For example "2rc" or "double red cells"
        /// returns DoubleRC, and "plasma" returns PLS. A description that only contains the search
        /// text, such as "Platelets and Plasma" for a search on "plasma", is not matched, because
        /// the comparison is for equality.
        /// </summary>
        public static Table0933 GetTable0933(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
                return null;
            else
                return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }
        /// <summary>
        /// Returns the code, for example "2RC".
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
    }

}
