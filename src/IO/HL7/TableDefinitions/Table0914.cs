/*
 * Provides the responsibility codes listed below as self-registering static instances, looked up
 * by GetTable0914 and printed by ToString as their short code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0914
    {
        /// <summary>
        /// Declared before the entries so it already exists when their constructors append to it.
        /// </summary>
        public static readonly List<Table0914> List = new List<Table0914>();

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public Table0914(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;


            if (!List.Contains(this))
                List.Add(this);
        }

        public static Table0914 GetTable0914(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
                return null;

            // Compares against Value and Description, never the field name: "AP" or "analysis
            // process" gives AnalysisProcess, but "AnalysisProcess" returns null.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString()
        {
            return Value;
        }

        /// <summary>
        /// Field names are spelled-out words, while Value holds the short code, so name and code
        /// differ, e.g. Laboratory has Value "L".
        /// </summary>
        public static readonly Table0914 AnalysisProcess = new Table0914("AP", "Analysis Process", "Analysis Process");
        public static readonly Table0914 InformationManagement = new Table0914("IM", "Information Management", "Information Management");
        public static readonly Table0914 Laboratory = new Table0914("L", "Laboratory", "Laboratory");
        public static readonly Table0914 NotApplicable = new Table0914("NA", "Not Applicable", "Not Applicable");
        public static readonly Table0914 PlacerData = new Table0914("PD", "Placer Data", "Placer Data");
    }
}
