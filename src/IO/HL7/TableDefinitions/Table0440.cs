using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// HL7 Table 0440
    /// </summary>
    public class Table0440
    {
        /// <summary>
        /// A complete list of the entries defined within this table.
        /// This collection is automatically maintained and updated as new entries are created.
        /// </summary>
        public static readonly System.Collections.Generic.List<Table0440> List = new System.Collections.Generic.List<Table0440>();

        /// <summary>Address</summary>
        public static readonly Table0440 AD = new Table0440(value: "AD", description: "Address", germanInterpretation: "AD");

        /// <summary>Authorization information</summary>
        public static readonly Table0440 AUI = new Table0440(value: "AUI", description: "Authorization information", germanInterpretation: "AUI");

        /// <summary>Charge code and date</summary>
        public static readonly Table0440 CCD = new Table0440(value: "CCD", description: "Charge code and date", germanInterpretation: "CCD");

        /// <summary>Channel calibration parameters</summary>
        public static readonly Table0440 CCP = new Table0440(value: "CCP", description: "Channel calibration parameters", germanInterpretation: "CCP");

        /// <summary>Channel definition</summary>
        public static readonly Table0440 CD = new Table0440(value: "CD", description: "Channel definition", germanInterpretation: "CD");

        /// <summary>Coded element</summary>
        public static readonly Table0440 CE = new Table0440(value: "CE", description: "Coded element", germanInterpretation: "CE");

        /// <summary>Coded element with formatted values</summary>
        public static readonly Table0440 CF = new Table0440(value: "CF", description: "Coded element with formatted values", germanInterpretation: "CF");

        /// <summary>Composite ID with check digit</summary>
        public static readonly Table0440 CK = new Table0440(value: "CK", description: "Composite ID with check digit", germanInterpretation: "CK");

        /// <summary>Composite</summary>
        public static readonly Table0440 CM = new Table0440(value: "CM", description: "Composite", germanInterpretation: "CM");

        /// <summary>Composite ID number and name</summary>
        public static readonly Table0440 CN = new Table0440(value: "CN", description: "Composite ID number and name", germanInterpretation: "CN");

        /// <summary>Coded with no exceptions</summary>
        public static readonly Table0440 CNE = new Table0440(value: "CNE", description: "Coded with no exceptions", germanInterpretation: "CNE");

        /// <summary>Composite ID number and name simplified</summary>
        public static readonly Table0440 CNN = new Table0440(value: "CNN", description: "Composite ID number and name simplified", germanInterpretation: "CNN");

        /// <summary>Composite ID number and name simplified</summary>
        public static readonly Table0440 CNS = new Table0440(value: "CNS", description: "Composite ID number and name simplified", germanInterpretation: "CNS");

        /// <summary>Composite price</summary>
        public static readonly Table0440 CP = new Table0440(value: "CP", description: "Composite price", germanInterpretation: "CP");

        /// <summary>Composite quantity with units</summary>
        public static readonly Table0440 CQ = new Table0440(value: "CQ", description: "Composite quantity with units", germanInterpretation: "CQ");

        /// <summary>Channel sensitivity</summary>
        public static readonly Table0440 CSU = new Table0440(value: "CSU", description: "Channel sensitivity", germanInterpretation: "CSU");

        /// <summary>Coded with exceptions</summary>
        public static readonly Table0440 CWE = new Table0440(value: "CWE", description: "Coded with exceptions", germanInterpretation: "CWE");

        /// <summary>Extended composite ID with check digit</summary>
        public static readonly Table0440 CX = new Table0440(value: "CX", description: "Extended composite ID with check digit", germanInterpretation: "CX");

        /// <summary>Daily deductible information</summary>
        public static readonly Table0440 DDI = new Table0440(value: "DDI", description: "Daily deductible information", germanInterpretation: "DDI");

        /// <summary>Date and institution name</summary>
        public static readonly Table0440 DIN = new Table0440(value: "DIN", description: "Date and institution name", germanInterpretation: "DIN");

        /// <summary>Discharge to location and date</summary>
        public static readonly Table0440 DLD = new Table0440(value: "DLD", description: "Discharge to location and date", germanInterpretation: "DLD");

        /// <summary>Drivers license number</summary>
        public static readonly Table0440 DLN = new Table0440(value: "DLN", description: "Drivers license number", germanInterpretation: "DLN");

        /// <summary>Delta</summary>
        public static readonly Table0440 DLT = new Table0440(value: "DLT", description: "Delta", germanInterpretation: "DLT");

        /// <summary>Date/time range</summary>
        public static readonly Table0440 DR = new Table0440(value: "DR", description: "Date/time range", germanInterpretation: "DR");

        /// <summary>Date</summary>
        public static readonly Table0440 DT = new Table0440(value: "DT", description: "Date", germanInterpretation: "DT");

        /// <summary>Date/time</summary>
        public static readonly Table0440 DTM = new Table0440(value: "DTM", description: "Date/time", germanInterpretation: "DTM");

        /// <summary>Day type and number</summary>
        public static readonly Table0440 DTN = new Table0440(value: "DTN", description: "Day type and number", germanInterpretation: "DTN");

        /// <summary>Encapsulated data</summary>
        public static readonly Table0440 ED = new Table0440(value: "ED", description: "Encapsulated data", germanInterpretation: "ED");

        /// <summary>Entity identifier</summary>
        public static readonly Table0440 EI = new Table0440(value: "EI", description: "Entity identifier", germanInterpretation: "EI");

        /// <summary>Entity identifier pair</summary>
        public static readonly Table0440 EIP = new Table0440(value: "EIP", description: "Entity identifier pair", germanInterpretation: "EIP");

        /// <summary>Error location and description</summary>
        public static readonly Table0440 ELD = new Table0440(value: "ELD", description: "Error location and description", germanInterpretation: "ELD");

        /// <summary>Error location</summary>
        public static readonly Table0440 ERL = new Table0440(value: "ERL", description: "Error location", germanInterpretation: "ERL");

        /// <summary>Financial class</summary>
        public static readonly Table0440 FC = new Table0440(value: "FC", description: "Financial class", germanInterpretation: "FC");

        /// <summary>Family name</summary>
        public static readonly Table0440 FN = new Table0440(value: "FN", description: "Family name", germanInterpretation: "FN");

        /// <summary>Formatted text</summary>
        public static readonly Table0440 FT = new Table0440(value: "FT", description: "Formatted text", germanInterpretation: "FT");

        /// <summary>General timing specification</summary>
        public static readonly Table0440 GTS = new Table0440(value: "GTS", description: "General timing specification", germanInterpretation: "GTS");

        /// <summary>Hierarchic designator</summary>
        public static readonly Table0440 HD = new Table0440(value: "HD", description: "Hierarchic designator", germanInterpretation: "HD");

        /// <summary>Insurance certification definition</summary>
        public static readonly Table0440 ICD = new Table0440(value: "ICD", description: "Insurance certification definition", germanInterpretation: "ICD");

        /// <summary>Coded values for HL7 tables</summary>
        public static readonly Table0440 ID = new Table0440(value: "ID", description: "Coded values for HL7 tables", germanInterpretation: "ID");

        /// <summary>Coded value for user-defined tables</summary>
        public static readonly Table0440 IS = new Table0440(value: "IS", description: "Coded value for user-defined tables", germanInterpretation: "IS");

        /// <summary>Job code/class</summary>
        public static readonly Table0440 JCC = new Table0440(value: "JCC", description: "Job code/class", germanInterpretation: "JCC");

        /// <summary>Location with address variation 1</summary>
        public static readonly Table0440 LA1 = new Table0440(value: "LA1", description: "Location with address variation 1", germanInterpretation: "LA1");

        /// <summary>Location with address variation 2</summary>
        public static readonly Table0440 LA2 = new Table0440(value: "LA2", description: "Location with address variation 2", germanInterpretation: "LA2");

        /// <summary>Multiplexed array</summary>
        public static readonly Table0440 MA = new Table0440(value: "MA", description: "Multiplexed array", germanInterpretation: "MA");

        /// <summary>Money</summary>
        public static readonly Table0440 MO = new Table0440(value: "MO", description: "Money", germanInterpretation: "MO");

        /// <summary>Money and charge code</summary>
        public static readonly Table0440 MOC = new Table0440(value: "MOC", description: "Money and charge code", germanInterpretation: "MOC");

        /// <summary>Money or percentage</summary>
        public static readonly Table0440 MOP = new Table0440(value: "MOP", description: "Money or percentage", germanInterpretation: "MOP");

        /// <summary>Message type</summary>
        public static readonly Table0440 MSG = new Table0440(value: "MSG", description: "Message type", germanInterpretation: "MSG");

        /// <summary>Numeric array</summary>
        public static readonly Table0440 NA = new Table0440(value: "NA", description: "Numeric array", germanInterpretation: "NA");

        /// <summary>Name with location and date</summary>
        public static readonly Table0440 NDL = new Table0440(value: "NDL", description: "Name with location and date", germanInterpretation: "NDL");

        /// <summary>Numeric</summary>
        public static readonly Table0440 NM = new Table0440(value: "NM", description: "Numeric", germanInterpretation: "NM");

        /// <summary>Numeric range</summary>
        public static readonly Table0440 NR = new Table0440(value: "NR", description: "Numeric range", germanInterpretation: "NR");

        /// <summary>Occurrence code and date</summary>
        public static readonly Table0440 OCD = new Table0440(value: "OCD", description: "Occurrence code and date", germanInterpretation: "OCD");

        /// <summary>Order sequence definition</summary>
        public static readonly Table0440 OSD = new Table0440(value: "OSD", description: "Order sequence definition", germanInterpretation: "OSD");

        /// <summary>Occurrence span code and date</summary>
        public static readonly Table0440 OSP = new Table0440(value: "OSP", description: "Occurrence span code and date", germanInterpretation: "OSP");

        /// <summary>Practitioner institutional privileges</summary>
        public static readonly Table0440 PIP = new Table0440(value: "PIP", description: "Practitioner institutional privileges", germanInterpretation: "PIP");

        /// <summary>Person location</summary>
        public static readonly Table0440 PL = new Table0440(value: "PL", description: "Person location", germanInterpretation: "PL");

        /// <summary>Practitioner license or other ID number</summary>
        public static readonly Table0440 PLN = new Table0440(value: "PLN", description: "Practitioner license or other ID number", germanInterpretation: "PLN");

        /// <summary>Person name</summary>
        public static readonly Table0440 PN = new Table0440(value: "PN", description: "Person name", germanInterpretation: "PN");

        /// <summary>Performing person time stamp</summary>
        public static readonly Table0440 PPN = new Table0440(value: "PPN", description: "Performing person time stamp", germanInterpretation: "PPN");

        /// <summary>Parent result link</summary>
        public static readonly Table0440 PRL = new Table0440(value: "PRL", description: "Parent result link", germanInterpretation: "PRL");

        /// <summary>Processing type</summary>
        public static readonly Table0440 PT = new Table0440(value: "PT", description: "Processing type", germanInterpretation: "PT");

        /// <summary>Policy type and amount</summary>
        public static readonly Table0440 PTA = new Table0440(value: "PTA", description: "Policy type and amount", germanInterpretation: "PTA");

        /// <summary>Query input parameter list</summary>
        public static readonly Table0440 QIP = new Table0440(value: "QIP", description: "Query input parameter list", germanInterpretation: "QIP");

        /// <summary>Query selection criteria</summary>
        public static readonly Table0440 QSC = new Table0440(value: "QSC", description: "Query selection criteria", germanInterpretation: "QSC");

        /// <summary>Row column definition</summary>
        public static readonly Table0440 RCD = new Table0440(value: "RCD", description: "Row column definition", germanInterpretation: "RCD");

        /// <summary>Reference range</summary>
        public static readonly Table0440 RFR = new Table0440(value: "RFR", description: "Reference range", germanInterpretation: "RFR");

        /// <summary>Repeat interval</summary>
        public static readonly Table0440 RI = new Table0440(value: "RI", description: "Repeat interval", germanInterpretation: "RI");

        /// <summary>Room coverage</summary>
        public static readonly Table0440 RMC = new Table0440(value: "RMC", description: "Room coverage", germanInterpretation: "RMC");

        /// <summary>Reference pointer</summary>
        public static readonly Table0440 RP = new Table0440(value: "RP", description: "Reference pointer", germanInterpretation: "RP");

        /// <summary>Repeat pattern</summary>
        public static readonly Table0440 RPT = new Table0440(value: "RPT", description: "Repeat pattern", germanInterpretation: "RPT");

        /// <summary>Street Address</summary>
        public static readonly Table0440 SAD = new Table0440(value: "SAD", description: "Street Address", germanInterpretation: "SAD");

        /// <summary>Scheduling class value pair</summary>
        public static readonly Table0440 SCV = new Table0440(value: "SCV", description: "Scheduling class value pair", germanInterpretation: "SCV");

        /// <summary>Sequence ID</summary>
        public static readonly Table0440 SI = new Table0440(value: "SI", description: "Sequence ID", germanInterpretation: "SI");

        /// <summary>Structured numeric</summary>
        public static readonly Table0440 SN = new Table0440(value: "SN", description: "Structured numeric", germanInterpretation: "SN");

        /// <summary>String of telephone number digits</summary>
        public static readonly Table0440 SNM = new Table0440(value: "SNM", description: "String of telephone number digits", germanInterpretation: "SNM");

        /// <summary>Specialty description</summary>
        public static readonly Table0440 SPD = new Table0440(value: "SPD", description: "Specialty description", germanInterpretation: "SPD");

        /// <summary>Specimen source</summary>
        public static readonly Table0440 SPS = new Table0440(value: "SPS", description: "Specimen source", germanInterpretation: "SPS");

        /// <summary>Sort order</summary>
        public static readonly Table0440 SRT = new Table0440(value: "SRT", description: "Sort order", germanInterpretation: "SRT");

        /// <summary>String</summary>
        public static readonly Table0440 ST = new Table0440(value: "ST", description: "String", germanInterpretation: "ST");

        /// <summary>Time</summary>
        public static readonly Table0440 TM = new Table0440(value: "TM", description: "Time", germanInterpretation: "TM");

        /// <summary>Telephone number</summary>
        public static readonly Table0440 TN = new Table0440(value: "TN", description: "Telephone number", germanInterpretation: "TN");

        /// <summary>Timing/quantity</summary>
        public static readonly Table0440 TQ = new Table0440(value: "TQ", description: "Timing/quantity", germanInterpretation: "TQ");

        /// <summary>Time stamp</summary>
        public static readonly Table0440 TS = new Table0440(value: "TS", description: "Time stamp", germanInterpretation: "TS");

        /// <summary>Text data</summary>
        public static readonly Table0440 TX = new Table0440(value: "TX", description: "Text data", germanInterpretation: "TX");

        /// <summary>UB value code and amount</summary>
        public static readonly Table0440 UVC = new Table0440(value: "UVC", description: "UB value code and amount", germanInterpretation: "UVC");

        /// <summary>Visiting hours</summary>
        public static readonly Table0440 VH = new Table0440(value: "VH", description: "Visiting hours", germanInterpretation: "VH");

        /// <summary>Version identifier</summary>
        public static readonly Table0440 VID = new Table0440(value: "VID", description: "Version identifier", germanInterpretation: "VID");

        /// <summary>Value range</summary>
        public static readonly Table0440 VR = new Table0440(value: "VR", description: "Value range", germanInterpretation: "VR");

        /// <summary>Channel Identifier</summary>
        public static readonly Table0440 WVI = new Table0440(value: "WVI", description: "Channel Identifier", germanInterpretation: "WVI");

        /// <summary>Waveform source</summary>
        public static readonly Table0440 WVS = new Table0440(value: "WVS", description: "Waveform source", germanInterpretation: "WVS");

        /// <summary>Extended address</summary>
        public static readonly Table0440 XAD = new Table0440(value: "XAD", description: "Extended address", germanInterpretation: "XAD");

        /// <summary>Extended composite ID number and name</summary>
        public static readonly Table0440 XCN = new Table0440(value: "XCN", description: "Extended composite ID number and name", germanInterpretation: "XCN");

        /// <summary>Extended composite name and ID number for organizations</summary>
        public static readonly Table0440 XON = new Table0440(value: "XON", description: "Extended composite name and ID number for organizations", germanInterpretation: "XON");

        /// <summary>Extended person name</summary>
        public static readonly Table0440 XPN = new Table0440(value: "XPN", description: "Extended person name", germanInterpretation: "XPN");

        /// <summary>Extended telecommunications number</summary>
        public static readonly Table0440 XTN = new Table0440(value: "XTN", description: "Extended telecommunications number", germanInterpretation: "XTN");

        /// <summary>
        /// The coded value.
        /// </summary>
        public readonly string Value;

        /// <summary>
        /// The description/explanation of the meaning of the coded value.
        /// </summary>
        public readonly string Description;

        /// <summary>
        /// German Interpretation of the meaning of the code value.
        /// </summary>
        public readonly string GermanInterpretation;

        /// <summary>
        /// Creates a new instance of the Table0440 class.
        /// </summary>
        /// <param name="value">The value to parse to assign to this code value.</param>
        /// <param name="description">The description to assign.</param>
        /// <param name="germanInterpretation">The German interpretation of the code value.</param>
        public Table0440(string value, string description, string germanInterpretation)
        {
            // List is declared first because static initializers run top to bottom. With dozens of
            // entries registering here during class initialization, it must already be non-null.
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            // Contains compares references, so any new instance is appended, whatever its code.
            // Each registration scans the whole list, so building all the entries costs time
            // quadratic in the entry count. The list is a plain List with no locking. Constructing
            // entries from several threads after initialization is not synchronized.
            if (!List.Contains(this)) { List.Add(this); }
        }

        /// <summary>
        /// Searches the collection of values defined within the HL7 standards trying to find an item within the collection, that has a matching value for either its HL7 'value', or its 'description'.
        /// </summary>
        /// <param name="matchname">Specify either value or description to find the representing item within the collection.</param>
        /// <returns>The matching code value from the collection if found, otherwise null.</returns>
        public static Table0440 GetTable0440(string matchname)
        {
            // A null or empty argument returns null without scanning. Whitespace is not trimmed.
            if (string.IsNullOrEmpty(matchname)) { return null; }
            // The lookup is ordinal and case-insensitive on Value or Description, and the first
            // match in declaration order wins. This matters because CNN and CNS share the
            // description "Composite ID number and name simplified", so searching by that text
            // always returns CNN. CNS is reachable only by its code. Similarly, "dt" returns DT,
            // and "date" also returns DT via its description. GermanInterpretation repeats the
            // code here, so it adds nothing to matching.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// String representation of the code value.
        /// </summary>
        /// <returns>The code value itself.</returns>
        public override string ToString() { return Value; }
    }
}
