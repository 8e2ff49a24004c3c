/*
 * Provides category entries such as Laboratory, Radiology and Home Care, each with a three-letter
 * code, an English description and a German translation. Construction adds every instance to a
 * static list used for lookup by code or description.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0281
{
    #region Member Variables
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;
    #endregion

    #region Constructors
    public Table0281(string value, string description, string germanInterpretation)
    {
        this.Value = value;
        this.Description = description;
        this.GermanInterpretation = germanInterpretation;

        if (!List.Contains(this))
            List.Add(this);
    }

    #region Public  static Methods
    public static Table0281? GetTable0281(string matchname)
    {
        if (string.IsNullOrEmpty(matchname)) return null;

        // Codes are mixed case, but matching ignores case, so "LAB" and "laboratory" both give
        // Laboratory. The German text is not searched, so "Labor" returns null.
        var value = List.Where(item => item != null).
            Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).
            FirstOrDefault();

        return value;
    }
    #endregion

    /// <summary>
    /// Returns the short code, for example "Skn" for SkilledNursing.
    /// </summary>
    public override string ToString()
    {
        return this.Value;
    }
    #endregion

    #region Fields
    /// <summary>
    /// Must stay above the entries, because moving it below would leave it null when the first
    /// constructor calls Contains.
    /// </summary>
    public static readonly List<Table0281> List = new List<Table0281>();

    public static readonly Table0281 Laboratory = new Table0281("Lab", "Laboratory", "Labor");

    public static readonly Table0281 Radiology = new Table0281("Rad", "Radiology", "Radiologie");

    public static readonly Table0281 Medical = new Table0281("Med", "Medical", "Medizinisch");

    public static readonly Table0281 SkilledNursing = new Table0281("Skn", "Skilled Nursing", "Qualifizierte Krankenpflege");

    public static readonly Table0281 Psychiatric = new Table0281("Psy", "Psychiatric", "Psychiatrisch");

    public static readonly Table0281 HomeCare = new Table0281("Hom", "Home Care", "Heimpflege");

    #endregion
}
