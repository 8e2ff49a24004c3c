/*
 * Holds a fixed table of specimen-source codes as static instances, each carrying a code, an
 * English description and a German text, and turns free text back into one of them. Every instance
 * registers itself in the shared static List from its constructor. List therefore holds the
 * declared entries in declaration order, followed by any instances other callers build later.
 * GetTable0487 searches that List twice, first on codes and then on descriptions, both ignoring
 * case, and returns the first hit or null. ToString gives back the bare code, which GetTable0487
 * resolves to the same declared entry.
 */
using System.Linq;
using System.Collections.Generic;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// Instances are compared by reference, because the class defines no Equals or == of its own.
    /// Each declared entry exists exactly once, so a lookup result can be tested with ==, and
    /// GetTable0487("bld") == Table0487.BLD is true. An instance built elsewhere with the code
    /// "BLD" is a different object, and that test would be false for it.
    /// </summary>
    public class Table0487
    {
        #region Static Properties

        /// <summary>
        /// This field must stay above the entry fields. Static field initializers run in textual
        /// order, and every entry constructor adds itself to List. If List were declared after the
        /// entries, it would still be null when the first entry is built, and the type initializer
        /// would fail with a NullReferenceException. The order of List follows the order of the
        /// declarations below, and lookups return the first code match, else the first description
        /// match, in that order.
        /// </summary>
        public static readonly List<Table0487> List = new List<Table0487>();

        #endregion


        #region Static Values

        /// <summary>
        /// ABS is the one entry here whose German text differs from its English one. The lookup
        /// never reads GermanInterpretation, so GetTable0487("Abszeß") returns null. "abs" finds
        /// ABS by code in the first pass, and "abscess" finds it by description in the second.
        /// </summary>
        public static readonly Table0487 ABS = new Table0487("ABS", "Abscess", "Abszeß");
        public static readonly Table0487 ACNE = new Table0487("ACNE", "Tissue, Acne", "Tissue, Acne");
        public static readonly Table0487 ACNFLD = new Table0487("ACNFLD", "Fluid, Acne", "Fluid, Acne");
        public static readonly Table0487 AIRS = new Table0487("AIRS", "Air Sample", "Air Sample");
        public static readonly Table0487 ALL = new Table0487("ALL", "Allograft", "Allograft");
        public static readonly Table0487 AMN = new Table0487("AMN", "Amniotic fluid", "Amniotic fluid");
        public static readonly Table0487 AMP = new Table0487("AMP", "Amputation", "Amputation");
        public static readonly Table0487 ANGI = new Table0487("ANGI", "Catheter Tip, Angio", "Catheter Tip, Angio");
        public static readonly Table0487 ARTC = new Table0487("ARTC", "Catheter Tip, Arterial", "Catheter Tip, Arterial");
        public static readonly Table0487 ASERU = new Table0487("ASERU", "Serum, Acute", "Serum, Acute");
        public static readonly Table0487 ASP = new Table0487("ASP", "Aspirate", "Aspirate");
        public static readonly Table0487 ATTE = new Table0487("ATTE", "Environment, Attest", "Environment, Attest");
        public static readonly Table0487 AUTOA = new Table0487("AUTOA", "Environmental, Autoclave Ampule", "Environmental, Autoclave Ampule");
        public static readonly Table0487 AUTOC = new Table0487("AUTOC", "Environmental, Autoclave Capsule", "Environmental, Autoclave Capsule");
        public static readonly Table0487 AUTP = new Table0487("AUTP", "Autopsy", "Autopsy");
        /// <summary>
        /// Description matching takes the whole text. "Blood bag" or "BLOOD BAG" returns BBL, but
        /// "Blood" returns null, since no code is BLOOD and no description is exactly that word.
        /// Nothing in the lookup matches by prefix or substring.
        /// </summary>
        public static readonly Table0487 BBL = new Table0487("BBL", "Blood bag", "Blood bag");
        public static readonly Table0487 BCYST = new Table0487("BCYST", "Cyst, Baker's", "Cyst, Baker's");
        public static readonly Table0487 BDY = new Table0487("BDY", "Whole body", "Whole body");
        public static readonly Table0487 BIFL = new Table0487("BIFL", "Bile Fluid", "Bile Fluid");
        public static readonly Table0487 BITE = new Table0487("BITE", "Bite", "Bite");
        /// <summary>
        /// Codes are matched whole, so "BLD" finds BLD and never BLDA, BLDCO or BLDV declared after
        /// it, and "BL" finds nothing. "whole blood" returns BLD by description, while "Blood,
        /// Whole" returns WB further down, because the two texts differ.
        /// </summary>
        public static readonly Table0487 BLD = new Table0487("BLD", "Whole blood", "Whole blood");
        public static readonly Table0487 BLDA = new Table0487("BLDA", "Blood arterial", "Blood arterial");
        public static readonly Table0487 BLDCO = new Table0487("BLDCO", "Cord blood", "Cord blood");
        public static readonly Table0487 BLDV = new Table0487("BLDV", "Blood venous", "Blood venous");
        public static readonly Table0487 BLEB = new Table0487("BLEB", "Bleb", "Bleb");
        public static readonly Table0487 BLIST = new Table0487("BLIST", "Blister", "Blister");
        public static readonly Table0487 BOIL = new Table0487("BOIL", "Boil", "Boil");
        /// <summary>
        /// BON is declared before BONE with the same description, so "Bone" returns BON. A code
        /// match comes first, so GetTable0487("BONE") returns BONE and "bon" returns BON.
        /// </summary>
        public static readonly Table0487 BON = new Table0487("BON", "Bone", "Bone");
        public static readonly Table0487 BONE = new Table0487("BONE", "Bone", "Bone");
        public static readonly Table0487 BOWL = new Table0487("BOWL", "Bowel contents", "Bowel contents");
        public static readonly Table0487 BPH = new Table0487("BPH", "Basophils", "Basophils");
        public static readonly Table0487 BPU = new Table0487("BPU", "Blood product unit", "Blood product unit");
        public static readonly Table0487 BRN = new Table0487("BRN", "Burn", "Burn");
        public static readonly Table0487 BRSH = new Table0487("BRSH", "Brush", "Brush");
        /// <summary>
        /// To match this entry by description, the input must hold the whole text, parentheses
        /// included, apart from letter case. "Breath" alone returns null, and "brth" returns BRTH
        /// by code.
        /// </summary>
        public static readonly Table0487 BRTH = new Table0487("BRTH", "Breath (use EXHLD)", "Breath (use EXHLD)");
        public static readonly Table0487 BRUS = new Table0487("BRUS", "Brushing", "Brushing");
        public static readonly Table0487 BUB = new Table0487("BUB", "Bubo", "Bubo");
        public static readonly Table0487 BULLA = new Table0487("BULLA", "Bulla/Bullae", "Bulla/Bullae");
        /// <summary>
        /// Two-letter codes match like the rest, so "bx" returns BX. The description "Biopsy" also
        /// returns BX in the second pass, as no code spells that word. "Biopsy, Skin" needs its
        /// full text to reach SKBP.
        /// </summary>
        public static readonly Table0487 BX = new Table0487("BX", "Biopsy", "Biopsy");
        /// <summary>
        /// The description contains "(=Stone)", but matching is on the whole text, so "Stone" never
        /// reaches CALC. It equals the code of STONE below and returns that entry in the first
        /// pass. Only "calc" or "Calculus (=Stone)" return CALC.
        /// </summary>
        public static readonly Table0487 CALC = new Table0487("CALC", "Calculus (=Stone)", "Calculus (=Stone)");
        public static readonly Table0487 CARBU = new Table0487("CARBU", "Carbuncle", "Carbuncle");
        /// <summary>
        /// "cat" returns CAT by code, and "Catheter" returns it by description. "Catheter tip"
        /// returns CTP instead, and "Catheter Tip, IV" returns IVCAT, each because the whole text
        /// must be equal.
        /// </summary>
        public static readonly Table0487 CAT = new Table0487("CAT", "Catheter", "Catheter");
        public static readonly Table0487 CBITE = new Table0487("CBITE", "Bite, Cat", "Bite, Cat");
        public static readonly Table0487 CDM = new Table0487("CDM", "Cardiac muscle", "Cardiac muscle");
        public static readonly Table0487 CLIPP = new Table0487("CLIPP", "Clippings", "Clippings");
        public static readonly Table0487 CNJT = new Table0487("CNJT", "Conjunctiva", "Conjunctiva");
        public static readonly Table0487 CNL = new Table0487("CNL", "Cannula", "Cannula");
        public static readonly Table0487 COL = new Table0487("COL", "Colostrum", "Colostrum");
        public static readonly Table0487 CONE = new Table0487("CONE", "Biospy, Cone", "Biospy, Cone");
        public static readonly Table0487 CSCR = new Table0487("CSCR", "Scratch, Cat", "Scratch, Cat");
        public static readonly Table0487 CSERU = new Table0487("CSERU", "Serum, Convalescent", "Serum, Convalescent");
        public static readonly Table0487 CSF = new Table0487("CSF", "Cerebral spinal fluid", "Cerebral spinal fluid");
        public static readonly Table0487 CSITE = new Table0487("CSITE", "Catheter Insertion Site", "Catheter Insertion Site");
        public static readonly Table0487 CSMY = new Table0487("CSMY", "Fluid, Cystostomy Tube", "Fluid, Cystostomy Tube");
        public static readonly Table0487 CST = new Table0487("CST", "Fluid, Cyst", "Fluid, Cyst");
        public static readonly Table0487 CSVR = new Table0487("CSVR", "Blood, Cell Saver", "Blood, Cell Saver");
        /// <summary>
        /// This description is the bare "Catheter tip", so "Catheter Tip" in any letter case
        /// returns CTP. Each of the many "Catheter Tip, ..." entries answers only to its own full
        /// text, comma and suffix included.
        /// </summary>
        public static readonly Table0487 CTP = new Table0487("CTP", "Catheter tip", "Catheter tip");
        public static readonly Table0487 CUR = new Table0487("CUR", "Curretage", "Curretage");
        public static readonly Table0487 CVM = new Table0487("CVM", "Cervical Mucus", "Cervical Mucus");
        public static readonly Table0487 CVPS = new Table0487("CVPS", "Site, CVP", "Site, CVP");
        public static readonly Table0487 CVPT = new Table0487("CVPT", "Catheter Tip, CVP", "Catheter Tip, CVP");
        public static readonly Table0487 CYN = new Table0487("CYN", "Nodule, Cystic", "Nodule, Cystic");
        public static readonly Table0487 CYST = new Table0487("CYST", "Cyst", "Cyst");
        public static readonly Table0487 DBITE = new Table0487("DBITE", "Bite, Dog", "Bite, Dog");
        public static readonly Table0487 DCS = new Table0487("DCS", "Sputum, Deep Cough", "Sputum, Deep Cough");
        public static readonly Table0487 DEC = new Table0487("DEC", "Ulcer, Decubitus", "Ulcer, Decubitus");
        public static readonly Table0487 DEION = new Table0487("DEION", "Environmental, Water (Deionized)", "Environmental, Water (Deionized)");
        public static readonly Table0487 DIA = new Table0487("DIA", "Dialysate", "Dialysate");
        public static readonly Table0487 DIAF = new Table0487("DIAF", "Dialysis Fluid", "Dialysis Fluid");
        public static readonly Table0487 DISCHG = new Table0487("DISCHG", "Discharge", "Discharge");
        public static readonly Table0487 DIV = new Table0487("DIV", "Diverticulum", "Diverticulum");
        public static readonly Table0487 DRN = new Table0487("DRN", "Drain", "Drain");
        public static readonly Table0487 DRNG = new Table0487("DRNG", "Drainage, Tube", "Drainage, Tube");
        public static readonly Table0487 DRNGP = new Table0487("DRNGP", "Drainage, Penrose", "Drainage, Penrose");
        public static readonly Table0487 DUFL = new Table0487("DUFL", "Duodenal fluid", "Duodenal fluid");
        public static readonly Table0487 EARW = new Table0487("EARW", "Ear wax (cerumen)", "Ear wax (cerumen)");
        public static readonly Table0487 EBRUSH = new Table0487("EBRUSH", "Brush, Esophageal", "Brush, Esophageal");
        public static readonly Table0487 EEYE = new Table0487("EEYE", "Environmental, Eye Wash", "Environmental, Eye Wash");
        public static readonly Table0487 EFF = new Table0487("EFF", "Environmental, Effluent", "Environmental, Effluent");
        public static readonly Table0487 EFFUS = new Table0487("EFFUS", "Effusion", "Effusion");
        public static readonly Table0487 EFOD = new Table0487("EFOD", "Environmental, Food", "Environmental, Food");
        public static readonly Table0487 EISO = new Table0487("EISO", "Environmental, Isolette", "Environmental, Isolette");
        public static readonly Table0487 ELT = new Table0487("ELT", "Electrode", "Electrode");
        public static readonly Table0487 ENVIR = new Table0487("ENVIR", "Environmental, Unidentified Substance", "Environmental, Unidentified Substance");
        public static readonly Table0487 EOS = new Table0487("EOS", "Eosinophils", "Eosinophils");
        public static readonly Table0487 EOTH = new Table0487("EOTH", "Environmental, Other Substance", "Environmental, Other Substance");
        public static readonly Table0487 ESOI = new Table0487("ESOI", "Environmental, Soil", "Environmental, Soil");
        public static readonly Table0487 ESOS = new Table0487("ESOS", "Environmental, Solution (Sterile)", "Environmental, Solution (Sterile)");
        public static readonly Table0487 ETA = new Table0487("ETA", "Aspirate, Endotrach", "Aspirate, Endotrach");
        public static readonly Table0487 ETTP = new Table0487("ETTP", "Catheter Tip, Endotracheal", "Catheter Tip, Endotracheal");
        public static readonly Table0487 ETTUB = new Table0487("ETTUB", "Tube, Endotracheal", "Tube, Endotracheal");
        public static readonly Table0487 EWHI = new Table0487("EWHI", "Environmental, Whirlpool", "Environmental, Whirlpool");
        /// <summary>
        /// The description is matched as written, "(=breath)" included, so the input must carry
        /// that text exactly, apart from letter case, to find EXG. "exg" finds it by code.
        /// </summary>
        public static readonly Table0487 EXG = new Table0487("EXG", "Gas, exhaled (=breath)", "Gas, exhaled (=breath)");
        public static readonly Table0487 EXS = new Table0487("EXS", "Shunt, External", "Shunt, External");
        public static readonly Table0487 EXUDTE = new Table0487("EXUDTE", "Exudate", "Exudate");
        public static readonly Table0487 FAW = new Table0487("FAW", "Environmental, Water (Well)", "Environmental, Water (Well)");
        public static readonly Table0487 FBLOOD = new Table0487("FBLOOD", "Blood, Fetal", "Blood, Fetal");
        public static readonly Table0487 FGA = new Table0487("FGA", "Fluid, Abdomen", "Fluid, Abdomen");
        public static readonly Table0487 FIB = new Table0487("FIB", "Fibroblasts", "Fibroblasts");
        public static readonly Table0487 FIST = new Table0487("FIST", "Fistula", "Fistula");
        public static readonly Table0487 FLD = new Table0487("FLD", "Fluid, Other", "Fluid, Other");
        public static readonly Table0487 FLT = new Table0487("FLT", "Filter", "Filter");
        public static readonly Table0487 FLU = new Table0487("FLU", "Fluid, Body unsp", "Fluid, Body unsp");
        /// <summary>
        /// Where code and description are the same word, either pass finds the same entry, and the
        /// first pass already ends the search. "Fluid" returns FLUID, while "Fluid, Other" returns
        /// FLD and "Fluid, Body unsp" returns FLU.
        /// </summary>
        public static readonly Table0487 FLUID = new Table0487("FLUID", "Fluid", "Fluid");
        public static readonly Table0487 FOLEY = new Table0487("FOLEY", "Catheter Tip, Foley", "Catheter Tip, Foley");
        public static readonly Table0487 FRS = new Table0487("FRS", "Fluid, Respiratory", "Fluid, Respiratory");
        public static readonly Table0487 FSCLP = new Table0487("FSCLP", "Scalp, Fetal", "Scalp, Fetal");
        public static readonly Table0487 FUR = new Table0487("FUR", "Furuncle", "Furuncle");
        /// <summary>
        /// "gas" returns GAS by code. Longer codes such as GASA or GASBR need their exact spelling,
        /// and "Gas, Inhaled" reaches IHG only by its full description in the second pass.
        /// </summary>
        public static readonly Table0487 GAS = new Table0487("GAS", "Gas", "Gas");
        public static readonly Table0487 GASA = new Table0487("GASA", "Aspirate, Gastric", "Aspirate, Gastric");
        public static readonly Table0487 GASAN = new Table0487("GASAN", "Antrum, Gastric", "Antrum, Gastric");
        public static readonly Table0487 GASBR = new Table0487("GASBR", "Brushing, Gastric", "Brushing, Gastric");
        public static readonly Table0487 GASD = new Table0487("GASD", "Drainage, Gastric", "Drainage, Gastric");
        public static readonly Table0487 GAST = new Table0487("GAST", "Fluid/contents, Gastric", "Fluid/contents, Gastric");
        public static readonly Table0487 GENL = new Table0487("GENL", "Genital lochia", "Genital lochia");
        public static readonly Table0487 GENV = new Table0487("GENV", "Genital vaginal", "Genital vaginal");
        public static readonly Table0487 GRAFT = new Table0487("GRAFT", "Graft", "Graft");
        public static readonly Table0487 GRAFTS = new Table0487("GRAFTS", "Graft Site", "Graft Site");
        public static readonly Table0487 GRANU = new Table0487("GRANU", "Granuloma", "Granuloma");
        public static readonly Table0487 GROSH = new Table0487("GROSH", "Catheter, Groshong", "Catheter, Groshong");
        public static readonly Table0487 GSOL = new Table0487("GSOL", "Solution, Gastrostomy", "Solution, Gastrostomy");
        public static readonly Table0487 GSPEC = new Table0487("GSPEC", "Biopsy, Gastric", "Biopsy, Gastric");
        /// <summary>
        /// "gt" returns GT by code, and "Tube, Gastric" returns it by description. "Tube" alone
        /// matches no code or description and returns null.
        /// </summary>
        public static readonly Table0487 GT = new Table0487("GT", "Tube, Gastric", "Tube, Gastric");
        public static readonly Table0487 GTUBE = new Table0487("GTUBE", "Drainage Tube, Drainage (Gastrostomy)", "Drainage Tube, Drainage (Gastrostomy)");
        public static readonly Table0487 HAR = new Table0487("HAR", "Hair", "Hair");
        public static readonly Table0487 HBITE = new Table0487("HBITE", "Bite, Human", "Bite, Human");
        public static readonly Table0487 HBLUD = new Table0487("HBLUD", "Blood, Autopsy", "Blood, Autopsy");
        public static readonly Table0487 HEMAQ = new Table0487("HEMAQ", "Catheter Tip, Hemaquit", "Catheter Tip, Hemaquit");
        public static readonly Table0487 HEMO = new Table0487("HEMO", "Catheter Tip, Hemovac", "Catheter Tip, Hemovac");
        public static readonly Table0487 HERNI = new Table0487("HERNI", "Tissue, Herniated", "Tissue, Herniated");
        public static readonly Table0487 HEV = new Table0487("HEV", "Drain, Hemovac", "Drain, Hemovac");
        public static readonly Table0487 HIC = new Table0487("HIC", "Catheter, Hickman", "Catheter, Hickman");
        public static readonly Table0487 HYDC = new Table0487("HYDC", "Fluid, Hydrocele", "Fluid, Hydrocele");
        public static readonly Table0487 IBITE = new Table0487("IBITE", "Bite, Insect", "Bite, Insect");
        public static readonly Table0487 ICYST = new Table0487("ICYST", "Cyst, Inclusion", "Cyst, Inclusion");
        public static readonly Table0487 IDC = new Table0487("IDC", "Catheter Tip, Indwelling", "Catheter Tip, Indwelling");
        public static readonly Table0487 IHG = new Table0487("IHG", "Gas, Inhaled", "Gas, Inhaled");
        public static readonly Table0487 ILEO = new Table0487("ILEO", "Drainage, Ileostomy", "Drainage, Ileostomy");
        public static readonly Table0487 ILLEG = new Table0487("ILLEG", "Source of Specimen Is Illegible", "Source of Specimen Is Illegible");
        public static readonly Table0487 IMP = new Table0487("IMP", "Implant", "Implant");
        public static readonly Table0487 INCI = new Table0487("INCI", "Site, Incision/Surgical", "Site, Incision/Surgical");
        public static readonly Table0487 INFIL = new Table0487("INFIL", "Infiltrate", "Infiltrate");
        public static readonly Table0487 INS = new Table0487("INS", "Insect", "Insect");
        public static readonly Table0487 INTRD = new Table0487("INTRD", "Catheter Tip, Introducer", "Catheter Tip, Introducer");
        public static readonly Table0487 ISLT = new Table0487("ISLT", "Isolate", "Isolate");
        /// <summary>
        /// "it" returns IT by code in the first pass, and "Intubation tube" returns it by
        /// description.
        /// </summary>
        public static readonly Table0487 IT = new Table0487("IT", "Intubation tube", "Intubation tube");
        public static readonly Table0487 IUD = new Table0487("IUD", "Intrauterine Device", "Intrauterine Device");
        public static readonly Table0487 IVCAT = new Table0487("IVCAT", "Catheter Tip, IV", "Catheter Tip, IV");
        public static readonly Table0487 IVFLD = new Table0487("IVFLD", "Fluid, IV", "Fluid, IV");
        public static readonly Table0487 IVTIP = new Table0487("IVTIP", "Tubing Tip, IV", "Tubing Tip, IV");
        public static readonly Table0487 JEJU = new Table0487("JEJU", "Drainage, Jejunal", "Drainage, Jejunal");
        public static readonly Table0487 JNTFLD = new Table0487("JNTFLD", "Fluid, Joint", "Fluid, Joint");
        public static readonly Table0487 JP = new Table0487("JP", "Drainage, Jackson Pratt", "Drainage, Jackson Pratt");
        /// <summary>
        /// Its description is the bare word "Lavage", so GetTable0487("Lavage") returns KELOI in
        /// the second pass. The LAVG entries below each need their full text, such as "Lavage,
        /// Gastric" for LAVGG.
        /// </summary>
        public static readonly Table0487 KELOI = new Table0487("KELOI", "Lavage", "Lavage");
        public static readonly Table0487 KIDFLD = new Table0487("KIDFLD", "Fluid, Kidney", "Fluid, Kidney");
        public static readonly Table0487 LAVG = new Table0487("LAVG", "Lavage, Bronhial", "Lavage, Bronhial");
        public static readonly Table0487 LAVGG = new Table0487("LAVGG", "Lavage, Gastric", "Lavage, Gastric");
        public static readonly Table0487 LAVGP = new Table0487("LAVGP", "Lavage, Peritoneal", "Lavage, Peritoneal");
        public static readonly Table0487 LAVPG = new Table0487("LAVPG", "Lavage, Pre-Bronch", "Lavage, Pre-Bronch");
        /// <summary>
        /// Codes may end in digits. "LENS" returns null because no code equals it. "lens1" returns
        /// LENS1, and "Contact Lens Case" returns LENS2 by description.
        /// </summary>
        public static readonly Table0487 LENS1 = new Table0487("LENS1", "Contact Lens", "Contact Lens");
        public static readonly Table0487 LENS2 = new Table0487("LENS2", "Contact Lens Case", "Contact Lens Case");
        public static readonly Table0487 LESN = new Table0487("LESN", "Lesion", "Lesion");
        public static readonly Table0487 LIQ = new Table0487("LIQ", "Liquid, Unspecified", "Liquid, Unspecified");
        public static readonly Table0487 LIQO = new Table0487("LIQO", "Liquid, Other", "Liquid, Other");
        public static readonly Table0487 LNA = new Table0487("LNA", "Line arterial", "Line arterial");
        public static readonly Table0487 LNV = new Table0487("LNV", "Line venous", "Line venous");
        public static readonly Table0487 LSAC = new Table0487("LSAC", "Fluid, Lumbar Sac", "Fluid, Lumbar Sac");
        public static readonly Table0487 LYM = new Table0487("LYM", "Lymphocytes", "Lymphocytes");
        public static readonly Table0487 MAC = new Table0487("MAC", "Macrophages", "Macrophages");
        public static readonly Table0487 MAHUR = new Table0487("MAHUR", "Catheter Tip, Makurkour", "Catheter Tip, Makurkour");
        public static readonly Table0487 MAR = new Table0487("MAR", "Marrow", "Marrow");
        public static readonly Table0487 MASS = new Table0487("MASS", "Mass", "Mass");
        public static readonly Table0487 MBLD = new Table0487("MBLD", "Blood, Menstrual", "Blood, Menstrual");
        public static readonly Table0487 MEC = new Table0487("MEC", "Meconium", "Meconium");
        /// <summary>
        /// A code match beats a description match anywhere in List. "Milk" equals this code
        /// ignoring case, so it returns MILK, whose description is "Breast milk", even though MLK
        /// below has the description "Milk".
        /// </summary>
        public static readonly Table0487 MILK = new Table0487("MILK", "Breast milk", "Breast milk");
        /// <summary>
        /// Reached by the code "mlk". A lookup of "Milk" never gets to the description pass,
        /// because MILK's code matches first.
        /// </summary>
        public static readonly Table0487 MLK = new Table0487("MLK", "Milk", "Milk");
        public static readonly Table0487 MUCOS = new Table0487("MUCOS", "Mucosa", "Mucosa");
        public static readonly Table0487 MUCUS = new Table0487("MUCUS", "Mucus", "Mucus");
        public static readonly Table0487 NAIL = new Table0487("NAIL", "Nail", "Nail");
        public static readonly Table0487 NASDR = new Table0487("NASDR", "Drainage, Nasal", "Drainage, Nasal");
        public static readonly Table0487 NEDL = new Table0487("NEDL", "Needle", "Needle");
        public static readonly Table0487 NEPH = new Table0487("NEPH", "Site, Nephrostomy", "Site, Nephrostomy");
        public static readonly Table0487 NGASP = new Table0487("NGASP", "Aspirate, Nasogastric", "Aspirate, Nasogastric");
        public static readonly Table0487 NGAST = new Table0487("NGAST", "Drainage, Nasogastric", "Drainage, Nasogastric");
        public static readonly Table0487 NGS = new Table0487("NGS", "Site, Naso/Gastric", "Site, Naso/Gastric");
        public static readonly Table0487 NODUL = new Table0487("NODUL", "Nodule(s)", "Nodule(s)");
        public static readonly Table0487 NSECR = new Table0487("NSECR", "Secretion, Nasal", "Secretion, Nasal");
        /// <summary>
        /// "Other" returns ORH by description, since no code is OTHER. "oth" instead returns OTH
        /// below, whose description is "Source, Other".
        /// </summary>
        public static readonly Table0487 ORH = new Table0487("ORH", "Other", "Other");
        public static readonly Table0487 ORL = new Table0487("ORL", "Lesion, Oral", "Lesion, Oral");
        public static readonly Table0487 OTH = new Table0487("OTH", "Source, Other", "Source, Other");
        public static readonly Table0487 PACEM = new Table0487("PACEM", "Pacemaker", "Pacemaker");
        public static readonly Table0487 PAFL = new Table0487("PAFL", "Pancreatic fluid", "Pancreatic fluid");
        public static readonly Table0487 PCFL = new Table0487("PCFL", "Fluid, Pericardial", "Fluid, Pericardial");
        public static readonly Table0487 PDSIT = new Table0487("PDSIT", "Site, Peritoneal Dialysis", "Site, Peritoneal Dialysis");
        public static readonly Table0487 PDTS = new Table0487("PDTS", "Site, Peritoneal Dialysis Tunnel", "Site, Peritoneal Dialysis Tunnel");
        public static readonly Table0487 PELVA = new Table0487("PELVA", "Abscess, Pelvic", "Abscess, Pelvic");
        public static readonly Table0487 PENIL = new Table0487("PENIL", "Lesion, Penile", "Lesion, Penile");
        public static readonly Table0487 PERIA = new Table0487("PERIA", "Abscess, Perianal", "Abscess, Perianal");
        public static readonly Table0487 PILOC = new Table0487("PILOC", "Cyst, Pilonidal", "Cyst, Pilonidal");
        public static readonly Table0487 PINS = new Table0487("PINS", "Site, Pin", "Site, Pin");
        public static readonly Table0487 PIS = new Table0487("PIS", "Site, Pacemaker Insetion", "Site, Pacemaker Insetion");
        public static readonly Table0487 PLAN = new Table0487("PLAN", "Plant Material", "Plant Material");
        public static readonly Table0487 PLAS = new Table0487("PLAS", "Plasma", "Plasma");
        public static readonly Table0487 PLB = new Table0487("PLB", "Plasma bag", "Plasma bag");
        public static readonly Table0487 PLC = new Table0487("PLC", "Placenta", "Placenta");
        public static readonly Table0487 PLEVS = new Table0487("PLEVS", "Serum, Peak Level", "Serum, Peak Level");
        public static readonly Table0487 PLR = new Table0487("PLR", "Pleural fluid (thoracentesis fluid)", "Pleural fluid (thoracentesis fluid)");
        public static readonly Table0487 PMN = new Table0487("PMN", "Polymorphonuclear neutrophils", "Polymorphonuclear neutrophils");
        public static readonly Table0487 PND = new Table0487("PND", "Drainage, Penile", "Drainage, Penile");
        public static readonly Table0487 POL = new Table0487("POL", "Polyps", "Polyps");
        public static readonly Table0487 POPGS = new Table0487("POPGS", "Graft Site, Popliteal", "Graft Site, Popliteal");
        public static readonly Table0487 POPLG = new Table0487("POPLG", "Graft, Popliteal", "Graft, Popliteal");
        public static readonly Table0487 POPLV = new Table0487("POPLV", "Site, Popliteal Vein", "Site, Popliteal Vein");
        public static readonly Table0487 PORTA = new Table0487("PORTA", "Catheter, Porta", "Catheter, Porta");
        public static readonly Table0487 PPP = new Table0487("PPP", "Plasma, Platelet poor", "Plasma, Platelet poor");
        public static readonly Table0487 PROST = new Table0487("PROST", "Prosthetic Device", "Prosthetic Device");
        public static readonly Table0487 PRP = new Table0487("PRP", "Plasma, Platelet rich", "Plasma, Platelet rich");
        public static readonly Table0487 PSC = new Table0487("PSC", "Pseudocyst", "Pseudocyst");
        public static readonly Table0487 PUNCT = new Table0487("PUNCT", "Wound, Puncture", "Wound, Puncture");
        /// <summary>
        /// "Pus" equals this code ignoring case, so it returns PUS in the first pass.
        /// </summary>
        public static readonly Table0487 PUS = new Table0487("PUS", "Pus", "Pus");
        public static readonly Table0487 PUSFR = new Table0487("PUSFR", "Pustule", "Pustule");
        /// <summary>
        /// PUST shares the description "Pus" with PUS, which comes earlier in List. The description
        /// pass would stop at PUS, and "Pus" already matches PUS by code, so PUST is returned only
        /// for the code "pust".
        /// </summary>
        public static readonly Table0487 PUST = new Table0487("PUST", "Pus", "Pus");
        /// <summary>
        /// "Quality Control" returns QC3 by description. The code has to be typed with its digit,
        /// as "qc3".
        /// </summary>
        public static readonly Table0487 QC3 = new Table0487("QC3", "Quality Control", "Quality Control");
        public static readonly Table0487 RANDU = new Table0487("RANDU", "Urine, Random", "Urine, Random");
        public static readonly Table0487 RBC = new Table0487("RBC", "Erythrocytes", "Erythrocytes");
        public static readonly Table0487 RBITE = new Table0487("RBITE", "Bite, Reptile", "Bite, Reptile");
        public static readonly Table0487 RECT = new Table0487("RECT", "Drainage, Rectal", "Drainage, Rectal");
        public static readonly Table0487 RECTA = new Table0487("RECTA", "Abscess, Rectal", "Abscess, Rectal");
        public static readonly Table0487 RENALC = new Table0487("RENALC", "Cyst, Renal", "Cyst, Renal");
        public static readonly Table0487 RENC = new Table0487("RENC", "Fluid, Renal Cyst", "Fluid, Renal Cyst");
        public static readonly Table0487 RES = new Table0487("RES", "Respiratory", "Respiratory");
        public static readonly Table0487 SAL = new Table0487("SAL", "Saliva", "Saliva");
        public static readonly Table0487 SCAR = new Table0487("SCAR", "Tissue, Keloid (Scar)", "Tissue, Keloid (Scar)");
        public static readonly Table0487 SCLV = new Table0487("SCLV", "Catheter Tip, Subclavian", "Catheter Tip, Subclavian");
        public static readonly Table0487 SCROA = new Table0487("SCROA", "Abscess, Scrotal", "Abscess, Scrotal");
        public static readonly Table0487 SECRE = new Table0487("SECRE", "Secretion(s)", "Secretion(s)");
        public static readonly Table0487 SER = new Table0487("SER", "Serum", "Serum");
        public static readonly Table0487 SHU = new Table0487("SHU", "Site, Shunt", "Site, Shunt");
        public static readonly Table0487 SHUNF = new Table0487("SHUNF", "Fluid, Shunt", "Fluid, Shunt");
        public static readonly Table0487 SHUNT = new Table0487("SHUNT", "Shunt", "Shunt");
        /// <summary>
        /// "site" returns SITE by code. Texts such as "Site, Shunt" or "Site, Pin" reach SHU and
        /// PINS only by their full descriptions.
        /// </summary>
        public static readonly Table0487 SITE = new Table0487("SITE", "Site", "Site");
        public static readonly Table0487 SKBP = new Table0487("SKBP", "Biopsy, Skin", "Biopsy, Skin");
        /// <summary>
        /// "Skin" returns SKN in the second pass, because no code is SKIN.
        /// </summary>
        public static readonly Table0487 SKN = new Table0487("SKN", "Skin", "Skin");
        public static readonly Table0487 SMM = new Table0487("SMM", "Mass, Sub-Mandibular", "Mass, Sub-Mandibular");
        public static readonly Table0487 SMN = new Table0487("SMN", "Seminal fluid", "Seminal fluid");
        public static readonly Table0487 SNV = new Table0487("SNV", "Fluid, synovial (Joint fluid)", "Fluid, synovial (Joint fluid)");
        public static readonly Table0487 SPRM = new Table0487("SPRM", "Spermatozoa", "Spermatozoa");
        /// <summary>
        /// The descriptions of SPRP and SPRPB differ by one letter in one word, so each text
        /// returns only its own entry. The codes "sprp" and "sprpb" likewise find one each.
        /// </summary>
        public static readonly Table0487 SPRP = new Table0487("SPRP", "Catheter Tip, Suprapubic", "Catheter Tip, Suprapubic");
        public static readonly Table0487 SPRPB = new Table0487("SPRPB", "Cathether Tip, Suprapubic", "Cathether Tip, Suprapubic");
        public static readonly Table0487 SPS = new Table0487("SPS", "Environmental, Spore Strip", "Environmental, Spore Strip");
        /// <summary>
        /// "Sputum" returns SPT by description. The spaced hyphen in "Sputum - coughed" must be
        /// typed exactly to reach SPTC.
        /// </summary>
        public static readonly Table0487 SPT = new Table0487("SPT", "Sputum", "Sputum");
        public static readonly Table0487 SPTC = new Table0487("SPTC", "Sputum - coughed", "Sputum - coughed");
        public static readonly Table0487 SPTT = new Table0487("SPTT", "Sputum - tracheal aspirate", "Sputum - tracheal aspirate");
        public static readonly Table0487 SPUT1 = new Table0487("SPUT1", "Sputum, Simulated", "Sputum, Simulated");
        public static readonly Table0487 SPUTIN = new Table0487("SPUTIN", "Sputum, Inducted", "Sputum, Inducted");
        public static readonly Table0487 SPUTSP = new Table0487("SPUTSP", "Sputum, Spontaneous", "Sputum, Spontaneous");
        public static readonly Table0487 STER = new Table0487("STER", "Environmental, Sterrad", "Environmental, Sterrad");
        /// <summary>
        /// "Stool" returns null. The full "Stool = Fecal" is required, spaces included, since the
        /// input is neither trimmed nor normalised.
        /// </summary>
        public static readonly Table0487 STL = new Table0487("STL", "Stool = Fecal", "Stool = Fecal");
        /// <summary>
        /// "stone" returns STONE in the first pass, ahead of any description, including CALC's
        /// "(=Stone)". "Stone, Kidney" returns it by description.
        /// </summary>
        public static readonly Table0487 STONE = new Table0487("STONE", "Stone, Kidney", "Stone, Kidney");
        public static readonly Table0487 SUBMA = new Table0487("SUBMA", "Abscess, Submandibular", "Abscess, Submandibular");
        public static readonly Table0487 SUBMX = new Table0487("SUBMX", "Abscess, Submaxillary", "Abscess, Submaxillary");
        public static readonly Table0487 SUMP = new Table0487("SUMP", "Drainage, Sump", "Drainage, Sump");
        public static readonly Table0487 SUP = new Table0487("SUP", "Suprapubic Tap", "Suprapubic Tap");
        public static readonly Table0487 SUTUR = new Table0487("SUTUR", "Suture", "Suture");
        public static readonly Table0487 SWGZ = new Table0487("SWGZ", "Catheter Tip, Swan Gantz", "Catheter Tip, Swan Gantz");
        public static readonly Table0487 SWT = new Table0487("SWT", "Sweat", "Sweat");
        public static readonly Table0487 TASP = new Table0487("TASP", "Aspirate, Tracheal", "Aspirate, Tracheal");
        /// <summary>
        /// Both "Tear" and "Tears" return TEAR. The first matches the code, and the second finds no
        /// code and matches the description.
        /// </summary>
        public static readonly Table0487 TEAR = new Table0487("TEAR", "Tears", "Tears");
        public static readonly Table0487 THRB = new Table0487("THRB", "Thrombocyte (platelet)", "Thrombocyte (platelet)");
        /// <summary>
        /// "Tissue" returns TISS by description. "Tissue ulcer" returns TISU, and "Tissue, Acne"
        /// returns ACNE, each by its full text.
        /// </summary>
        public static readonly Table0487 TISS = new Table0487("TISS", "Tissue", "Tissue");
        public static readonly Table0487 TISU = new Table0487("TISU", "Tissue ulcer", "Tissue ulcer");
        public static readonly Table0487 TLC = new Table0487("TLC", "Cathether Tip, Triple Lumen", "Cathether Tip, Triple Lumen");
        public static readonly Table0487 TRAC = new Table0487("TRAC", "Site, Tracheostomy", "Site, Tracheostomy");
        public static readonly Table0487 TRANS = new Table0487("TRANS", "Transudate", "Transudate");
        public static readonly Table0487 TSERU = new Table0487("TSERU", "Serum, Trough", "Serum, Trough");
        public static readonly Table0487 TSTES = new Table0487("TSTES", "Abscess, Testicular", "Abscess, Testicular");
        public static readonly Table0487 TTRA = new Table0487("TTRA", "Aspirate, Transtracheal", "Aspirate, Transtracheal");
        public static readonly Table0487 TUBES = new Table0487("TUBES", "Tubes", "Tubes");
        public static readonly Table0487 TUMOR = new Table0487("TUMOR", "Tumor", "Tumor");
        public static readonly Table0487 TZANC = new Table0487("TZANC", "Smear, Tzanck", "Smear, Tzanck");
        public static readonly Table0487 UDENT = new Table0487("UDENT", "Source, Unidentified", "Source, Unidentified");
        public static readonly Table0487 UMED = new Table0487("UMED", "Unknown Medicine", "Unknown Medicine");
        /// <summary>
        /// "Urine" returns UR by description, since no code is URINE, and "ur" returns it by code.
        /// </summary>
        public static readonly Table0487 UR = new Table0487("UR", "Urine", "Urine");
        public static readonly Table0487 URC = new Table0487("URC", "Urine clean catch", "Urine clean catch");
        public static readonly Table0487 URINB = new Table0487("URINB", "Urine, Bladder Washings", "Urine, Bladder Washings");
        public static readonly Table0487 URINC = new Table0487("URINC", "Urine, Catheterized", "Urine, Catheterized");
        public static readonly Table0487 URINM = new Table0487("URINM", "Urine, Midstream", "Urine, Midstream");
        public static readonly Table0487 URINN = new Table0487("URINN", "Urine, Nephrostomy", "Urine, Nephrostomy");
        public static readonly Table0487 URINP = new Table0487("URINP", "Urine, Pedibag", "Urine, Pedibag");
        public static readonly Table0487 URNS = new Table0487("URNS", "Urine sediment", "Urine sediment");
        public static readonly Table0487 URT = new Table0487("URT", "Urine catheter", "Urine catheter");
        public static readonly Table0487 USCOP = new Table0487("USCOP", "Urine, Cystoscopy", "Urine, Cystoscopy");
        /// <summary>
        /// USPEC and UDENT have descriptions that differ only in the word after "Source,", and each
        /// matches only its own full text.
        /// </summary>
        public static readonly Table0487 USPEC = new Table0487("USPEC", "Source, Unspecified", "Source, Unspecified");
        public static readonly Table0487 USUB = new Table0487("USUB", "Unknown substance", "Unknown substance");
        public static readonly Table0487 VASTIP = new Table0487("VASTIP", "Catheter Tip, Vas", "Catheter Tip, Vas");
        public static readonly Table0487 VENT = new Table0487("VENT", "Catheter Tip, Ventricular", "Catheter Tip, Ventricular");
        public static readonly Table0487 VITF = new Table0487("VITF", "Vitreous Fluid", "Vitreous Fluid");
        public static readonly Table0487 VOM = new Table0487("VOM", "Vomitus", "Vomitus");
        public static readonly Table0487 WASH = new Table0487("WASH", "Wash", "Wash");
        public static readonly Table0487 WASI = new Table0487("WASI", "Washing, e.g. bronchial washing", "Washing, e.g. bronchial washing");
        /// <summary>
        /// "Water" returns WAT by description. "Environmental, Water" returns WWA further down.
        /// </summary>
        public static readonly Table0487 WAT = new Table0487("WAT", "Water", "Water");
        public static readonly Table0487 WB = new Table0487("WB", "Blood, Whole", "Blood, Whole");
        public static readonly Table0487 WBC = new Table0487("WBC", "Leukocytes", "Leukocytes");
        public static readonly Table0487 WEN = new Table0487("WEN", "Wen", "Wen");
        public static readonly Table0487 WICK = new Table0487("WICK", "Wick", "Wick");
        public static readonly Table0487 WND = new Table0487("WND", "Wound", "Wound");
        public static readonly Table0487 WNDA = new Table0487("WNDA", "Wound abscess", "Wound abscess");
        public static readonly Table0487 WNDD = new Table0487("WNDD", "Wound drainage", "Wound drainage");
        public static readonly Table0487 WNDE = new Table0487("WNDE", "Wound exudate", "Wound exudate");
        public static readonly Table0487 WORM = new Table0487("WORM", "Worm", "Worm");
        public static readonly Table0487 WRT = new Table0487("WRT", "Wart", "Wart");
        /// <summary>
        /// "Environmental, Water" matches WWA only. The variants with a suffix in parentheses, such
        /// as the tap, ocean and well entries, each need that suffix to be found.
        /// </summary>
        public static readonly Table0487 WWA = new Table0487("WWA", "Environmental, Water", "Environmental, Water");
        public static readonly Table0487 WWO = new Table0487("WWO", "Environmental, Water (Ocean)", "Environmental, Water (Ocean)");
        /// <summary>
        /// This is the last declared entry, so it sits last in List when the type initializer
        /// finishes. Any instance created later through the public constructor is appended after
        /// it. Such an instance wins a lookup only when no declared entry matches the same text
        /// first.
        /// </summary>
        public static readonly Table0487 WWT = new Table0487("WWT", "Environmental, Water (Tap)", "Environmental, Water (Tap)");

        #endregion

        /// <summary>
        /// The code, compared ordinally and ignoring case in the first pass, and returned by
        /// ToString. For every declared entry it equals the field name, which keeps codes unique
        /// among them. The constructor checks nothing, so another caller can add a duplicate code
        /// that a code lookup never returns.
        /// </summary>
        public readonly string Value;
        /// <summary>
        /// The English text searched in the second pass, only when no code matches. Matching is on
        /// the whole string ignoring case, so punctuation, spaces and words in parentheses must all
        /// be present.
        /// </summary>
        public readonly string Description;
        /// <summary>
        /// No method in this class reads this field; it is public data for callers. For every entry
        /// except ABS it repeats Description.
        /// </summary>
        public readonly string GermanInterpretation;

        /// <summary>
        /// Public, so any caller can create an entry, and that entry joins the shared List, which
        /// this class never removes entries from. The constructor reads List, so the type
        /// initializer has run before the Add. The declared entries are therefore already in List,
        /// and a new one lands after all of them.
        /// </summary>
        public Table0487(string value, string description, string germanInterpretation)
        {
            // The fields are set before the instance is added, so any code reading List sees a
            // complete entry.
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            // Contains compares with Equals, which this class does not override, so it checks
            // reference identity. A just-built object is never in List yet, so this test never
            // blocks the Add, and it does not filter out duplicate codes: two instances with code
            // "BLD" are both added. Each call still scans the whole list first.
            if (!List.Contains(this))
            {
                // Add appends, so position in List is creation order, and that order decides which
                // of two matching entries GetTable0487 returns.
                List.Add(this);
            }
        }

        /// <summary>
        /// Finds an entry whose code or English description equals matchname, ignoring case. A null
        /// or empty input returns null without searching, as does an input that matches nothing.
        /// A code match wins over a description match; otherwise the earliest in List wins.
        /// </summary>
        public static Table0487 GetTable0487(string matchname)
        {
            // IsNullOrEmpty returns null for null and "". Whitespace is not caught here: " " goes
            // on to both scans, matches nothing, and also returns null. " BLD" with its leading
            // space finds nothing either, because the input is never trimmed.
            if (string.IsNullOrEmpty(matchname)) return null;
            // The first scan compares codes with OrdinalIgnoreCase, which is culture-independent,
            // and ?? runs the description scan only if it finds nothing. Both scans skip null
            // items, which the public List can hold if a caller adds one. For example, "Milk" hits
            // MILK in the first scan, so MLK is never checked, while "Skin" finds no code and
            // returns SKN from the second scan.
            return List.Where(item => item != null).FirstOrDefault(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase))
                ?? List.Where(item => item != null).FirstOrDefault(item => string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase));
        }

        /// <summary>
        /// Returns only the code, so string interpolation or concatenation prints "BLD" for BLD,
        /// not its description.
        /// </summary>
        public override string ToString()
        {
            // For each declared entry, GetTable0487(entry.ToString()) returns that same entry,
            // since codes are unique among them and the code pass runs first. An instance built
            // elsewhere with a code already in use does not round-trip, because the lookup returns
            // the earlier one. One built with a null code yields null here, and the lookup then
            // returns null.
            return Value;
        }
    }
}
