using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

/// <summary>
/// Table 0514 – Reaction Type
/// Needed in ECR
/// </summary>
public class Table0514
{
    /// <summary>
    /// A list of all entered HL7 Definitions.
    /// </summary>
    public static readonly System.Collections.Generic.List<Table0514> List = new();
    /// <summary>
    /// ABO Incompatible Transfusion Reaction.
    /// </summary>
    public static readonly Table0514 ABOINC = new Table0514("ABOINC", "ABO Incompatible Transfusion Reaction", "ABO Incompatible Transfusion Reaction");
    /// <summary>
    /// Acute Hemolytic Transfusion Reaction.
    /// </summary>
    public static readonly Table0514 ACUTHEHTR = new Table0514("ACUTHEHTR", "Acute Hemolytic Transfusion Reaction", "Acute Hemolytic Transfusion Reaction");
    /// <summary>
    /// Allergic Reaction - First.
    /// </summary>
    public static readonly Table0514 ALLERGIC1 = new Table0514("ALLERGIC1", "Allergic Reaction - First", "Allergic Reaction - First");
    /// <summary>
    /// Allergic Reaction - Recurrent.
    /// </summary>
    public static readonly Table0514 ALLERGIC2 = new Table0514("ALLERGIC2", "Allergic Reaction - Recurrent", "Allergic Reaction - Recurrent");
    /// <summary>
    /// Allergic Reaction - Repeating.
    /// </summary>
    public static readonly Table0514 ALLERGICR = new Table0514("ALLERGICR", "Allergic Reaction - Repeating", "Allergic Reaction - Repeating");
    /// <summary>
    /// Anaphylactic Reaction.
    /// </summary>
    public static readonly Table0514 ANAPHYLAC = new Table0514("ANAPHYLAC", "Anaphylactic Reaction", "Anaphylactic Reaction");
    /// <summary>
    /// Reaction to Bacterial Contamination.
    /// </summary>
    public static readonly Table0514 BACTCONTAM = new Table0514("BACTCONTAM", "Reaction to Bacterial Contamination", "Reaction to Bacterial Contamination");
    /// <summary>
    /// Delayed Hemolytic Transfusion Reaction.
    /// </summary>
    public static readonly Table0514 DELAYEDHTR = new Table0514("DELAYEDHTR", "Delayed Hemolytic Transfusion Reaction", "Delayed Hemolytic Transfusion Reaction");
    /// <summary>
    /// Delayed Serological Transfusion Reaction.
    /// </summary>
    public static readonly Table0514 DELAYEDSTR = new Table0514("DELAYEDSTR", "Delayed Serological Transfusion Reaction", "Delayed Serological Transfusion Reaction");
    /// <summary>
    /// Graft vs Host Disease - Transfusion - Associated.
    /// </summary>
    public static readonly Table0514 GVHD = new Table0514("GVHD", "Graft vs Host Disease - Transfusion - Associated", "Graft vs Host Disease - Transfusion - Associated");
    /// <summary>
    /// Non-hemolytic Hypotensive Reaction.
    /// </summary>
    public static readonly Table0514 HYPOTENS = new Table0514("HYPOTENS", "Non-hemolytic Hypotensive Reaction", "Non-hemolytic Hypotensive Reaction");
    /// <summary>
    /// Non-Hemolytic Fever Chill Transfusion Reaction - First.
    /// </summary>
    public static readonly Table0514 NONHTR1 = new Table0514("NONHTR1", "Non-Hemolytic Fever Chill Transfusion Reaction - First", "Non-Hemolytic Fever Chill Transfusion Reaction - First");
    /// <summary>
    /// Non-Hemolytic Fever Chill Transfusion Reaction - Recurrent.
    /// </summary>
    public static readonly Table0514 NONHTR2 = new Table0514("NONHTR2", "Non-Hemolytic Fever Chill Transfusion Reaction - Recurrent", "Non-Hemolytic Fever Chill Transfusion Reaction - Recurrent");
    /// <summary>
    /// Non-Hemolytic Fever Chill Transfusion Reaction – Repeating. 
    /// </summary>
    public static readonly Table0514 NONHTRREC = new Table0514("NONHTRREC", "Non-Hemolytic Fever Chill Transfusion Reaction - Repeating", "Non-Hemolytic Fever Chill Transfusion Reaction - Repeating");
    /// <summary>
    /// Non-Immune Hemolysis.
    /// </summary>
    public static readonly Table0514 NONIMMUNE = new Table0514("NONIMMUNE", "Non-Immune Hemolysis", "Non-Immune Hemolysis");
    /// <summary>
    /// Non-Specific, Non-Hemolytic Transfusion Reaction.
    /// </summary>
    public static readonly Table0514 NONSPEC = new Table0514("NONSPEC", "Non-Specific, Non-Hemolytic Transfusion Reaction", "Non-Specific, Non-Hemolytic Transfusion Reaction");
    /// <summary>
    /// No Evidence of Transfusion Reaction.
    /// </summary>
    public static readonly Table0514 NORXN = new Table0514("NORXN", "No Evidence of Transfusion Reaction", "No Evidence of Transfusion Reaction");
    /// <summary>
    /// Posttransfusion Purpura.
    /// </summary>
    public static readonly Table0514 PTP = new Table0514("PTP", "Posttransfusion Purpura", "Posttransfusion Purpura");
    /// <summary>
    /// Symptoms most likely due to volume overload.
    /// </summary>
    public static readonly Table0514 VOLOVER = new Table0514("VOLOVER", "Symptoms most likely due to volume overload", "Symptoms most likely due to volume overload");

    /// <summary>
    /// Gets the value of the HL7 Definition.
    /// </summary>
    public readonly string Value;
    /// <summary>
    /// Gets the description of the HL7 Definition.
    /// </summary>
    public readonly string Description;
    /// <summary>
    /// Gets the German interpretation of the HL7 Definition.
    /// </summary>
    public readonly string GermanInterpretation;
    

    /// <summary>
    /// The constructor with values only.
    /// </summary>
    /// <param name="value">Single value</param>
    /// <param name="description">Description of the value</param>
    /// <param name="germanInterpretation">Optional comment</param>
    public Table0514(string value, string description, string germanInterpretation)
    {
        // List is declared above all nineteen entries because static fields initialize in text
        // order and each entry adds itself to it.
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;
        // Registration order follows the fields, so lookup scans ABOINC first and VOLOVER last.
        if (!List.Contains(this))
            List.Add(this);
    }

    /// <summary>
    /// Gets the HL7 definition from the table by the name or description.
    /// </summary>
    /// <param name="matchname">The formal name or the Description</param>
    /// <returns>A HL7 definition for the Table 0514</returns>
    public static Table0514? GetTable0514(string matchname)
    {
        // Null or empty input returns null. The code is compared whole, so "ALLERGIC" matches none
        // of ALLERGIC1, ALLERGIC2 or ALLERGICR, and "nonhtr1" matches NONHTR1 since case is
        // ignored. Description text must match fully. NONHTRREC's stored description uses a plain
        // hyphen, so an en dash in the input will not match.
        return string.IsNullOrEmpty(matchname) ? null :
            List.Where(item => item != null)
                .Where(item =>
                    string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault();
    }

    /// <summary>
    /// Returns the formal name of the HL7 definition.
    /// </summary>
    public override string ToString()
    {
        // Returns the reaction code, for example "GVHD".
        return Value;
    }
}
