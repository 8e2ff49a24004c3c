/*
 * Defines two codes, "E" and "PJ", as static entries that the constructor registers in List.
 * GetTable0499 finds them by case-insensitive whole-string match on Value or Description.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography.X509Certificates;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0499
    {
        public Table0499(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;

            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public static readonly List<Table0499> List = [];

        /// <summary>
        /// The scan covers only this type's own List, so "E" returns Emergency here even though
        /// Table0501 also uses that code.
        /// </summary>
        public static Table0499 GetTable0499(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
                return null;

            return List
                .Where(item => item != null)
                .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault();
        }

        public override string ToString() => Value;

        public static readonly Table0499 Emergency = new Table0499(
            "E",
            "Emergency",
            "Emergency");

        /// <summary>
        /// The Value has two letters, so "P" matches nothing; "pj" or "professional judgment"
        /// select this entry.
        /// </summary>
        public static readonly Table0499 ProfessionalJudgment = new Table0499(
            "PJ",
            "Professional Judgment",
            "Professional Judgment");

    }
}
