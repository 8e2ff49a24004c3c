using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// Code table for request types, each entry holding a code, an English description and a German
    /// text. Every instance registers itself in the shared List when constructed, so the static
    /// fields below are the table's content.
    /// </summary>
    public class Table0922
    {
        /// <summary>Table0922
        /// The value of the Request Type
        /// </summary>
        public readonly string Value;
        /// <summary>
        /// The description of the Request Type
        /// </summary>
        public readonly string Description;

        /// <summary>
        /// The German interpretation of the Request Type
        /// </summary>
        public readonly string GermanInterpretation;

        /// <summary>
        /// The list of Request Types
        /// </summary>       
        public static readonly List<Table0922> List = [];


        /// <summary>
        /// The Initial request for establishing eligibility
        /// </summary>
        public static readonly Table0922 IR = new Table0922("IR", "Initial Request", "Initial Request");
        /// <summary>
        /// An Insurance co decision that the donation is not medically necessary according to its medical coverage guidelines and it will not plan to reimburse for same
        /// </summary>
        public static readonly Table0922 RA = new Table0922("RA", "Request for Appeal", "Request for Appeal");
        /// <summary>
        /// A Request for an authorization extension when services have to be performed postponed the scheduled date.
        /// </summary>
        public static readonly Table0922 RE = new Table0922("RE", "Request for Extension", "Request for Extension");

        /// <summary>
        /// Appends every new instance to List. Contains compares by reference because Equals is not
        /// overridden, so a second entry with an existing code is added as well, and lookups then
        /// return the earlier one.
        /// </summary>
        public Table0922(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            if (!List.Contains(this))
                List.Add(this);
        }

        /// <summary>
        /// Returns null for a null or empty argument and for no match. Otherwise it returns the
        /// first entry, in declaration order, whose code or description matches ignoring case, so
        /// "ir" and "initial request" both give IR.
        /// </summary>
        public static Table0922 GetTable0922(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
                return null;
            else
                return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }



        /// <summary>
        /// Returns the bare code, so interpolating an entry writes "IR" rather than the
        /// description.
        /// </summary>
        public override string ToString()
        {
            return Value;
        }

    }

}
