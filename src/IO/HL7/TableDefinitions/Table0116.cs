using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

/// <summary>
/// BedStatus
/// </summary>
public class Table0116
{
    /// <summary>
    /// Register of Table Definition
    /// </summary>
    public static readonly List<Table0116> List = new();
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
        /// Closed
        /// </summary>
        public static readonly Table0116 C = new("C", "Closed", "Nicht verfügbar");
        /// <summary>
        /// Housekeeping
        /// </summary>
        public static readonly Table0116 H = new("H", "Housekeeping", "Reinigung");
        /// <summary>
        /// Isolated
        /// </summary>
        public static readonly Table0116 I = new("I", "Isolated", "Isoliert");
        /// <summary>
        /// Contaminated
        /// </summary>
        public static readonly Table0116 K = new("K", "Contaminated", "Kontaminiert");
        /// <summary>
        /// Occupied
        /// </summary>
        public static readonly Table0116 O = new("O", "Occupied", "belegt");
        /// <summary>
        /// Unoccupied
        /// </summary>
        public static readonly Table0116 U = new("U", "Unoccupied", "U");
    /// <summary>
    /// Constructor
    /// </summary>
    public Table0116(string value, string description, string germanInterpretation)
    {
        // The entries below rely on List already holding an empty list. Keep its declaration above
        // them, because static initializers run top to bottom.
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        // Contains uses reference equality here, so each new instance is registered. Instances
        // created from outside also join the register, after the built-in entries.
        if (!List.Contains(this)) List.Add(this);
    }
    /// <summary>
    /// Get Table Definition by Value or Description
    /// </summary>
    public static Table0116 GetTable0116(string matchname)
    {
        // Null or empty input returns null, and so does an input with no match.
        if (string.IsNullOrEmpty(matchname)) return null;
        // Lookup ignores case, so "o" and "occupied" both return O. The first match in
        // registration order wins and input is not trimmed. The null filter guards against nulls
        // added to the public List.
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
        // The code alone is returned, so formatting an entry yields "C", "H" and so on.
        return Value;
    }
}
