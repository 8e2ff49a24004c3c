/*
 * Holds a fixed set of code entries, each with a Value code, an English Description and a German
 * text, and turns text back into an entry. The constructor builds every static entry below and
 * appends the new instance to the shared List, so once the class is initialized the List holds the
 * entries in declaration order. GetTable0292 searches that List for the first entry whose Value or
 * Description equals the given text, ignoring case. ToString returns the Value, so an entry
 * written into a string yields its code.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

/// <summary>
/// Each static field below holds one shared instance. The class declares no Equals or GetHashCode
/// override, so two instances compare equal only when they are the same object.
/// </summary>
public class Table0292
{
    /// <summary>
    /// The constructor fills this shared registry, so it must stay declared above the entry fields.
    /// Static initializers run in text order, and an entry created before this list existed would
    /// make the constructor's List.Contains call throw a NullReferenceException. The list is public
    /// and mutable, so anything added or removed at run time changes what GetTable0292 can find.
    /// </summary>
    public static readonly List<Table0292> List = [];
    /// <summary>
    /// GetTable0292 matches this code and ToString returns it. It is compared as a whole string, so
    /// "01" and "1" are different codes.
    /// </summary>
    public readonly string Value;
    /// <summary>
    /// English text that GetTable0292 also matches against, ignoring case but not whitespace or
    /// punctuation.
    /// </summary>
    public readonly string Description;
    /// <summary>
    /// German text kept only for display, since GetTable0292 never searches it.
    /// </summary>
    public readonly string GermanInterpretation;

    /// <summary>
    /// Stores the three texts unchanged, with no null or empty check, and registers the instance in
    /// List. Every call adds one more entry that later lookups can return, including a call made
    /// from outside this class.
    /// </summary>
    public Table0292(string value, string description, string germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;

        // Contains uses default reference equality here, and a newly constructed object is not yet
        // in the list, so the add always happens. The check does not stop two entries from sharing
        // a Value.
        if (!List.Contains(this))
        {
            List.Add(this);
        }
    }

    /// <summary>
    /// Returns the first registered entry whose Value or Description equals matchname under
    /// OrdinalIgnoreCase, or null if none does. Reading the static List field runs the static
    /// initializers first, so every entry below is present when the search starts. The search is a
    /// linear scan in declaration order, so when two entries share a text the earlier field wins.
    /// </summary>
    public static Table0292 GetTable0292(string matchname)
    {
        // Null or empty input returns null without scanning. Whitespace-only text passes this
        // check and then simply finds no entry.
        if (string.IsNullOrEmpty(matchname)) return null;
        // For example, "dtap" matches VA20 through its Description "DTaP", and "20" matches VA20
        // through its Value. "Td (adult)" matches both VA113 and VA09 but returns VA113, because
        // VA113 is declared first. Only Value and Description are tested, so a
        // GermanInterpretation text finds an entry only when it equals one of those two.
        return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
    }
    /// <summary>
    /// Entries are added to List in the order they appear. Reordering these fields changes which
    /// entry GetTable0292 returns when two entries share a Value or Description.
    /// </summary>
    public static readonly Table0292 VA54 = new Table0292("54", "adenovirus, type 4", "adenovirus, type 4"); // adenovirus, type 4
    public static readonly Table0292 VA55 = new Table0292("55", "adenovirus, type 7", "adenovirus, type 7"); // adenovirus, type 7
    /// <summary>
    /// The stored Description here ends in "NOS1", and description matching is exact apart from
    /// case. So "adenovirus, NOS" finds nothing, and only "82" or the full stored text returns this
    /// entry. The same holds for the other entries below whose stored Description differs from
    /// their trailing comment.
    /// </summary>
    public static readonly Table0292 VA82 = new Table0292("82", "adenovirus, NOS1", "adenovirus, NOS1"); // adenovirus, NOS
    public static readonly Table0292 VA24 = new Table0292("24", "anthrax", "anthrax"); // anthrax
    public static readonly Table0292 VA19 = new Table0292("19", "BCG", "BCG"); // BCG
    public static readonly Table0292 VA27 = new Table0292("27", "botulinum antitoxin", "botulinum antitoxin"); // botulinum antitoxin
    public static readonly Table0292 VA26 = new Table0292("26", "cholera", "cholera"); // cholera
    public static readonly Table0292 VA29 = new Table0292("29", "CMVIG", "CMVIG"); // CMVIG
    public static readonly Table0292 VA56 = new Table0292("56", "dengue fever", "dengue fever"); // dengue fever
    public static readonly Table0292 VA12 = new Table0292("12", "diphtheria antitoxin", "diphtheria antitoxin"); // diphtheria antitoxin
    public static readonly Table0292 VA28 = new Table0292("28", "DT (pediatric)", "DT (pediatric)"); // DT, pediatric
    public static readonly Table0292 VA20 = new Table0292("20", "DTaP", "DTaP"); // DTaP
    public static readonly Table0292 VA106 = new Table0292("106", "DTaP, 5 pertussis antigens6", "DTaP, 5 pertussis antigens6"); // DTaP, 5 pertussis antigens
    public static readonly Table0292 VA107 = new Table0292("107", "DTaP, NOS", "DTaP, NOS"); // DTaP, NOS
    public static readonly Table0292 VA110 = new Table0292("110", "DTaP-Hep B-IPV", "DTaP-Hep B-IPV"); // DTaP-Hep B-IPV
    public static readonly Table0292 VA50 = new Table0292("50", "DTaP-Hib", "DTaP-Hib"); // DTaP-Hib
    public static readonly Table0292 VA120 = new Table0292("120", "DTaP-Hib-IPV", "DTaP-Hib-IPV"); // DTaP-Hib-IPV
    /// <summary>
    /// Leading zeros are part of the Value, so "01" returns VA01 while "1" returns null. No numeric
    /// conversion takes place.
    /// </summary>
    public static readonly Table0292 VA01 = new Table0292("01", "DTP", "DTP"); // DTP
    public static readonly Table0292 VA22 = new Table0292("22", "DTP-Hib", "DTP-Hib"); // DTP-Hib
    public static readonly Table0292 VA102 = new Table0292("102", "DTP-Hib-Hep B", "DTP-Hib-Hep B"); // DTP-Hib-Hep B
    public static readonly Table0292 VA57 = new Table0292("57", "hantavirus", "hantavirus"); // hantavirus
    public static readonly Table0292 VA52 = new Table0292("52", "Hep A, adult", "Hep A, adult"); // Hep A, adult
    public static readonly Table0292 VA83 = new Table0292("83", "Hep A, ped/adol, 2 dose", "Hep A, ped/adol, 2 dose"); // Hep A, ped/adol, 2 dose
    public static readonly Table0292 VA84 = new Table0292("84", "Hep A, ped/adol, 3 dose", "Hep A, ped/adol, 3 dose"); // Hep A, ped/adol, 3 dose
    public static readonly Table0292 VA31 = new Table0292("31", "Hep A, pediatric, NOS", "Hep A, pediatric, NOS"); // Hep A, pediatric, NOS
    public static readonly Table0292 VA85 = new Table0292("85", "Hep A, NOS", "Hep A, NOS"); // Hep A, NOS
    public static readonly Table0292 VA104 = new Table0292("104", "Hep A-Hep B", "Hep A-Hep B"); // Hep A-Hep B
    public static readonly Table0292 VA30 = new Table0292("30", "HBIG", "HBIG"); // HBIG
    public static readonly Table0292 VA08 = new Table0292("08", "Hep B, adolescent or pediatric", "Hep B, adolescent or pediatric"); // Hep B, adolescent or pediatric
    public static readonly Table0292 VA42 = new Table0292("42", "Hep B, adolescent/high risk infant2", "Hep B, adolescent/high risk infant2"); // Hep B, adolescent/high risk infant
    public static readonly Table0292 VA43 = new Table0292("43", "Hep B, adult4", "Hep B, adult4"); // Hep B, adult
    public static readonly Table0292 VA44 = new Table0292("44", "Hep B, dialysis", "Hep B, dialysis"); // Hep B, dialysis
    public static readonly Table0292 VA45 = new Table0292("45", "Hep B, NOS", "Hep B, NOS"); // Hep B, NOS
    public static readonly Table0292 VA58 = new Table0292("58", "Hep C", "Hep C"); // Hep C
    public static readonly Table0292 VA59 = new Table0292("59", "Hep E", "Hep E"); // Hep E
    public static readonly Table0292 VA60 = new Table0292("60", "herpes simplex 2", "herpes simplex 2"); // herpes simplex 2
    public static readonly Table0292 VA46 = new Table0292("46", "Hib (PRP-D)", "Hib (PRP-D)"); // Hib (PRP-D)
    public static readonly Table0292 VA47 = new Table0292("47", "Hib (HbOC)", "Hib (HbOC)"); // Hib (HbOC)
    public static readonly Table0292 VA48 = new Table0292("48", "Hib (PRP-T)", "Hib (PRP-T)"); // Hib (PRP-T)
    public static readonly Table0292 VA49 = new Table0292("49", "Hib (PRP-OMP)", "Hib (PRP-OMP)"); // Hib (PRP-OMP)
    public static readonly Table0292 VA17 = new Table0292("17", "Hib, NOS", "Hib, NOS"); // Hib, NOS
    public static readonly Table0292 VA51 = new Table0292("51", "Hib-Hep B", "Hib-Hep B"); // Hib-Hep B
    public static readonly Table0292 VA61 = new Table0292("61", "HIV", "HIV"); // HIV
    public static readonly Table0292 VA118 = new Table0292("118", "HPV, bivalent", "HPV, bivalent"); // HPV, bivalent
    public static readonly Table0292 VA62 = new Table0292("62", "HPV, quadrivalent", "HPV, quadrivalent"); // HPV, quadrivalent
    public static readonly Table0292 VA86 = new Table0292("86", "IG", "IG"); // IG
    public static readonly Table0292 VA87 = new Table0292("87", "IGIV", "IGIV"); // IGIV
    public static readonly Table0292 VA14 = new Table0292("14", "IG, NOS", "IG, NOS"); // IG, NOS
    public static readonly Table0292 VA111 = new Table0292("111", "influenza, live, intranasal", "influenza, live, intranasal"); // influenza, live, intranasal
    public static readonly Table0292 VA15 = new Table0292("15", "influenza, split (incl. purified surface antigen)", "influenza, split (incl. purified surface antigen)"); // influenza, split (incl. purified surface antigen)
    public static readonly Table0292 VA16 = new Table0292("16", "influenza, whole", "influenza, whole"); // influenza, whole
    public static readonly Table0292 VA88 = new Table0292("88", "influenza, NOS", "influenza, NOS"); // influenza, NOS
    public static readonly Table0292 VA10 = new Table0292("10", "IPV", "IPV"); // IPV
    public static readonly Table0292 VA02 = new Table0292("02", "OPV", "OPV"); // OPV
    public static readonly Table0292 VA89 = new Table0292("89", "polio, NOS", "polio, NOS"); // polio, NOS
    public static readonly Table0292 VA39 = new Table0292("39", "Japanese encephalitis", "Japanese encephalitis"); // Japanese encephalitis
    public static readonly Table0292 VA63 = new Table0292("63", "Junin virus", "Junin virus"); // Junin virus
    public static readonly Table0292 VA64 = new Table0292("64", "leishmaniasis", "leishmaniasis"); // leishmaniasis
    public static readonly Table0292 VA65 = new Table0292("65", "leprosy", "leprosy"); // leprosy
    public static readonly Table0292 VA66 = new Table0292("66", "Lyme disease", "Lyme disease"); // Lyme disease
    public static readonly Table0292 VA03 = new Table0292("03", "MMR", "MMR"); // MMR
    public static readonly Table0292 VA04 = new Table0292("04", "M/R", "M/R"); // M/R
    public static readonly Table0292 VA94 = new Table0292("94", "MMRV", "MMRV"); // MMRV
    public static readonly Table0292 VA67 = new Table0292("67", "malaria", "malaria"); // malaria
    public static readonly Table0292 VA05 = new Table0292("05", "measles", "measles"); // measles
    public static readonly Table0292 VA68 = new Table0292("68", "melanoma", "melanoma"); // melanoma
    public static readonly Table0292 VA32 = new Table0292("32", "meningococcal", "meningococcal"); // meningococcal
    public static readonly Table0292 VA103 = new Table0292("103", "meningococcal C conjugate", "meningococcal C conjugate"); // meningococcal C conjugate
    /// <summary>
    /// The commas belong to the Description, so a description lookup must give the whole text. A
    /// partial text such as "meningococcal A" matches nothing.
    /// </summary>
    public static readonly Table0292 VA114 = new Table0292("114", "meningococcal A,C,Y,W-135 diphtheria conjugate", "meningococcal A,C,Y,W-135 diphtheria conjugate"); // meningococcal A,C,Y,W-135 diphtheria conjugate
    public static readonly Table0292 VA108 = new Table0292("108", "meningococcal, NOS", "meningococcal, NOS"); // meningococcal, NOS
    public static readonly Table0292 VA07 = new Table0292("07", "mumps", "mumps"); // mumps
    public static readonly Table0292 VA69 = new Table0292("69", "parainfluenza-3", "parainfluenza-3"); // parainfluenza-3
    public static readonly Table0292 VA11 = new Table0292("11", "pertussis", "pertussis"); // pertussis
    public static readonly Table0292 VA23 = new Table0292("23", "plague", "plague"); // plague
    public static readonly Table0292 VA33 = new Table0292("33", "pneumococcal", "pneumococcal"); // pneumococcal
    public static readonly Table0292 VA100 = new Table0292("100", "pneumococcal conjugate", "pneumococcal conjugate"); // pneumococcal conjugate
    public static readonly Table0292 VA109 = new Table0292("109", "pneumococcal, NOS", "pneumococcal, NOS"); // pneumococcal, NOS
    public static readonly Table0292 VA70 = new Table0292("70", "Q fever", "Q fever"); // Q fever
    public static readonly Table0292 VA18 = new Table0292("18", "rabies, intramuscular injection", "rabies, intramuscular injection"); // rabies, intramuscular injection
    public static readonly Table0292 VA40 = new Table0292("40", "rabies, intradermal injection", "rabies, intradermal injection"); // rabies, intradermal injection
    public static readonly Table0292 VA90 = new Table0292("90", "rabies, NOS", "rabies, NOS"); // rabies, NOS
    public static readonly Table0292 VA72 = new Table0292("72", "rheumatic fever", "rheumatic fever"); // rheumatic fever
    public static readonly Table0292 VA73 = new Table0292("73", "Rift Valley fever", "Rift Valley fever"); // Rift Valley fever
    public static readonly Table0292 VA34 = new Table0292("34", "RIG", "RIG"); // RIG
    public static readonly Table0292 VA119 = new Table0292("119", "rotavirus, monovalent", "rotavirus, monovalent"); // rotavirus, monovalent
    public static readonly Table0292 VA122 = new Table0292("122", "rotavirus, NOS1", "rotavirus, NOS1"); // rotavirus, NOS
    public static readonly Table0292 VA116 = new Table0292("116", "rotavirus, pentavalent", "rotavirus, pentavalent"); // rotavirus, pentavalent
    public static readonly Table0292 VA74 = new Table0292("74", "rotavirus, tetravalent", "rotavirus, tetravalent"); // rotavirus, tetravalent
    public static readonly Table0292 VA71 = new Table0292("71", "RSV-IGIV", "RSV-IGIV"); // RSV-IGIV
    public static readonly Table0292 VA93 = new Table0292("93", "RSV-MAb", "RSV-MAb"); // RSV-MAb
    public static readonly Table0292 VA06 = new Table0292("06", "rubella", "rubella"); // rubella
    public static readonly Table0292 VA38 = new Table0292("38", "rubella/mumps", "rubella/mumps"); // rubella/mumps
    public static readonly Table0292 VA76 = new Table0292("76", "Staphylococcus bacterio lysate", "Staphylococcus bacterio lysate"); // Staphylococcus bacterio lysate
    /// <summary>
    /// VA113 and VA09 share the Description "Td (adult)". A lookup by that text always yields
    /// VA113, declared first, so VA09 can be reached only through its Value "09".
    /// </summary>
    public static readonly Table0292 VA113 = new Table0292("113", "Td (adult)", "Td (adult)"); // Td (adult)
    public static readonly Table0292 VA09 = new Table0292("09", "Td (adult)", "Td (adult)"); // Td (adult)
    public static readonly Table0292 VA115 = new Table0292("115", "Tdap", "Tdap"); // Tdap
    public static readonly Table0292 VA35 = new Table0292("35", "tetanus toxoid", "tetanus toxoid"); // tetanus toxoid
    public static readonly Table0292 VA112 = new Table0292("112", "tetanus toxoid, NOS", "tetanus toxoid, NOS"); // tetanus toxoid, NOS
    public static readonly Table0292 VA77 = new Table0292("77", "tick-borne encephalitis", "tick-borne encephalitis"); // tick-borne encephalitis
    public static readonly Table0292 VA13 = new Table0292("13", "TIG", "TIG"); // TIG
    public static readonly Table0292 VA95 = new Table0292("95", "TST-OT tine test", "TST-OT tine test"); // TST-OT tine test
    public static readonly Table0292 VA96 = new Table0292("96", "TST-PPD intradermal", "TST-PPD intradermal"); // TST-PPD intradermal
    public static readonly Table0292 VA97 = new Table0292("97", "TST-PPD tine test", "TST-PPD tine test"); // TST-PPD tine test
    public static readonly Table0292 VA98 = new Table0292("98", "TST, NOS", "TST, NOS"); // TST, NOS
    public static readonly Table0292 VA78 = new Table0292("78", "tularemia vaccine", "tularemia vaccine"); // tularemia vaccine
    public static readonly Table0292 VA91 = new Table0292("91", "typhoid, NOS", "typhoid, NOS"); // typhoid, NOS
    public static readonly Table0292 VA25 = new Table0292("25", "typhoid, oral", "typhoid, oral"); // typhoid, oral
    public static readonly Table0292 VA41 = new Table0292("41", "typhoid, parenteral", "typhoid, parenteral"); // typhoid, parenteral
    public static readonly Table0292 VA53 = new Table0292("53", "typhoid, parenteral, AKD (U.S. military)", "typhoid, parenteral, AKD (U.S. military)"); // typhoid, parenteral, AKD (U.S. military)
    public static readonly Table0292 VA101 = new Table0292("101", "typhoid, ViCPs", "typhoid, ViCPs"); // typhoid, ViCPs
    public static readonly Table0292 VA75 = new Table0292("75", "vaccinia (smallpox)", "vaccinia (smallpox)"); // vaccinia (smallpox)
    public static readonly Table0292 VA105 = new Table0292("105", "vaccinia (smallpox) diluted", "vaccinia (smallpox) diluted"); // vaccinia (smallpox) diluted
    public static readonly Table0292 VA79 = new Table0292("79", "vaccinia immune globulin", "vaccinia immune globulin"); // vaccinia immune globulin
    public static readonly Table0292 VA21 = new Table0292("21", "varicella", "varicella"); // varicella
    public static readonly Table0292 VA81 = new Table0292("81", "VEE, inactivated", "VEE, inactivated"); // VEE, inactivated
    public static readonly Table0292 VA80 = new Table0292("80", "VEE, live", "VEE, live"); // VEE, live
    public static readonly Table0292 VA92 = new Table0292("92", "VEE, NOS", "VEE, NOS"); // VEE, NOS
    public static readonly Table0292 VA36 = new Table0292("36", "VZIG", "VZIG"); // VZIG
    public static readonly Table0292 VA117 = new Table0292("117", "VZIG (IND)", "VZIG (IND)"); // VZIG (IND)
    public static readonly Table0292 VA37 = new Table0292("37", "yellow fever", "yellow fever"); // yellow fever
    public static readonly Table0292 VA121 = new Table0292("121", "zoster", "zoster"); // zoster
    /// <summary>
    /// The codes 998, 999 and 99 are distinct strings: "99" returns only VA99, and "0998" matches
    /// none of them.
    /// </summary>
    public static readonly Table0292 VA998 = new Table0292("998", "no vaccine administered5", "no vaccine administered5"); // no vaccine administered
    public static readonly Table0292 VA999 = new Table0292("999", "unknown", "unknown"); // unknown
    public static readonly Table0292 VA99 = new Table0292("99", "RESERVED - do not use3", "RESERVED - do not use3"); // RESERVED - do not use
    /// <summary>
    /// Returning Value lets an entry be placed into message text as its code. Neither the
    /// Description nor the German text is emitted.
    /// </summary>
    public override string ToString() { return Value; }
}
