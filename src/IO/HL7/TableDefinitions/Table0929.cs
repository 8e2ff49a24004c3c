/*
 * Lists the weight units as code, description and German text, with codes in bracketed or plain
 * form such as "[lb_av]" and "kg". Instances register themselves in the static List as the static
 * fields are initialized, and the lookup searches that List.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0929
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
        public static readonly List<Table0929> List = [];

        /// <summary>
        /// Pound [lb_av]
        /// </summary>
        public static readonly Table0929 Pound = new Table0929("[lb_av]", "Pound", "Pound");
        /// <summary>
        /// Ounce [oz_av]
        /// </summary>
        public static readonly Table0929 Ounce = new Table0929("[oz_av]", "Ounce", "Ounce");
        /// <summary>
        /// Kilogram kg
        /// </summary>
        public static readonly Table0929 Kilogram = new Table0929("kg", "Kilogram", "Kilogram");
        /// <summary>
        /// Gram g
        /// </summary>
        public static readonly Table0929 Gram = new Table0929("g", "Gram", "Gram");

        /// <summary>
        /// Adds each instance to List; an instance built outside this class also stays in List for
        /// the life of the process and becomes findable by the lookup.
        /// </summary>
        public Table0929(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            if (!List.Contains(this))
                List.Add(this);
        }

        public static Table0929 GetTable0929(string matchname)
        {
            // The match is on the whole string, so "lb" finds nothing while "[LB_AV]" or "pound"
            // finds Pound, and "G" finds Gram because the ordinal comparison ignores case.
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
