/*
 * Defines a fixed set of named code entries, each holding a code string, a description and a
 * German-text field, and gathers them in a shared static list as they are built. Static fields
 * initialize in textual order, so the list is created first and each entry's constructor then
 * appends itself, leaving the list in declaration order. GetTable0717 searches that list by code
 * or description, ignoring case, and returns the shared instance. ToString turns an entry back
 * into its code. In every entry declared here all three strings are the same text, so matching by
 * code or by description gives the same result.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// Entries compare by reference because the class does not override Equals, so two objects with
    /// the same code are still different objects; GetTable0717 returns the declared instance itself
    /// rather than a copy.
    /// </summary>
    public class Table0717
    {
        /// <summary>
        /// The code string that ToString writes and that GetTable0717 compares first; it can
        /// contain '-', which the field names replace with '_'.
        /// </summary>
        public readonly string Value;

        /// <summary>
        /// Second match key for GetTable0717; in this table it always equals Value.
        /// </summary>
        public readonly string Description;

        /// <summary>
        /// Changing this text has no effect on lookup or ToString, which read only Value and
        /// Description.
        /// </summary>
        public readonly string GermanInterpretation;

        /// <summary>
        /// Must stay declared above the entries: static initializers run top to bottom, and if an
        /// entry ran first, the constructor would call Contains on a null list and the type
        /// initializer would fail. readonly only fixes the reference, so the list's contents can
        /// still be changed.
        /// </summary>
        public static readonly List<Table0717> List = new List<Table0717>();

        /// <summary>
        /// As the first declared entry it is List[0]; List follows declaration order, not
        /// alphabetical order.
        /// </summary>
        public static readonly Table0717 PersDEID = new Table0717("PersDEID", "PersDEID", "PersDEID");

        public static readonly Table0717 ALL = new Table0717("ALL", "ALL", "ALL");

        public static readonly Table0717 DEM = new Table0717("DEM", "DEM", "DEM");

        public static readonly Table0717 LOC = new Table0717("LOC", "LOC", "LOC");

        /// <summary>
        /// The field name uses '_' where the code has '-', so lookups must pass "PID-7" (any
        /// casing); "PID_7" matches nothing and returns null.
        /// </summary>
        public static readonly Table0717 PID_7 = new Table0717("PID-7", "PID-7", "PID-7");

        public static readonly Table0717 PID_17 = new Table0717("PID-17", "PID-17", "PID-17");

        public static readonly Table0717 HIV = new Table0717("HIV", "HIV", "HIV");

        public static readonly Table0717 STD = new Table0717("STD", "STD", "STD");

        public static readonly Table0717 PSY = new Table0717("PSY", "PSY", "PSY");

        public static readonly Table0717 DRG = new Table0717("DRG", "DRG", "DRG");

        public static readonly Table0717 SMD = new Table0717("SMD", "SMD", "SMD");

        public static readonly Table0717 NO = new Table0717("NO", "NO", "NO");

        public static readonly Table0717 OO = new Table0717("OO", "OO", "OO");

        public static readonly Table0717 OI = new Table0717("OI", "OI", "OI");

        public static readonly Table0717 JurisIP = new Table0717("JurisIP", "JurisIP", "JurisIP");

        public static readonly Table0717 JurisCUI = new Table0717("JurisCUI", "JurisCUI", "JurisCUI");

        public static readonly Table0717 JurisDEID = new Table0717("JurisDEID", "JurisDEID", "JurisDEID");

        public static readonly Table0717 JurisLDS = new Table0717("JurisLDS", "JurisLDS", "JurisLDS");

        public static readonly Table0717 JurisNSI = new Table0717("JurisNSI", "JurisNSI", "JurisNSI");

        public static readonly Table0717 JurisPI = new Table0717("JurisPI", "JurisPI", "JurisPI");

        public static readonly Table0717 JurisSP_CUI = new Table0717("JurisSP-CUI", "JurisSP-CUI", "JurisSP-CUI");

        public static readonly Table0717 JurisUUI = new Table0717("JurisUUI", "JurisUUI", "JurisUUI");

        public static readonly Table0717 OrgIP = new Table0717("OrgIP", "OrgIP", "OrgIP");

        public static readonly Table0717 OrgCUI = new Table0717("OrgCUI", "OrgCUI", "OrgCUI");

        public static readonly Table0717 OrgDEID = new Table0717("OrgDEID", "OrgDEID", "OrgDEID");

        public static readonly Table0717 OrgLDS = new Table0717("OrgLDS", "OrgLDS", "OrgLDS");

        public static readonly Table0717 OrgNSI = new Table0717("OrgNSI", "OrgNSI", "OrgNSI");

        public static readonly Table0717 OrgPI = new Table0717("OrgPI", "OrgPI", "OrgPI");

        public static readonly Table0717 OrgSP_CUI = new Table0717("OrgSP-CUI", "OrgSP-CUI", "OrgSP-CUI");

        public static readonly Table0717 OrgUUI = new Table0717("OrgUUI", "OrgUUI", "OrgUUI");

        public static readonly Table0717 PersIP = new Table0717("PersIP", "PersIP", "PersIP");

        public static readonly Table0717 PersNSI = new Table0717("PersNSI", "PersNSI", "PersNSI");

        public static readonly Table0717 PersLDS = new Table0717("PersLDS", "PersLDS", "PersLDS");

        public static readonly Table0717 PersPI = new Table0717("PersPI", "PersPI", "PersPI");

        public static readonly Table0717 GRANTORCHOICE = new Table0717("GRANTORCHOICE", "GRANTORCHOICE", "GRANTORCHOICE");

        public static readonly Table0717 IMPLIED = new Table0717("IMPLIED", "IMPLIED", "IMPLIED");

        /// <summary>
        /// Lookup compares whole strings, not prefixes: "implied" returns IMPLIED, and only
        /// "impliedd" in some casing reaches this entry.
        /// </summary>
        public static readonly Table0717 IMPLIEDD = new Table0717("IMPLIEDD", "IMPLIEDD", "IMPLIEDD");

        public static readonly Table0717 NOCONSENT = new Table0717("NOCONSENT", "NOCONSENT", "NOCONSENT");

        public static readonly Table0717 OPTIN = new Table0717("OPTIN", "OPTIN", "OPTIN");

        public static readonly Table0717 OPTINR = new Table0717("OPTINR", "OPTINR", "OPTINR");

        public static readonly Table0717 OPTOUT = new Table0717("OPTOUT", "OPTOUT", "OPTOUT");

        public static readonly Table0717 OPTOUTE = new Table0717("OPTOUTE", "OPTOUTE", "OPTOUTE");

        public static readonly Table0717 EMRGONLY = new Table0717("EMRGONLY", "EMRGONLY", "EMRGONLY");

        public static readonly Table0717 NOPP = new Table0717("NOPP", "NOPP", "NOPP");

        public static readonly Table0717 OOC = new Table0717("OOC", "OOC", "OOC");

        public static readonly Table0717 OOS = new Table0717("OOS", "OOS", "OOS");

        public static readonly Table0717 OIC = new Table0717("OIC", "OIC", "OIC");

        public static readonly Table0717 OIS = new Table0717("OIS", "OIS", "OIS");

        /// <summary>
        /// A C# identifier cannot start with a digit, so the field name moves the digits to the
        /// end; the code is "42CFRPart2CD", and that is the string GetTable0717 needs.
        /// </summary>
        public static readonly Table0717 CFR42Part2CD = new Table0717("42CFRPart2CD", "42CFRPart2CD", "42CFRPart2CD");

        public static readonly Table0717 HIPAAAuthCD = new Table0717("HIPAAAuthCD", "HIPAAAuthCD", "HIPAAAuthCD");

        public static readonly Table0717 HIPAAConsentCD = new Table0717("HIPAAConsentCD", "HIPAAConsentCD", "HIPAAConsentCD");

        public static readonly Table0717 HIPAAROACD = new Table0717("HIPAAROACD", "HIPAAROACD", "HIPAAROACD");

        public static readonly Table0717 HIPAAResearchAuthCD = new Table0717("HIPAAResearchAuthCD", "HIPAAResearchAuthCD", "HIPAAResearchAuthCD");

        public static readonly Table0717 CompoundResearchCD = new Table0717("CompoundResearchCD", "CompoundResearchCD", "CompoundResearchCD");

        public static readonly Table0717 MDHHS_5515 = new Table0717("MDHHS-5515", "MDHHS-5515", "MDHHS-5515");

        public static readonly Table0717 GDPRCD = new Table0717("GDPRCD", "GDPRCD", "GDPRCD");

        public static readonly Table0717 GDPRResearchCD = new Table0717("GDPRResearchCD", "GDPRResearchCD", "GDPRResearchCD");

        public static readonly Table0717 CFR42Part2 = new Table0717("42CFRPart2", "42CFRPart2", "42CFRPart2");

        public static readonly Table0717 COMMONRULE = new Table0717("COMMONRULE", "COMMONRULE", "COMMONRULE");

        public static readonly Table0717 HIPAANOPP = new Table0717("HIPAANOPP", "HIPAANOPP", "HIPAANOPP");

        public static readonly Table0717 HIPAAPsyNotes = new Table0717("HIPAAPsyNotes", "HIPAAPsyNotes", "HIPAAPsyNotes");

        public static readonly Table0717 HIPAASelfPay = new Table0717("HIPAASelfPay", "HIPAASelfPay", "HIPAASelfPay");

        public static readonly Table0717 Title38Section7332 = new Table0717("Title38Section7332", "Title38Section7332", "Title38Section7332");

        public static readonly Table0717 HIPAAConsent = new Table0717("HIPAAConsent", "HIPAAConsent", "HIPAAConsent");

        public static readonly Table0717 HIPAAAuth = new Table0717("HIPAAAuth", "HIPAAAuth", "HIPAAAuth");

        public static readonly Table0717 HIPAAROA = new Table0717("HIPAAROA", "HIPAAROA", "HIPAAROA");

        public static readonly Table0717 GDPRCONSENT = new Table0717("GDPRCONSENT", "GDPRCONSENT", "GDPRCONSENT");

        public static readonly Table0717 GDPRCONTRACT = new Table0717("GDPRCONTRACT", "GDPRCONTRACT", "GDPRCONTRACT");

        public static readonly Table0717 GDPRHLTHSOCSY = new Table0717("GDPRHLTHSOCSY", "GDPRHLTHSOCSY", "GDPRHLTHSOCSY");

        public static readonly Table0717 GDPRLEGALCLAIM = new Table0717("GDPRLEGALCLAIM", "GDPRLEGALCLAIM", "GDPRLEGALCLAIM");

        public static readonly Table0717 GDPRLEGALOBL = new Table0717("GDPRLEGALOBL", "GDPRLEGALOBL", "GDPRLEGALOBL");

        public static readonly Table0717 GDPRLEGITINTEREST = new Table0717("GDPRLEGITINTEREST", "GDPRLEGITINTEREST", "GDPRLEGITINTEREST");

        public static readonly Table0717 GDPRPUBLICHEALTH = new Table0717("GDPRPUBLICHEALTH", "GDPRPUBLICHEALTH", "GDPRPUBLICHEALTH");

        public static readonly Table0717 GDPRPUBLICINTEREST = new Table0717("GDPRPUBLICINTEREST", "GDPRPUBLICINTEREST", "GDPRPUBLICINTEREST");

        public static readonly Table0717 GDPRRESEARCH = new Table0717("GDPRRESEARCH", "GDPRRESEARCH", "GDPRRESEARCH");

        public static readonly Table0717 GDPRVITALINTEREST = new Table0717("GDPRVITALINTEREST", "GDPRVITALINTEREST", "GDPRVITALINTEREST");

        /// <summary>
        /// Public, so code outside the class can create entries too; each call appends the new
        /// object to the shared List.
        /// </summary>
        public Table0717(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            // Contains uses reference equality here, and a just-built object cannot already be in
            // the list, so this test never blocks the add. An entry with an existing code is
            // appended after the original, and GetTable0717 keeps returning the earlier one
            // because it takes the first match.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        /// <summary>
        /// Gives the code, not the description, so concatenating or interpolating an entry yields
        /// text such as "OPTIN".
        /// </summary>
        public override string ToString() => Value;

        /// <summary>
        /// Scans List linearly in declaration order and tests Value first, then Description, using
        /// ordinal comparison that ignores case. Input is not trimmed, so " OPTIN" with a leading
        /// space returns null.
        /// </summary>
        public static Table0717 GetTable0717(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }
            // Null elements are skipped before their fields are read, and FirstOrDefault yields
            // the first match or null. Example: "optout" equals OPTOUT's Value and returns that
            // instance, never OPTOUTE, because equality needs the full length.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

    }
}
