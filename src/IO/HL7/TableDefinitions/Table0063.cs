/*
 * Defines thirty-two person or role codes such as Father, Employer or Guardian as static
 * instances, each carrying a code, an English description and German text. Every instance adds
 * itself to the shared List as the type initializes, which happens on first use of any static
 * member, so a call to GetTable0063 always sees all predefined entries. Lookup walks that list in
 * declaration order and returns the first entry whose code or description matches; ToString gives
 * back the code for output.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0063
    {
        #region constants
        /// <summary>
        /// Must stay above the entry fields: initializers run top to bottom, and each entry's
        /// constructor writes into this list, so it has to exist first.
        /// </summary>
        public static readonly List<Table0063> List = new List<Table0063>();

        /// <summary>
        /// Associate
        /// </summary>
        public static readonly Table0063 ASC = new Table0063("ASC", "Associate", "Mitarbeiter");

        /// <summary>
        /// Brother
        /// </summary>
        public static readonly Table0063 BRO = new Table0063("BRO", "Brother", "Bruder");

        /// <summary>
        /// Care giver
        /// </summary>
        public static readonly Table0063 CGV = new Table0063("CGV", "Care giver", "Pflegeeltern");

        /// <summary>
        /// Child
        /// </summary>
        public static readonly Table0063 CHD = new Table0063("CHD", "Child", "Kind");

        /// <summary>
        /// Handicapped dependent
        /// </summary>
        public static readonly Table0063 DEP = new Table0063("DEP", "Handicapped dependent", "Begleitperson für Hilfsbedürftige");

        /// <summary>
        /// Life partner
        /// </summary>
        public static readonly Table0063 DOM = new Table0063("DOM", "Life partner", "Lebenspartner");

        /// <summary>
        /// Emergency contact
        /// </summary>
        public static readonly Table0063 EMC = new Table0063("EMC", "Emergency contact", "Ansprechpartner in Notfällen");

        /// <summary>
        /// Employee
        /// </summary>
        public static readonly Table0063 EME = new Table0063("EME", "Employee", "Angestellter");

        /// <summary>
        /// Employer
        /// </summary>
        public static readonly Table0063 EMR = new Table0063("EMR", "Employer", "Arbeitgeber");

        /// <summary>
        /// Extended family
        /// </summary>
        public static readonly Table0063 EXF = new Table0063("EXF", "Extended family", "erweiterter Familienkreis");

        /// <summary>
        /// Foster child
        /// </summary>
        public static readonly Table0063 FCH = new Table0063("FCH", "Foster child", "Pflegekind");

        /// <summary>
        /// Friend
        /// </summary>
        public static readonly Table0063 FND = new Table0063("FND", "Friend", "Freund");

        /// <summary>
        /// Father
        /// </summary>
        public static readonly Table0063 FTH = new Table0063("FTH", "Father", "Vater");

        /// <summary>
        /// Grandchild
        /// </summary>
        public static readonly Table0063 GCH = new Table0063("GCH", "Grandchild", "Enkel");

        /// <summary>
        /// Guardian
        /// </summary>
        public static readonly Table0063 GRD = new Table0063("GRD", "Guardian", "Pate");

        /// <summary>
        /// Grandparent
        /// </summary>
        public static readonly Table0063 GRP = new Table0063("GRP", "Grandparent", "Großeltern");

        /// <summary>
        /// Manager
        /// </summary>
        public static readonly Table0063 MGR = new Table0063("MGR", "Manager", "Manager");

        /// <summary>
        /// Mother
        /// </summary>
        public static readonly Table0063 MTH = new Table0063("MTH", "Mother", "Mutter");

        /// <summary>
        /// Natural child
        /// </summary>
        public static readonly Table0063 NCH = new Table0063("NCH", "Natural child", "eigenes Kind");

        /// <summary>
        /// None
        /// </summary>
        public static readonly Table0063 NON = new Table0063("NON", "None", "keine");

        /// <summary>
        /// Other adult
        /// </summary>
        public static readonly Table0063 OAD = new Table0063("OAD", "Other adult", "anderer Erwachsener");

        /// <summary>
        /// Other
        /// </summary>
        public static readonly Table0063 OTH = new Table0063("OTH", "Other", "andere");

        /// <summary>
        /// Owner
        /// </summary>
        public static readonly Table0063 OWN = new Table0063("OWN", "Owner", "Eigentümer");

        /// <summary>
        /// Parent
        /// </summary>
        public static readonly Table0063 PAR = new Table0063("PAR", "Parent", "Eltern");

        /// <summary>
        /// Stepchild
        /// </summary>
        public static readonly Table0063 SCH = new Table0063("SCH", "Stepchild", "Stiefkind");

        /// <summary>
        /// Self
        /// </summary>
        public static readonly Table0063 SEL = new Table0063("SEL", "Self", "selbst");

        /// <summary>
        /// Sibling
        /// </summary>
        public static readonly Table0063 SIB = new Table0063("SIB", "Sibling", "Geschwister");

        /// <summary>
        /// Sister
        /// </summary>
        public static readonly Table0063 SIS = new Table0063("SIS", "Sister", "Schwester");

        /// <summary>
        /// Spouse
        /// </summary>
        public static readonly Table0063 SPO = new Table0063("SPO", "Spouse", "Partner");

        /// <summary>
        /// Trainer
        /// </summary>
        public static readonly Table0063 TRA = new Table0063("TRA", "Trainer", "Trainer");

        /// <summary>
        /// Unknown
        /// </summary>
        public static readonly Table0063 UNK = new Table0063("UNK", "Unknown", "unbekannt");

        /// <summary>
        /// Ward of court
        /// </summary>
        public static readonly Table0063 WRD = new Table0063("WRD", "Ward of court", "Vormund");

        #endregion

        /// <summary>
        /// Three-letter code; this is what ToString returns and what callers place into outgoing
        /// text.
        /// </summary>
        public readonly string Value;

        public readonly string Description;

        /// <summary>
        /// Not consulted by GetTable0063, so a German word such as "Vater" finds nothing; several
        /// entries, e.g. MGR and TRA, carry the same text here as in Description.
        /// </summary>
        public readonly string GermanInterpretation;

        #region Constructor
        /// <summary>
        /// Public, so any caller can create further instances; each one is appended to List after
        /// the predefined entries, and because lookup stops at the first match, a later instance
        /// with a code already in use is never returned by GetTable0063.
        /// </summary>
        public Table0063(String value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;

            // Reference comparison, as Equals is not overridden; a new object cannot already be in
            // the list, so this test never skips the add.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }
        #endregion

        /// <summary>
        /// Null or empty input returns null at once; any other input either returns the first
        /// matching entry or null when neither code nor description matches.
        /// </summary>
        public static Table0063 GetTable0063(string matchname)
        {
            if (String.IsNullOrEmpty(matchname))
            {
                return null;
            }
            // Matching is whole-string equality, not prefix matching: "Other" returns OTH and not
            // OAD ("Other adult"), "sis" returns SIS, and "Sib" returns null rather than SIB
            // because the comparison needs the full code "SIB".
            return List
                .Where(item => item != null)
                .Where(item =>
                    String.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                    String.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)
                )
                .FirstOrDefault();
        }

        /// <summary>
        /// Returns the code only, so string concatenation or formatting of an entry yields, e.g.,
        /// "FTH".
        /// </summary>
        public override String ToString()
        {
            return Value;
        }

    }
}
