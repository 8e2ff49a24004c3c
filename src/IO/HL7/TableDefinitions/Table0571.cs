/*
 * Defines a fixed set of coded entries and resolves incoming strings to them. Each entry holds a
 * code, an English description and a German text. Static field initializers run in textual order,
 * so List exists before each predefined entry's constructor registers itself there. GetTable0571
 * scans List in that registration order and returns the first entry whose code or description
 * equals the input, ignoring case.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions;
public class Table0571
{
    public readonly string Value;
    public readonly string Description;
    public readonly string GermanInterpretation;
    /// <summary>
    /// Must stay declared above ACK and the entries after it. If it were moved below them, it would
    /// still be null when their constructors call Contains and Add.
    /// </summary>
    public static readonly List<Table0571> List = new List<Table0571>();
    /// <summary>
    /// ACK is the only entry here whose German text differs from its English description. Lookup
    /// never reads GermanInterpretation.
    /// </summary>
    public static readonly Table0571 ACK = new Table0571("ACK", "Acknowledge", "Empfangsbestätigung");
    public static readonly Table0571 REJECT = new Table0571("REJECT", "Reject", "Reject");
	public static readonly Table0571 PEND = new Table0571("PEND", "Pending", "Pending");
	public static readonly Table0571 ADJZER = new Table0571("ADJZER", "Adjudicated to Zero", "Adjudicated to Zero");
    public static readonly Table0571 ADJSUB = new Table0571("ADJSUB", "Adjudicated as Submitted", "Adjudicated as Submitted");
    public static readonly Table0571 ADJ = new Table0571("ADJ", "Adjudicated with Adjustments", "Adjudicated with Adjustments");
    public static readonly Table0571 PAID = new Table0571("PAID", "Paid", "Paid");
    public static readonly Table0571 PRED = new Table0571("PRED", "Pre-Determination", "Pre-Determination");

    public Table0571(string value, string description, string germanInterpretation)
    {
        Value = value;
        Description = description;
        GermanInterpretation = germanInterpretation;        
        // Equals is not overridden, so Contains compares references and never finds a freshly
        // built instance. Every constructed instance is therefore appended, including ones made by
        // callers.
        if (!List.Contains(this))
        {
            List.Add(this);
        }
    }

	public static Table0571 GetTable0571(string matchname)
	{
			if (string.IsNullOrEmpty(matchname))
			{
					return null;
			}
			
            // For example, "ack" and "ACKNOWLEDGE" both return ACK, while "Ackn" returns null
            // because only whole strings match.
            return List
				.Where(item => item != null)
				.Where(item => 
					string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
					string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)
				)
				.FirstOrDefault();
    }

    public override string ToString()
    {
        return Value;
    }
}
