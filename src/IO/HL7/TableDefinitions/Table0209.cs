/*
 * Holds the fixed set of relational-operator codes as shared static instances, each pairing a code
 * with an English description and a German text. Every constructor call appends its instance to
 * the static List, so List fills in declaration order from CT to NE. GetTable0209 searches that
 * List to turn a string back into its shared instance, and ToString turns an instance back into
 * its code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{

    /// <summary>
    /// Table 0209 – Relational operator<br/>
    /// 
    /// </summary>
    public class Table0209
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        /// <summary>
        /// Table 0209
        /// </summary>
        public Table0209(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;

            // Equals is not overridden, so Contains compares by reference and a fresh instance is
            // always added. Building a second object with the code "EQ" would add a second entry,
            // and lookups would still return the first one.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        public static Table0209? GetTable0209(string? matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // Either field may match, and case is ignored, taking the first hit in List order:
            // "eq" and "equal" both return EQ. " EQ" with a leading space returns null because
            // nothing is trimmed.
            var matchingItem = List
                .Where(item => item != null)
                .Where(item =>
                    string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault();

            return matchingItem;
        }

        public override string ToString() => Value;

        /// <summary>
        /// This must stay above the instance fields, because static initializers run in textual
        /// order. If List came later, it would still be null when the constructors call
        /// List.Contains.
        /// </summary>
        public static readonly List<Table0209>  List                    = new ();           

        /// <summary>
        /// Contains
        /// </summary>
        public static readonly Table0209        CT                      = new("CT", "Contains", "CT");                                          
        /// <summary>
        /// Equal
        /// </summary>
        public static readonly Table0209        EQ                      = new("EQ", "Equal", "EQ");                                                
        /// <summary>
        /// Greater than or equal
        /// </summary>
        public static readonly Table0209        GE                      = new("GE", "Greater than or equal", "GE"); 
        /// <summary>
        /// Generic
        /// </summary>
        public static readonly Table0209        GN                      = new("GN", "Generic", "GN");                                            
        /// <summary>
        /// Greater than
        /// </summary>
        public static readonly Table0209        GT                      = new("GT", "Greater than", "GT");                                        
        /// <summary>
        /// Less than or equal
        /// </summary>
        public static readonly Table0209        LE                      = new("LE", "Less than or equal", "LE");                            
        /// <summary>
        /// Less than
        /// </summary>
        public static readonly Table0209        LT                      = new("LT", "Less than", "LT");                                            
        /// <summary>
        /// Not Equal
        /// </summary>
        public static readonly Table0209        NE                      = new("NE", "Not Equal", "NE");                                            
    }
}
