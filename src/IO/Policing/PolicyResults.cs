/*
 * Defines a fixed set of named policy outcomes as shared static instances, with a case-insensitive
 * lookup by name or code. Each constructed instance adds itself to the static List, which is what
 * GetResponseStatus searches.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace BRARETIA.IO.Policing
{
    public class PolicyResults
    {
        /// <summary>
        /// Static fields start up in the order they are written, so this list must stay above the
        /// instances below. Otherwise it would still be null when their constructors call Add.
        /// </summary>
        public static readonly List<PolicyResults> List = new List<PolicyResults>();

        public static readonly PolicyResults None = new PolicyResults("None", "None");
        public static readonly PolicyResults Allow = new PolicyResults("Allow", "Allow");
        public static readonly PolicyResults Reject = new PolicyResults("Reject", "Reject");
        public static readonly PolicyResults Forward = new PolicyResults("Forward", "Forward");
        public static readonly PolicyResults Ignore = new PolicyResults("Ignore", "Ignore");
        public static readonly PolicyResults Quarantine = new PolicyResults("Quarantine", "Quarantine");

        public readonly string Name;
        public readonly string Code;

        /// <summary>
        /// No equality operator is overloaded in this class, so these checks compare references and
        /// are true only for the shared static instance itself.
        /// </summary>
        public bool IsNone { get { return (this == None); } }

        public bool IsAllow { get { return (this == Allow); } }

        public bool IsReject { get { return (this == Reject); } }

        public bool IsForward { get { return (this == Forward); } }

        public bool IsIgnore { get { return (this == Ignore); } }

        public bool IsQuarantine { get { return (this == Quarantine); } }


        public PolicyResults(string name, string code)
        {
            // Every instance registers itself here, including any built outside this class. With
            // the same name, the one added first wins the lookup.
            List.Add(this);
            this.Name = name;
            this.Code = code;
        }

        public static PolicyResults GetResponseStatus(string statusname)
        {
            // A null or empty name returns null rather than throwing an exception.
            if (string.IsNullOrEmpty(statusname))
            {
                return null;
            }

            // Returns the first entry in List order whose Name or Code equals the input, ignoring
            // case, so "allow" finds Allow. It returns null if nothing matches.
            return List.Where(item => item != null)
                       .FirstOrDefault(item =>
               (string.Equals(item.Name, statusname, StringComparison.OrdinalIgnoreCase) ||
                string.Equals(item.Code, statusname, StringComparison.OrdinalIgnoreCase))
           );
        }

        public override string ToString()
        {
            return Name;
        }
    }
}
