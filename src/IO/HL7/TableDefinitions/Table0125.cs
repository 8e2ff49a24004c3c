/*
 * Holds a fixed set of HL7 data type codes as static instances, each pairing a code with an
 * English description and a German label, and resolves text to one of them. Each instance adds
 * itself to the shared static List from its constructor, so the list fills in declaration order
 * when the type is first used. GetTable0125 then scans that list by code or English description,
 * ignoring case, and returns the first hit or null. The list has to be created before the
 * instances below it, and C# provides that only because static initializers run in textual order.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// Instances are compared only by reference: the class has no Equals or GetHashCode override,
    /// so two entries with the same code are distinct objects.
    /// </summary>
    public class Table0125
    {
        /// <summary>
        /// Code text that GetTable0125 matches and ToString returns, e.g. "XAD".
        /// </summary>
        public readonly string Value;
        public readonly string Description;
        /// <summary>
        /// German display text. Lookups never search it, so "Adresse" finds nothing, and it need
        /// not be unique: DTM and TS both carry "Zeitpunkt".
        /// </summary>
        public readonly string GermanInterpretation;
        /// <summary>
        /// The constructor is public, so code outside the class can add entries to the shared list;
        /// such entries land after the built-in ones and so lose any tie in GetTable0125.
        /// </summary>
        public Table0125(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;

            // With no Equals override, Contains tests reference equality, and a newly built object
            // is never already in the list, so every construction appends, even one that repeats
            // an existing code. If List were still null at this point, the call would throw, which
            // is why List must stay declared above the instances.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }
        /// <summary>
        /// Accessing List runs the static initializers first, so calling this before touching any
        /// instance still searches the full list.
        /// </summary>
        public static Table0125 GetTable0125(string matchname)
        {
            // Null and "" return null without scanning; whitespace such as " " is scanned and
            // simply matches nothing.
            if (string.IsNullOrEmpty(matchname)) return null;

            // The match is ordinal and ignores case, on Value or Description, and the first entry
            // in list order wins: "xad" and "extended address" both return XAD, while "Adresse"
            // returns null. The null filter skips any null that callers may have added through the
            // public list.
            return List.Where(item => item != null).Where(item =>
                 String.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || String.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// Returns the code, so string interpolation of an instance yields e.g. "CWE" rather than
        /// the description.
        /// </summary>
        public override string ToString() => Value;

        /// <summary>
        /// Must stay above the instance fields, because static initializers run top to bottom and
        /// each constructor call below reads it. Readonly fixes only the reference; any caller can
        /// still add or remove entries.
        /// </summary>
        public static readonly List<Table0125> List = new List<Table0125>();
        /// <summary>
        /// Declaration order from here on is list order. Every code and English description in this
        /// block is distinct, so each lookup has at most one built-in match, and order decides the
        /// result only once extra entries are added.
        /// </summary>
        public static readonly Table0125 AD = new Table0125("AD", "Address", "Adresse");
        public static readonly Table0125 AUI = new Table0125("AUI", "Authorization information", "AUI");
        public static readonly Table0125 CCD = new Table0125("CCD", "Charge code and date", "CCD");
        public static readonly Table0125 CCP = new Table0125("CCP", "Channel calibration parameters", "CCP");
        public static readonly Table0125 CD = new Table0125("CD", "Channel definition", "CD");
        public static readonly Table0125 CE = new Table0125("CE", "Coded Entry", "Kodierte Eingabe");
        public static readonly Table0125 CF = new Table0125("CF", "Coded Element With Formatted Values", "Kodierter Wert mit Referenzangaben (Text formatiert)");
        public static readonly Table0125 CK = new Table0125("CK", "Composite ID With Check Digit", "ID mit Prüfziffer");
        public static readonly Table0125 CN = new Table0125("CN", "Composite ID And Name", "Kennung / Kennzeichen und Name");
        public static readonly Table0125 CNE = new Table0125("CNE", "Coded with no exceptions", "CNE");
        public static readonly Table0125 CNN = new Table0125("CNN", "Composite ID number and name simplified", "CNN");
        public static readonly Table0125 CP = new Table0125("CP", "Composite Price", "zusammengesetzter Preis");
        public static readonly Table0125 CSU = new Table0125("CSU", "Channel sensitivity and units", "CSU");
        public static readonly Table0125 CWE = new Table0125("CWE", "Coded with exceptions", "CWE");
        public static readonly Table0125 CX = new Table0125("CX", "Extended Composite ID With Check Digit", "erweiterte ID mit Prüfziffer");
        public static readonly Table0125 DDI = new Table0125("DDI", "Daily deductible information", "DDI");
        public static readonly Table0125 DIN = new Table0125("DIN", "Date and institution name", "DIN");
        public static readonly Table0125 DLD = new Table0125("DLD", "Discharge to location and date", "DLD");
        public static readonly Table0125 DLN = new Table0125("DLN", "Driver's license number", "DLN");
        public static readonly Table0125 DLT = new Table0125("DLT", "Delta", "DLT");
        public static readonly Table0125 DR = new Table0125("DR", "Date/time range", "DR");
        public static readonly Table0125 DT = new Table0125("DT", "Date", "Datum");
        public static readonly Table0125 DTM = new Table0125("DTM", "Date/time", "Zeitpunkt");
        public static readonly Table0125 DTN = new Table0125("DTN", "Day type and number", "DTN");
        public static readonly Table0125 ED = new Table0125("ED", "Encapsulated Data", "eingekapselte Daten");
        public static readonly Table0125 EI = new Table0125("EI", "Entity identifier", "EI");
        public static readonly Table0125 EIP = new Table0125("EIP", "Entity identifier pair", "EIP");
        public static readonly Table0125 ERL = new Table0125("ERL", "Error location", "ERL");
        public static readonly Table0125 FC = new Table0125("FC", "Financial class", "FC");
        public static readonly Table0125 FT = new Table0125("FT", "Formatted Text (Display)", "Formatierter Text");
        public static readonly Table0125 GTS = new Table0125("GTS", "General timing specification", "GTS");
        public static readonly Table0125 HD = new Table0125("HD", "Hierarchic designator", "HD");
        public static readonly Table0125 ID = new Table0125("ID", "Coded Value for HL7 Defined Tables", "ID");
        public static readonly Table0125 ICD = new Table0125("ICD", "Insurance certification definition", "ICD");
        public static readonly Table0125 JCC = new Table0125("JCC", "Job code/class", "JCC");
        public static readonly Table0125 IS = new Table0125("IS", "Coded value for user-defined tables", "IS");
        public static readonly Table0125 LA1 = new Table0125("LA1", "Location with address variation 1", "LA1");
        public static readonly Table0125 LA2 = new Table0125("LA2", "Location with address variation 2", "LA2");
        public static readonly Table0125 MA = new Table0125("MA", "Multiplexed array", "MA");
        public static readonly Table0125 MO = new Table0125("MO", "Money", "Währungsbetrag");
        public static readonly Table0125 MOC = new Table0125("MOC", "Money and charge code", "MOC");
        public static readonly Table0125 MOP = new Table0125("MOP", "Money or percentage", "MOP");
        public static readonly Table0125 MSG = new Table0125("MSG", "Message type", "MSG");
        public static readonly Table0125 NA = new Table0125("NA", "Numeric array", "NA");
        public static readonly Table0125 NDL = new Table0125("NDL", "Name with date and location", "NDL");
        public static readonly Table0125 NM = new Table0125("NM", "Numeric", "numerischer Wert");
        public static readonly Table0125 NR = new Table0125("NR", "Numeric range", "NR");
        public static readonly Table0125 OCD = new Table0125("OCD", "Occurrence code and date", "OCD");
        public static readonly Table0125 OSP = new Table0125("OSP", "Occurrence span code and date", "OSP");
        public static readonly Table0125 PIP = new Table0125("PIP", "Practitioner institutional privileges", "PIP");
        public static readonly Table0125 PL = new Table0125("PL", "Person location", "PL");
        public static readonly Table0125 PLN = new Table0125("PLN", "Practitioner license or other ID number", "PLN");
        public static readonly Table0125 PN = new Table0125("PN", "Person Name", "Personenname");
        public static readonly Table0125 PPN = new Table0125("PPN", "Performing person time stamp", "PPN");
        public static readonly Table0125 PRL = new Table0125("PRL", "Parent result link", "PRL");
        public static readonly Table0125 PT = new Table0125("PT", "Processing type", "PT");
        public static readonly Table0125 PTA = new Table0125("PTA", "Policy type and amount", "PTA");
        public static readonly Table0125 QIP = new Table0125("QIP", "Query input parameter list", "QIP");
        public static readonly Table0125 QSC = new Table0125("QSC", "Query selection criteria", "QSC");
        public static readonly Table0125 RCD = new Table0125("RCD", "Row column definition", "RCD");
        public static readonly Table0125 RFR = new Table0125("RFR", "Reference range", "RFR");
        public static readonly Table0125 RI = new Table0125("RI", "Repeat interval", "RI");
        public static readonly Table0125 RMC = new Table0125("RMC", "Room coverage", "RMC");
        public static readonly Table0125 RP = new Table0125("RP", "Reference Pointer", "Verweis");
        public static readonly Table0125 RPT = new Table0125("RPT", "Repeat pattern", "Wiederholungsmuster");
        public static readonly Table0125 SCV = new Table0125("SCV", "Scheduling class value pair", "SCV");
        public static readonly Table0125 SN = new Table0125("SN", "Structured Numeric", "numerischer Bereich");
        public static readonly Table0125 SNM = new Table0125("SNM", "String of telephone number digits", "SNM");
        public static readonly Table0125 SPD = new Table0125("SPD", "Specialty description", "SPD");
        public static readonly Table0125 SRT = new Table0125("SRT", "Sort order", "Sortierreihenfolge");
        public static readonly Table0125 ST = new Table0125("ST", "String Data", "Zeichenkette");
        public static readonly Table0125 TM = new Table0125("TM", "Time", "Zeit");
        public static readonly Table0125 TN = new Table0125("TN", "Telephone Number", "Telefonnummer");
        /// <summary>
        /// Shares the German label "Zeitpunkt" with DTM, so GermanInterpretation cannot tell the
        /// two entries apart.
        /// </summary>
        public static readonly Table0125 TS = new Table0125("TS", "Time Stamp (Date & Time)", "Zeitpunkt");
        public static readonly Table0125 TX = new Table0125("TX", "Text Data (Display)", "Text");
        public static readonly Table0125 UVC = new Table0125("UVC", "UB value code and amount", "UVC");
        public static readonly Table0125 VH = new Table0125("VH", "Visiting hours", "VH");
        public static readonly Table0125 VID = new Table0125("VID", "Version identifier", "VID");
        public static readonly Table0125 VR = new Table0125("VR", "Value range", "Wertebereich");
        public static readonly Table0125 WVI = new Table0125("WVI", "Channel Identifier", "WVI");
        public static readonly Table0125 WVS = new Table0125("WVS", "Waveform source", "WVS");
        public static readonly Table0125 XAD = new Table0125("XAD", "Extended Address", "Adresse (neues Format)");
        public static readonly Table0125 XCN = new Table0125("XCN", "Extended Composite Name And Number For Persons", "ID und Name einer Person (neues Format)");
        public static readonly Table0125 XON = new Table0125("XON", "Extended Composite Name And Number For Organizations", "ID und Name einer Organisation (neues Format)");
        public static readonly Table0125 XPN = new Table0125("XPN", "Extended Person Name", "Personenname (neues Format)");
        /// <summary>
        /// This is the last initializer, so once the type is loaded the list holds these 86 entries
        /// in declaration order, plus any created later through the public constructor.
        /// </summary>
        public static readonly Table0125 XTN = new Table0125("XTN", "Extended Telecommunications Number", "Telekommunikationsnummer (neues Format)");
    }
}
