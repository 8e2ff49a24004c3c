/*
 * Maps the codes of one coded table to objects carrying an English description and a German text,
 * and finds the object for a code or description string. The static entries register themselves in
 * List through the constructor, and GetTable0251 searches that list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0251
    {
        /// <summary>
        /// Static initializers run in textual order, so List must stay above the entries; declared
        /// below them, the constructor would call Contains on a null list while the type
        /// initializes.
        /// </summary>
        public static readonly List<Table0251> List = new List<Table0251>();

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public static readonly Table0251 DI = new("DI", "Product dose or frequency of use increased", "DI"); 
        public static readonly Table0251 DR = new("DR", "Product dose or frequency of use reduced", "DR"); 
        public static readonly Table0251 N = new("N", "None", "N"); 
        public static readonly Table0251 OT = new("OT", "Other", "OT"); 
        public static readonly Table0251 WP = new("WP", "Product withdrawn permanently", "WP"); 
        public static readonly Table0251 WT = new("WT", "Product withdrawn temporarily", "WT");

        public Table0251(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            if (!List.Contains(this)) List.Add(this);
        }

        public static Table0251 GetTable0251(string matchname)
        {
            // Null or empty input returns null at once; any other text that equals no code or
            // description, such as "reduced", also returns null.
            if (String.IsNullOrEmpty(matchname)) return null;
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString()
        {
            return Value;
        }
    }
}
