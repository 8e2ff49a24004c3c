using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

/// <summary>
/// Response Flag
/// </summary>
public class Table0121
{
    /// <summary>
    /// Register of Table Definition
    /// </summary>
    public static readonly List<Table0121> List = new();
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
        /// Same as R, also other associated segments
        /// </summary>
        public static readonly Table0121 D = new("D", "Same as R, also other associated segments", "Wie R, zusätzlich Detail-Segmente (OBR usw.) von nachgeordneten und Ersatzaufträge");
        /// <summary>
        /// Report exceptions only 
        /// </summary>
        public static readonly Table0121 E = new("E", "Report exceptions only", "Nur OK oder Fehlercode nach Auftragsprüfung / -bearbeitung");
        /// <summary>
        /// Same as D, plus confirmations explicitly 
        /// </summary>
        public static readonly Table0121 F = new("F", "Same as D, plus confirmations explicitly", "Wie D, zusätzlich ausdrückliche Bestätigungen");
        /// <summary>
        /// Only the MSA segment is returned 
        /// </summary>
        public static readonly Table0121 N = new("N", "Only the MSA segment is returned", "Nur Eingangsbestätigung");
        /// <summary>
        /// Same as E, also Replacement and Parent-Child  
        /// </summary>
        public static readonly Table0121 R = new("R", "Same as E, also Replacement and Parent-Child", "Wie E, zusätzlich ORC-Segmente von nachgeordneten und Ersatzaufträgen");
    /// <summary>
    /// Constructor
    /// </summary>
    public Table0121(string value, string description, string germanInterpretation)
    {
        // The entries rely on List already existing when they are constructed, so it must stay
        // declared above them.
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        // Reference equality makes this check pass for every new instance, so externally
        // constructed entries are also registered, after the built-in ones.
        if (!List.Contains(this)) List.Add(this);
    }
    /// <summary>
    /// Get Table Definition by Value or Description
    /// </summary>
    public static Table0121 GetTable0121(string matchname)
    {
        // Null or empty input returns null, and so does an input with no match.
        if (string.IsNullOrEmpty(matchname)) return null;
        // Case is ignored, so "d" returns D, and the full description text matches as well. Input
        // is not trimmed. When entries collide, the first in registration order wins. The null
        // filter covers nulls added to the public List.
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
        // Formatting an entry gives its single-letter code.
        return Value;
    }
}
