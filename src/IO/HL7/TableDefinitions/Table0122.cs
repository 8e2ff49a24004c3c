using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

/// <summary>
/// Charge/Price Indicator
/// </summary>
public class Table0122
{
    /// <summary>
    /// Register of Table Definition
    /// </summary>
    public static readonly List<Table0122> List = new();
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
        /// Charge or Price for the service provided at the originating site. This is used for facility to facility billing.
        /// </summary>
        public static readonly Table0122 CH = new("CH", "Charge", "Rechnung");
        /// <summary>
        /// Services to be provided at a prior contracted amount.
        /// </summary>
        public static readonly Table0122 CO = new("CO", "Contract", "Vertrag");
        /// <summary>
        /// Services provided as a &quot;gift&quot;, and the charges should be deleted from the services that were rendered.
        /// </summary>
        public static readonly Table0122 CR = new("CR", "Credit", "Kredit");
        /// <summary>
        /// Charges to department P&amp;L (Profit &amp; Loss) targets based on rates as per department level rate table.
        /// </summary>
        public static readonly Table0122 DP = new("DP", "Department", "Abteilung");
        /// <summary>
        /// Charges to be injected into a grant, indicates the services rendered are part of a research project. 
        /// </summary>    
        public static readonly Table0122 GR = new("GR", "Grant", "Zuschuß");
        /// <summary>
        /// Indication that this will not be a billable event, used to allow messages pertaining to non billable services to be communicated in financial systems.
        /// </summary>
        public static readonly Table0122 NC = new("NC", "No Charge", "Keine Rechnung");
        /// <summary>
        /// Services to flow to the Professional Billing system, indicating that the services rendered need to be transferred to a professional billing system for billing to the professional.
        /// </summary>
        public static readonly Table0122 PC = new("PC", "Professional", "Berufsgenossenschaft");
        /// <summary>
        /// Department to move charges to, indicates the service due to research.
        /// </summary>
        public static readonly Table0122 RS = new("RS", "Research", "Forschung");
    /// <summary>
    /// Constructor
    /// </summary>
    public Table0122(string value, string description, string germanInterpretation)
    {
        // The entries depend on List being declared above them, since static initializers run in
        // source order.
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        // Contains compares references, so every new instance, including those built outside this
        // class, is appended to the register.
        if (!List.Contains(this)) List.Add(this);
    }
    /// <summary>
    /// Get Table Definition by Value or Description
    /// </summary>
    public static Table0122 GetTable0122(string matchname)
    {
        // Null or empty input returns null without searching, and so does an input with no match.
        if (string.IsNullOrEmpty(matchname)) return null;
        // Matching is ordinal and ignores case against the code or the short description. "grant"
        // returns GR and "no charge" returns NC, but longer wording from the member summaries does
        // not match. The first match wins, and nulls added through the public List are skipped.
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
        // Interpolating an entry produces its code, for example "NC".
        return Value;
    }
}
