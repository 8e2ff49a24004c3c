using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

/// <summary>
/// Transport Arranged
/// </summary>
public class Table0124
{
    /// <summary>
    /// Register of Table Definition
    /// </summary>
    public static readonly List<Table0124> List = new();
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
        /// Patient travels on cart or gurney.
        /// </summary>
        public static readonly Table0124 CART = new("CART", "Cart - patient travels on cart or gurney", "Patient wird auf Trage transportiert");
        /// <summary>
        /// The examining device goes to patient's location.
        /// </summary>
        public static readonly Table0124 PORT = new("PORT", "The examining device goes to patient's location", "Untersuchung am Krankenbett");
        /// <summary>
        /// Patient walks to diagnostic service.
        /// </summary>
        public static readonly Table0124 WALK = new("WALK", "Patient walks to diagnostic service", "Patient geht zu Fuß zum Funktionsbereich");
        /// <summary>
        /// Patient wheeled to diagnostic service in a wheelchair.
        /// </summary>
        public static readonly Table0124 WHLC = new("WHLC", "Wheelchair", "Rollstuhl");
    /// <summary>
    /// Constructor
    /// </summary>
    public Table0124(string value, string description, string germanInterpretation)
    {
        // The entries that follow assume List already exists, so its declaration must stay above
        // them.
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        // Each new instance is appended, because Contains only detects the same reference and
        // Equals is not overridden.
        if (!List.Contains(this)) List.Add(this);
    }
    /// <summary>
    /// Get Table Definition by Value or Description
    /// </summary>
    public static Table0124 GetTable0124(string matchname)
    {
        // Null or empty input returns null, and so does an input with no match.
        if (string.IsNullOrEmpty(matchname)) return null;
        // Codes here are four letters. "cart" returns CART and "Wheelchair" returns WHLC, but
        // "Cart" returns nothing, because CART's description is the longer text and is compared
        // whole. The first match wins, and nulls added through the public List are skipped.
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
        // Formatting an entry gives the four-letter code, for example "WALK".
        return Value;
    }
}
