/*
 * Keeps a fixed set of coded values, each with a code, an English description and a German text,
 * and finds one by code or description. Every constructor call adds the new instance to the shared
 * static List, which the lookup then scans.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// List is declared above the static instances because static initializers run in textual
    /// order; if it were moved below them, the first constructor would find List still null.
    /// </summary>
    public class Table0926
    {

        /// <summary>
        /// Value Description
        /// </summary>
        public readonly string Value;
        /// <summary>
        /// The Description
        /// </summary>
        public readonly string Description;
        /// <summary>
        /// The GermanInterpretation
        /// </summary>
        public readonly string GermanInterpretation;
        /// <summary>
        /// The list of values
        /// </summary>
        public static readonly List<Table0926> List = [];
        /// <summary>
        /// Successful
        /// </summary>
        public static readonly Table0926 SUC = new Table0926("SUC", "Successful", "Successful");
        /// <summary>
        /// Not Drawn
        /// </summary>
        public static readonly Table0926 NDR = new Table0926("NDR", "Not Drawn", "Not Drawn");
        /// <summary>
        /// Unsuccessful Less than 50 ml drawn
        /// </summary>
        public static readonly Table0926 UL5 = new Table0926("UL5", "Unsuccessful Less than 50 ml drawn", "Unsuccessful Less than 50 ml drawn");

        public Table0926(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            if (!List.Contains(this))
                List.Add(this);
        }

        public static Table0926 GetTable0926(string matchname)
        {
            // Null or empty input returns null; otherwise Value or Description is compared
            // ordinally, ignoring case, so "ul5" or "not drawn" yield UL5 and NDR.
            if (string.IsNullOrEmpty(matchname))
                return null;
            else
                return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }
        public override string ToString()
        {
            return Value;
        }
    }

}
