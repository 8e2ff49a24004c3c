using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

/// <summary>
/// Order Control Codes
/// </summary>
public class Table0119
{
    /// <summary>
    /// Register of Table Definition
    /// </summary>
    public static readonly List<Table0119> List = new();
    /// <summary>
    /// The Value of the Table Definition
    /// </summary>
    public readonly string Value;
    /// <summary>
    /// The Description of the Table Definition
    /// </summary>
    public readonly string Description;
    /// <summary>
    /// The GermanInterpretation of the Table Definition
    /// </summary>
    public readonly string GermanInterpretation;
        /// <summary>
        /// AF is a response to RF where the placer authorizing a refill or quantity of refills.
        /// </summary>
        public static readonly Table0119 AF = new("AF", "AF is a response to RF where the placer authorizing a refill or quantity of refills.", "AF is a response to RF where the placer authorizing a refill or quantity of refills.");
        /// <summary>
        /// Cancel order/service request
        /// </summary>
        public static readonly Table0119 CA = new("CA", "Cancel order/service request", "Auftrag stornieren");
        /// <summary>
        /// Child order/service
        /// </summary>
        public static readonly Table0119 CH = new("CH", "Child order/service", "nachgeordneter Auftrag");
        /// <summary>
        /// Combined result
        /// </summary>
        public static readonly Table0119 CN = new("CN", "Combined result", "Kumulatives Ergebnis (zu mehreren Aufträgen)");
        /// <summary>
        /// Cancel process step
        /// </summary>
        public static readonly Table0119 CP = new("CP", "Cancel process step", "CP");
        /// <summary>
        /// Canceled as requested
        /// </summary>
        public static readonly Table0119 CR = new("CR", "Canceled as requested", "Auftrag anweisungsgemäß storniert");
        /// <summary>
        /// Discontinue order/service request
        /// </summary>
        public static readonly Table0119 DC = new("DC", "Discontinue order/service request", "Auftragsausführung abbrechen");
        /// <summary>
        /// Data errors
        /// </summary>
        public static readonly Table0119 DE = new("DE", "Data errors", "Datenfehler");
        /// <summary>
        /// Order/service refill request denied
        /// </summary>
        public static readonly Table0119 DF = new("DF", "Order/service refill request denied", "DF");
        /// <summary>
        /// Discontinued as requested
        /// </summary>
        public static readonly Table0119 DR = new("DR", "Discontinued as requested", "Auftragsausführung anweisungsgemäß abgebrochen");
        /// <summary>
        /// Order/service refilled, unsolicited
        /// </summary>
        public static readonly Table0119 FU = new("FU", "Order/service refilled, unsolicited", "FU");
        /// <summary>
        /// Hold order request
        /// </summary>
        public static readonly Table0119 HD = new("HD", "Hold order request", "Auftragsbearbeitung aussetzen");
        /// <summary>
        /// On hold as requested
        /// </summary>
        public static readonly Table0119 HR = new("HR", "On hold as requested", "HR");
        /// <summary>
        /// Link order/service to patient care problem or goal
        /// </summary>
        public static readonly Table0119 LI = new("LI", "Link order/service to patient care problem or goal", "LI");
        /// <summary>
        /// Miscellaneous Charge - not associated with an order
        /// </summary>
        public static readonly Table0119 MC = new("MC", "Miscellaneous Charge - not associated with an order", "MC");
        /// <summary>
        /// Number assigned not linked to any particular order control type, to communicate the order number (Placer prefixed with &quot;P:&quot; filler prefixed with &quot;F:&quot;) with less overhead 
        /// </summary>
        public static readonly Table0119 NA = new("NA", "Number assigned", "Nummer zugewiesen");
        /// <summary>
        /// Notifies the Filler that the Placer received a cancellation, discontinuance, or other state change notice
        /// </summary>
        public static readonly Table0119 NR = new("NR", "Notifies the Filler that the Placer received a cancellation, discontinuance, or other state change notice", "NR");
        /// <summary>
        /// New order/service
        /// </summary>
        public static readonly Table0119 NW = new("NW", " New order/service", "Neuer Auftrag");
        /// <summary>
        /// Order/service canceled
        /// </summary>
        public static readonly Table0119 OC = new("OC", "Order/service canceled", "Auftrag storniert");
        /// <summary>
        /// Order/service discontinued
        /// </summary>
        public static readonly Table0119 OD = new("OD", "Order/service discontinued", "Auftragsausführung abgebrochen");
        /// <summary>
        /// Order/service released
        /// </summary>
        public static readonly Table0119 OE = new("OE", "Order/service released", "OE");
        /// <summary>
        /// Order/service refilled, as requested
        /// </summary>
        public static readonly Table0119 OF = new("OF", "Order/service refilled as requested", "OF");
        /// <summary>
        /// Order/service held
        /// </summary>
        public static readonly Table0119 OH = new("OH", "Order/service held", "Auftragsbearbeitung ausgesetzt");
        /// <summary>
        /// Order/service accepted &amp; OK
        /// </summary>
        public static readonly Table0119 OK = new("OK", "Order/service accepted & OK", "Auftrag akzeptiert");
        /// <summary>
        /// Notification of order for outside dispense
        /// </summary>
        public static readonly Table0119 OP = new("OP", "Notification of order for outside dispense", "OP");
        /// <summary>
        /// Released as requested
        /// </summary>
        public static readonly Table0119 OR = new("OR", "Released as requested", "Auftragsbearbeitung anweisungsgemäß wiederaufgenommen");
        /// <summary>
        /// Parent order/service
        /// </summary>
        public static readonly Table0119 PA = new("PA", "Parent order/service", "Hauptauftrag");
        /// <summary>
        /// Previous Results with new order/service
        /// </summary>
        public static readonly Table0119 PR = new("PR", "Previous Results with new order/service", "PR");
        /// <summary>
        /// Notification of replacement order for outside dispense
        /// </summary>
        public static readonly Table0119 PY = new("PY", "Notification of replacement order for outside dispense", "PY");
        /// <summary>
        /// Identifies that this previously recommended replacement order has been accepted
        /// </summary>
        public static readonly Table0119 RA = new("RA", "Identifies that this previously recommended replacement order has been accepted", "RA");
        /// <summary>
        /// Identifies that this previously recommended replacement order has been accepted
        /// </summary>
        public static readonly Table0119 RC = new("RC", "Identifies that this previously recommended replacement order has been accepted", "RC");
        /// <summary>
        /// Identifies that this previously recommended replacement order has been accepted
        /// </summary>
        public static readonly Table0119 RD = new("RD", "Identifies that this previously recommended replacement order has been accepted", "RD");
        /// <summary>
        /// Observations/Performed Service to follow
        /// </summary>
        public static readonly Table0119 RE = new("RE", "Observations/Performed Service to follow", "Untersuchungsergebnisse folgen (in späteren Segmenten dieser Nachricht)");
        /// <summary>
        /// Refill order/service request 
        /// </summary>
        public static readonly Table0119 RF = new("RF", "Refill order/service request", "RF");
        /// <summary>
        /// Release previous hold
        /// </summary>
        public static readonly Table0119 RL = new("RL", "Release previous hold", "Auftragsberabeitung wiederaufnehmen");
        /// <summary>
        /// Replacement order
        /// </summary>
        public static readonly Table0119 RO = new("RO", "Replacement order", "Ersatzauftrag");
        /// <summary>
        /// Order/service replace request
        /// </summary>
        public static readonly Table0119 RP = new("RP", "Order/service replace request", "Auftrag ersetzen");
        /// <summary>
        /// Replaced as requested
        /// </summary>
        public static readonly Table0119 RQ = new("RQ", "Replaced as requested", "Auftrag anweisungsgemäß ersetzt");
        /// <summary>
        /// Request received
        /// </summary>
        public static readonly Table0119 RR = new("RR", "Request received", "Anforderung erhalten");
        /// <summary>
        /// Replaced, unsolicited
        /// </summary>
        public static readonly Table0119 RU = new("RU", "Replaced unsolicited", "Auftrag ersetzt (ohne Anweisung)");
        /// <summary>
        /// Status changed
        /// </summary>
        public static readonly Table0119 SC = new("SC", "Status changed", "Statusänderung");
        /// <summary>
        /// Send order/service number
        /// </summary>
        public static readonly Table0119 SN = new("SN", "Send order/service number", "Auftrags- bzw. Bearbeitungsnummer zuweisen / übermitteln");
        /// <summary>
        /// Confirmation of supplementation. 
        /// </summary>
        public static readonly Table0119 SQ = new("SQ", "Supplementation confirmation message indicating that an order was supplemented as requested.", "Supplementation confirmation message indicating that an order was supplemented as requested.");
        /// <summary>
        /// Response to send order/service status request
        /// </summary>
        public static readonly Table0119 SR = new("SR", "Response to send order/service status request", "Auftragsstatus (Antwort)");
        /// <summary>
        /// Send order/service status request
        /// </summary>
        public static readonly Table0119 SS = new("SS", "Send order/service status request", "Auftragsstatus senden");
        /// <summary>
        /// Identifies existing orders to be supplemented. 
        /// </summary>
        public static readonly Table0119 SU = new("SU", "Identifies existing orders to be supplemented in Supplementation Recommendation (filler to placer) and Supplementation Request (placer to filler) messages.", "Identifies existing orders to be supplemented in Supplementation Recommendation (filler to placer) and Supplementation Request (placer to filler) messages.");
        /// <summary>
        /// Unable to accept service
        /// </summary>
        public static readonly Table0119 UA = new("UA", "Unable to accept order/service", "Auftragsannahme nicht möglich");
        /// <summary>
        /// Unable to cancel
        /// </summary>
        public static readonly Table0119 UC = new("UC", "Unable to cancel", "Auftragsstornierung nicht möglich");
        /// <summary>
        /// Unable to discontinue
        /// </summary>
        public static readonly Table0119 UD = new("UD", "Unable to discontinue", "Abbrechen nicht möglich");
        /// <summary>
        /// Unable to refill
        /// </summary>
        public static readonly Table0119 UF = new("UF", "Unable to refill", "UF");
        /// <summary>
        /// Unable to hold
        /// </summary>
        public static readonly Table0119 UH = new("UH", "Unable to put on hold", "Aussetzen nicht möglich");
        /// <summary>
        /// Unable to replace
        /// </summary>
        public static readonly Table0119 UM = new("UM", "Unable to replace", "Ersetzen nicht möglich");
        /// <summary>
        /// Unlink order or service from patient care problem or goal.
        /// </summary>
        public static readonly Table0119 UN = new("UN", "Unlink order/service from patient care problem or goal", "UN");
        /// <summary>
        /// Unable to release hold
        /// </summary>
        public static readonly Table0119 UR = new("UR", "Unable to release", "Wiederaufnahme nicht möglich");
        /// <summary>
        /// Unable to change service per request
        /// </summary>
        public static readonly Table0119 UX = new("UX", "Unable to change", "Änderung nicht möglich");
        /// <summary>
        /// Change order/service request
        /// </summary>
        public static readonly Table0119 XO = new("XO", "Change order/service request", "Auftrag ändern");
        /// <summary>
        /// Changed as requested
        /// </summary>
        public static readonly Table0119 XR = new("XR", "Changed as requested", "Auftrag anweisungsgemäß geändert");
        /// <summary>
        /// Order/service changed, unsolicited
        /// </summary>
        public static readonly Table0119 XX = new("XX", "Order/service changed, unsol.", "Auftrag geändert (ohne Anweisung)");
    /// <summary>
    /// Constructor
    /// </summary>
    public Table0119(string value, string description, string germanInterpretation)
    {
        // List must be initialized before the entries that follow it, because static field
        // initializers run in declaration order. Otherwise the first entry would fail when
        // registering.
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        // With no Equals override, Contains only detects the same reference, so every constructed
        // instance is appended. Instances from the public constructor elsewhere land after the
        // built-in entries and lose to them on equal codes.
        if (!List.Contains(this)) List.Add(this);
    }
    /// <summary>
    /// Get Table Definition by Value or Description
    /// </summary>
    public static Table0119 GetTable0119(string matchname)
    {
        // Null or empty input returns null. An unmatched code or description also returns null.
        if (string.IsNullOrEmpty(matchname)) return null;
        // The comparison is whole-string, ordinal and case-insensitive, with no trimming, so "nw"
        // returns NW but "NW " does not. Because the first match wins in registration order, the
        // description shared by RA, RC and RD always resolves to RA. Only the codes "RC" and "RD"
        // reach those two entries. Nulls are filtered out because the public List can be modified
        // by callers.
        return List
            .Where(item => item != null)
            .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
            .FirstOrDefault();
    }
    /// <summary>
    /// Get Value
    /// </summary>
    public override string ToString()
    {
        // Yields the code, for example "OK", when the entry is formatted or interpolated.
        return Value;
    }
}
