/*
 * Holds four codes as static instances, each added to a shared list as it is built. The lookup
 * matches incoming text against the code or English description, and ToString gives the code back
 * for output.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0108
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0108(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            if (!(List?.Contains(this) ?? true))
            {
                List?.Add(this);
            }
        }

        /// <summary>
        /// Declared before the four instances so that it already exists when their constructors add
        /// to it.
        /// </summary>
        public static readonly List<Table0108> List = new List<Table0108>();

        public static Table0108 GetTable0108(string? matchname)
        {
            if (String.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // With case ignored, "status only" returns S and "FULL RESULTS" returns T. Text that
            // matches neither a code nor a description, such as "Results", returns null.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString()
        {
            return Value;
        }

        public static readonly Table0108 O = new Table0108(value: "O", description: "Order plus order status", germanInterpretation: "Auftrag und Auftragsstatus");
        public static readonly Table0108 R = new Table0108(value: "R", description: "Results without bulk text", germanInterpretation: "Ergebnisse / Befunde ohne umfänglichen Text");
        public static readonly Table0108 S = new Table0108(value: "S", description: "Status only", germanInterpretation: "nur Statusinformation");
        public static readonly Table0108 T = new Table0108(value: "T", description: "Full results", germanInterpretation: "T");
    }
}
