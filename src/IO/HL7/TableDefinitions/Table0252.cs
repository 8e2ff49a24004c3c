/*
 * Defines the coded entries of one table as static instances, each holding a code, an English
 * description and a German text that here repeats the code. Creating an entry adds it to List, and
 * GetTable0252 scans that list to turn a code or description string back into the entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    public class Table0252
    {
        public static readonly List<Table0252> List = new List<Table0252>();

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        public static readonly Table0252 AW = new("AW", "Abatement of event after product withdrawn", "AW"); 
        public static readonly Table0252 BE = new("BE", "Event recurred after product reintroduced", "BE"); 
        public static readonly Table0252 LI = new("LI", "Literature reports association of product with event", "LI"); 
        public static readonly Table0252 IN = new("IN", "Event occurred after product introduced", "IN"); 
        public static readonly Table0252 EX = new("EX", "Alternative explanations for the event available", "EX"); 
        public static readonly Table0252 PL = new("PL", "Effect observed when patient receives placebo", "PL"); 
        public static readonly Table0252 TC = new("TC", "Toxic levels of product documented in blood or body fluids", "TC"); 
        public static readonly Table0252 DR = new("DR", "Dose response observed", "DR"); 
        public static readonly Table0252 SE = new("SE", "Similar events in past for this patient", "SE"); 
        public static readonly Table0252 OE = new("OE", "Occurrence of event was confirmed by objective evidence", "OE"); 
        public static readonly Table0252 OT = new("OT", "Other", "OT");

        public Table0252(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            // Equals is not overridden, so Contains compares references and never finds a freshly
            // built object; every instance made with new is appended, even one that repeats an
            // existing code.
            if (!List.Contains(this)) List.Add(this);
        }

        public static Table0252 GetTable0252(string matchname)
        {
            if (String.IsNullOrEmpty(matchname)) return null;
            // If codes repeat, FirstOrDefault returns the earliest object in List, so a later
            // object with code "DR" is never returned while the static DR exists.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString()
        {
            return Value;
        }
    }
}
