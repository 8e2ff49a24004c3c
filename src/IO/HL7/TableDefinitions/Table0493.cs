/*
 * Lists specimen condition codes, from states such as "HEM" for Hemolyzed and "CLOT" for Clotted
 * to temperatures such as "FROZ", "COOL" and "ROOM". Each instance joins the static List at
 * creation, in declaration order. GetTable0493 turns a code or description into the first matching
 * instance, or null when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0493
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0493(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;

            // Without an Equals override this compares references, so building a new instance with
            // an existing code adds a second entry rather than being skipped.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        public static Table0493 GetTable0493(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // Case is ignored, but the text must match whole: "room temperature" finds ROOM, while
            // "room" finds nothing.
            return List.Where(item => item != null)
                .Where(item =>
                    string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault();
        }

        public override string ToString()
        {
            return Value;
        }

        /// <summary>
        /// Kept above the condition entries because static initializers run in textual order.
        /// </summary>
        public static readonly List<Table0493> List = new List<Table0493>();

        public static readonly Table0493 AUT = new Table0493("AUT", "Autolyzed", "Autolyzed");

        public static readonly Table0493 CLOT = new Table0493("CLOT", "Clotted",
            "Clotted");

        public static readonly Table0493 CON = new Table0493("CON", "Contaminated", "Contaminated");

        public static readonly Table0493 COOL = new Table0493("COOL", "Cool",
            "Cool");

        public static readonly Table0493 FROZ = new Table0493("FROZ", "Frozen", "Frozen");

        public static readonly Table0493 HEM = new Table0493("HEM", "Hemolyzed",
            "Hemolyzed");

        public static readonly Table0493 LIVE = new Table0493("LIVE", "Live", "Live");

        public static readonly Table0493 ROOM = new Table0493("ROOM", "Room temperature",
            "Room temperature");

        public static readonly Table0493 SNR = new Table0493("SNR", "Sample not received",
            "Sample not received");

        public static readonly Table0493 CFU = new Table0493("CFU", "Centrifuged", "Centrifuged");
    }
}
