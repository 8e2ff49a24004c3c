/*
 * Defines three static entries, admitting, service and procedure, that add themselves to List
 * during type initialization. GetTable0921 resolves a code or description to an entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0921
    {
        public static readonly List<Table0921> List = new List<Table0921>();

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0921(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;


            if (!List.Contains(this))
                List.Add(this);
        }

        public static Table0921 GetTable0921(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
                return null;

            // Only whole-string, case-insensitive matches count, so "adm" and "admitting" give
            // Admitting, but "ad" gives null.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString()
        {
            return Value;
        }

        /// <summary>
        /// Codes are three or four letters and differ from the field names, e.g. Service carries
        /// "SERV", which is what ToString returns.
        /// </summary>
        public static readonly Table0921 Admitting = new Table0921("ADM", "Admitting", "Admitting");
        public static readonly Table0921 Service = new Table0921("SERV", "Service", "Service");
        public static readonly Table0921 Procedure = new Table0921("PROC", "Procedure", "Procedure");
    }
}
