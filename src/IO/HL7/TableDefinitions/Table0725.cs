/*
 * Lists coded kinds with short codes, some containing a dot such as "EVN.CRT", and readable
 * descriptions; each entry is added to the shared List as its static field initializes.
 * GetTable0725 finds an entry by code or by description, ignoring case, and ToString returns the
 * code.
 */
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0725
    {
        public readonly string Value;

        public readonly string Description;

        public readonly string GermanInterpretation;

        public static readonly List<Table0725> List = new List<Table0725>();

        /// <summary>
        /// Field names spell out the description while Value holds the short code, so a field name
        /// works as a lookup key only where it equals the description. "Intent" finds this entry,
        /// but "RequestOrder" finds nothing because the description is "Request-Order".
        /// </summary>
        public static readonly Table0725 Intent = new Table0725("INT", "Intent", "Intent");

        public static readonly Table0725 Appointment = new Table0725("APT", "Appointment", "Appointment");

        public static readonly Table0725 AppointmentRequest = new Table0725("ARQ", "Appointment Request", "Appointment Request");

        public static readonly Table0725 Promise = new Table0725("PRMS", "Promise", "Promise");

        public static readonly Table0725 Proposal = new Table0725("PRP", "Proposal", "Proposal");

        public static readonly Table0725 RequestOrder = new Table0725("RQO", "Request-Order", "Request-Order");

        public static readonly Table0725 Event = new Table0725("EVN", "Event", "Event");

        /// <summary>
        /// The dot is an ordinary character in the comparison: "evn.crt" returns this entry, while
        /// "EVN" returns Event.
        /// </summary>
        public static readonly Table0725 EventCriterion = new Table0725("EVN.CRT", "Event Criterion", "Event Criterion");

        public static readonly Table0725 Expectation = new Table0725("EXP", "Expectation", "Expectation");

        public Table0725(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        public static Table0725 GetTable0725(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, System.StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, System.StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString() => Value;

    }
}
