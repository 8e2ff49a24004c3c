/*
 * Lists the property kinds of this table as static entries, each with a code, an English
 * description and a German text equal to the description. While the type initializes, each entry
 * is built in declaration order and the constructor appends it to List, the shared static state.
 * GetTable0254 scans List from the start and returns the first entry whose code or full
 * description equals the input, ignoring case, and ToString writes the code back out. An entry
 * therefore round-trips: formatting it gives its code, and looking that code up gives the same
 * entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0254
    {
        /// <summary>
        /// readonly fixes only the reference; the list itself can still be changed, and any entry
        /// added or removed changes what GetTable0254 finds. It must stay above the entries, since
        /// static initializers run in textual order.
        /// </summary>
        public static readonly List<Table0254> List = new List<Table0254>();

        /// <summary>
        /// The code is the first lookup key and the text ToString returns; no two static entries
        /// here share a code, so each code resolves to exactly one entry.
        /// </summary>
        public readonly string Value;
        /// <summary>
        /// The second lookup key, matched in full including punctuation, as in "Concentration,
        /// Arbitrary Substance".
        /// </summary>
        public readonly string Description;
        /// <summary>
        /// Equals Description for every entry in this table and is used by neither GetTable0254 nor
        /// ToString.
        /// </summary>
        public readonly string GermanInterpretation;

        /// <summary>
        /// Declaration order is also the order of List and the order in which GetTable0254 tests
        /// entries; all of these are created before any static field of the type is first read.
        /// </summary>
        public static readonly Table0254 CACT = new("CACT", "Catalytic Activity", "Catalytic Activity"); 
        public static readonly Table0254 CNC = new("CNC", "Catalytic Concentration", "Catalytic Concentration"); 
        public static readonly Table0254 CCRTO = new("CCRTO", "Catalytic Concentration Ratio", "Catalytic Concentration Ratio"); 
        public static readonly Table0254 CCNT = new("CCNT", "Catalytic Content", "Catalytic Content"); 
        public static readonly Table0254 CFR = new("CFR", "Catalytic Fraction", "Catalytic Fraction"); 
        public static readonly Table0254 CRAT = new("CRAT", "Catalytic Rate", "Catalytic Rate"); 
        public static readonly Table0254 CRTO = new("CRTO", "Catalytic Ratio", "Catalytic Ratio"); 
        public static readonly Table0254 ENT = new("ENT", "Entitic", "Entitic"); 
        public static readonly Table0254 ENTSUB = new("ENTSUB", "Entitic Substance of Amount", "Entitic Substance of Amount"); 
        public static readonly Table0254 ENTCAT = new("ENTCAT", "Entitic Catalytic Activity", "Entitic Catalytic Activity"); 
        public static readonly Table0254 ENTNUM = new("ENTNUM", "Entitic Number", "Entitic Number"); 
        public static readonly Table0254 ENTVOL = new("ENTVOL", "Entitic Volume", "Entitic Volume"); 
        /// <summary>
        /// Where the description equals the code apart from case, as with MASS and "Mass", both
        /// comparisons in GetTable0254 hit the same entry.
        /// </summary>
        public static readonly Table0254 MASS = new("MASS", "Mass", "Mass"); 
        /// <summary>
        /// A lookup of "Mass" returns MASS, not MCNC, because "Mass Concentration" must equal the
        /// input as a whole to match.
        /// </summary>
        public static readonly Table0254 MCNC = new("MCNC", "Mass Concentration", "Mass Concentration"); 
        public static readonly Table0254 MCRTO = new("MCRTO", "Mass Concentration Ratio", "Mass Concentration Ratio"); 
        public static readonly Table0254 MCNT = new("MCNT", "Mass Content", "Mass Content"); 
        public static readonly Table0254 MFR = new("MFR", "Mass Fraction", "Mass Fraction"); 
        public static readonly Table0254 MINC = new("MINC", "Mass Increment", "Mass Increment"); 
        public static readonly Table0254 MRAT = new("MRAT", "Mass Rate", "Mass Rate"); 
        public static readonly Table0254 MRTO = new("MRTO", "Mass Ratio", "Mass Ratio"); 
        public static readonly Table0254 NUM = new("NUM", "Number", "Number"); 
        public static readonly Table0254 NCNC = new("NCNC", "Number Concentration", "Number Concentration"); 
        public static readonly Table0254 NCNT = new("NCNT", "Number Content", "Number Content"); 
        public static readonly Table0254 NFR = new("NFR", "Number Fraction", "Number Fraction"); 
        public static readonly Table0254 NRTO = new("NRTO", "Number Ratio", "Number Ratio"); 
        public static readonly Table0254 SUB = new("SUB", "Substance Amount", "Substance Amount"); 
        public static readonly Table0254 SCNC = new("SCNC", "Substance Concentration", "Substance Concentration"); 
        public static readonly Table0254 SCRTO = new("SCRTO", "Substance Concentration Ratio", "Substance Concentration Ratio"); 
        public static readonly Table0254 SCNT = new("SCNT", "Substance Content", "Substance Content"); 
        public static readonly Table0254 SCNTR = new("SCNTR", "Substance Content Rate", "Substance Content Rate"); 
        public static readonly Table0254 SFR = new("SFR", "Substance Fraction", "Substance Fraction"); 
        public static readonly Table0254 SCNCIN = new("SCNCIN", "Substance Concentration Increment", "Substance Concentration Increment"); 
        public static readonly Table0254 SRAT = new("SRAT", "Substance Rate", "Substance Rate"); 
        public static readonly Table0254 SRTO = new("SRTO", "Substance Ratio", "Substance Ratio"); 
        public static readonly Table0254 VOL = new("VOL", "Volume", "Volume"); 
        public static readonly Table0254 VCNT = new("VCNT", "Volume Content", "Volume Content"); 
        public static readonly Table0254 VFR = new("VFR", "Volume Fraction", "Volume Fraction"); 
        public static readonly Table0254 VRAT = new("VRAT", "Volume Rate", "Volume Rate"); 
        public static readonly Table0254 VRTO = new("VRTO", "Volume Ratio", "Volume Ratio"); 
        /// <summary>
        /// A lookup by description must include the comma; "acnc" still matches through the code.
        /// </summary>
        public static readonly Table0254 ACNC = new("ACNC", "Concentration, Arbitrary Substance", "Concentration, Arbitrary Substance"); 
        public static readonly Table0254 RLMCNC = new("RLMCNC", "Relative Mass Concentration", "Relative Mass Concentration"); 
        public static readonly Table0254 RLSCNC = new("RLSCNC", "Relative Substance Concentration", "Relative Substance Concentration"); 
        public static readonly Table0254 THRMCNC = new("THRMCNC", "Threshold Mass Concentration", "Threshold Mass Concentration"); 
        public static readonly Table0254 THRSCNC = new("THRSCNC", "Threshold Substance Concentration", "Threshold Substance Concentration"); 
        /// <summary>
        /// "Time" does not equal the description "Time (e.g. seconds)" but matches the code TIME
        /// ignoring case, so it still resolves; "seconds" returns null.
        /// </summary>
        public static readonly Table0254 TIME = new("TIME", "Time (e.g. seconds)", "Time (e.g. seconds)"); 
        public static readonly Table0254 TMDF = new("TMDF", "Time Difference", "Time Difference"); 
        public static readonly Table0254 TMSTP = new("TMSTP", "Time Stamp-Date and Time", "Time Stamp-Date and Time"); 
        public static readonly Table0254 TRTO = new("TRTO", "Time Ratio", "Time Ratio"); 
        public static readonly Table0254 RCRLTM = new("RCRLTM", "Reciprocal Relative Time", "Reciprocal Relative Time"); 
        public static readonly Table0254 RLTM = new("RLTM", "Relative Time", "Relative Time"); 
        public static readonly Table0254 ABS = new("ABS", "Absorbance", "Absorbance"); 
        public static readonly Table0254 ACT = new("ACT", "Activity", "Activity"); 
        public static readonly Table0254 APER = new("APER", "Appearance", "Appearance"); 
        public static readonly Table0254 ARB = new("ARB", "Arbitrary", "Arbitrary"); 
        public static readonly Table0254 AREA = new("AREA", "Area", "Area"); 
        public static readonly Table0254 ASPECT = new("ASPECT", "Aspect", "Aspect"); 
        public static readonly Table0254 CLAS = new("CLAS", "Class", "Class"); 
        public static readonly Table0254 CNST = new("CNST", "Constant", "Constant"); 
        public static readonly Table0254 COEF = new("COEF", "Coefficient", "Coefficient"); 
        public static readonly Table0254 COLOR = new("COLOR", "Color", "Color"); 
        public static readonly Table0254 CONS = new("CONS", "Consistency", "Consistency"); 
        public static readonly Table0254 DEN = new("DEN", "Density", "Density"); 
        public static readonly Table0254 DEV = new("DEV", "Device", "Device"); 
        public static readonly Table0254 DIFF = new("DIFF", "Difference", "Difference"); 
        public static readonly Table0254 ELAS = new("ELAS", "Elasticity", "Elasticity"); 
        public static readonly Table0254 ELPOT = new("ELPOT", "Electrical Potential (Voltage)", "Electrical Potential (Voltage)"); 
        public static readonly Table0254 ELRAT = new("ELRAT", "Electrical current (amperage)", "Electrical current (amperage)"); 
        public static readonly Table0254 ELRES = new("ELRES", "Electrical Resistance", "Electrical Resistance"); 
        public static readonly Table0254 ENGR = new("ENGR", "Energy", "Energy"); 
        public static readonly Table0254 EQL = new("EQL", "Equilibrium", "Equilibrium"); 
        public static readonly Table0254 FORCE = new("FORCE", "Mechanical force", "Mechanical force"); 
        public static readonly Table0254 FREQ = new("FREQ", "Frequency", "Frequency"); 
        public static readonly Table0254 IMP = new("IMP", "Impression/ interpretation of study", "Impression/ interpretation of study"); 
        public static readonly Table0254 KINV = new("KINV", "Kinematic Viscosity", "Kinematic Viscosity"); 
        public static readonly Table0254 LEN = new("LEN", "Length", "Length"); 
        public static readonly Table0254 LINC = new("LINC", "Length Increment", "Length Increment"); 
        public static readonly Table0254 LIQ = new("LIQ", "Liquefaction", "Liquefaction"); 
        public static readonly Table0254 MGFLUX = new("MGFLUX", "Magnetic flux", "Magnetic flux"); 
        public static readonly Table0254 MORPH = new("MORPH", "Morphology", "Morphology"); 
        public static readonly Table0254 MOTIL = new("MOTIL", "Motility", "Motility"); 
        public static readonly Table0254 OD = new("OD", "Optical density", "Optical density"); 
        public static readonly Table0254 OSMOL = new("OSMOL", "Osmolality", "Osmolality"); 
        public static readonly Table0254 PRID = new("PRID", "Presence/Identity/Existence", "Presence/Identity/Existence"); 
        public static readonly Table0254 PRES = new("PRES", "Pressure (Partial)", "Pressure (Partial)"); 
        public static readonly Table0254 PWR = new("PWR", "Power (wattage)", "Power (wattage)"); 
        /// <summary>
        /// The descriptions "Ranges" and "Ratios" are plural, so "range" matches RANGE by its code
        /// and "ranges" matches it by its description.
        /// </summary>
        public static readonly Table0254 RANGE = new("RANGE", "Ranges", "Ranges"); 
        public static readonly Table0254 RATIO = new("RATIO", "Ratios", "Ratios"); 
        public static readonly Table0254 RDEN = new("RDEN", "Relative Density", "Relative Density"); 
        public static readonly Table0254 REL = new("REL", "Relative", "Relative"); 
        public static readonly Table0254 SATFR = new("SATFR", "Saturation Fraction", "Saturation Fraction"); 
        public static readonly Table0254 SHAPE = new("SHAPE", "Shape", "Shape"); 
        public static readonly Table0254 SMELL = new("SMELL", "Smell", "Smell"); 
        public static readonly Table0254 SUSC = new("SUSC", "Susceptibility", "Susceptibility"); 
        public static readonly Table0254 TASTE = new("TASTE", "Taste", "Taste"); 
        public static readonly Table0254 TEMP = new("TEMP", "Temperature", "Temperature"); 
        public static readonly Table0254 TEMPDF = new("TEMPDF", "Temperature Difference", "Temperature Difference"); 
        public static readonly Table0254 TEMPIN = new("TEMPIN", "Temperature Increment", "Temperature Increment"); 
        public static readonly Table0254 TITR = new("TITR", "Dilution Factor (Titer)", "Dilution Factor (Titer)"); 
        public static readonly Table0254 TYPE = new("TYPE", "Type", "Type"); 
        public static readonly Table0254 VEL = new("VEL", "Velocity", "Velocity"); 
        public static readonly Table0254 VELRT = new("VELRT", "Velocity Ratio", "Velocity Ratio"); 
        public static readonly Table0254 VISC = new("VISC", "Viscosity", "Viscosity");

        /// <summary>
        /// The constructor is public, so objects built by other code also join List; Contains
        /// compares references because Equals is not overridden, so such an object is appended even
        /// when its code repeats a static one, and GetTable0254 then still returns the static
        /// entry, which sits earlier in List.
        /// </summary>
        public Table0254(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            if (!List.Contains(this)) List.Add(this);
        }

        public static Table0254 GetTable0254(string matchname)
        {
            // Null or empty input returns null before List is scanned.
            if (String.IsNullOrEmpty(matchname)) return null;
            // Scans List in order, skipping null elements, and compares ordinally ignoring case
            // without trimming: " MASS" with a leading space returns null, "mcnc" returns MCNC,
            // and input that matches nothing gives null from FirstOrDefault.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString()
        {
            // Returns the code, so interpolating MCNC into text yields "MCNC", and
            // GetTable0254("MCNC") returns the same entry.
            return Value;
        }
    }
}
