using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

/// <summary>
/// Result Status
/// </summary>
public class Table0123
{
    /// <summary>
    /// Register of Table Definition
    /// </summary>
    public static readonly List<Table0123> List = new();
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
        /// Some, but not all, results available.
        /// </summary>
        public static readonly Table0123 A = new("A", "Some, but not all, results available", "einige, aber nicht alle Ergebnisse verfügbar");
        /// <summary>
        /// Changed, corrected
        /// </summary>
        public static readonly Table0123 C = new("C", "Correction to results", "Ergebniskorrektur");
        /// <summary>
        /// Final results; results stored and verified. Can only be changed with a corrected result.
        /// </summary>
        public static readonly Table0123 F = new("F", "Final results; results stored and verified. Can only be changed with a corrected result.", "Endergebnis - Auftrag erledigt, Ergebnisse validiert");
        /// <summary>
        /// No results available; specimen received, procedure incomplete
        /// </summary>
        public static readonly Table0123 I = new("I", "No results available; specimen received, procedure incomplete", "Keine Ergebnisse - Probe liegt vor, Untersuchung unvollständig");
        /// <summary>
        /// A result under an order, that has not yet been finalized has been corrected.
        /// </summary>
        public static readonly Table0123 M = new("M", "A result under an order, that has not yet been finalized has been corrected", "M");
        /// <summary>
        /// No result available; requested procedure done. To indicate that a requested test is performed but results are pending/not yet available.
        /// </summary>
        public static readonly Table0123 N = new("N", "No result available; requested procedure done. To indicate that a requested test is performed but results are pending/not yet available.", "N");
        /// <summary>
        /// Order received; specimen not yet received.
        /// </summary>
        public static readonly Table0123 O = new("O", "Order received; specimen not yet received", "Auftrag erhalten - Probe steht noch aus");
        /// <summary>
        /// Preliminary: A verified early result is available, final results not (yet) obtained.
        /// </summary>
        public static readonly Table0123 P = new("P", "Preliminary: A verified early result is available, final results not yet obtained", "Vorläufig - Validiertes Zwischenergebnis liegt vor, aber noch keine endgültigen");
        /// <summary>
        /// Results stored; not yet verified.
        /// </summary>
        public static readonly Table0123 R = new("R", "Results stored; not yet verified", "Ergebnisse gespeichert, aber noch nicht validiert");
        /// <summary>
        /// No results available; procedure scheduled, but not done.
        /// </summary>
        public static readonly Table0123 S = new("S", "No results available; procedure scheduled, but not done", "Keine Ergebnisse - Untersuchung eingeplant, aber noch nicht durchgeführt");
        /// <summary>
        /// No results available; Order canceled.
        /// </summary>
        public static readonly Table0123 X = new("X", "No results available; Order canceled.", "Keine Ergebnisse - Auftrag storniert");
        /// <summary>
        /// No order on record for this test. (Used only on queries).
        /// </summary>
        public static readonly Table0123 Y = new("Y", "No order on record for this test. (Used only on queries)", "Kein Auftrag zu dieser Untersuchung");
        /// <summary>
        /// No record of this patient. (Used only on queries).
        /// </summary>
        public static readonly Table0123 Z = new("Z", "No record of this patient. (Used only on queries)", "Keine Daten über diesen Patienten");
    /// <summary>
    /// Constructor
    /// </summary>
    public Table0123(string value, string description, string germanInterpretation)
    {
        // List is declared above the entries so that it is non-null when each entry registers
        // itself. Static initializers run top to bottom.
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        // With reference equality, every instance is appended. A later instance reusing a built-in
        // code is unreachable through lookup, because the earlier built-in entry is found first.
        if (!List.Contains(this)) List.Add(this);
    }
    /// <summary>
    /// Get Table Definition by Value or Description
    /// </summary>
    public static Table0123 GetTable0123(string matchname)
    {
        // Null or empty input returns null, and so does an input with no match.
        if (string.IsNullOrEmpty(matchname)) return null;
        // Descriptions match only as complete text, ignoring case but not punctuation or spacing.
        // The full text of F, including its trailing sentence, is needed to find F by description,
        // whereas "f" finds it by code. Nulls in the public List are skipped.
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
        // Returns the one-letter status code, so formatting F yields "F".
        return Value;
    }
}
