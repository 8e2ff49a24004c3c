/*
 * Lists patient confidentiality codes, such as restricted or VIP handling, with English and German
 * texts, and resolves a code or description to its shared instance. Each constant registers itself
 * in List while the type initializes, and that list is what the lookup method searches.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0177
    {
        /// <summary>
        /// The constructors below fill it in declaration order. It has to be initialized before
        /// them, which its position above them ensures.
        /// </summary>
        public static readonly List<Table0177> List = new List<Table0177>();
        public readonly string Value, Description, GermanInterpretation;
        public Table0177(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }
        /// <summary>
        /// This method provides access to your constants on runtime
        /// Usage:  Table0177 yourConstant = Table0177.GetTable0177("YOUR_CONSTANT_NAME");
        /// </summary>
        public static Table0177 GetTable0177(string matchname)
        {
            // Null or empty input returns null, and so does text that matches nothing, so callers
            // must handle a missing entry.
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }
            // Compares ordinally and case-insensitively against Value and Description. Both "v"
            // and "Very restricted" return V, while a German label such as "vertraulich" finds
            // nothing.
            var matchingItems = List
                .Where(item => item != null)
                .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                              string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase));

            return matchingItems.FirstOrDefault();
        }
        public override string ToString()
        {
            // Yields just the code, so writing an entry into a message field emits e.g. "PSY"
            // rather than the description.
            return this.Value;
        }
        public static readonly Table0177 AID = new Table0177("AID", "AIDS patient", "AIDS-Patient");
        public static readonly Table0177 EMP = new Table0177("EMP", "Employee", "Mitarbeiter");
        public static readonly Table0177 ETH = new Table0177("ETH", "Alcohol/drug treatment patient", "Alkohol-/medikamentenabhängiger Patient");
        public static readonly Table0177 HIV = new Table0177("HIV", "HIV(+) patient", "HIV-positiver Patient");
        public static readonly Table0177 PSY = new Table0177("PSY", "Psychiatric patient", "Psychatriepatient");
        public static readonly Table0177 R = new Table0177("R", "Restricted", "vertraulich");
        public static readonly Table0177 U = new Table0177("U", "Usual control", "normaler Zugriff");
        public static readonly Table0177 UWM = new Table0177("UWM", "Unwed mother", "unverheiratete Mutter");
        public static readonly Table0177 V = new Table0177("V", "Very restricted", "streng vertraulich");
        public static readonly Table0177 VIP = new Table0177("VIP", " Very important person or celebrity", "VIP");
    }
}
