/*
 * Defines three coded kinds whose descriptions are question, result and supporting clinical
 * information, and finds one by code or description. Instances add themselves to the static List
 * as the static fields initialize; because List is declared first, it exists before the first
 * constructor runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0936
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
        public static readonly List<Table0936> List = [];

        /// <summary>
        /// Question
        /// </summary>
        public static readonly Table0936 Question = new Table0936("QST", "Question", "Question");
        /// <summary>
        /// Result
        /// </summary>
        public static readonly Table0936 Result = new Table0936("RSLT", "Result", "Result");
        /// <summary>
        /// Supporting Clinical Information
        /// </summary>
        public static readonly Table0936 SupportingClinicalInformation = new Table0936("SCI", "Supporting Clinical Information", "Supporting Clinical Information");

        public Table0936(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            // Default equality is by reference, so two instances carrying the same code would both
            // be kept, and the lookup would return the one registered first.
            if (!List.Contains(this))
                List.Add(this);
        }

        public static Table0936 GetTable0936(string matchname)
        {
            // For example, "rslt" and "Result" both give Result, while "RES" gives null, since
            // only whole strings match.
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
