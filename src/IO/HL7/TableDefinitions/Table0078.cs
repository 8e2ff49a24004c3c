/*
 * Defines result abnormal-flag codes as static instances, each with a code, an English description
 * and a German text, and each appended to a shared list when constructed, in declaration order.
 * GetTable0078 looks an entry up by code or English description, and ToString returns the code.
 * Codes here include symbols such as "<" and ">" and the literal text "null".
 */
using System;
using System.Collections.Generic;
using System.Linq;


namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// HL7 Table 0078 - Abnormal Flags
    /// </summary>
    public class Table0078
    {

        /// <summary>
        /// Keys for GetTable0078, fixed after construction because they are readonly.
        /// </summary>
        public readonly String Value;
        public readonly String Description;
        public readonly String GermanInterpretation;

        public Table0078(String value, String description, String germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;

            // Contains compares references because Equals is not overridden, so each new instance
            // is appended, even one whose code is already listed.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }
        /// <summary>
        /// Null or empty input returns null; otherwise the first entry whose code or English
        /// description equals the argument ignoring case. Equality is whole-string, so "h" returns
        /// H and not HH, and "hh" returns HH.
        /// </summary>
        public static Table0078 GetTable0078(string matchname)
        {

            if (String.IsNullOrEmpty(matchname)) return null;

            var result = List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();

            return result;
        }

        public override string ToString()
        {
            return Value;
        }

        /// <summary>
        /// Declared before the entries so it is already created when their constructors add to it.
        /// </summary>
        public static readonly List<Table0078> List = new List<Table0078>();

        /// <summary>
        /// The code is the symbol itself, so GetTable0078("&lt;") returns this entry and ToString
        /// gives "&lt;".
        /// </summary>
        public static readonly Table0078 LT = new Table0078("<", "Below absolute low-off instrument scale", "Unter Meßbereich");
        public static readonly Table0078 GT = new Table0078(">", "bove absolute high-off instrument scale", "Über Meßbereich");
        public static readonly Table0078 A = new Table0078("A", "Abnormal (applies to non-numeric results)", "Pathologisch (nicht numerisch)");
        public static readonly Table0078 AA = new Table0078("AA", "Very abnormal (applies to non-numeric units, analogous to panic limits for numeric units)", "AA");
        public static readonly Table0078 B = new Table0078("B", "Better--use when direction not relevant", "Besser");
        public static readonly Table0078 D = new Table0078("D", "Significant change down", "Deutlicher Trend nach unten");
        public static readonly Table0078 H = new Table0078("H", "Above high normal", "Oberhalb oberer Grenze Referenzbereich");
        public static readonly Table0078 HH = new Table0078("HH", "Above upper panic limits", "Oberhalb oberer pathologischer Grenze");
        public static readonly Table0078 I = new Table0078("I", "Intermediate. Indicates for microbiology susceptibilities only.", "I");
        public static readonly Table0078 L = new Table0078("L", "Below low normal", "Unterhalb unterer Grenze Referenzbereich");
        public static readonly Table0078 LL = new Table0078("LL", "Below lower panic limits", "Unterhalb unterer pathologischer Grenze");
        public static readonly Table0078 MS = new Table0078("MS", "Moderately susceptible. Indicates for microbiology susceptibilities only.", "MS");
        public static readonly Table0078 N = new Table0078("N", "Normal (applies to non-numeric results)", "Normal (nicht numerisch)");
        /// <summary>
        /// The @ is needed because null is a C# keyword. Its code is the four-letter text "null",
        /// so GetTable0078("NULL") returns this entry, whereas a C# null argument returns null
        /// rather than this entry.
        /// </summary>
        public static readonly Table0078 @null = new Table0078("null", "No range defined, or normal ranges don't apply", "Kein Referenzbereich / Referenzbereich nicht anwendbar");
        public static readonly Table0078 R = new Table0078("R", "Resistant. Indicates for microbiology susceptibilities only.", "R");
        public static readonly Table0078 S = new Table0078("S", "Susceptible. Indicates for microbiology susceptibilities only.", "S");
        public static readonly Table0078 U = new Table0078("U", "Significant change up", "Deutlicher Trend nach oben");
        public static readonly Table0078 VS = new Table0078("VS", "Very susceptible. Indicates for microbiology susceptibilities only.", "VS");
        public static readonly Table0078 W = new Table0078("W", "Worse--use when direction not relevant", "Schlechter");
        public static readonly Table0078 POS = new Table0078("POS", "Positive", "Positiv");
        public static readonly Table0078 NEG = new Table0078("NEG", "Negative", "Negativ");
        public static readonly Table0078 IND = new Table0078("IND", "Indeterminate", "Unbestimmt");
        public static readonly Table0078 DET = new Table0078("DET", "Detected", "Erkannt");
        public static readonly Table0078 ND = new Table0078("ND", "Not Detected", "Nicht Erkannt");
        public static readonly Table0078 AC = new Table0078("AC", "Anti-complementary substances present", "Antikomplementäre Substanzen vorhanden");
        public static readonly Table0078 TOX = new Table0078("TOX", "Cytotoxic substance present", "Zytotoxische Substanz vorhanden");
        public static readonly Table0078 QCF = new Table0078("QCF", "Quality Control Failure", "Qualitätskontrollfehler");
        public static readonly Table0078 RR = new Table0078("RR", "Reactive", "Reaktiv");
        public static readonly Table0078 WR = new Table0078("WR", "Weakly reactive", "Schwach reaktiv");
        public static readonly Table0078 NR = new Table0078("NR", "Non-reactive", "Nicht reaktiv");
        /// <summary>
        /// German text repeats the English description; since only code and English description are
        /// searched, it does not affect lookups.
        /// </summary>
        public static readonly Table0078 OBX = new Table0078("OBX", "Interpretation qualifiers in separate OBX segments", "Interpretation qualifiers in separate OBX segments");
        /// <summary>
        /// Table0074 also has an HM code, but each class has its own List, so GetTable0078("HM")
        /// returns this Hold for Medical Review entry.
        /// </summary>
        public static readonly Table0078 HM = new Table0078("HM", "Hold for Medical Review", "Hold for Medical Review");

      
    }
}
