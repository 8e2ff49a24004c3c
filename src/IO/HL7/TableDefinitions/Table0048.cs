using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// One code of the query type table. Each instance carries its code, an English description and
    /// a German reading, and adds itself to List when constructed.
    /// </summary>
    public class Table0048
    {
        #region constants
        /// <summary>
        /// Registry filled by the constructor; it is declared before the entries so it exists when
        /// their initializers run, since static fields initialize in textual order. Moving it below
        /// the entries would leave it null and the first constructor call would throw.
        /// </summary>
        public static readonly List<Table0048> List = new List<Table0048>();

        /// <summary>
        /// Advice/diagnosis
        /// </summary>
        public static readonly Table0048 ADV = new Table0048("ADV", "Advice/diagnosis", "Ratschlag / Diagnose");

        /// <summary>
        /// Nursing unit lookup (returns patients in beds, excluding empty beds)
        /// </summary>
        public static readonly Table0048 ANU = new Table0048("ANU", "Nursing unit lookup (returns patients in beds, excluding empty beds)", "Stationsinformation (ohne freie Betten)");

        /// <summary>
        /// Account number query, return matching visit
        /// </summary>
        public static readonly Table0048 APA = new Table0048("APA", "Account number query, return matching visit", "Fälle zu angefragter Rechnungsnummer");

        /// <summary>
        /// Medical record number query, returns visits for a medical record number
        /// </summary>
        public static readonly Table0048 APM = new Table0048("APM", "Medical record number query, returns visits for a medical record number", "Fälle zu angefragter Krankenaktennummer");

        /// <summary>
        /// Patient name lookup
        /// </summary>
        public static readonly Table0048 APN = new Table0048("APN", "Patient name lookup", "Patientendaten zu gegebenem Patientennamen");

        /// <summary>
        /// Physician lookup
        /// </summary>
        public static readonly Table0048 APP = new Table0048("APP", "Physician lookup", "Patienten des spezifizierten Arztes");

        /// <summary>
        /// Nursing unit lookup (returns patients in beds, including empty beds)
        /// </summary>
        public static readonly Table0048 ARN = new Table0048("ARN", "Nursing unit lookup (returns patients in beds, including empty beds)", "Stationsinformation (einschließlich freier Betten)");

        /// <summary>
        /// Cancel. Used to cancel a query
        /// </summary>
        public static readonly Table0048 CAN = new Table0048("CAN", "Cancel. Used to cancel a query", "Anfrage stornieren");

        /// <summary>
        /// Demographics
        /// </summary>
        public static readonly Table0048 DEM = new Table0048("DEM", "Demographics", "Demographische Daten");

        /// <summary>
        /// Financial
        /// </summary>
        public static readonly Table0048 FIN = new Table0048("FIN", "Financial", "Finanzdaten");

        /// <summary>
        /// Generate new identifier
        /// </summary>
        public static readonly Table0048 GID = new Table0048("GID", "Generate new identifier", "GID");

        /// <summary>
        /// Goals
        /// </summary>
        public static readonly Table0048 GOL = new Table0048("GOL", "Goals", "Ziele");

        /// <summary>
        /// Most recent inpatient
        /// </summary>
        public static readonly Table0048 MRI = new Table0048("MRI", "Most recent inpatient", "Letzter stationärer Patient");

        /// <summary>
        /// Most recent outpatient
        /// </summary>
        public static readonly Table0048 MRO = new Table0048("MRO", "Most recent outpatient", "Letzter ambulanter Patient");

        /// <summary>
        /// Network clock
        /// </summary>
        public static readonly Table0048 NCK = new Table0048("NCK", "Network clock", "Netzwerk-Uhrzeit");

        /// <summary>
        /// Network status change
        /// </summary>
        public static readonly Table0048 NSC = new Table0048("NSC", "Network status change", "Änderung des Netzwerkstatus");

        /// <summary>
        /// Network statistic
        /// </summary>
        public static readonly Table0048 NST = new Table0048("NST", "Network statistic", "Netzwerkstatistik");

        /// <summary>
        /// Order
        /// </summary>
        public static readonly Table0048 ORD = new Table0048("ORD", "Order", "Auftrag / Verordnung");

        /// <summary>
        /// Other
        /// </summary>
        public static readonly Table0048 OTH = new Table0048("OTH", "Other", "anderes");

        /// <summary>
        /// Problems
        /// </summary>
        public static readonly Table0048 PRB = new Table0048("PRB", "Problems", "Probleme");

        /// <summary>
        /// Procedure
        /// </summary>
        public static readonly Table0048 PRO = new Table0048("PRO", "Procedure", "Prozedur");

        /// <summary>
        /// Pharmacy administration information
        /// </summary>
        public static readonly Table0048 RAR = new Table0048("RAR", "Pharmacy administration information", "Erfolgte Verabreichung von Medikamenten");

        /// <summary>
        /// Pharmacy dispense information
        /// </summary>
        public static readonly Table0048 RDR = new Table0048("RDR", "Pharmacy dispense information", "Abgabe von Medikamenten");

        /// <summary>
        /// Pharmacy encoded order information
        /// </summary>
        public static readonly Table0048 RER = new Table0048("RER", "Pharmacy encoded order information", "Medikamentenverordnung (Apotheke)");

        /// <summary>
        /// Result
        /// </summary>
        public static readonly Table0048 RES = new Table0048("RES", "Result", "Ergebnis / Befund");

        /// <summary>
        /// Pharmacy give information
        /// </summary>
        public static readonly Table0048 RGR = new Table0048("RGR", "Pharmacy give information", "Verabreichunsgsvorschrift für Medikamente");

        /// <summary>
        /// Pharmacy prescription information
        /// </summary>
        public static readonly Table0048 ROR = new Table0048("ROR", "Pharmacy prescription information", "Medikamentenverordnung");

        /// <summary>
        /// All schedule related information, including open slots, booked slots, blocked slots
        /// </summary>
        public static readonly Table0048 SAL = new Table0048("SAL", "All schedule related information, including open slots, booked slots, blocked slots", "SAL");

        /// <summary>
        /// Booked slots on the identified schedule
        /// </summary>
        public static readonly Table0048 SBK = new Table0048("SBK", "Booked slots on the identified schedule", "SBK");

        /// <summary>
        /// Blocked slots on the identified schedule
        /// </summary>
        public static readonly Table0048 SBL = new Table0048("SBL", "Blocked slots on the identified schedule", "SBL");

        /// <summary>
        /// First open slot on the identified schedule after the start date/tiem
        /// </summary>
        public static readonly Table0048 SOF = new Table0048("SOF", "First open slot on the identified schedule after the start date/tiem", "SOF");

        /// <summary>
        /// Open slots on the identified schedule between the begin and end of the start date/time range
        /// </summary>
        public static readonly Table0048 SOP = new Table0048("SOP", "Open slots on the identified schedule between the begin and end of the start date/time range", "SOP");

        /// <summary>
        /// Time slots available for a single appointment
        /// </summary>
        public static readonly Table0048 SSA = new Table0048("SSA", "Time slots available for a single appointment", "SSA");

        /// <summary>
        /// Time slots available for a recurring appointment
        /// </summary>
        public static readonly Table0048 SSR = new Table0048("SSR", "Time slots available for a recurring appointment", "SSR");

        /// <summary>
        /// Status
        /// </summary>
        public static readonly Table0048 STA = new Table0048("STA", "Status", "Status");

        /// <summary>
        /// Vaccine Information
        /// </summary>
        public static readonly Table0048 VXI = new Table0048("VXI", "Vaccine Information", "Impfinformation");

        /// <summary>
        /// Get cross-referenced identifiers
        /// </summary>
        public static readonly Table0048 XID = new Table0048("XID", "Get cross-referenced identifiers", "XID");

        #endregion

        /// <summary>
        /// The code itself; lookups match it without regard to case.
        /// </summary>
        public readonly string Value;

        public readonly string Description;

        /// <summary>
        /// For several schedule codes this holds the code itself rather than a German text.
        /// </summary>
        public readonly string GermanInterpretation;

        #region Constructor
        /// <summary>
        /// Every construction registers the instance, including ones made outside this class, so
        /// List can grow at run time. Contains uses reference equality here, so the check never
        /// blocks a second object with the same code; the earlier entry then wins lookups.
        /// </summary>
        public Table0048(String value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;

            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }
        #endregion

        /// <summary>
        /// Looks up an entry by code or by English description, ignoring case; "adv" and
        /// "advice/diagnosis" both return ADV. Null or empty input returns null, as does no match.
        /// The first match in List order wins, so entries declared earlier take precedence.
        /// </summary>
        public static Table0048 GetTable0048(string matchname)
        {
            if (String.IsNullOrEmpty(matchname))
            {
                return null;
            }
            // The null filter guards List entries; the comparison itself tolerates a null Value or
            // Description and simply fails to match. This is a linear scan of the whole list on
            // each call.
            return List
                .Where(item => item != null)
                .Where(item =>
                    String.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                    String.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)
                )
                .FirstOrDefault();
        }

        /// <summary>
        /// Returns the code alone, so the entry writes as its bare code, for example "ADV".
        /// </summary>
        public override String ToString()
        {
            return Value;
        }

    }
}
