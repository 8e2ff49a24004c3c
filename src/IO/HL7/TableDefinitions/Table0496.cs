/*
 * Defines a fixed set of coded entries as static readonly fields, each holding a Value code, an
 * English Description and a GermanInterpretation text. Each constructor call appends the new
 * instance to the shared static List, so once the type is initialized the list holds the entries
 * in declaration order. GetTable0496 searches that list for the first entry whose Value or
 * Description equals the given text, ignoring case. ToString yields the Value, so an entry prints
 * as its code. In this table the GermanInterpretation text repeats the Description for every
 * entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// Equals and GetHashCode are not overridden, so two instances with the same three texts remain
    /// distinct objects for List.Contains, dictionary keys and == comparisons.
    /// </summary>
    public class Table0496
    {
        /// <summary>
        /// Runs once for each static entry below during type initialization. Any other code that
        /// constructs an instance also grows the shared List for the rest of the process, because
        /// nothing here ever removes items.
        /// </summary>
        public Table0496(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;

            // Contains uses the default reference equality, so a freshly built instance is never
            // found and is always appended. Constructing a second entry with Value "004" therefore
            // adds another item, and GetTable0496 keeps returning whichever of the two comes
            // first.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        /// <summary>
        /// This is the code that GetTable0496 compares and ToString returns. The entries here use
        /// three zero-padded digits, so "4" finds nothing while "004" finds CT004.
        /// </summary>
        public readonly string Value;
        /// <summary>
        /// GetTable0496 also searches this text, but only as a whole string: "Abortion" finds
        /// CT004, while CT005 needs "Abortion/Laminaria", and a fragment of a description never
        /// matches.
        /// </summary>
        public readonly string Description;
        /// <summary>
        /// GetTable0496 never consults this text, so a lookup cannot reach an entry through it; in
        /// this table it repeats Description for each entry.
        /// </summary>
        public readonly string GermanInterpretation;

        /// <summary>
        /// This must stay declared above the entries. Static field initializers run in textual
        /// order, so List is already an empty list when CT001's constructor calls List.Contains;
        /// moved below them, it would still be null at that point and type initialization would
        /// fail. The readonly modifier fixes only the reference, and any code can still change the
        /// contents.
        /// </summary>
        public static readonly List<Table0496> List = [];

        /// <summary>
        /// Scans List linearly in insertion order, which for the built-in entries is declaration
        /// order. Null or empty input returns null at once; otherwise the first entry whose Value
        /// or Description equals matchname under ordinal, case-insensitive comparison wins, and no
        /// match also gives null. For example, "ABORTION" returns CT004, while " 004" with a
        /// leading space returns null because nothing is trimmed.
        /// </summary>
        public static Table0496 GetTable0496(string matchname)
        {
            // Null and "" both mean no code was given, so the caller gets null instead of an
            // exception from the comparison.
            if (string.IsNullOrEmpty(matchname))
                return null;

            // Reading List triggers type initialization first, so all static entries are
            // registered before the scan starts. The null filter matters only if null has been
            // added to List from outside, since the constructor only ever adds the instance being
            // built.
            return List
                .Where(item => item != null)
                .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault();
        }

        /// <summary>
        /// An entry writes out as its code: CT004 formats as "004" in string interpolation, which
        /// is the form GetTable0496 accepts back.
        /// </summary>
        public override string ToString() => Value;

        /// <summary>
        /// Both "001" and the full Description resolve here, but only as whole strings, so a caller
        /// holding just "Release of Information" gets null.
        /// </summary>
        public static readonly Table0496 CT001 = new Table0496(
            "001",
            "Release of Information/MR / Authorization to Disclosure Protected Health Information",
            "Release of Information/MR / Authorization to Disclosure Protected Health Information");

        /// <summary>
        /// The parentheses are part of the Description, so "Medical Procedure" without "(invasive)"
        /// does not match this entry.
        /// </summary>
        public static readonly Table0496 CT002 = new Table0496(
            "002",
            "Medical Procedure (invasive)",
            "Medical Procedure (invasive)");

        public static readonly Table0496 CT003 = new Table0496(
            "003",
            "Acknowledge Receipt of Privacy Notice",
            "Acknowledge Receipt of Privacy Notice");

        public static readonly Table0496 CT004 = new Table0496(
            "004",
            "Abortion",
            "Abortion");

        public static readonly Table0496 CT005 = new Table0496(
            "005",
            "Abortion/Laminaria",
            "Abortion/Laminaria");

        public static readonly Table0496 CT006 = new Table0496(
            "006",
            "Accutane - Information",
            "Accutane - Information");

        public static readonly Table0496 CT007 = new Table0496(
            "007",
            "Accutane - Woman",
            "Accutane - Woman");

        public static readonly Table0496 CT008 = new Table0496(
            "008",
            "Advanced Beneficiary Notice",
            "Advanced Beneficiary Notice");

        /// <summary>
        /// A lookup by "AFP" alone returns null; only "009" or the complete text including the
        /// parenthesized expansion reaches this entry.
        /// </summary>
        public static readonly Table0496 CT009 = new Table0496(
            "009",
            "AFP (Alpha Fetoprotein) Screening",
            "AFP (Alpha Fetoprotein) Screening");

        public static readonly Table0496 CT010 = new Table0496(
            "010",
            "Amniocentesis (consent & refusal)",
            "Amniocentesis (consent & refusal)");

        /// <summary>
        /// Looking up "organ donation" returns CT091, not this entry, because the match compares
        /// whole Description strings and this one carries the phrase only in parentheses.
        /// </summary>
        public static readonly Table0496 CT011 = new Table0496(
            "011",
            "Anatomical Gift (organ donation)",
            "Anatomical Gift (organ donation)");

        public static readonly Table0496 CT012 = new Table0496(
            "012",
            "Anesthesia - Complications",
            "Anesthesia - Complications");

        public static readonly Table0496 CT013 = new Table0496(
            "013",
            "Anesthesia - Questionnaire",
            "Anesthesia - Questionnaire");

        public static readonly Table0496 CT014 = new Table0496(
            "014",
            "Angiogram",
            "Angiogram");

        public static readonly Table0496 CT015 = new Table0496(
            "015",
            "Angioplasty",
            "Angioplasty");

        public static readonly Table0496 CT016 = new Table0496(
            "016",
            "Anticancer Drugs",
            "Anticancer Drugs");

        public static readonly Table0496 CT017 = new Table0496(
            "017",
            "Antipsychotic Medications",
            "Antipsychotic Medications");

        public static readonly Table0496 CT018 = new Table0496(
            "018",
            "Arthrogram",
            "Arthrogram");

        public static readonly Table0496 CT019 = new Table0496(
            "019",
            "Autopsy",
            "Autopsy");

        public static readonly Table0496 CT020 = new Table0496(
            "020",
            "AZT Therapy",
            "AZT Therapy");

        public static readonly Table0496 CT021 = new Table0496(
            "021",
            "Biliary Drainage",
            "Biliary Drainage");

        public static readonly Table0496 CT022 = new Table0496(
            "022",
            "Biliary Stone Extraction",
            "Biliary Stone Extraction");

        /// <summary>
        /// GetTable0496 returns the first whole-string match, so "biopsy" ends here. The longer
        /// biopsy descriptions, such as CT048, CT075, CT085 and CT086, are reached only by their
        /// own full text or code.
        /// </summary>
        public static readonly Table0496 CT023 = new Table0496(
            "023",
            "Biopsy",
            "Biopsy");

        public static readonly Table0496 CT024 = new Table0496(
            "024",
            "Bleeding Time Test",
            "Bleeding Time Test");

        public static readonly Table0496 CT025 = new Table0496(
            "025",
            "Bronchogram",
            "Bronchogram");

        public static readonly Table0496 CT026 = new Table0496(
            "026",
            "Cardiac Catheterization",
            "Cardiac Catheterization");

        public static readonly Table0496 CT027 = new Table0496(
            "027",
            "Coronary Angiography",
            "Coronary Angiography");

        /// <summary>
        /// The Description begins with two literal double-quote characters around a space, so a
        /// lookup by description must include those quotes; "028" is the simpler way to reach this
        /// entry.
        /// </summary>
        public static readonly Table0496 CT028 = new Table0496(
            "028",
            "\" \" w/o Surgery Capability",
            "\" \" w/o Surgery Capability");

        public static readonly Table0496 CT029 = new Table0496(
            "029",
            "Cataract Op/Implant of FDA Aprvd Lens",
            "Cataract Op/Implant of FDA Aprvd Lens");

        public static readonly Table0496 CT030 = new Table0496(
            "030",
            "Cataract Op/Implant of Investigational Lens",
            "Cataract Op/Implant of Investigational Lens");

        public static readonly Table0496 CT031 = new Table0496(
            "031",
            "Cataract Surgery",
            "Cataract Surgery");

        public static readonly Table0496 CT032 = new Table0496(
            "032",
            "Cholera Immunization",
            "Cholera Immunization");

        public static readonly Table0496 CT033 = new Table0496(
            "033",
            "Cholesterol Screening",
            "Cholesterol Screening");

        public static readonly Table0496 CT034 = new Table0496(
            "034",
            "Circumcision - Newborn",
            "Circumcision - Newborn");

        public static readonly Table0496 CT035 = new Table0496(
            "035",
            "Colonoscopy",
            "Colonoscopy");

        public static readonly Table0496 CT036 = new Table0496(
            "036",
            "Contact Lenses",
            "Contact Lenses");

        /// <summary>
        /// The ampersand is stored as is, so "CT Scan - Cervical and Lumbar" does not match this
        /// entry.
        /// </summary>
        public static readonly Table0496 CT037 = new Table0496(
            "037",
            "CT Scan - Cervical & Lumbar",
            "CT Scan - Cervical & Lumbar");

        public static readonly Table0496 CT038 = new Table0496(
            "038",
            "CT Scan w/ IV Contrast Media into Vein",
            "CT Scan w/ IV Contrast Media into Vein");

        public static readonly Table0496 CT039 = new Table0496(
            "039",
            "CVS (Chorionic Villus) Sampling",
            "CVS (Chorionic Villus) Sampling");

        public static readonly Table0496 CT040 = new Table0496(
            "040",
            "Cystospy",
            "Cystospy");


        public static readonly Table0496 CT041 = new Table0496(
            "041",
            "Disclosure of Protected Health Information to Family/Friends",
            "Disclosure of Protected Health Information to Family/Friends");

        public static readonly Table0496 CT042 = new Table0496(
            "042",
            "D & C and Conization",
            "D & C and Conization");

        public static readonly Table0496 CT043 = new Table0496(
            "043",
            "Dacryocystogram",
            "Dacryocystogram");

        public static readonly Table0496 CT044 = new Table0496(
            "044",
            "Diagnostic Isotope",
            "Diagnostic Isotope");

        public static readonly Table0496 CT045 = new Table0496(
            "045",
            "Drainage of an Abscess",
            "Drainage of an Abscess");

        public static readonly Table0496 CT046 = new Table0496(
            "046",
            "Drug Screening",
            "Drug Screening");

        public static readonly Table0496 CT047 = new Table0496(
            "047",
            "Electronic Monitoring of Labor - Refusal",
            "Electronic Monitoring of Labor - Refusal");

        public static readonly Table0496 CT048 = new Table0496(
            "048",
            "Endometrial Biopsy",
            "Endometrial Biopsy");

        public static readonly Table0496 CT049 = new Table0496(
            "049",
            "Endoscopy/Sclerosis of Esophageal Varices",
            "Endoscopy/Sclerosis of Esophageal Varices");

        /// <summary>
        /// Only the abbreviation is stored, so "ercp" matches by Description regardless of case,
        /// and no spelled-out form is recognized.
        /// </summary>
        public static readonly Table0496 CT050 = new Table0496(
            "050",
            "ERCP",
            "ERCP");

        public static readonly Table0496 CT051 = new Table0496(
            "051",
            "Exposure to reportable Communicable Disease",
            "Exposure to reportable Communicable Disease");

        public static readonly Table0496 CT052 = new Table0496(
            "052",
            "External Version",
            "External Version");

        public static readonly Table0496 CT053 = new Table0496(
            "053",
            "Fluorescein Angioscopy",
            "Fluorescein Angioscopy");

        public static readonly Table0496 CT054 = new Table0496(
            "054",
            "Hepatitis B - Consent/Declination",
            "Hepatitis B - Consent/Declination");

        public static readonly Table0496 CT055 = new Table0496(
            "055",
            "Herniogram",
            "Herniogram");

        /// <summary>
        /// CT056 to CT058 share the prefix "HIV Test - ", and the prefix alone matches none of
        /// them.
        /// </summary>
        public static readonly Table0496 CT056 = new Table0496(
            "056",
            "HIV Test - Consent Refusal",
            "HIV Test - Consent Refusal");

        public static readonly Table0496 CT057 = new Table0496(
            "057",
            "HIV Test - Disclosure",
            "HIV Test - Disclosure");

        public static readonly Table0496 CT058 = new Table0496(
            "058",
            "HIV Test - Prenatal",
            "HIV Test - Prenatal");

        public static readonly Table0496 CT059 = new Table0496(
            "059",
            "Home IV Treatment Program",
            "Home IV Treatment Program");

        public static readonly Table0496 CT060 = new Table0496(
            "060",
            "Home Parenteral Treatment Program",
            "Home Parenteral Treatment Program");

        public static readonly Table0496 CT061 = new Table0496(
            "061",
            "Hysterectomy",
            "Hysterectomy");

        public static readonly Table0496 CT062 = new Table0496(
            "062",
            "Hysterosalpingogram",
            "Hysterosalpingogram");

        public static readonly Table0496 CT063 = new Table0496(
            "063",
            "Injection Slip/ Consent",
            "Injection Slip/ Consent");

        public static readonly Table0496 CT064 = new Table0496(
            "064",
            "Intrauterine Device",
            "Intrauterine Device");

        public static readonly Table0496 CT065 = new Table0496(
            "065",
            "Intrauterine Device/Sterilization",
            "Intrauterine Device/Sterilization");

        public static readonly Table0496 CT066 = new Table0496(
            "066",
            "Intravascular Infusion of Streptokinase/Urokinase",
            "Intravascular Infusion of Streptokinase/Urokinase");

        public static readonly Table0496 CT067 = new Table0496(
            "067",
            "Intravenous Cholangiogram",
            "Intravenous Cholangiogram");

        public static readonly Table0496 CT068 = new Table0496(
            "068",
            "Intravenous Digital Angiography",
            "Intravenous Digital Angiography");

        public static readonly Table0496 CT069 = new Table0496(
            "069",
            "Iodine Administration",
            "Iodine Administration");

        /// <summary>
        /// Both keys are short here, Value "070" and Description "ISG", and either one in any
        /// letter case selects this entry.
        /// </summary>
        public static readonly Table0496 CT070 = new Table0496(
            "070",
            "ISG",
            "ISG");

        public static readonly Table0496 CT071 = new Table0496(
            "071",
            "IVP",
            "IVP");

        public static readonly Table0496 CT072 = new Table0496(
            "072",
            "Laser Photocoagulation",
            "Laser Photocoagulation");

        /// <summary>
        /// The text is stored with a lowercase "treatment", but "Laser Treatment" still matches
        /// because the comparison ignores case; CT072 is a separate entry with its own text.
        /// </summary>
        public static readonly Table0496 CT073 = new Table0496(
            "073",
            "Laser treatment",
            "Laser treatment");

        public static readonly Table0496 CT074 = new Table0496(
            "074",
            "Lithium Carbonate",
            "Lithium Carbonate");

        public static readonly Table0496 CT075 = new Table0496(
            "075",
            "Liver Biopsy",
            "Liver Biopsy");

        public static readonly Table0496 CT076 = new Table0496(
            "076",
            "Lumbar Puncture",
            "Lumbar Puncture");

        public static readonly Table0496 CT077 = new Table0496(
            "077",
            "Lymphangiogram",
            "Lymphangiogram");

        public static readonly Table0496 CT078 = new Table0496(
            "078",
            "MAO Inhibitors",
            "MAO Inhibitors");

        public static readonly Table0496 CT079 = new Table0496(
            "079",
            "Med, Psych, and/or Drug/Alcohol",
            "Med, Psych, and/or Drug/Alcohol");

        public static readonly Table0496 CT080 = new Table0496(
            "080",
            "Medical Treatment - Refusal",
            "Medical Treatment - Refusal");

        public static readonly Table0496 CT081 = new Table0496(
            "081",
            "Morning-after Pill",
            "Morning-after Pill");

        /// <summary>
        /// The adult and pediatric MRI entries differ only after the dash, so "MRI" by itself
        /// matches neither.
        /// </summary>
        public static readonly Table0496 CT082 = new Table0496(
            "082",
            "MRI - Adult",
            "MRI - Adult");

        public static readonly Table0496 CT083 = new Table0496(
            "083",
            "MRI - Pediatric",
            "MRI - Pediatric");

        public static readonly Table0496 CT084 = new Table0496(
            "084",
            "Myelogram",
            "Myelogram");

        public static readonly Table0496 CT085 = new Table0496(
            "085",
            "Needle Biopsy",
            "Needle Biopsy");

        public static readonly Table0496 CT086 = new Table0496(
            "086",
            "Needle Biopsy of Lung",
            "Needle Biopsy of Lung");

        public static readonly Table0496 CT087 = new Table0496(
            "087",
            "Newborn Treatment and Release",
            "Newborn Treatment and Release");

        public static readonly Table0496 CT088 = new Table0496(
            "088",
            "Norplant Subdermal Birth Control Implant",
            "Norplant Subdermal Birth Control Implant");

        public static readonly Table0496 CT089 = new Table0496(
            "089",
            "Operations, Anesthesia, Transfusions",
            "Operations, Anesthesia, Transfusions");

        public static readonly Table0496 CT090 = new Table0496(
            "090",
            "Oral Contraceptives",
            "Oral Contraceptives");

        /// <summary>
        /// A whole-string match on "Organ Donation" lands here rather than on CT011, whose
        /// description contains the phrase only in parentheses.
        /// </summary>
        public static readonly Table0496 CT091 = new Table0496(
            "091",
            "Organ Donation",
            "Organ Donation");

        public static readonly Table0496 CT092 = new Table0496(
            "092",
            "Patient Permits, Consents",
            "Patient Permits, Consents");

        public static readonly Table0496 CT093 = new Table0496(
            "093",
            "Patient Treatment Permit, Release & Admission",
            "Patient Treatment Permit, Release & Admission");

        public static readonly Table0496 CT094 = new Table0496(
            "094",
            "Penile Injections",
            "Penile Injections");

        public static readonly Table0496 CT095 = new Table0496(
            "095",
            "Percutaneous Nephrostomy",
            "Percutaneous Nephrostomy");

        public static readonly Table0496 CT096 = new Table0496(
            "096",
            "Percutaneous Transhepatic Cholangiogram",
            "Percutaneous Transhepatic Cholangiogram");

        public static readonly Table0496 CT097 = new Table0496(
            "097",
            "Photographs",
            "Photographs");

        public static readonly Table0496 CT098 = new Table0496(
            "098",
            "Photographs - Employee",
            "Photographs - Employee");

        public static readonly Table0496 CT099 = new Table0496(
            "099",
            "Photographs - Medical Research",
            "Photographs - Medical Research");

        /// <summary>
        /// The integer 100 formatted without padding happens to equal this Value, whereas 99
        /// formatted the same way gives "99" and misses CT099, which needs "099".
        /// </summary>
        public static readonly Table0496 CT100 = new Table0496(
            "100",
            "Photographs - news Media",
            "Photographs - news Media");

        public static readonly Table0496 CT101 = new Table0496(
            "101",
            "Psychiatric Admission - Next of Kin",
            "Psychiatric Admission - Next of Kin");

        public static readonly Table0496 CT102 = new Table0496(
            "102",
            "Psychiatric Information During Hospital Stay",
            "Psychiatric Information During Hospital Stay");

        public static readonly Table0496 CT103 = new Table0496(
            "103",
            "Public Release of Information",
            "Public Release of Information");

        public static readonly Table0496 CT104 = new Table0496(
            "104",
            "Radiologic Procedure",
            "Radiologic Procedure");

        public static readonly Table0496 CT105 = new Table0496(
            "105",
            "Refusal of Treatment",
            "Refusal of Treatment");

        public static readonly Table0496 CT106 = new Table0496(
            "106",
            "Release of Body",
            "Release of Body");

        public static readonly Table0496 CT107 = new Table0496(
            "107",
            "Release of Limb",
            "Release of Limb");

        public static readonly Table0496 CT108 = new Table0496(
            "108",
            "Rh Immune Globulin",
            "Rh Immune Globulin");

        public static readonly Table0496 CT109 = new Table0496(
            "109",
            "Rights of Medical Research Participants",
            "Rights of Medical Research Participants");

        /// <summary>
        /// Along with CT001, this is one of the longest descriptions, and a text lookup needs every
        /// slash and word in it; passing "110" is the shorter way to select it.
        /// </summary>
        public static readonly Table0496 CT110 = new Table0496(
            "110",
            "Request to Restrict Access/Disclosure to Medical Record/Protected Health Information",
            "Request to Restrict Access/Disclosure to Medical Record/Protected Health Information");

        public static readonly Table0496 CT111 = new Table0496(
            "111",
            "Request for Remain Anonymous",
            "Request for Remain Anonymous");

        public static readonly Table0496 CT112 = new Table0496(
            "112",
            "Seat Belt Exemption",
            "Seat Belt Exemption");

        public static readonly Table0496 CT113 = new Table0496(
            "113",
            "Sialogram",
            "Sialogram");

        public static readonly Table0496 CT114 = new Table0496(
            "114",
            "Sigmoidoscopy",
            "Sigmoidoscopy");

        public static readonly Table0496 CT115 = new Table0496(
            "115",
            "Sterilization - Anesthesia & Medical Services",
            "Sterilization - Anesthesia & Medical Services");

        /// <summary>
        /// Unlike its neighbours, this Description has no space after the dash. Whitespace is
        /// compared exactly, so "Sterilization - Federally Funded" returns null.
        /// </summary>
        public static readonly Table0496 CT116 = new Table0496(
            "116",
            "Sterilization -Federally Funded",
            "Sterilization -Federally Funded");

        public static readonly Table0496 CT117 = new Table0496(
            "117",
            "Sterilization - Female",
            "Sterilization - Female");

        public static readonly Table0496 CT118 = new Table0496(
            "118",
            "Sterilization - Laparoscopy/Pomeroy",
            "Sterilization - Laparoscopy/Pomeroy");

        public static readonly Table0496 CT119 = new Table0496(
            "119",
            "Sterilization - Non-Federally Funded",
            "Sterilization - Non-Federally Funded");

        public static readonly Table0496 CT120 = new Table0496(
            "120",
            "Sterilization - Secondary",
            "Sterilization - Secondary");

        public static readonly Table0496 CT121 = new Table0496(
            "121",
            "Tranquilizers",
            "Tranquilizers");

        public static readonly Table0496 CT122 = new Table0496(
            "122",
            "Transfer - Acknowledgement",
            "Transfer - Acknowledgement");

        public static readonly Table0496 CT123 = new Table0496(
            "123",
            "Transfer - Authorization",
            "Transfer - Authorization");

        public static readonly Table0496 CT124 = new Table0496(
            "124",
            "Transfer Certification - Physician",
            "Transfer Certification - Physician");

        public static readonly Table0496 CT125 = new Table0496(
            "125",
            "Transfer/Discharge Request",
            "Transfer/Discharge Request");

        public static readonly Table0496 CT126 = new Table0496(
            "126",
            "Transfer for Non-Medical Reasons",
            "Transfer for Non-Medical Reasons");

        public static readonly Table0496 CT127 = new Table0496(
            "127",
            "Transfer - Interfaculty Neonatal",
            "Transfer - Interfaculty Neonatal");

        /// <summary>
        /// "transfer refusal" returns this entry only; CT129 starts with the same words but is
        /// reached only by its full text or "129".
        /// </summary>
        public static readonly Table0496 CT128 = new Table0496(
            "128",
            "Transfer Refusal",
            "Transfer Refusal");

        public static readonly Table0496 CT129 = new Table0496(
            "129",
            "Transfer Refusal of Further Treatment",
            "Transfer Refusal of Further Treatment");

        public static readonly Table0496 CT130 = new Table0496(
            "130",
            "Treadmill & EKG",
            "Treadmill & EKG");

        public static readonly Table0496 CT131 = new Table0496(
            "131",
            "Treadmill, Thallium-201",
            "Treadmill, Thallium-201");

        public static readonly Table0496 CT132 = new Table0496(
            "132",
            "Typhoid",
            "Typhoid");

        public static readonly Table0496 CT133 = new Table0496(
            "133",
            "Use of Investigational Device",
            "Use of Investigational Device");

        public static readonly Table0496 CT134 = new Table0496(
            "134",
            "Use of Investigational Drug",
            "Use of Investigational Drug");

        public static readonly Table0496 CT135 = new Table0496(
            "135",
            "Venogram",
            "Venogram");

        /// <summary>
        /// This is the last entry before CT1137. Because entries register in declaration order,
        /// CT1137 is the final item in List and GetTable0496 checks it last.
        /// </summary>
        public static readonly Table0496 CT136 = new Table0496(
            "136",
            "Videotape",
            "Videotape");

        /// <summary>
        /// The field name has four digits while its Value has three like the others. GetTable0496
        /// matches the exact string, so "137" finds this entry.
        /// </summary>
        public static readonly Table0496 CT1137 = new Table0496(
            "137",
            "Voiding Cystogram",
            "Voiding Cystogram");
    }
}
