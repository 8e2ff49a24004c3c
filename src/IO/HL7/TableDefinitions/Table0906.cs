/*
 * Holds the order-priority codes as static instances of one class, each with a code, an English
 * description and a German interpretation that repeats the description in every entry below. Each
 * instance's constructor appends it to the shared static List, so once the type is initialized
 * List holds every predefined entry in declaration order. GetTable0906 resolves incoming text to
 * one of those entries by code or full description, and ToString turns an entry back into its
 * code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// Order Priority
    /// </summary>
    public class Table0906        
    {
        /// <summary>
        /// Filled by the constructor, not by an initializer list. It is declared before the entry
        /// fields because static initializers run in textual order. If it were moved below them, it
        /// would still be null when the first constructor calls Contains, and type initialization
        /// would throw. It is public and writable, so later constructions anywhere also land here.
        /// </summary>
        public static readonly List<Table0906> List = new List<Table0906>();

        /// <summary>
        /// The code that the lookup matches, ignoring case, and that ToString returns, e.g. "S" for
        /// the stat entry.
        /// </summary>
        public readonly string Value;
        public readonly string Description;
        /// <summary>
        /// Stored beside Description but never searched by the lookup.
        /// </summary>
        public readonly string GermanInterpretation;

        public Table0906(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;


            // Contains compares references because Equals is not overridden here. So each new
            // instance is appended even when another entry already has the same Value, and the
            // lookup then returns whichever was added first.
            if (!List.Contains(this))
                List.Add(this);
        }

        public static Table0906 GetTable0906(string matchname)
        {
            // Null or empty input returns null before List is read, so callers get null both for
            // an absent field and for an unknown code.
            if (string.IsNullOrEmpty(matchname))
                return null;

            // Matches the whole Value or the whole Description with ordinal case-insensitive
            // comparison and returns the first hit in List order, or null. For example "rr" yields
            // RR, while "R" yields R and not RR, because nothing is matched by prefix. Reading
            // List here forces the static initializers, so all predefined entries are present.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString()
        {
            // Gives the code, not the description, so string formatting writes an entry as e.g.
            // "UR".
            return Value;
        }

        /// <summary>
        /// Lookup by description needs the full text after the code as well: "ASAP" alone matches
        /// nothing, since no entry has that Value.
        /// </summary>
        public static readonly Table0906 A = new Table0906("A", "ASAP - As soon as possible, next highest priority after stat", "ASAP - As soon as possible, next highest priority after stat");
        public static readonly Table0906 CR = new Table0906("CR", "Callback results - filler should contact the placer as soon as results are available, even for preliminary results", "Callback results - filler should contact the placer as soon as results are available, even for preliminary results");
        public static readonly Table0906 CS = new Table0906("CS", "Callback for scheduling - Filler should contact the placer (or target) to schedule the service.", "Callback for scheduling - Filler should contact the placer (or target) to schedule the service.");
        public static readonly Table0906 CSP = new Table0906("CSP", "Callback placer for scheduling - filler should contact the placer to schedule the service", "Callback placer for scheduling - filler should contact the placer to schedule the service");
        public static readonly Table0906 CSR = new Table0906("CSR", "Contact recipient for scheduling - Filler should contact the service recipient (target) to schedule the service", "Contact recipient for scheduling - Filler should contact the service recipient (target) to schedule the service");
        public static readonly Table0906 EL = new Table0906("EL", "Elective - Beneficial to the patient but not essential for survival.", "Elective - Beneficial to the patient but not essential for survival.");
        public static readonly Table0906 EM = new Table0906("EM", "Emergency - An unforeseen combination of circumstances or the resulting state that calls for immediate action", "Emergency - An unforeseen combination of circumstances or the resulting state that calls for immediate action");
        public static readonly Table0906 P = new Table0906("P", "Preop – Used to indicate that a service is to be performed prior to a scheduled surgery. When ordering a service and using the pre-op priority, a check is done to see the amount of time that must be allowed for performance of the service. When the order is placed, a message can be generated indicating the time needed for the service so that it is not ordered in conflict with a scheduled operation.", "Preop – Used to indicate that a service is to be performed prior to a scheduled surgery. When ordering a service and using the pre-op priority, a check is done to see the amount of time that must be allowed for performance of the service. When the order is placed, a message can be generated indicating the time needed for the service so that it is not ordered in conflict with a scheduled operation.");
        public static readonly Table0906 PRN = new Table0906("PRN", "As needed - An \"as needed\" order should be accompanied by a description of what constitutes a need. This description is represented by an observation service predicate as a precondition.", "As needed - An \"as needed\" order should be accompanied by a description of what constitutes a need. This description is represented by an observation service predicate as a precondition.");
        public static readonly Table0906 R = new Table0906("R", "Routine - Routine service, do at usual work hours", "Routine - Routine service, do at usual work hours");
        public static readonly Table0906 RR = new Table0906("RR", "Rush reporting - A report should be prepared and sent as quickly as possible", "Rush reporting - A report should be prepared and sent as quickly as possible");
        public static readonly Table0906 S = new Table0906("S", "Stat - With highest priority (e.g. emergency).", "Stat - With highest priority (e.g. emergency).");
        public static readonly Table0906 T = new Table0906("T", "Timing critical - It is critical to come as close as possible to the requested time (e.g. for a through antimicrobial level).", "Timing critical - It is critical to come as close as possible to the requested time (e.g. for a through antimicrobial level).");
        public static readonly Table0906 UD = new Table0906("UD", "Use as directed - Drug is to be used as directed by the prescriber.", "Use as directed - Drug is to be used as directed by the prescriber.");
        public static readonly Table0906 UR = new Table0906("UR", "Urgent - Calls for prompt action", "Urgent - Calls for prompt action");

    }
}
