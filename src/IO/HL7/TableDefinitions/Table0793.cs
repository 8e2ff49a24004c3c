/*
 * A single entry, "SMDA", is created as a static field and placed in List; GetTable0793 returns it
 * for its code or description and returns null for anything else.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0793
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0793(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;

            if (!List.Contains(this))
                List.Add(this);
        }

        public static Table0793? GetTable0793(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
                return null;
            // The null filter runs before the comparison, so a null element added to the public
            // List from outside is never dereferenced.
            return List
                .Where(item => (item is not null))
                .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                               string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        #region Static

        /// <summary>
        /// Every instance built through the public constructor joins this list, including ones made
        /// outside the class.
        /// </summary>
        public static readonly List<Table0793> List = new List<Table0793>();

        public static readonly Table0793 SMDA = new Table0793("SMDA", "Safe Medical Devices Act", "Safe Medical Devices Act");
        #endregion

        public override string ToString()
        {
            // Formatting the entry prints its code, "SMDA".
            return Value;
        }
    }
}
