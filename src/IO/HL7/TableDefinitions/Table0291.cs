/*
 * Enumerates data format entries, from BASIC audio through DICOM, image formats and markup
 * languages to binary streams, as static instances that register in a shared list on construction.
 * The lookup turns a code such as "jpeg" or a full description into the matching instance, and
 * ToString turns it back into the code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;

public class Table0291
{
    #region Member Variables
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;
    #endregion

    #region Constructors
    public Table0291(string value, string description, string germanInterpretation)
    {
        this.Value = value;
        this.Description = description;
        this.GermanInterpretation = germanInterpretation;

        // Contains compares references, so every instance built is appended. The fifteen static
        // entries therefore give a list of fifteen unless others are constructed.
        if (!List.Contains(this))
            List.Add(this);
    }

    #region Public  static Methods
    public static Table0291? GetTable0291(string matchname)
    {
        if (string.IsNullOrEmpty(matchname)) return null;

        // Codes keep their punctuation, so "octet-stream" returns Octetstream but "octetstream"
        // returns null. The TIFF description starts with a space, so "TIFF image data" does not
        // match it, while "tiff" does.
        var value = List.Where(item => item != null).
            Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).
            FirstOrDefault();

        return value;
    }
    #endregion

    public override string ToString()
    {
        return this.Value;
    }
    #endregion

    #region Fields
    /// <summary>
    /// Must stay above the format entries so their constructors append to an existing list.
    /// </summary>
    public static readonly List<Table0291> List = new List<Table0291>();

    public static readonly Table0291 BASIC = new Table0291("BASIC", "ISDN PCM audio data", "BASIC");

    public static readonly Table0291 DICOM = new Table0291("DICOM", "Digital Imaging and Communications in Medicine", "DICOM");

    public static readonly Table0291 FAX = new Table0291("FAX", "Facsimile data", "FAX");

    public static readonly Table0291 GIF = new Table0291("GIF", "Graphics Interchange Format", "GIF");

    public static readonly Table0291 HTML = new Table0291("HTML", "Hypertext Markup Language", "HTML");

    public static readonly Table0291 JOT = new Table0291("JOT", "Electronic ink data (Jot 1.0 standard)", "JOT");

    public static readonly Table0291 JPEG = new Table0291("JPEG", "Joint Photographic Experts Group", "JPEG");

    public static readonly Table0291 Octetstream = new Table0291("Octet-stream", "Uninterpreted binary data", "Octet-stream");

    public static readonly Table0291 PICT = new Table0291("PICT", "PICT format image data", "PICT");

    public static readonly Table0291 PostScript = new Table0291("PostScript", "PostScript program", "PostScript");

    public static readonly Table0291 RTF = new Table0291("RTF", "Rich Text Format", "RTF");

    public static readonly Table0291 SGML = new Table0291("SGML", "Standard Generalized Markup Language (HL7 V2.3.1 and later)", "SGML");

    public static readonly Table0291 TIFF = new Table0291("TIFF", " TIFF image data", "TIFF");

    /// <summary>
    /// The field name uses underscores where the code uses hyphens, and lookups use the hyphenated
    /// code.
    /// </summary>
    public static readonly Table0291 x_hl7_cda_level_one = new Table0291("x-hl7-cda-level-one", "HL7 Clinical Document Architecture Level One document", "x-hl7-cda-level-one");

    public static readonly Table0291 XML = new Table0291("XML", "Extensible Markup Language (HL7 V2.3.1 and later)", "XML");
    #endregion

}
