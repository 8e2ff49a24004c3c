/*
 * Defines a set of code tables, one class per table, where each entry is a static readonly
 * instance holding a code Value, an English Description and a GermanInterpretation. Every
 * constructor call appends the new instance to its class's static List, so the entry fields fill
 * that list during static initialization, and any instance other code builds later joins it as
 * well. Each class's Get method scans only its own List and returns the first entry whose Value or
 * Description equals the given text, ignoring case. It returns null for null, empty or unmatched
 * text. ToString returns the Value, so an entry written out as text becomes its code. Within every
 * class, List must be declared above the entry fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    
    
    /// <summary>
    /// Each instance is one entry of this table, and the static fields at the bottom are its
    /// entries. The constructor registers each one in List, which is the only place GetTable0553
    /// searches.
    /// </summary>
    public class Table0553
    {
        
        /// <summary>
        /// Holds the code text. It is what ToString returns and is one of the two keys GetTable0553
        /// compares against.
        /// </summary>
        public readonly string Value;
        
        /// <summary>
        /// Holds the English text and is the second lookup key, so "Cancel Invoice" finds the same
        /// entry as "CN".
        /// </summary>
        public readonly string Description;

        /// <summary>
        /// Neither GetTable0553 nor ToString reads this field, so text held only here cannot be
        /// used to find an entry.
        /// </summary>
        public readonly string GermanInterpretation;
        
        /// <summary>
        /// Runs once for each entry field during type initialization, and again whenever other code
        /// calls it. The public List therefore grows with every instance built anywhere in the
        /// program.
        /// </summary>
        public Table0553(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            // The class does not override Equals, so Contains compares by reference. Two entries
            // that share a Value are both added, and lookup returns the one constructed first.
            if ((Table0553.List.Contains(this) == false))
            {
                Table0553.List.Add(this);
            }
        }
        
        /// <summary>
        /// Null or empty input returns null before List is read. Otherwise the result is the first
        /// entry, in construction order, whose Value or Description equals the input: "cn" and
        /// "CANCEL INVOICE" both give CN, while "Cancel" gives null because only whole-string
        /// equality counts.
        /// </summary>
        public static Table0553 GetTable0553(string matchname)
        {
            if ((string.IsNullOrEmpty(matchname) == true))
            {
                return null;
            }
            // Null items can only reach List through direct Add calls on the public field, since
            // the constructor adds only this; the first Where skips them. OrdinalIgnoreCase
            // compares characters without culture rules, so "or" matches OR whatever the current
            // culture is.
            return Table0553.List.Where((Table0553 item) => (item != null)).Where((Table0553 item) => ((string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) == true) 
                        || (string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase) == true))).FirstOrDefault();
        }
        
        /// <summary>
        /// For example, PD becomes "PD", and passing that text back to GetTable0553 returns PD
        /// again, unless an entry built earlier shares the code.
        /// </summary>
        public override string ToString()
        {
            return this.Value;
        }

        /// <summary>
        /// Must stay above the entry fields. Static initializers run in textual order and each
        /// entry's constructor adds to List, so moving this line below them would leave List null
        /// when OR is built and make type initialization fail.
        /// </summary>
        public static readonly List<Table0553> List = new List<Table0553>();

        /// <summary>
        /// Entries are added to List in declaration order. That order decides which entry
        /// GetTable0553 returns when a text matches more than one Value or Description.
        /// </summary>
        public static readonly Table0553 OR = new("OR", "Original Invoice", "Original Invoice");
        
        public static readonly Table0553 CN = new("CN", "Cancel Invoice", "Cancel Invoice");
        
        public static readonly Table0553 CG = new("CG", "Cancel Invoice Product/Service Group", "Cancel Invoice Product/Service Group");
        
        public static readonly Table0553 CL = new("CL", "Cancel Invoice Product/Service Line Item", "Cancel Invoice Product/Service Line Item");
        
        public static readonly Table0553 PD = new("PD", "Pre-Determination Invoice", "Pre-Determination Invoice");
        
        public static readonly Table0553 RA = new("RA", "Re-Assessment", "Re-Assessment");
        
        public static readonly Table0553 OA = new("OA", "Original Authorization", "Original Authorization");
        
        public static readonly Table0553 SA = new("SA", "Special Authorization", "Special Authorization");
        
        public static readonly Table0553 AI = new("AI", "Combined Authorization and Adjudication request", "Combined Authorization and Adjudication request");
        
        public static readonly Table0553 PA = new("PA", "Pre-Authorization", "Pre-Authorization");
        
        public static readonly Table0553 AA = new("AA", "Authorization request for inpatient admission", "Authorization request for inpatient admission");
        
        public static readonly Table0553 EA = new("EA", "Authorization request for inpatient stay extension", "Authorization request for inpatient stay extension");
        
        public static readonly Table0553 RC = new("RC", "Referral Pre-Authorization", "Referral Pre-Authorization");
        
        public static readonly Table0553 CA = new("CA", "Cancel Authorization request", "Cancel Authorization request");
        
        public static readonly Table0553 CP = new("CP", "Copy of Invoice", "Copy of Invoice");
        
        public static readonly Table0553 CQ = new("CQ", "Coverage Register Query", "Coverage Register Query");
        
        public static readonly Table0553 RU = new("RU", "Referral authorization", "Referral authorization");
    }
    
    /// <summary>
    /// Follows the same pattern as Table0553 but keeps its own List, so a lookup here never sees
    /// entries of another table.
    /// </summary>
    public class Table0554
    {
        
        public readonly string Value;
        
        public readonly string Description;
        
        public readonly string GermanInterpretation;
        
        /// <summary>
        /// Adds every instance to Table0554.List. An instance built at run time by other code
        /// becomes findable through GetTable0554 from then on.
        /// </summary>
        public Table0554(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            if ((Table0554.List.Contains(this) == false))
            {
                Table0554.List.Add(this);
            }
        }
        
        /// <summary>
        /// For example, "late" matches LATE by Value and "normal submission" matches NORM by
        /// Description. "Late Invoice" also finds LATE, but "Late submission" finds nothing,
        /// because only whole strings are compared.
        /// </summary>
        public static Table0554 GetTable0554(string matchname)
        {
            if ((string.IsNullOrEmpty(matchname) == true))
            {
                return null;
            }
            return Table0554.List.Where((Table0554 item) => (item != null)).Where((Table0554 item) => ((string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) == true) 
                        || (string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase) == true))).FirstOrDefault();
        }
        
        public override string ToString()
        {
            return this.Value;
        }
        
        /// <summary>
        /// The same ordering rule applies here: this list must be initialized before LATE, NORM and
        /// SUB are constructed.
        /// </summary>
        public static readonly List<Table0554> List = new List<Table0554>();
        
        public static readonly Table0554 LATE = new("LATE", "Late Invoice", "Late Invoice");
        
        public static readonly Table0554 NORM = new("NORM", "Normal submission", "Normal submission");
        
        public static readonly Table0554 SUB = new("SUB", "Subscriber coverage problem", "Subscriber coverage problem");
    }
    
    /// <summary>
    /// Shares its code shape with the other tables, and some codes repeat across classes: PA exists
    /// here, in Table0553 and in Table0564.
    /// </summary>
    public class Table0555
    {
        
        public readonly string Value;
        
        public readonly string Description;
        
        public readonly string GermanInterpretation;
        
        public Table0555(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            if ((Table0555.List.Contains(this) == false))
            {
                Table0555.List.Add(this);
            }
        }
        
        /// <summary>
        /// Each class searches only its own list, so "pa" here returns Table0555.PA, whose
        /// Description is "Partial". The same text passed to GetTable0553 returns that class's PA
        /// instead.
        /// </summary>
        public static Table0555 GetTable0555(string matchname)
        {
            if ((string.IsNullOrEmpty(matchname) == true))
            {
                return null;
            }
            return Table0555.List.Where((Table0555 item) => (item != null)).Where((Table0555 item) => ((string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) == true) 
                        || (string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase) == true))).FirstOrDefault();
        }
        
        public override string ToString()
        {
            return this.Value;
        }
        
        /// <summary>
        /// Declared before FS so that it is non-null when the first entry's constructor adds to it.
        /// </summary>
        public static readonly List<Table0555> List = new List<Table0555>();
        
        public static readonly Table0555 FS = new("FS", "Fee for Service", "Fee for Service");
        
        public static readonly Table0555 SS = new("SS", "By Session", "By Session");
        
        public static readonly Table0555 GP = new("GP", "Group", "Group");
        
        public static readonly Table0555 BK = new("BK", "Block", "Block");
        
        public static readonly Table0555 SL = new("SL", "Salary", "Salary");
        
        public static readonly Table0555 IN = new("IN", "Information Only", "Information Only");
        
        public static readonly Table0555 NP = new("NP", "Non Patient", "Non Patient");
        
        public static readonly Table0555 FN = new("FN", "Final", "Final");
        
        public static readonly Table0555 PA = new("PA", "Partial", "Partial");
        
        public static readonly Table0555 SU = new("SU", "Supplemental", "Supplemental");
    }
    
    /// <summary>
    /// Uses the same lookup pattern; its descriptions are stored in upper case.
    /// </summary>
    public class Table0556
    {
        
        public readonly string Value;
        
        public readonly string Description;
        
        public readonly string GermanInterpretation;
        
        public Table0556(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            if ((Table0556.List.Contains(this) == false))
            {
                Table0556.List.Add(this);
            }
        }
        
        /// <summary>
        /// Because the comparison ignores case, "dental" and "Dental" both return DENT even though
        /// its Description is "DENTAL".
        /// </summary>
        public static Table0556 GetTable0556(string matchname)
        {
            if ((string.IsNullOrEmpty(matchname) == true))
            {
                return null;
            }
            return Table0556.List.Where((Table0556 item) => (item != null)).Where((Table0556 item) => ((string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) == true) 
                        || (string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase) == true))).FirstOrDefault();
        }
        
        public override string ToString()
        {
            return this.Value;
        }
        
        /// <summary>
        /// Must precede AMB and DENT for the reason given at Table0553.List.
        /// </summary>
        public static readonly List<Table0556> List = new List<Table0556>();
        
        public static readonly Table0556 AMB = new("AMB", "AMBULATORY CARE", "AMBULATORY CARE");
        
        public static readonly Table0556 DENT = new("DENT", "DENTAL", "DENTAL");
    }
    
    /// <summary>
    /// Keeps the same per-class List and lookup pattern as the other tables.
    /// </summary>
    public class Table0557
    {
        
        public readonly string Value;
        
        public readonly string Description;

        public readonly string GermanInterpretation;

        public Table0557(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            if ((Table0557.List.Contains(this) == false))
            {
                Table0557.List.Add(this);
            }
        }
        
        /// <summary>
        /// Matching is exact apart from case, so "PER" returns null even though PERS and PPER both
        /// begin with those letters.
        /// </summary>
        public static Table0557 GetTable0557(string matchname)
        {
            if ((string.IsNullOrEmpty(matchname) == true))
            {
                return null;
            }
            return Table0557.List.Where((Table0557 item) => (item != null)).Where((Table0557 item) => ((string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) == true) 
                        || (string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase) == true))).FirstOrDefault();
        }
        
        public override string ToString()
        {
            return this.Value;
        }
        
        /// <summary>
        /// Initialized before ORG so that the entry constructors can append to it.
        /// </summary>
        public static readonly List<Table0557> List = new List<Table0557>();
        
        public static readonly Table0557 ORG = new("ORG", "Payee Organization", "Payee Organization");
        
        public static readonly Table0557 PERS = new("PERS", "Person", "Person");
        
        public static readonly Table0557 PPER = new("PPER", "Pay Person", "Pay Person");
        
        public static readonly Table0557 EMPL = new("EMPL", "Employer", "Employer");
    }
    
    /// <summary>
    /// Follows the same pattern; each of its codes is two letters.
    /// </summary>
    public class Table0558
    {
        
        public readonly string Value;
        
        public readonly string Description;
        
        public readonly string GermanInterpretation;
        
        public Table0558(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            if ((Table0558.List.Contains(this) == false))
            {
                Table0558.List.Add(this);
            }
        }
        
        /// <summary>
        /// For example, "gt" and "guarantor" both return GT, while a null argument returns null
        /// without searching.
        /// </summary>
        public static Table0558 GetTable0558(string matchname)
        {
            if ((string.IsNullOrEmpty(matchname) == true))
            {
                return null;
            }
            return Table0558.List.Where((Table0558 item) => (item != null)).Where((Table0558 item) => ((string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) == true) 
                        || (string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase) == true))).FirstOrDefault();
        }
        
        public override string ToString()
        {
            return this.Value;
        }
        
        /// <summary>
        /// Must stay ahead of PT, FM, SB and GT in the source order.
        /// </summary>
        public static readonly List<Table0558> List = new List<Table0558>();
        
        public static readonly Table0558 PT = new("PT", "Patient", "Patient");
        
        public static readonly Table0558 FM = new("FM", "Family Member", "Family Member");
        
        public static readonly Table0558 SB = new("SB", "Subscriber", "Subscriber");
        
        public static readonly Table0558 GT = new("GT", "Guarantor", "Guarantor");
    }
    
    /// <summary>
    /// Uses single-letter codes but otherwise behaves like the other tables.
    /// </summary>
    public class Table0559
    {
        
        public readonly string Value;
        
        public readonly string Description;
        
        public readonly string GermanInterpretation;
        
        public Table0559(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            if ((Table0559.List.Contains(this) == false))
            {
                Table0559.List.Add(this);
            }
        }
        
        /// <summary>
        /// A one-character input such as "d" matches D by Value, and "Rejected" matches R by
        /// Description. Empty text returns null rather than any entry.
        /// </summary>
        public static Table0559 GetTable0559(string matchname)
        {
            if ((string.IsNullOrEmpty(matchname) == true))
            {
                return null;
            }
            return Table0559.List.Where((Table0559 item) => (item != null)).Where((Table0559 item) => ((string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) == true) 
                        || (string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase) == true))).FirstOrDefault();
        }
        
        public override string ToString()
        {
            return this.Value;
        }
        
        /// <summary>
        /// Declared above P, D and R so that it exists when they register themselves.
        /// </summary>
        public static readonly List<Table0559> List = new List<Table0559>();
        
        public static readonly Table0559 P = new("P", "Processed", "Processed");
        
        public static readonly Table0559 D = new("D", "Denied", "Denied");
        
        public static readonly Table0559 R = new("R", "Rejected", "Rejected");
    }
    
    /// <summary>
    /// Follows the same pattern. This is the only table here whose GermanInterpretation differs
    /// from its Description for an entry (YY).
    /// </summary>
    public class Table0560
    {
        
        public readonly string Value;
        
        public readonly string Description;
        
        public readonly string GermanInterpretation;
        
        public Table0560(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            if ((Table0560.List.Contains(this) == false))
            {
                Table0560.List.Add(this);
            }
        }
        
        /// <summary>
        /// Only Value and Description are compared, so "Jahre" returns null even though it is YY's
        /// GermanInterpretation, while "years" or "yy" return YY.
        /// </summary>
        public static Table0560 GetTable0560(string matchname)
        {
            if ((string.IsNullOrEmpty(matchname) == true))
            {
                return null;
            }
            return Table0560.List.Where((Table0560 item) => (item != null)).Where((Table0560 item) => ((string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) == true) 
                        || (string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase) == true))).FirstOrDefault();
        }
        
        public override string ToString()
        {
            return this.Value;
        }
        
        /// <summary>
        /// Must be initialized before FL, the first entry, is constructed.
        /// </summary>
        public static readonly List<Table0560> List = new List<Table0560>();
        
        public static readonly Table0560 FL = new("FL", "Units", "Units");
        
        public static readonly Table0560 HS = new("HS", "Hours", "Hours");
        
        public static readonly Table0560 DY = new("DY", "Days", "Days");
        
        /// <summary>
        /// Here the Value "MN" and the Description "Month" are the two keys; the field name itself
        /// plays no part in lookup.
        /// </summary>
        public static readonly Table0560 MN = new("MN", "Month", "Month");
        
        public static readonly Table0560 YY = new("YY", "Years", "Jahre");
    }
    
    /// <summary>
    /// Follows the same pattern, with codes of up to five characters. The constructor places no
    /// length or format rule on Value.
    /// </summary>
    public class Table0561
    {
        
        public readonly string Value;
        
        public readonly string Description;
        
        public readonly string GermanInterpretation;
        
        public Table0561(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            if ((Table0561.List.Contains(this) == false))
            {
                Table0561.List.Add(this);
            }
        }
        
        /// <summary>
        /// For example, "enc" returns ENC and "Good Faith Indicator" returns GFTH. Matching
        /// compares the whole string, so "Encounter" alone returns null.
        /// </summary>
        public static Table0561 GetTable0561(string matchname)
        {
            if ((string.IsNullOrEmpty(matchname) == true))
            {
                return null;
            }
            return Table0561.List.Where((Table0561 item) => (item != null)).Where((Table0561 item) => ((string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) == true) 
                        || (string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase) == true))).FirstOrDefault();
        }
        
        public override string ToString()
        {
            return this.Value;
        }
        
        /// <summary>
        /// Declared before DTCTR so that the constructor calls for the entries find a live list.
        /// </summary>
        public static readonly List<Table0561> List = new List<Table0561>();
        
        public static readonly Table0561 DTCTR = new("DTCTR", "Data Center Number", "Data Center Number");
        
        public static readonly Table0561 SEQ = new("SEQ", "Sequence Number", "Sequence Number");
        
        public static readonly Table0561 DGAPP = new("DGAPP", "Diagnostic Approval Number", "Diagnostic Approval Number");
        
        public static readonly Table0561 CLCTR = new("CLCTR", "Claim Center", "Claim Center");
        
        public static readonly Table0561 ENC = new("ENC", "Encounter Number", "Encounter Number");
        
        public static readonly Table0561 OOP = new("OOP", "Out of Province Indicator", "Out of Province Indicator");
        
        public static readonly Table0561 GFTH = new("GFTH", "Good Faith Indicator", "Good Faith Indicator");
    }
    
    /// <summary>
    /// Follows the same pattern; its longest code, PYRDELAY, has eight characters.
    /// </summary>
    public class Table0562
    {
        
        public readonly string Value;
        
        public readonly string Description;

        public readonly string GermanInterpretation;

        public Table0562(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            if ((Table0562.List.Contains(this) == false))
            {
                Table0562.List.Add(this);
            }
        }
        
        /// <summary>
        /// "pyrdelay" returns PYRDELAY, and "Fax to follow" returns FAX by Description.
        /// </summary>
        public static Table0562 GetTable0562(string matchname)
        {
            if ((string.IsNullOrEmpty(matchname) == true))
            {
                return null;
            }
            return Table0562.List.Where((Table0562 item) => (item != null)).Where((Table0562 item) => ((string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) == true) 
                        || (string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase) == true))).FirstOrDefault();
        }
        
        public override string ToString()
        {
            return this.Value;
        }
        
        /// <summary>
        /// Kept above PAPER for the same initialization-order reason as in the other tables.
        /// </summary>
        public static readonly List<Table0562> List = new List<Table0562>();
        
        public static readonly Table0562 PAPER = new("PAPER", "Paper documentation to follow", "Paper documentation to follow");
        
        public static readonly Table0562 EFORM = new("EFORM", "Electronic form to follow", "Electronic form to follow");
        
        public static readonly Table0562 FAX = new("FAX", "Fax to follow", "Fax to follow");
        
        public static readonly Table0562 RTADJ = new("RTADJ", "Real Time Adjudication Processing", "Real Time Adjudication Processing");
        
        public static readonly Table0562 DFADJ = new("DFADJ", "Deferred Adjudication Processing", "Deferred Adjudication Processing");
        
        public static readonly Table0562 PYRDELAY = new("PYRDELAY", "Delayed by a Previous Payer", "Delayed by a Previous Payer");
    }
    
    /// <summary>
    /// Follows the same pattern. Its PA is an instance distinct from the PA entries in Table0553
    /// and Table0555.
    /// </summary>
    public class Table0564
    {
        
        public readonly string Value;
        
        public readonly string Description;
        
        public readonly string GermanInterpretation;
        
        public Table0564(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            if ((Table0564.List.Contains(this) == false))
            {
                Table0564.List.Add(this);
            }
        }
        
        /// <summary>
        /// "pr" returns PR, and "processing result" returns PR by Description ignoring case.
        /// </summary>
        public static Table0564 GetTable0564(string matchname)
        {
            if ((string.IsNullOrEmpty(matchname) == true))
            {
                return null;
            }
            return Table0564.List.Where((Table0564 item) => (item != null)).Where((Table0564 item) => ((string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) == true) 
                        || (string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase) == true))).FirstOrDefault();
        }
        
        public override string ToString()
        {
            return this.Value;
        }
        
        /// <summary>
        /// Must stay above EA so that the entry constructors can append to it.
        /// </summary>
        public static readonly List<Table0564> List = new List<Table0564>();
        
        public static readonly Table0564 EA = new("EA", "Edit/Adjudication Response", "Edit/Adjudication Response");
        
        public static readonly Table0564 IN = new("IN", "Information", "Information");
        
        public static readonly Table0564 PA = new("PA", "Provider Adjustment", "Provider Adjustment");
        
        public static readonly Table0564 PR = new("PR", "Processing Result", "Processing Result");
    }
    
    /// <summary>
    /// Follows the same pattern with five entries.
    /// </summary>
    public class Table0565
    {
        
        public readonly string Value;
        
        public readonly string Description;
        
        public readonly string GermanInterpretation;
        
        public Table0565(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            if ((Table0565.List.Contains(this) == false))
            {
                Table0565.List.Add(this);
            }
        }
        
        /// <summary>
        /// Because the comparison ignores case, "gst" returns GST and "mark up fee" returns MKUP.
        /// "Markup Fee" without the space returns null.
        /// </summary>
        public static Table0565 GetTable0565(string matchname)
        {
            if ((string.IsNullOrEmpty(matchname) == true))
            {
                return null;
            }
            return Table0565.List.Where((Table0565 item) => (item != null)).Where((Table0565 item) => ((string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) == true) 
                        || (string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase) == true))).FirstOrDefault();
        }
        
        public override string ToString()
        {
            return this.Value;
        }
        
        /// <summary>
        /// Declared before PST, the first entry that adds itself to it.
        /// </summary>
        public static readonly List<Table0565> List = new List<Table0565>();
        
        public static readonly Table0565 PST = new("PST", "Provincial Sales Tax", "Provincial Sales Tax");
        
        public static readonly Table0565 GST = new("GST", "Goods and Services Tax", "Goods and Services Tax");
        
        public static readonly Table0565 HST = new("HST", "Harmonized Sales Tax", "Harmonized Sales Tax");
        
        public static readonly Table0565 DISP = new("DISP", "Dispensing Fee", "Dispensing Fee");
        
        public static readonly Table0565 MKUP = new("MKUP", "Mark up Fee", "Mark up Fee");
    }
    
    /// <summary>
    /// Follows the same pattern with seven three-letter codes.
    /// </summary>
    public class Table0566
    {
        
        public readonly string Value;
        
        public readonly string Description;
        
        public readonly string GermanInterpretation;
        
        public Table0566(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            if ((Table0566.List.Contains(this) == false))
            {
                Table0566.List.Add(this);
            }
        }
        
        /// <summary>
        /// "plt" returns PLT and "plasma" returns PLS. The two share a prefix, but only
        /// whole-string matches count.
        /// </summary>
        public static Table0566 GetTable0566(string matchname)
        {
            if ((string.IsNullOrEmpty(matchname) == true))
            {
                return null;
            }
            return Table0566.List.Where((Table0566 item) => (item != null)).Where((Table0566 item) => ((string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) == true) 
                        || (string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase) == true))).FirstOrDefault();
        }
        
        public override string ToString()
        {
            return this.Value;
        }
        
        /// <summary>
        /// Must precede WBL for the initialization-order reason shown at Table0553.List.
        /// </summary>
        public static readonly List<Table0566> List = new List<Table0566>();
        
        public static readonly Table0566 WBL = new("WBL", "Whole Blood", "Whole Blood");
        
        public static readonly Table0566 RBC = new("RBC", "Red Blood Cells", "Red Blood Cells");
        
        public static readonly Table0566 PLS = new("PLS", "Plasma", "Plasma");
        
        public static readonly Table0566 PLT = new("PLT", "Platelets", "Platelets");
        
        public static readonly Table0566 GRN = new("GRN", "Granulocytes", "Granulocytes");
        
        public static readonly Table0566 PSC = new("PSC", "Peripheral Stem Cells", "Peripheral Stem Cells");
        
        public static readonly Table0566 LYM = new("LYM", "Lymphocytes", "Lymphocytes");
    }
    
    /// <summary>
    /// Here the field names differ from the stored codes: Pound holds "[lb_av]" and Kilogram holds
    /// "kg". ToString therefore writes the bracketed or lower-case code, not the field name.
    /// </summary>
    public class Table0567
    {
        
        public readonly string Value;
        
        public readonly string Description;
        
        public readonly string GermanInterpretation;
        
        public Table0567(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            if ((Table0567.List.Contains(this) == false))
            {
                Table0567.List.Add(this);
            }
        }
        
        /// <summary>
        /// "Pound" finds Pound through its Description, "[LB_AV]" finds it through its Value
        /// ignoring case, and "lb_av" without brackets returns null. "KG" returns Kilogram.
        /// </summary>
        public static Table0567 GetTable0567(string matchname)
        {
            if ((string.IsNullOrEmpty(matchname) == true))
            {
                return null;
            }
            return Table0567.List.Where((Table0567 item) => (item != null)).Where((Table0567 item) => ((string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) == true) 
                        || (string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase) == true))).FirstOrDefault();
        }
        
        public override string ToString()
        {
            return this.Value;
        }
        
        /// <summary>
        /// Declared before Pound so that the first entry can register itself.
        /// </summary>
        public static readonly List<Table0567> List = new List<Table0567>();
        
        /// <summary>
        /// The brackets are part of Value and are needed for any lookup by code.
        /// </summary>
        public static readonly Table0567 Pound = new("[lb_av]", "Pound", "Pound");
        
        public static readonly Table0567 Ounce = new("[oz_av]", "Ounce", "Ounce");
        
        public static readonly Table0567 Kilogram = new("kg", "Kilogram", "Kilogram");
        
        public static readonly Table0567 Gram = new("g", "Gram", "Gram");
    }
    
    /// <summary>
    /// Follows the same pattern, with codes that differ from the field names.
    /// </summary>
    public class Table0568
    {
        
        public readonly string Value;
        
        public readonly string Description;
        
        public readonly string GermanInterpretation;
        
        public Table0568(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            if ((Table0568.List.Contains(this) == false))
            {
                Table0568.List.Add(this);
            }
        }
        
        /// <summary>
        /// "L" matches Liter through its Value "l" because case is ignored, and "[PT_US]" matches
        /// Pint. "Milliliter", missing the final s, returns null.
        /// </summary>
        public static Table0568 GetTable0568(string matchname)
        {
            if ((string.IsNullOrEmpty(matchname) == true))
            {
                return null;
            }
            return Table0568.List.Where((Table0568 item) => (item != null)).Where((Table0568 item) => ((string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) == true) 
                        || (string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase) == true))).FirstOrDefault();
        }
        
        public override string ToString()
        {
            return this.Value;
        }
        
        /// <summary>
        /// Must be initialized before Liter is constructed.
        /// </summary>
        public static readonly List<Table0568> List = new List<Table0568>();
        
        public static readonly Table0568 Liter = new("l", "Liter", "Liter");
        
        public static readonly Table0568 Pint = new("[pt_us]", "Pint", "Pint");
        
        public static readonly Table0568 Milliliters = new("ml", "Milliliters", "Milliliters");
    }
    
    /// <summary>
    /// Follows the same pattern with three entries.
    /// </summary>
    public class Table0569
    {
        
        public readonly string Value;
        
        public readonly string Description;
        
        public readonly string GermanInterpretation;
        
        public Table0569(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            if ((Table0569.List.Contains(this) == false))
            {
                Table0569.List.Add(this);
            }
        }
        
        /// <summary>
        /// "eob" returns EOB, and "inform provider" returns PRO by Description.
        /// </summary>
        public static Table0569 GetTable0569(string matchname)
        {
            if ((string.IsNullOrEmpty(matchname) == true))
            {
                return null;
            }
            return Table0569.List.Where((Table0569 item) => (item != null)).Where((Table0569 item) => ((string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) == true) 
                        || (string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase) == true))).FirstOrDefault();
        }
        
        public override string ToString()
        {
            return this.Value;
        }
        
        /// <summary>
        /// Kept above EOB so that the list exists when the entries add themselves.
        /// </summary>
        public static readonly List<Table0569> List = new List<Table0569>();
        
        public static readonly Table0569 EOB = new("EOB", "Print on EOB", "Print on EOB");
        
        public static readonly Table0569 PAT = new("PAT", "Inform Patient", "Inform Patient");
        
        public static readonly Table0569 PRO = new("PRO", "Inform Provider", "Inform Provider");
    }
    
    /// <summary>
    /// Follows the same pattern with ten entries. Some descriptions contain apostrophes or
    /// abbreviations with periods.
    /// </summary>
    public class Table0570
    {
        
        public readonly string Value;
        
        public readonly string Description;
        
        public readonly string GermanInterpretation;
        
        public Table0570(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            if ((Table0570.List.Contains(this) == false))
            {
                Table0570.List.Add(this);
            }
        }
        
        /// <summary>
        /// Matching needs the whole Description, so "swft" or the full "Society for Worldwide …
        /// (S.W.I.F.T.)" text returns SWFT, but "S.W.I.F.T." alone returns null.
        /// </summary>
        public static Table0570 GetTable0570(string matchname)
        {
            if ((string.IsNullOrEmpty(matchname) == true))
            {
                return null;
            }
            return Table0570.List.Where((Table0570 item) => (item != null)).Where((Table0570 item) => ((string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) == true) 
                        || (string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase) == true))).FirstOrDefault();
        }
        
        public override string ToString()
        {
            return this.Value;
        }
        
        /// <summary>
        /// Declared before CASH so that every entry below can add itself.
        /// </summary>
        public static readonly List<Table0570> List = new List<Table0570>();
        
        public static readonly Table0570 CASH = new("CASH", "Cash", "Cash");
        
        public static readonly Table0570 CCCA = new("CCCA", "Credit Card", "Credit Card");
        
        /// <summary>
        /// The \' escape in a C# string yields a plain apostrophe, so a description lookup must
        /// pass "cashier's check" with an ordinary apostrophe.
        /// </summary>
        public static readonly Table0570 CCHK = new("CCHK", "Cashier\'s Check", "Cashier\'s Check");
        
        public static readonly Table0570 CDAC = new("CDAC", "Credit/Debit Account", "Credit/Debit Account");
        
        public static readonly Table0570 CHCK = new("CHCK", "Check", "Check");
        
        public static readonly Table0570 DDPO = new("DDPO", "Direct Deposit", "Direct Deposit");
        
        public static readonly Table0570 DEBC = new("DEBC", "Debit Card", "Debit Card");
        
        public static readonly Table0570 SWFT = new("SWFT", "Society for Worldwide Interbank Financial Telecommunications (S.W.I.F.T.)", "Society for Worldwide Interbank Financial Telecommunications (S.W.I.F.T.)");
        
        public static readonly Table0570 TRAC = new("TRAC", "Traveler\'s Check", "Traveler\'s Check");
        
        public static readonly Table0570 VISN = new("VISN", "VISA Special Electronic Funds Transfer Network", "VISA Special Electronic Funds Transfer Network");
    }
}
