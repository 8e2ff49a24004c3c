/*
 * Defines HL7 message-type codes as static instances, each carrying a three-letter code, an
 * English description and a German text, and each adding itself to a shared list as its
 * initializer runs. Because static initializers run in textual order, List is created first and
 * then filled in the order the entries appear. GetTable0076 resolves a string to an entry by
 * comparing it with each code and English description in that order, so where descriptions repeat,
 * the earlier entry wins. ToString maps an entry back to its code.
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace BRARETIA.IO.HL7.TableDefinitions
{
    /*********************************
     * Message Type
     *********************************/
    /// <summary>
    /// User-Defined Table 0076 - Message Type
    /// </summary>
    public class Table0076
    {

        /// <summary>
        /// The two lookup keys, set once by the constructor and unchangeable afterwards because
        /// they are readonly.
        /// </summary>
        public readonly String Value;
        public readonly String Description;
        /// <summary>
        /// Many entries simply repeat their code here, as BPS does; since the lookup never reads
        /// this field, that affects only what this field returns, not which entry a search finds.
        /// </summary>
        public readonly String GermanInterpretation;

        public Table0076(String value, String description, String germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;

            // Without an Equals override, Contains compares references, so the new object is never
            // found and is appended; a second entry with an existing code is therefore added as
            // well, and lookups keep returning the earlier one.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }
        /// <summary>
        /// Null or empty input returns null at once. Otherwise the first entry in declaration order
        /// whose code or English description matches ignoring case is returned, or null if none
        /// matches: "adt" gives ADT, "ADT message" gives ADT too, and "AD" gives null because only
        /// whole strings are compared.
        /// </summary>
        public static Table0076 GetTable0076(string matchname)
        {

            if (String.IsNullOrEmpty(matchname)) return null;

            // List is public, so outside code could add a null element; this filter keeps the
            // comparisons from dereferencing one. The comparison is ordinal, so spaces and
            // punctuation must match exactly.
            var result = List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();

            return result;
        }

        public override string ToString()
        {
            // Yields the code held in Value, which for the entry stored in field ST is "RDY", not
            // "ST".
            return Value;
        }

        /// <summary>
        /// Has to precede every entry below: declared after them, it would still be null when their
        /// constructors call Contains and Add, and initialization would fail with a
        /// NullReferenceException.
        /// </summary>
        public static readonly List<Table0076> List = new List<Table0076>();

        /// <summary>
        /// First in List, so it is checked first and wins any tie with a later entry; "ack" reaches
        /// it through the case-insensitive code match.
        /// </summary>
        public static readonly Table0076 ACK = new Table0076("ACK", "General acknowledgment message", "Empfangsbestätigung");
        public static readonly Table0076 ADR = new Table0076("ADR", "ADT response", "Antwort auf Anfrage bezüglich Aufnahme / Verlegung / Entlassung von Patienten");
        public static readonly Table0076 ADT = new Table0076("ADT", "ADT message", "Aufnahme / Entlassung / Verlegung");
        public static readonly Table0076 BAR = new Table0076("BAR", "Add/change billing account", "Hinzufügen / Ändern von Abrechnungsdaten");
        /// <summary>
        /// BPS through BTS use their own code as German text; a lookup for "BPS" succeeds through
        /// the code field, not this third value.
        /// </summary>
        public static readonly Table0076 BPS = new Table0076("BPS", "Blood product dispense status message", "BPS");
        public static readonly Table0076 BRP = new Table0076("BRP", "Blood product dispense status acknowledgement message", "BRP");
        public static readonly Table0076 BRT = new Table0076("BRT", "Blood product transfusion/disposition acknowledgement message", "BRT");
        public static readonly Table0076 BTS = new Table0076("BTS", "Blood product transfusion/disposition message", "BTS");
        public static readonly Table0076 CCF = new Table0076("CCF", "Collaborative Care Fetch", "CCF");
        public static readonly Table0076 CCI = new Table0076("CCI", "Collaborative Care Information", "CCI");
        public static readonly Table0076 CCM = new Table0076("CCM", "Collaborative Care Message", "CCM");
        /// <summary>
        /// CCQ, CCU and CQU all carry the description "Collaborative Care Referral"; a description
        /// lookup returns CCQ because it is declared first.
        /// </summary>
        public static readonly Table0076 CCQ = new Table0076("CCQ", "Collaborative Care Referral", "CCQ");
        /// <summary>
        /// Same description as CCQ just above, so only the code "CCU" reaches this entry through
        /// GetTable0076.
        /// </summary>
        public static readonly Table0076 CCU = new Table0076("CCU", "Collaborative Care Referral", "CCU");
        /// <summary>
        /// Third entry with that shared description; reachable through the lookup by its code "CQU"
        /// only.
        /// </summary>
        public static readonly Table0076 CQU = new Table0076("CQU", "Collaborative Care Referral", "CQU");
        public static readonly Table0076 CRM = new Table0076("CRM", "Clinical study registration message", "CRM");
        public static readonly Table0076 CSU = new Table0076("CSU", "Unsolicited study data message", "CSU");
        public static readonly Table0076 DBC = new Table0076("DBC", "Create Donor Record", "DBC");
        public static readonly Table0076 DBU = new Table0076("DBU", "Update Donor Record", "DBU");
        public static readonly Table0076 DEL = new Table0076("DEL", "Donor Eligibility", "DEL");
        public static readonly Table0076 DEO = new Table0076("DEO", "Donor Eligibility Observation", "DEO");
        public static readonly Table0076 DER = new Table0076("DER", "Donor Eligibility Request", "DER");
        public static readonly Table0076 DFT = new Table0076("DFT", "Detail financial transactions", "DFT");
        public static readonly Table0076 DOC = new Table0076("DOC", "Document response", "DOC");
        public static readonly Table0076 DPR = new Table0076("DPR", "Donation Procedure", "DPR");
        public static readonly Table0076 DRC = new Table0076("DRC", "Donor Request to Collect", "DRC");
        public static readonly Table0076 DSR = new Table0076("DSR", "Display response", "Antwort im Anzeigeformat");
        public static readonly Table0076 EAC = new Table0076("EAC", "Automated equipment command message", "EAC");
        public static readonly Table0076 EAN = new Table0076("EAN", "Automated equipment notification message", "EAN");
        public static readonly Table0076 EAR = new Table0076("EAR", "Automated equipment response message", "EAR");
        public static readonly Table0076 EDR = new Table0076("EDR", "Enhanced display response", "EDR");
        public static readonly Table0076 EHC = new Table0076("EHC", "Health Care Invoice", "EHC");
        public static readonly Table0076 EQQ = new Table0076("EQQ", "Embedded query language query", "EQQ");
        public static readonly Table0076 ERP = new Table0076("ERP", "Event replay response", "ERP");
        public static readonly Table0076 ESR = new Table0076("ESR", "Automated equipment status update acknowledgment message", "ESR");
        public static readonly Table0076 ESU = new Table0076("ESU", "Automated equipment status update message", "ESU");
        public static readonly Table0076 INR = new Table0076("INR", "Automated equipment inventory request message", "INR");
        public static readonly Table0076 INU = new Table0076("INU", "Automated equipment inventory update message", "INU");
        public static readonly Table0076 LSR = new Table0076("LSR", "Automated equipment log/service request message", "LSR");
        public static readonly Table0076 LSU = new Table0076("LSU", "Automated equipment log/service update message", "LSU");
        /// <summary>
        /// The parenthetical belongs to the description, so a lookup by description has to include
        /// it word for word.
        /// </summary>
        public static readonly Table0076 MCF = new Table0076("MCF", "Delayed Acknowledgment (Retained for backward compatibility only)", "MCF");
        public static readonly Table0076 MDM = new Table0076("MDM", "Medical document management", "MDM");
        public static readonly Table0076 MFD = new Table0076("MFD", "Master files delayed application acknowledgment", "MFD");
        public static readonly Table0076 MFK = new Table0076("MFK", "Master files application acknowledgment", "MFK");
        public static readonly Table0076 MFN = new Table0076("MFN", "Master files notification", "Stammdateiänderung");
        public static readonly Table0076 MFQ = new Table0076("MFQ", "Master files query", "MFQ");
        public static readonly Table0076 MFR = new Table0076("MFR", "Master files response", "MFR");
        public static readonly Table0076 NMD = new Table0076("NMD", "Application management data message", "NMD");
        /// <summary>
        /// The description ends with a space and the comparison is ordinal, so "Application
        /// management query message" without that space returns null; the code "NMQ" still matches.
        /// </summary>
        public static readonly Table0076 NMQ = new Table0076("NMQ", "Application management query message ", "NMQ");
        /// <summary>
        /// Table0074 also defines an NMR entry, but each class keeps its own static List, so
        /// GetTable0076("NMR") returns this message-type entry and never the Table0074 one.
        /// </summary>
        public static readonly Table0076 NMR = new Table0076("NMR", "Application management response message", "NMR");
        public static readonly Table0076 OMB = new Table0076("OMB", "Blood product order message", "OMB");
        public static readonly Table0076 OMD = new Table0076("OMD", "Dietary order", "OMD");
        public static readonly Table0076 OMG = new Table0076("OMG", "General clinical order message", "OMG");
        public static readonly Table0076 OMI = new Table0076("OMI", "Imaging order", "OMI");
        public static readonly Table0076 OML = new Table0076("OML", "Laboratory order message", "OML");
        public static readonly Table0076 OMN = new Table0076("OMN", "Non-stock requisition order message", "OMN");
        /// <summary>
        /// OMP and ORM share the description "Pharmacy/treatment order message"; a description
        /// lookup returns OMP because it comes first in List.
        /// </summary>
        public static readonly Table0076 OMP = new Table0076("OMP", "Pharmacy/treatment order message", "OMP");
        public static readonly Table0076 OMQ = new Table0076("OMQ", "General order message with document payload", "OMQ");
        public static readonly Table0076 OMS = new Table0076("OMS", "Stock requisition order message", "OMS");
        public static readonly Table0076 OPL = new Table0076("OPL", "Population/Location-Based Laboratory Order Message", "OPL");
        public static readonly Table0076 OPR = new Table0076("OPR", "Population/Location-Based Laboratory Order Acknowledgment Message", "OPR");
        public static readonly Table0076 OPU = new Table0076("OPU", "Unsolicited Population/Location-Based Laboratory Observation Message", "OPU");
        public static readonly Table0076 ORA = new Table0076("ORA", "Observation Report Acknowledgment", "ORA");
        public static readonly Table0076 ORB = new Table0076("ORB", "Blood product order acknowledgement message", "ORB");
        public static readonly Table0076 ORD = new Table0076("ORD", "Dietary order acknowledgment message", "ORD");
        public static readonly Table0076 ORF = new Table0076("ORF", "Query for results of observation", "Anfrage nach Untersuchungsergebnissen");
        public static readonly Table0076 ORG = new Table0076("ORG", "General clinical order acknowledgment message", "ORG");
        public static readonly Table0076 ORI = new Table0076("ORI", "Imaging order acknowledgement message", "ORI");
        public static readonly Table0076 ORL = new Table0076("ORL", "Laboratory acknowledgment message (unsolicited)", "ORL");
        /// <summary>
        /// Reachable by its code "ORM" only, since its description already resolves to OMP.
        /// </summary>
        public static readonly Table0076 ORM = new Table0076("ORM", "Pharmacy/treatment order message", "ORM");
        public static readonly Table0076 ORN = new Table0076("ORN", "Non-stock requisition - General order acknowledgment message", "ORN");
        public static readonly Table0076 ORP = new Table0076("ORP", "Pharmacy/treatment order acknowledgment message", "ORP");
        /// <summary>
        /// A description lookup needs the full sentence "General order response message response to
        /// any ORM"; passing "ORM" alone matches the ORM entry's code instead of this one.
        /// </summary>
        public static readonly Table0076 ORR = new Table0076("ORR", "General order response message response to any ORM", "Empfangsbestätigung von der Anwendung für einen Auftrag");
        public static readonly Table0076 ORS = new Table0076("ORS", "Stock requisition - Order acknowledgment message", "ORS");
        public static readonly Table0076 ORU = new Table0076("ORU", "Unsolicited transmission of an observation message", "Nicht angeforderte Untersuchungsergebnisse");
        public static readonly Table0076 ORX = new Table0076("ORX", "General Order Message with Document Payload Acknowledgement", "ORX");
        public static readonly Table0076 OSM = new Table0076("OSM", "Specimen Shipment Message", "OSM");
        /// <summary>
        /// OSQ and OSR share "Query response for order status"; a lookup by that text returns OSQ
        /// because it is declared first.
        /// </summary>
        public static readonly Table0076 OSQ = new Table0076("OSQ", "Query response for order status", "OSQ");
        /// <summary>
        /// Only the code "OSR" reaches this entry through the lookup.
        /// </summary>
        public static readonly Table0076 OSR = new Table0076("OSR", "Query response for order status", "OSR");
        public static readonly Table0076 OSU = new Table0076("OSU", "Order status update", "OSU");
        public static readonly Table0076 OUL = new Table0076("OUL", "Unsolicited laboratory observation message", "OUL");
        public static readonly Table0076 PEX = new Table0076("PEX", "Product experience message", "PEX");
        public static readonly Table0076 PGL = new Table0076("PGL", "Patient goal message", "PGL");
        public static readonly Table0076 PIN = new Table0076("PIN", "Patient insurance information", "PIN");
        public static readonly Table0076 PMU = new Table0076("PMU", "Add personnel record", "PMU");
        public static readonly Table0076 PPG = new Table0076("PPG", "Patient pathway message (goal-oriented)", "PPG");
        public static readonly Table0076 PPP = new Table0076("PPP", "Patient pathway message (problem-oriented)", "PPP");
        public static readonly Table0076 PPR = new Table0076("PPR", "Patient problem message", "PPR");
        public static readonly Table0076 PPT = new Table0076("PPT", "Patient pathway goal-oriented response", "PPT");
        public static readonly Table0076 PPV = new Table0076("PPV", "Patient goal response", "PPV");
        public static readonly Table0076 PRR = new Table0076("PRR", "Patient problem response", "PRR");
        public static readonly Table0076 PTR = new Table0076("PTR", "Patient pathway problem-oriented response", "PTR");
        public static readonly Table0076 QBP = new Table0076("QBP", "Query by parameter", "QBP");
        public static readonly Table0076 QCK = new Table0076("QCK", "Deferred query", "QCK");
        public static readonly Table0076 QCN = new Table0076("QCN", "Cancel query", "QCN");
        /// <summary>
        /// The trailing space in the description means "Query, original mode" without it does not
        /// match; "QRY" does.
        /// </summary>
        public static readonly Table0076 QRY = new Table0076("QRY", "Query, original mode ", "QRY");
        public static readonly Table0076 QSB = new Table0076("QSB", "Create subscription", "QSB");
        public static readonly Table0076 QSX = new Table0076("QSX", "Cancel subscription/acknowledge message", "QSX");
        public static readonly Table0076 QVR = new Table0076("QVR", "Query for previous events", "QVR");
        public static readonly Table0076 RAR = new Table0076("RAR", "Pharmacy/treatment administration information", "RAR");
        public static readonly Table0076 RAS = new Table0076("RAS", "Pharmacy/treatment administration message", "RAS");
        public static readonly Table0076 RCI = new Table0076("RCI", "Return clinical information", "RCI");
        /// <summary>
        /// Trailing space again: a description lookup must end with a space to match, while "rcl"
        /// matches through the code.
        /// </summary>
        public static readonly Table0076 RCL = new Table0076("RCL", "Return clinical list ", "RCL");
        public static readonly Table0076 RDE = new Table0076("RDE", "Pharmacy/treatment encoded order message", "Medikamentenverordnung (Apotheke)");
        public static readonly Table0076 RDR = new Table0076("RDR", "Pharmacy/treatment dispense information", "Antwort auf Anfrage bezüglich Abgabe von Medikamenten");
        public static readonly Table0076 RDS = new Table0076("RDS", "Pharmacy/treatment dispense message", "Abgabe von Medikamenten");
        /// <summary>
        /// The field name differs from the code it holds: Value is "RDY", so ToString gives "RDY"
        /// and GetTable0076("RDY") returns this instance, while GetTable0076("ST") finds no entry
        /// and returns null.
        /// </summary>
        public static readonly Table0076 ST = new Table0076("RDY", "Display based response", "RDY");
        public static readonly Table0076 REF = new Table0076("REF", "Patient referral", "Überweisung eines Patienten");
        public static readonly Table0076 RER = new Table0076("RER", "Pharmacy/treatment encoded order information", "Antwort auf Anfrage bezüglich Medikamentenverordnung (Apotheke)");
        public static readonly Table0076 RGR = new Table0076("RGR", "Pharmacy/treatment dose information", "Antwort auf Anfrage bezüglich Verabreichungsvorschrift für Medikamente");
        public static readonly Table0076 RGV = new Table0076("RGV", "Pharmacy/treatment give message", "Verabreichungsvorschrift für Medikamente");
        public static readonly Table0076 ROR = new Table0076("ROR", "Pharmacy/treatment order response", "Antwort auf Anfrage bezüglich Medikamentenverordnung");
        public static readonly Table0076 RPA = new Table0076("RPA", "Return patient authorization", "RPA");
        public static readonly Table0076 RPI = new Table0076("RPI", "Return patient information", "RPI");
        public static readonly Table0076 RPL = new Table0076("RPL", "Return patient display list", "RPL");
        public static readonly Table0076 RPR = new Table0076("RPR", "Return patient list", "RPR");
        public static readonly Table0076 RQA = new Table0076("RQA", "Request patient authorization", "RQA");
        public static readonly Table0076 RQC = new Table0076("RQC", "Request clinical information", "RQC");
        public static readonly Table0076 RQI = new Table0076("RQI", "Request patient information", "RQI");
        public static readonly Table0076 RQP = new Table0076("RQP", "Request patient demographics", "RQP");
        public static readonly Table0076 RQQ = new Table0076("RQQ", "Event replay query", "RQQ");
        public static readonly Table0076 RRA = new Table0076("RRA", "Pharmacy/treatment administration acknowledgment message", "Empfangsbestätigung für Verabreichungsmeldung");
        public static readonly Table0076 RRD = new Table0076("RRD", "Pharmacy/treatment dispense acknowledgment message", "Empfangsbestätigung für Abgabemeldung");
        public static readonly Table0076 RRE = new Table0076("RRE", "Pharmacy/treatment encoded order acknowledgment message", "Empfangsbestätigung für Verordnung (Apotheke)");
        public static readonly Table0076 RRG = new Table0076("RRG", "Pharmacy/treatment give acknowledgment message", "Empfangsbestätigung für Verabreichungsvorschrift");
        public static readonly Table0076 RRI = new Table0076("RRI", "Return referral information", "RRI");
        public static readonly Table0076 RSP = new Table0076("RSP", "Segment pattern response", "RSP");
        public static readonly Table0076 RTB = new Table0076("RTB", "Tabular response", "RTB");
        public static readonly Table0076 SCN = new Table0076("SCN", "Notification of Anti-Microbial Device Cycle Data", "SCN");
        public static readonly Table0076 SDN = new Table0076("SDN", "Notification of Anti-Microbial Device Data", "SDN");
        public static readonly Table0076 SDR = new Table0076("SDR", "Sterilization anti-microbial device data request", "SDR");
        /// <summary>
        /// The description is a whole sentence, and a lookup by description must repeat it exactly
        /// apart from letter case; the code "SET" is the practical key.
        /// </summary>
        public static readonly Table0076 SET = new Table0076("SET", "This message type is used to report how the specimen moves through its lifecycle from collection, identification, transport, acceptance or rejection, processing to storage and disposition.", "SET");
        public static readonly Table0076 SIU = new Table0076("SIU", "Schedule information unsolicited", "SIU");
        public static readonly Table0076 SLN = new Table0076("SLN", "Notification of New Sterilization Lot", "SLN");
        public static readonly Table0076 SLR = new Table0076("SLR", "Sterilization lot request", "SLR");
        public static readonly Table0076 SMD = new Table0076("SMD", "Sterilization anti-microbial device cycle data request", "SMD");
        public static readonly Table0076 SPQ = new Table0076("SPQ", "Stored procedure request", "SPQ");
        public static readonly Table0076 SQM = new Table0076("SQM", "Schedule query message", "SQM");
        public static readonly Table0076 SQR = new Table0076("SQR", "Schedule query response", "SQR");
        public static readonly Table0076 SRM = new Table0076("SRM", "Schedule request message", "SRM");
        public static readonly Table0076 SRR = new Table0076("SRR", "Scheduled request response", "SRR");
        public static readonly Table0076 SSR = new Table0076("SSR", "Specimen status request message", "SSR");
        public static readonly Table0076 SSU = new Table0076("SSU", "Specimen status update message", "SSU");
        public static readonly Table0076 STC = new Table0076("STC", "Notification of Sterilization Configuratione", "STC");
        public static readonly Table0076 STI = new Table0076("STI", "Sterilization item request", "STI");
        public static readonly Table0076 SUR = new Table0076("SUR", "Summary product experience report", "SUR");
        public static readonly Table0076 TBR = new Table0076("TBR", "Tabular data response", "TBR");
        /// <summary>
        /// Description ends with a space, so the ordinal comparison rejects it without that space;
        /// "TCR" matches through the code.
        /// </summary>
        public static readonly Table0076 TCR = new Table0076("TCR", "Automated equipment test code settings request message ", "TCR");
        public static readonly Table0076 TCU = new Table0076("TCU", "Automated equipment test code settings update message", "TCU");
        public static readonly Table0076 UDM = new Table0076("UDM", "Unsolicited display update message", "UDM");
        public static readonly Table0076 VQQ = new Table0076("VQQ", "Virtual table query", "VQQ");
        public static readonly Table0076 VXQ = new Table0076("VXQ", "Query for vaccination record", "VXQ");
        public static readonly Table0076 VXR = new Table0076("VXR", "Vaccination record response", "VXR");
        public static readonly Table0076 VXU = new Table0076("VXU", "Unsolicited vaccination record update", "VXU");
        /// <summary>
        /// Last entry and so the last one a search checks; an argument matching nothing is compared
        /// against every entry before null comes back.
        /// </summary>
        public static readonly Table0076 VXX = new Table0076("VXX", "Response for vaccination query with multiple PID matches", "VXX");
    }
}
