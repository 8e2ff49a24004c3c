/*
 * Defines the codes of this table as static instances that add themselves to List when the class
 * initializes. GetTable0085 resolves a code letter or a full description back to its instance, and
 * ToString writes the code letter back out. Static fields initialize in declaration order, so List
 * exists before the first instance is built.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0085
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0085(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            // A caller using this public constructor also appends to the shared List. A new
            // instance that reuses an existing code therefore sits behind the predefined one, and
            // lookups keep returning the predefined one.
            if (!(List?.Contains(this) ?? true))
            {
                List?.Add(this);
            }
        }

        /// <summary>
        /// This must stay declared above the static instances. If it were moved below them, it
        /// would still be null while they are constructed, the ?? true in the constructor would
        /// skip registration, and lookups would find none of them.
        /// </summary>
        public static readonly List<Table0085> List = new List<Table0085>();

        public static Table0085 GetTable0085(string? matchname)
        {
            if (String.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // A description only matches as whole text, ignoring case; "final results" alone
            // returns null because F's description continues past it, while "f" returns F.
            // GermanInterpretation is not searched, so "Endergebnis" also returns null. Where
            // codes are duplicated, the earliest registered entry wins.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString()
        {
            // Returns the bare code, so string interpolation of an instance writes "C" rather than
            // a description.
            return Value;
        }

        /// <summary>
        /// Several entries, this one included, use the code letter itself as GermanInterpretation.
        /// </summary>
        public static readonly Table0085 A = new Table0085(value: "A", description: "Amended based on adjustments provided by the Placer (Physician) regarding patient demographics (such as age and/or gender or other patient specific information", germanInterpretation: "A");
        public static readonly Table0085 B = new Table0085(value: "B", description: "Appended Report - Final results reviewed and further information provided for clarity without change to the original result values.", germanInterpretation: "B");
        public static readonly Table0085 C = new Table0085(value: "C", description: "Record coming over is a correction and thus replaces a final result", germanInterpretation: "Korrektur bereits gemeldeter Ergebnisse");
        public static readonly Table0085 D = new Table0085(value: "D", description: "Deletes the OBX record", germanInterpretation: "Gemeldete Ergebnisse löschen");
        public static readonly Table0085 F = new Table0085(value: "F", description: "Final results; Can only be changed with a corrected result.", germanInterpretation: "Endergebnis");
        public static readonly Table0085 I = new Table0085(value: "I", description: "Specimen in lab; results pending", germanInterpretation: "Probe im Labor - Ergebnisse stehen an");
        public static readonly Table0085 N = new Table0085(value: "N", description: "Not asked; used to affirmatively document that the observation identified in the OBX was not sought when the universal service ID in OBR-4 implies that it would be sought.", germanInterpretation: "ungefragte Übertragung");
        public static readonly Table0085 O = new Table0085(value: "O", description: "Order detail description only (no result)", germanInterpretation: "Anforderungsbeschreibung (ohne Ergebnisse)");
        public static readonly Table0085 P = new Table0085(value: "P", description: "Preliminary results", germanInterpretation: "Vorläufige Ergebnisse");
        public static readonly Table0085 R = new Table0085(value: "R", description: "Results entered -- not verified", germanInterpretation: "Nicht validierte Ergebnisse");
        public static readonly Table0085 S = new Table0085(value: "S", description: "Partial results", germanInterpretation: "Teilergebnisse");
        public static readonly Table0085 U = new Table0085(value: "U", description: "Results status change to final without retransmitting results already sent as \"preliminary.\" E.g., radiology changes status from preliminary to final", germanInterpretation: "Vorläufiges Ergebnis wird Endergebnis, da keine Änderung");
        /// <summary>
        /// The German text repeats the English description unchanged, so code that displays
        /// GermanInterpretation shows English for V.
        /// </summary>
        public static readonly Table0085 V = new Table0085(value: "V", description: "Verified - Final results reviewed and confirmed to be correct, no change to result value, normal range or abnormal flag", germanInterpretation: "Verified - Final results reviewed and confirmed to be correct, no change to result value, normal range or abnormal flag");
        public static readonly Table0085 W = new Table0085(value: "W", description: "Post original as wrong, e.g., transmitted for wrong patient", germanInterpretation: "fehlerhafte Übertragung");
        public static readonly Table0085 X = new Table0085(value: "X", description: "Results cannot be obtained for this observation", germanInterpretation: "Untersuchung führt zu keinem Ergebnis");
    }
}
