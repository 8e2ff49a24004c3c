/*
 * Lists eight allergy and contraindication type codes with English and German text. Each static
 * instance adds itself to List when the type initializes, and GetTable0127 returns the first entry
 * whose code or English description equals the input, ignoring case, or null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0127
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;
        public Table0127(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;

            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }
        public static Table0127 GetTable0127(string matchname)
        {
            if (string.IsNullOrEmpty(matchname)) return null;

            // The descriptions differ in capitalization ("Drug allergy", "Animal Allergy"), but
            // the comparison ignores case, so "drug ALLERGY" returns DA.
            return List.Where(item => item != null).Where(item =>
                 String.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || String.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString() => Value;

        /// <summary>
        /// This field must come before the instances; if it were moved below them, the first
        /// constructor would find a null list.
        /// </summary>
        public static readonly List<Table0127> List = new List<Table0127>();
        public static readonly Table0127 AA = new Table0127("AA", "Animal Allergy", "Tierallergie");
        public static readonly Table0127 DA = new Table0127("DA", "Drug allergy", "Medikamentenallergie");
        public static readonly Table0127 EA = new Table0127("EA", "Environmental Allergy", "Allergie gegen Umwelteinflüsse");
        public static readonly Table0127 FA = new Table0127("FA", "Food allergy", "Nahrungsmittelallergie");
        public static readonly Table0127 LA = new Table0127("LA", "Pollen Allergy", "Pollenallergie");
        public static readonly Table0127 MA = new Table0127("MA", "Miscellaneous allergy", "Sonstige Allergie");
        public static readonly Table0127 MC = new Table0127("MC", "Miscellaneous contraindication", "Sonstige Kontraindikation");
        public static readonly Table0127 PA = new Table0127("PA", "Plant Allergy", "Pflanzenallergie");
    }
}
