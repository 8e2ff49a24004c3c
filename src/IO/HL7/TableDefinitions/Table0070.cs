/*
 * Holds a fixed catalogue of sample-source codes, such as blood, tissue, catheter tips and
 * environmental samples, as static instances that each pair a code with an English description and
 * a German text. Static field initializers run in textual order, and each constructor call appends
 * the new instance to the shared static List, so once the type is initialized List holds every
 * entry in declaration order. GetTable0070 scans that List and returns the first entry whose code
 * or English description equals the input, ignoring case. It returns null for null, empty or
 * unmatched input. ToString yields the code, so an entry formats as its code wherever it is
 * written out as text.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
/// <summary>
/// Each instance is immutable once built because all three fields are readonly. Table0070 does not
/// override Equals or GetHashCode, so two instances compare by reference even when their fields are
/// identical. Callers compare against the static fields, for example result == Table0070.BLD,
/// rather than against freshly constructed objects.
/// </summary>
public class Table0070
{
    /// <summary>
    /// The code of the entry. GetTable0070 matches it with OrdinalIgnoreCase, and ToString returns
    /// it. Nothing enforces that codes are unique across entries, so if two entries shared a code,
    /// lookup would return the one declared first.
    /// </summary>
    public readonly string Value;

    /// <summary>
    /// The English text. GetTable0070 also matches it, but only as a whole string with case ignored
    /// and no trimming. "Serum" reaches SER, while "Serum, Acute" is needed to reach ASERU; a
    /// partial text such as "Acute" matches nothing and yields null.
    /// </summary>
    public readonly string Description;

    /// <summary>
    /// Neither GetTable0070 nor ToString reads this field, so a German text passed to the lookup
    /// returns null unless it happens to equal a code or English description. Callers read it
    /// directly when they need the German wording.
    /// </summary>
    public readonly string GermanInterpretation;

    /// <summary>
    /// Stores the three strings and registers the instance in List. It relies on List already being
    /// assigned. That holds for every entry below only because List is declared above ABS. Any
    /// outside code that calls this public constructor also appends its instance to the shared List
    /// for the lifetime of the process, and later lookups can then return it.
    /// </summary>
    public Table0070(string value, string description, string germanInterpretation)
    {
        Value=value;
        Description=description;
        GermanInterpretation=germanInterpretation;
        // Contains uses the default Equals, which compares references, so entries that share a
        // description are both kept. BLDCO and CBLD both read "Cord blood", and both end up in
        // List, BLDCO first.
        if(!List.Contains(this))
        {
            List.Add(this);
        }
    }

    /// <summary>
    /// Resolves a code or an English description to its entry. The code is tried first and then the
    /// description, for each element in turn, and the first element matching either one wins. For
    /// "Milk", the scan reaches MILK (description "Breast milk") before MLK (description "Milk").
    /// MILK's code equals "Milk" ignoring case, so MILK is returned, not MLK.
    /// </summary>
    public static Table0070 GetTable0070(string matchname)
    {

        // Null or empty input returns null without touching List. Otherwise this is a linear scan
        // in declaration order. Null elements are skipped so that reading item.Value cannot throw.
        // FirstOrDefault yields null when nothing matches, as for "breath": BRTH's description is
        // the longer "Breath (use EXHLD)" and no code equals it. Callers must therefore handle a
        // null result.
        return String.IsNullOrEmpty(matchname)?
            null : List.Where(item => item is not null).Where(item => String.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || String.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault();
    }
    /// <summary>
    /// Returns only the code, so string interpolation or concatenation of an entry writes, for
    /// example, "BLD" rather than "Whole blood". Passing that text back to GetTable0070 returns an
    /// entry with that code, the first declared if codes repeat.
    /// </summary>
    public override string ToString() => Value;
    /// <summary>
    /// Must stay above every entry. Static initializers run top to bottom, and each entry's
    /// constructor calls List.Contains and List.Add. If this line moved below ABS, List would still
    /// be null at that point, and the type's initialization would fail with a
    /// TypeInitializationException. The field is readonly, but the list itself is public and
    /// mutable, and lookups see any later additions or removals.
    /// </summary>
    public static readonly List<Table0070> List = new();
    /// <summary>
    /// First entry, so it is first in List. From here on, declaration order decides which entry
    /// GetTable0070 returns when several match the same input.
    /// </summary>
    public static readonly Table0070 ABS = new("ABS", "Abscess", "Abszeß");

    public static readonly Table0070 ACNE = new("ACNE", "Tissue, Acne", "Gewebe, Akne");

    public static readonly Table0070 ACNFLD = new("ACNFLD", "Fluid, Acne", "Flüssigkeit, Akne");

    public static readonly Table0070 AIRS = new("AIRS", "Air Sample", "Luftprobe");

    /// <summary>
    /// The code "ALL" is an ordinary value here. GetTable0070("all") returns this one entry with
    /// the description "Allograft", not every entry.
    /// </summary>
    public static readonly Table0070 ALL = new("ALL", "Allograft", "ALL");

    public static readonly Table0070 AMN = new("AMN", "Amniotic fluid", "Fruchtwasser");

    public static readonly Table0070 AMP = new("AMP", "Amputation", "Amputation");

    public static readonly Table0070 ANGI = new("ANGI", "Catheter Tip, Angio", "Katheterspitze, Angio");

    public static readonly Table0070 ARTC = new("ARTC", "Catheter Tip, Arterial", "Catheter Tip, Arterial");

    public static readonly Table0070 ASERU = new("ASERU", "Serum, Acute", "Serum, akut");

    public static readonly Table0070 ASP = new("ASP", "Aspirate", "Aspirationssubstrat");

    public static readonly Table0070 ATTE = new("ATTE", "Environmental, Autoclave Ampule", "Umweltfreundlich, autoklaven Ampulle");

    public static readonly Table0070 AUTOC = new("AUTOC", "Environment, Attest", "Umwelt, Attest");

    public static readonly Table0070 AUTP = new("AUTP", "Autopsy", "Autopsie");

    public static readonly Table0070 BBL = new("BBL", "Blood bag", "Blutkonserve");

    public static readonly Table0070 BCYST = new("BCYST", "Cyst, Baker's", "Zyste, Bakers");

    public static readonly Table0070 BDY = new("BDY", "Whole body", "Ganzer Körper");

    public static readonly Table0070 BIFL = new("BIFL", "Bile fluid", "Gallenflüssigkeit");

    public static readonly Table0070 BITE = new("BITE", "Bite", "Biss");

    /// <summary>
    /// "Whole blood" reaches this entry through its description, and "bld" through its code. WB
    /// further down uses the reversed wording "Blood, Whole", which does not equal this text, so
    /// each wording resolves to its own entry.
    /// </summary>
    public static readonly Table0070 BLD = new("BLD", "Whole blood", "Vollblut");

    public static readonly Table0070 BLDA = new("BLDA", "Blood arterial", "arterielles Blut");

    public static readonly Table0070 BLDC = new("BLDC", "Blood capillary", "Kapillarblut");

    /// <summary>
    /// Shares the description "Cord blood" with CBLD. It is declared earlier, so GetTable0070("Cord
    /// blood") returns this entry.
    /// </summary>
    public static readonly Table0070 BLDCO = new("BLDCO", "Cord blood", "Nabelschnurblut");

    public static readonly Table0070 BLDV = new("BLDV", "Blood venous", "Venöses Blut");

    public static readonly Table0070 BLEB = new("BLEB", "Bleb", "Bleb");

    public static readonly Table0070 BLIST = new("BLIST", "Blister", "Blister");

    public static readonly Table0070 BOIL = new("BOIL", "Boil", "BOIL");

    public static readonly Table0070 BON = new("BON", "Bone", "Knochen");

    public static readonly Table0070 BOWL = new("BOWL", "Bowel contents", "Darminhalt");

    public static readonly Table0070 BPH = new("BPH", "Basophils", "Basophile");

    public static readonly Table0070 BPU = new("BPU", "Blood product unit", "Blutprodukteinheit");

    public static readonly Table0070 BRN = new("BRN", "Burn", "Brandwunde");

    public static readonly Table0070 BRO = new("BRO", "Bronchial", "Bronchialwege");

    public static readonly Table0070 BRSH = new("BRSH", "Brush", "Brush");

    /// <summary>
    /// The parenthetical is part of the description, so a description lookup needs the full text
    /// "Breath (use EXHLD)". GetTable0070 does not follow the hint in the text. "BRTH" returns this
    /// entry itself.
    /// </summary>
    public static readonly Table0070 BRTH = new("BRTH", "Breath (use EXHLD)", "Atemluft");

    public static readonly Table0070 BRUS = new("BRUS", "Brushing", "Brushing");

    public static readonly Table0070 BUB = new("BUB", "Bubo", "BUB");

    public static readonly Table0070 BULLA = new("BULLA", "Bulla/Bullae", "Bulla/Bullae");

    public static readonly Table0070 BX = new("BX", "Biopsy", "Biopsie");

    /// <summary>
    /// A description lookup needs "Calculus (=Stone)" in full. "Calculus" alone returns null.
    /// "Stone" does not reach this entry either: the scan passes CALC and STON and then matches
    /// STONE by its code.
    /// </summary>
    public static readonly Table0070 CALC = new("CALC", "Calculus (=Stone)", "Steinchen, Konkrement");

    public static readonly Table0070 CARBU = new("CARBU", "Carbuncle", "CARBU");

    /// <summary>
    /// "Catheter" matches this entry's description exactly and returns it. Descriptions that merely
    /// begin with that word, such as "Catheter Tip, Angio", are separate entries reachable only by
    /// their full text or code.
    /// </summary>
    public static readonly Table0070 CAT = new("CAT", "Catheter", "Katheter");

    public static readonly Table0070 CBITE = new("CBITE", "Bite, Cat", "Biss, Kat");

    /// <summary>
    /// Its description duplicates BLDCO's, which is declared earlier. This entry can therefore be
    /// reached only through its code "CBLD", and through "Cord blood" only if BLDCO is ever removed
    /// from List.
    /// </summary>
    public static readonly Table0070 CBLD = new("CBLD", "Cord blood", "Nabelschnurblut");

    public static readonly Table0070 CDM = new("CDM", "Cardiac muscle", "Herzmuskel");

    public static readonly Table0070 CLIPP = new("CLIPP", "Clippings", "Ausschnitte");

    public static readonly Table0070 CNJT = new("CNJT", "Conjunctiva", "Konjunktiven");

    public static readonly Table0070 CNL = new("CNL", "Cannula", "Kanüle");

    public static readonly Table0070 COL = new("COL", "Colostrum", "Kolostrum, Vormilch");

    public static readonly Table0070 CONE = new("CONE", "Biospy, Cone", "Biopsie, Kegel");

    public static readonly Table0070 CSCR = new("CSCR", "Scratch, Cat", "Kratzer, Katze");

    public static readonly Table0070 CSERU = new("CSERU", "Serum, Convalescent", "Serum, Rekonvaleszent");

    public static readonly Table0070 CSF = new("CSF", "Cerebral spinal fluid", "Cerebralflüssigkeit");

    public static readonly Table0070 CSITE = new("CSITE", "Catheter Insertion Site", "Kathetereinführungsstelle");

    public static readonly Table0070 CSMY = new("CSMY", "Fluid, Cystostomy Tube", "Flüssigkeit, Zystostomiekanüle");

    public static readonly Table0070 CST = new("CST", "Fluid, Cyst", "Flüssigkeit, Zyste");

    public static readonly Table0070 CSVR = new("CSVR", "Blood, Cell Saver", "Blut, Zellschoner");

    /// <summary>
    /// "Catheter tip" reaches this entry. The comparison ignores case, so "catheter TIP" works too,
    /// but "Catheter Tip, Arterial" reaches ARTC instead.
    /// </summary>
    public static readonly Table0070 CTP = new("CTP", "Catheter tip", "Katheterspitze");

    public static readonly Table0070 CUR = new("CUR", "Curettage", "Curettagematerial");

    public static readonly Table0070 CVM = new("CVM", "Cervical mucus", "Zervixschleim");

    public static readonly Table0070 CVPS = new("CVPS", "Site, CVP", "CVPS");

    public static readonly Table0070 CVPT = new("CVPT", "Catheter Tip, CVP", "CVPT");

    public static readonly Table0070 CVX = new("CVX", "Cervix", "Zervix");

    public static readonly Table0070 CYN = new("CYN", "Nodule, Cystic", "Knoten, zystisch");

    public static readonly Table0070 CYST = new("CYST", "Cyst", "Zyste");

    public static readonly Table0070 DBITE = new("DBITE", "Bite, Dog", "Biss, Hund");

    public static readonly Table0070 DCS = new("DCS", "Sputum, Deep Cough", "Auswurf, tiefer Husten");

    public static readonly Table0070 DEC = new("DEC", "Ulcer, Decubitus", "Geschwür, Dekubitus");

    public static readonly Table0070 DEION = new("DEION", "Environmental, Water (Deionized)", "Umwelt, Wasser (deionisiert)");

    public static readonly Table0070 DIA = new("DIA", "Dialysate", "Dialysieren");

    public static readonly Table0070 DIAF = new("DIAF", "Dialysis fluid", "Dialysierflüssigkeit");

    public static readonly Table0070 DISCHG = new("DISCHG", "Discharge", "Entladung");

    public static readonly Table0070 DIV = new("DIV", "Diverticulum", "Divertikel");

    public static readonly Table0070 DOSE = new("DOSE", "Dose med or substance", "Medikament oder Substanz dosieren");

    public static readonly Table0070 DRN = new("DRN", "Drain", "Drainage");

    public static readonly Table0070 DRNG = new("DRNG", "Drainage, Tube", "Entwässerung, Schlauch");

    public static readonly Table0070 DRNGP = new("DRNGP", "Drainage, Penrose", "Entwässerung, Penrose");

    public static readonly Table0070 DUFL = new("DUFL", "Duodenal fluid", "Zwölffingerdarmflüssigkeit");

    public static readonly Table0070 EAR = new("EAR", "Ear", "Ohr");

    public static readonly Table0070 EARW = new("EARW", "Ear wax (cerumen)", "Ohrenschmalz (Cerumen)");

    public static readonly Table0070 EBRUSH = new("EBRUSH", "Brush, Esophageal", "Bürste, Ösophagus");

    public static readonly Table0070 EEYE = new("EEYE", "Environmental, Eye Wash", "Umweltfreundlich, Augenspülung");

    public static readonly Table0070 EFF = new("EFF", "Environmental, Effluent", "Umweltfreundlich, Abwasser");

    public static readonly Table0070 EFFUS = new("EFFUS", "Effusion", "Erguss");

    public static readonly Table0070 EFOD = new("EFOD", "Environmental, Food", "Umweltfreundlich, Lebensmittel");

    public static readonly Table0070 EISO = new("EISO", "Environmental, Isolette", "Umweltfreundlich, Isolette");

    public static readonly Table0070 ELT = new("ELT", "Electrode", "Elektrode");

    public static readonly Table0070 ENDC = new("ENDC", "Endocardium", "Endocard");

    public static readonly Table0070 ENDM = new("ENDM", "Endometrium", "Endometrium");

    public static readonly Table0070 ENVIR = new("ENVIR", "Environmental, Unidentified Substance", "Umweltfreundlich, nicht identifizierte Substanz");

    public static readonly Table0070 EOS = new("EOS", "Eosinophils", "Eosinophile");

    public static readonly Table0070 EOTH = new("EOTH", "Environmental, Other Substance", "Umweltfreundlich, andere Substanz");

    public static readonly Table0070 ESOI = new("ESOI", "Environmental, Soil", "Umweltfreundlich, Boden");

    public static readonly Table0070 ESOS = new("ESOS", "Environmental, Solution (Sterile)", "Umweltfreundlich, Lösung (steril)");

    public static readonly Table0070 ETA = new("ETA", "Aspirate, Endotrach", "Absaugen, Endotrach");

    public static readonly Table0070 ETTP = new("ETTP", "Catheter Tip, Endotracheal", "Katheterspitze, Endotracheal");

    public static readonly Table0070 ETTUB = new("ETTUB", "Tube, Endotracheal", "Schlauch, Endotracheal");

    public static readonly Table0070 EWHI = new("EWHI", "Environmental, Whirlpool", "Umweltfreundlich, Whirlpool");

    public static readonly Table0070 EXG = new("EXG", "Exhaled gas (=breath)", "Ausgeatmetes Gas (=Atem)");

    public static readonly Table0070 EXS = new("EXS", "Shunt, External", "Shunt, Extern");

    public static readonly Table0070 EXUDTE = new("EXUDTE", "Exudate", "Exsudat");

    public static readonly Table0070 EYE = new("EYE", "Eye", "Auge");

    public static readonly Table0070 FAW = new("FAW", "Environmental, Water (Well)", "FAW");

    public static readonly Table0070 FBLOOD = new("FBLOOD", "Blood, Fetal", "FBLOOD");

    public static readonly Table0070 FGA = new("FGA", "Fluid, Abdomen", "FGA");

    public static readonly Table0070 FIB = new("FIB", "Fibroblasts", "FIB");

    public static readonly Table0070 FIST = new("FIST", "Fistula", "FIST");

    public static readonly Table0070 FLD = new("FLD", "Fluid, Other", "FLD");

    public static readonly Table0070 FLT = new("FLT", "Filter", "Filter");

    public static readonly Table0070 FLU = new("FLU", "Body fluid, unsp", "FLU");

    public static readonly Table0070 FLUID = new("FLUID", "Fluid", "FLUID");

    public static readonly Table0070 FOLEY = new("FOLEY", "Catheter Tip, Foley", "FOLEY");

    public static readonly Table0070 FRS = new("FRS", "Fluid, Respiratory", "FRS");

    public static readonly Table0070 FSCLP = new("FSCLP", "Scalp, Fetal", "FSCLP");

    public static readonly Table0070 FUR = new("FUR", "Furuncle", "FUR");

    /// <summary>
    /// "gas" returns this entry through both its code and its description. EXG's "Exhaled gas
    /// (=breath)" is not equal to "gas", so it does not compete.
    /// </summary>
    public static readonly Table0070 GAS = new("GAS", "Gas", "GAS");

    public static readonly Table0070 GASA = new("GASA", "Aspirate, Gastric", "GASA");

    public static readonly Table0070 GASAN = new("GASAN", "Antrum, Gastric", "GASAN");

    public static readonly Table0070 GASBR = new("GASBR", "Brushing, Gastric", "GASBR");

    public static readonly Table0070 GASD = new("GASD", "Drainage, Gastric", "GASD");

    public static readonly Table0070 GAST = new("GAST", "Gastric fluid/contents", "Magenflüssigkeit");

    public static readonly Table0070 GEN = new("GEN", "Genital", "Genitale");

    public static readonly Table0070 GENC = new("GENC", "Genital cervix", "GENC");

    public static readonly Table0070 GENL = new("GENL", "Genital lochia", "GENL");

    public static readonly Table0070 GENV = new("GENV", "Genital vaginal", "GENV");

    public static readonly Table0070 GRAFT = new("GRAFT", "Graft", "GRAFT");

    public static readonly Table0070 GRANU = new("GRANU", "Granuloma", "GRANU");

    public static readonly Table0070 GROSH = new("GROSH", "Catheter, Groshong", "GROSH");

    public static readonly Table0070 GSOL = new("GSOL", "Solution, Gastrostomy", "GSOL");

    public static readonly Table0070 GSPEC = new("GSPEC", "Biopsy, Gastric", "GSPEC");

    public static readonly Table0070 GT = new("GT", "Tube, Gastric", "GT");

    public static readonly Table0070 GTUBE = new("GTUBE", "Drainage Tube, Drainage (Gastrostomy)", "GTUBE");

    public static readonly Table0070 HAR = new("HAR", "Hair", "Haare");

    public static readonly Table0070 HBITE = new("HBITE", "Bite, Human", "HBITE");

    public static readonly Table0070 HBLUD = new("HBLUD", "Blood, Autopsy", "HBLUD");

    public static readonly Table0070 HEMAQ = new("HEMAQ", "Catheter Tip, Hemaquit", "HEMAQ");

    public static readonly Table0070 HEMO = new("HEMO", "Catheter Tip, Hemovac", "HEMO");

    public static readonly Table0070 HERNI = new("HERNI", "Tissue, Herniated", "HERNI");

    public static readonly Table0070 HEV = new("HEV", "Drain, Hemovac", "HEV");

    public static readonly Table0070 HIC = new("HIC", "Catheter, Hickman", "HIC");

    public static readonly Table0070 HYDC = new("HYDC", "Fluid, Hydrocele", "HYDC");

    public static readonly Table0070 IBITE = new("IBITE", "Bite, Insect", "IBITE");

    public static readonly Table0070 ICYST = new("ICYST", "Cyst, Inclusion", "ICYST");

    public static readonly Table0070 IDC = new("IDC", "Catheter Tip, Indwelling", "IDC");

    public static readonly Table0070 IHG = new("IHG", "Inhaled Gas", "IHG");

    public static readonly Table0070 ILEO = new("ILEO", "Drainage, Ileostomy", "ILEO");

    public static readonly Table0070 ILLEG = new("ILLEG", "Source of Specimen Is Illegible", "ILLEG");

    public static readonly Table0070 IMP = new("IMP", "Implant", "IMP");

    public static readonly Table0070 INCI = new("INCI", "Site, Incision/Surgical", "INCI");

    public static readonly Table0070 INFIL = new("INFIL", "Infiltrate", "INFIL");

    public static readonly Table0070 INS = new("INS", "Insect", "INS");

    public static readonly Table0070 INTRD = new("INTRD", "Catheter Tip, Introducer", "INTRD");

    public static readonly Table0070 ISLT = new("ISLT", "Isolate", "ISLT");

    public static readonly Table0070 IT = new("IT", "Intubation tube", "Tubus");

    public static readonly Table0070 IUD = new("IUD", "Intrauterine Device", "IUD");

    public static readonly Table0070 IVCAT = new("IVCAT", "Catheter Tip, IV", "IVCAT");

    public static readonly Table0070 IVFLD = new("IVFLD", "Fluid, IV", "IVFLD");

    public static readonly Table0070 IVTIP = new("IVTIP", "Tubing Tip, IV", "IVTIP");

    public static readonly Table0070 JEJU = new("JEJU", "Drainage, Jejunal", "JEJU");

    public static readonly Table0070 JNTFLD = new("JNTFLD", "Fluid, Joint", "JNTFLD");

    public static readonly Table0070 JP = new("JP", "Drainage, Jackson Pratt", "JP");

    public static readonly Table0070 KELOI = new("KELOI", "Lavage", "KELOI");

    public static readonly Table0070 KIDFLD = new("KIDFLD", "Fluid, Kidney", "KIDFLD");

    public static readonly Table0070 LAM = new("LAM", "Lamella", "Lamellen");

    public static readonly Table0070 LAVG = new("LAVG", "Lavage, Bronhial", "LAVG");

    public static readonly Table0070 LAVGG = new("LAVGG", "Lavage, Gastric", "LAVGG");

    public static readonly Table0070 LAVGP = new("LAVGP", "Lavage, Peritoneal", "LAVGP");

    public static readonly Table0070 LAVPG = new("LAVPG", "Lavage, Pre-Bronch", "LAVPG");

    public static readonly Table0070 LENS1 = new("LENS1", "Contact Lens", "LENS1");

    public static readonly Table0070 LENS2 = new("LENS2", "Contact Lens Case", "LENS2");

    public static readonly Table0070 LESN = new("LESN", "Lesion", "LESN");

    public static readonly Table0070 LIQ = new("LIQ", "Liquid NOS", "LIQ");

    public static readonly Table0070 LIQO = new("LIQO", "Liquid, Other", "LIQO");

    public static readonly Table0070 LN = new("LN", "Line", "Zugang");

    public static readonly Table0070 LNA = new("LNA", "Line arterial", "Arterieller Zugang");

    public static readonly Table0070 LNV = new("LNV", "Line venous", "Venöser Zugang");

    public static readonly Table0070 LSAC = new("LSAC", "Fluid, Lumbar Sac", "LSAC");

    public static readonly Table0070 LYM = new("LYM", "Lymphocytes", "Lymphozyten");

    public static readonly Table0070 MAC = new("MAC", "Macrophages", "Makrophagen");

    public static readonly Table0070 MAHUR = new("MAHUR", "Catheter Tip, Makurkour", "MAHUR");

    public static readonly Table0070 MAR = new("MAR", "Marrow", "MAR");

    public static readonly Table0070 MASS = new("MASS", "Mass", "MASS");

    public static readonly Table0070 MBLD = new("MBLD", "Menstrual blood", "MBLD");

    public static readonly Table0070 MEC = new("MEC", "Meconium", "Meconium");

    /// <summary>
    /// The code "MILK" equals the description text "Milk" of MLK, two lines down, ignoring case.
    /// Since this entry is scanned first, GetTable0070("Milk") returns it even though its own
    /// description is "Breast milk".
    /// </summary>
    public static readonly Table0070 MILK = new("MILK", "Breast milk", "Brustmilch");

    /// <summary>
    /// Because of MILK above, the input "Milk" never reaches this entry. It is reached through its
    /// code "MLK" only.
    /// </summary>
    public static readonly Table0070 MLK = new("MLK", "Milk", "Milch");

    public static readonly Table0070 MUCOS = new("MUCOS", "Mucosa", "MUCOS");

    public static readonly Table0070 MUCUS = new("MUCUS", "Mucus", "MUCUS");

    public static readonly Table0070 NAIL = new("NAIL", "Nail", "Nagel");

    public static readonly Table0070 NASDR = new("NASDR", "Drainage, Nasal", "NASDR");

    public static readonly Table0070 NEDL = new("NEDL", "Needle", "NEDL");

    public static readonly Table0070 NEPH = new("NEPH", "Site, Nephrostomy", "NEPH");

    public static readonly Table0070 NGASP = new("NGASP", "Aspirate, Nasogastric", "NGASP");

    public static readonly Table0070 NGAST = new("NGAST", "Drainage, Nasogastric", "NGAST");

    public static readonly Table0070 NGS = new("NGS", "Site, Naso/Gastric", "NGS");

    public static readonly Table0070 NODUL = new("NODUL", "Nodule(s)", "NODUL");

    public static readonly Table0070 NOS = new("NOS", "Nose (nasal passage)", "Nase (Nasenwege)");

    public static readonly Table0070 NSECR = new("NSECR", "Secretion, Nasal", "NSECR");

    /// <summary>
    /// "Other" reaches this entry through its description. OTH, declared next, has the different
    /// description "Source, Other" and is reached through "OTH" or that full text.
    /// </summary>
    public static readonly Table0070 ORH = new("ORH", "Other", "ORH");

    public static readonly Table0070 ORL = new("ORL", "Lesion, Oral", "Lesion, Oral");

    public static readonly Table0070 OTH = new("OTH", "Source, Other", "OTH");

    public static readonly Table0070 PACEM = new("PACEM", "Pacemaker", "PACEM");

    public static readonly Table0070 PAFL = new("PAFL", "Pancreatic fluid", "PAFL");

    public static readonly Table0070 PAT = new("PAT", "Patient", "PAT");

    public static readonly Table0070 PCFL = new("PCFL", "Fluid, Pericardial", "PCFL");

    public static readonly Table0070 PDSIT = new("PDSIT", "Site, Peritoneal Dialysis", "PDSIT");

    public static readonly Table0070 PDTS = new("PDTS", "Site, Peritoneal Dialysis Tunnel", "PDTS");

    public static readonly Table0070 PELVA = new("PELVA", "Abscess, Pelvic", "PELVA");

    public static readonly Table0070 PENIL = new("PENIL", "Lesion, Penile", "PENIL");

    public static readonly Table0070 PERIA = new("PERIA", "Abscess, Perianal", "PERIA");

    public static readonly Table0070 PILOC = new("PILOC", "Cyst, Pilonidal", "PILOC");

    public static readonly Table0070 PINS = new("PINS", "Site, Pin", "PINS");

    public static readonly Table0070 PIS = new("PIS", "Site, Pacemaker Insetion", "PIS");

    public static readonly Table0070 PLAN = new("PLAN", "Plant Material", "PLAN");

    public static readonly Table0070 PLAS = new("PLAS", "Plasma", "Plasma");

    public static readonly Table0070 PLB = new("PLB", "Plasma bag", "Plasmabeutel");

    public static readonly Table0070 PLC = new("PLC", "Placenta", "Placenta");

    public static readonly Table0070 PLEVS = new("PLEVS", "Serum, Peak Level", "PLEVS");

    public static readonly Table0070 PLR = new("PLR", "Pleural fluid (thoracentesis fld)", "PLR");

    public static readonly Table0070 PMN = new("PMN", "Polymorphonuclear neutrophils", "PMN");

    public static readonly Table0070 PND = new("PND", "Drainage, Penile", "PND");

    public static readonly Table0070 POL = new("POL", "Polyps", "POL");

    public static readonly Table0070 POPGS = new("POPGS", "Graft Site, Popliteal", "POPGS");

    public static readonly Table0070 POPLG = new("POPLG", "Graft, Popliteal", "POPLG");

    public static readonly Table0070 POPLV = new("POPLV", "Site, Popliteal Vein", "POPLV");

    public static readonly Table0070 PORTA = new("PORTA", "Catheter, Porta", "PORTA");

    public static readonly Table0070 PPP = new("PPP", "Platelet poor plasma", "PPP");

    public static readonly Table0070 PROST = new("PROST", "Prosthetic Device", "PROST");

    public static readonly Table0070 PRP = new("PRP", "Platelet rich plasma", "PRP");

    public static readonly Table0070 PRT = new("PRT", "Peritoneal fluid /ascites", "PRT");

    public static readonly Table0070 PSC = new("PSC", "Pseudocyst", "PSC");

    public static readonly Table0070 PUNCT = new("PUNCT", "Wound, Puncture", "PUNCT");

    /// <summary>
    /// "Pus" matches this entry's code and description. PUST, declared later with the same
    /// description, therefore never wins a lookup by "Pus".
    /// </summary>
    public static readonly Table0070 PUS = new("PUS", "Pus", "PUS");

    public static readonly Table0070 PUSFR = new("PUSFR", "Pustule", "PUSFR");

    /// <summary>
    /// Reached through its code "PUST" only, because PUS is earlier in List and also equals "Pus".
    /// </summary>
    public static readonly Table0070 PUST = new("PUST", "Pus", "PUST");

    public static readonly Table0070 QC3 = new("QC3", "Quality Control", "QC3");

    public static readonly Table0070 RANDU = new("RANDU", "Urine, Random", "RANDU");

    public static readonly Table0070 RBC = new("RBC", "Erythrocytes", "Erythrozyten");

    public static readonly Table0070 RBITE = new("RBITE", "Bite, Reptile", "RBITE");

    public static readonly Table0070 RECT = new("RECT", "Drainage, Rectal", "RECT");

    public static readonly Table0070 RECTA = new("RECTA", "Abscess, Rectal", "RECTA");

    public static readonly Table0070 RENALC = new("RENALC", "Cyst, Renal", "RENALC");

    public static readonly Table0070 RENC = new("RENC", "Fluid, Renal Cyst", "RENC");

    public static readonly Table0070 RES = new("RES", "Respiratory", "RES");

    public static readonly Table0070 RT = new("RT", "Route of medicine", "RT");

    public static readonly Table0070 SAL = new("SAL", "Saliva", "Speichel");

    public static readonly Table0070 SCAR = new("SCAR", "Tissue, Keloid (Scar)", "SCAR");

    public static readonly Table0070 SCLV = new("SCLV", "Catheter Tip, Subclavian", "SCLV");

    public static readonly Table0070 SCROA = new("SCROA", "Abscess, Scrotal", "SCROA");

    public static readonly Table0070 SECRE = new("SECRE", "Secretion(s)", "SECRE");

    /// <summary>
    /// "Serum" returns this entry, since whole-string equality rules out ASERU, CSERU, PLEVS and
    /// TSERU, whose descriptions only begin with "Serum".
    /// </summary>
    public static readonly Table0070 SER = new("SER", "Serum", "Serum");

    public static readonly Table0070 SHU = new("SHU", "Site, Shunt", "SHU");

    public static readonly Table0070 SHUNF = new("SHUNF", "Fluid, Shunt", "SHUNF");

    public static readonly Table0070 SHUNT = new("SHUNT", "Shunt", "SHUNT");

    public static readonly Table0070 SITE = new("SITE", "Site", "SITE");

    public static readonly Table0070 SKBP = new("SKBP", "Biopsy, Skin", "SKBP");

    public static readonly Table0070 SKM = new("SKM", "Skeletal muscle", "Skelettmuskel");

    public static readonly Table0070 SKN = new("SKN", "Skin", "Haut");

    public static readonly Table0070 SMM = new("SMM", "Mass, Sub-Mandibular", "SMM");

    public static readonly Table0070 SMN = new("SMN", "Seminal fluid", "SMN");

    public static readonly Table0070 SNV = new("SNV", "Synovial fluid (Joint fluid)", "Synovialflüssigkeit");

    public static readonly Table0070 SPRM = new("SPRM", "Spermatozoa", "SPRM");

    public static readonly Table0070 SPRP = new("SPRP", "Catheter Tip, Suprapubic", "SPRP");

    public static readonly Table0070 SPRPB = new("SPRPB", "Cathether Tip, Suprapubic", "SPRPB");

    public static readonly Table0070 SPS = new("SPS", "Environmental, Spore Strip", "SPS");

    public static readonly Table0070 SPT = new("SPT", "Sputum", "Sputum");

    public static readonly Table0070 SPTC = new("SPTC", " Sputum - coughed", "SPTC");

    public static readonly Table0070 SPTT = new("SPTT", "Sputum - tracheal aspirate", "Sputum - tracheal aspiriert");

    public static readonly Table0070 SPUT1 = new("SPUT1", "Sputum, Simulated", "SPUT1");

    public static readonly Table0070 SPUTIN = new("SPUTIN", "Sputum, Inducted", "SPUTIN");

    public static readonly Table0070 SPUTSP = new("SPUTSP", "Sputum, Spontaneous", "SPUTSP");

    public static readonly Table0070 STER = new("STER", "Environmental, Sterrad", "STER");

    public static readonly Table0070 STL = new("STL", "Stool = Fecal", "STL");

    /// <summary>
    /// GetTable0070("STON") returns this entry, not CALC. The "use CALC" hint is plain text inside
    /// the description and is never acted on. The full description "Stone (use CALC)" also returns
    /// this entry.
    /// </summary>
    public static readonly Table0070 STON = new("STON", "Stone (use CALC)", "STON");

    /// <summary>
    /// Trace for "stone": CALC's code and its description "Calculus (=Stone)" differ, and STON's
    /// code "STON" and its description "Stone (use CALC)" differ, but this entry's code "STONE"
    /// equals the input ignoring case, so this entry is returned.
    /// </summary>
    public static readonly Table0070 STONE = new("STONE", "Stone, Kidney", "STONE");

    public static readonly Table0070 SUBMA = new("SUBMA", "Abscess, Submandibular", "SUBMA");

    public static readonly Table0070 SUBMX = new("SUBMX", "Abscess, Submaxillary", "SUBMX");

    public static readonly Table0070 SUMP = new("SUMP", "Drainage, Sump", "SUMP");

    public static readonly Table0070 SUP = new("SUP", "Suprapubic Tap", "SUP");

    public static readonly Table0070 SUTUR = new("SUTUR", "Suture", "SUTUR");

    public static readonly Table0070 SWGZ = new("SWGZ", "Catheter Tip, Swan Gantz", "SWGZ");

    public static readonly Table0070 SWT = new("SWT", "Sweat", "SWT");

    public static readonly Table0070 TASP = new("TASP", "Aspirate, Tracheal", "TASP");

    public static readonly Table0070 TEAR = new("TEAR", "Tears", "TEAR");

    public static readonly Table0070 THRB = new("THRB", "Thrombocyte (platelet)", "THRB");

    public static readonly Table0070 THRT = new("THRT", "Throat", "Rachanbstrich");

    public static readonly Table0070 TISG = new("TISG", "Tissue gall bladder", "TISG");

    public static readonly Table0070 TISPL = new("TISPL", "Tissue placenta", "TISPL");

    public static readonly Table0070 TISS = new("TISS", "Tissue", "Gewebe");

    public static readonly Table0070 TISU = new("TISU", "Tissue ulcer", "TISU");

    public static readonly Table0070 TLC = new("TLC", "Cathether Tip, Triple Lumen", "TLC");

    public static readonly Table0070 TLGI = new("TLGI", "Tissue large intestine", "TLGI");

    public static readonly Table0070 TLNG = new("TLNG", "Tissue lung", "TLNG");

    public static readonly Table0070 TRAC = new("TRAC", "Site, Tracheostomy", "TRAC");

    public static readonly Table0070 TRANS = new("TRANS", "Transudate", "TRANS");

    public static readonly Table0070 TSERU = new("TSERU", "Serum, Trough", "TSERU");

    public static readonly Table0070 TSMI = new("TSMI", "Tissue small intestine", "TSMI");

    public static readonly Table0070 TSTES = new("TSTES", "Abscess, Testicular", "TSTES");

    public static readonly Table0070 TTRA = new("TTRA", "Aspirate, Transtracheal", "TTRA");

    public static readonly Table0070 TUB = new("TUB", "Tube NOS", "TUB");

    public static readonly Table0070 TUBES = new("TUBES", "Tubes", "TUBES");

    public static readonly Table0070 TUMOR = new("TUMOR", "Tumor", "TUMOR");

    public static readonly Table0070 TZANC = new("TZANC", "Smear, Tzanck", "TZANC");

    public static readonly Table0070 UDENT = new("UDENT", "Source, Unidentified", "UDENT");

    public static readonly Table0070 ULC = new("ULC", "Ulcer", "ULC");

    public static readonly Table0070 UMB = new("UMB", "Umbilical blood", "Nabelblut");

    public static readonly Table0070 UMED = new("UMED", "Unknown medicine", "UMED");

    public static readonly Table0070 UR = new("UR", "Urine", "Urin");

    public static readonly Table0070 URC = new("URC", "Urine clean catch", "URC");

    public static readonly Table0070 URINB = new("URINB", "Urine, Bladder Washings", "URINB");

    public static readonly Table0070 URINC = new("URINC", "Urine, Catheterized", "URINC");

    public static readonly Table0070 URINM = new("URINM", "Urine, Midstream", "URINM");

    public static readonly Table0070 URINN = new("URINN", "Urine, Nephrostomy", "URINN");

    public static readonly Table0070 URINP = new("URINP", "Urine, Pedibag", "URINP");

    public static readonly Table0070 URNS = new("URNS", "Urine sediment", "URNS");

    public static readonly Table0070 URT = new("URT", "Urine catheter", "URT");

    public static readonly Table0070 URTH = new("URTH", "Urethra", "Urethra");

    public static readonly Table0070 USCOP = new("USCOP", "Urine, Cystoscopy", "USCOP");

    public static readonly Table0070 CAR = new("USPEC", "Source, Unspecified", "USPEC");

    public static readonly Table0070 USUB = new("USUB", "Unknown substance", "USUB");

    public static readonly Table0070 VASTIP = new("VASTIP", "Catheter Tip, Vas", "VASTIP");

    public static readonly Table0070 VENT = new("VENT", "Catheter Tip, Ventricular", "VENT");

    public static readonly Table0070 VITF = new("VITF", "Vitreous Fluid", "VITF");

    public static readonly Table0070 VOM = new("VOM", "Vomitus", "VOM");

    public static readonly Table0070 WASH = new("WASH", "Wash", "WASH");

    public static readonly Table0070 WASI = new("WASI", "Washing, e.g. bronchial washing", "WASI");

    public static readonly Table0070 WAT = new("WAT", "Water", "WAT");

    /// <summary>
    /// "Blood, Whole" resolves here and "Whole blood" resolves to BLD. Word order matters, because
    /// the comparison covers the whole string.
    /// </summary>
    public static readonly Table0070 WB = new("WB", "Blood, Whole", "WB");

    public static readonly Table0070 WBC = new("WBC", "Leukocytes", "Leukozyten");

    public static readonly Table0070 WEN = new("WEN", "Wen", "WEN");

    public static readonly Table0070 WICK = new("WICK", "Wick", "Zwischengefäß bei Infusoren (?)");

    public static readonly Table0070 WND = new("WND", "Wound", "Wundabstrich");

    public static readonly Table0070 WNDA = new("WNDA", "Wound abscess", "WNDA");

    public static readonly Table0070 WNDD = new("WNDD", "Wound drainage", "WNDD");

    public static readonly Table0070 WNDE = new("WNDE", "Wound exudate", "WNDE");

    public static readonly Table0070 WORM = new("WORM", "Worm", "WORM");

    public static readonly Table0070 WRT = new("WRT", "Wart", "WRT");

    public static readonly Table0070 WWA = new("WWA", "Environmental, Water", "WWA");

    public static readonly Table0070 WWO = new("WWO", "Environmental, Water (Ocean)", "WWO");

    public static readonly Table0070 WWT = new("WWT", "Environmental, Water (Tap)", "WWT");

    /// <summary>
    /// Last entry, so it is last in List. An entry added after it, or built later through the
    /// public constructor, is scanned after all of these and loses any code or description match to
    /// an earlier entry.
    /// </summary>
    public static readonly Table0070 XXX = new("XXX", "To be specified in another part of the message", "XXX");

}
}
