/*
 * Holds the HL7 policy/protection holder or guardian relationship codes as static instances with
 * digit codes "1" to "7" and descriptive field names. Constructing an instance adds it to List,
 * and GetTable0548 maps a code or description back to an instance.
 */
#pragma warning disable CS1591
using System;
using System.Linq;
using System.Collections.Generic;

namespace BRARETIA.IO.HL7.TableDefinitions
{
	/// <summary>
    /// HL7 Table 0548 - Policy/protection holder or guardian relationship 
	/// </summary>
    public class Table0548
    {
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        /// <summary>
        /// Any instance created outside the static entries is also appended, so List can grow
        /// beyond the seven declared values. Later lookups find such an instance when no earlier
        /// entry matches.
        /// </summary>
        public Table0548(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        static public Table0548 GetTable0548(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // Codes are digit strings, so "2" and "parent" both return Parent. A field name such
            // as "NextOfKin" returns null, because the description is "Next of Kin" with spaces.
            return List.Where(item => item != null)
                .Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault();
        }

        public override string ToString()
        {
            // Returns the digit code, for example "4" for DurablePower.
            return Value;
        }

        public static readonly List<Table0548> List = new List<Table0548>();
        public static readonly Table0548 Self = new Table0548("1", @"Self", @"Self");
        public static readonly Table0548 Parent = new Table0548("2", @"Parent", @"Eltern");
        public static readonly Table0548 NextOfKin = new Table0548("3", @"Next of Kin", @"Next of Kin");
        public static readonly Table0548 DurablePower = new Table0548("4", @"Durable Power of Attorney in Healthcare Affairs", @"Durable Power of Attorney in Healthcare Affairs");
        public static readonly Table0548 Conservator = new Table0548("5", @"Conservator", @"Conservator");
        public static readonly Table0548 EmergentPractitioner = new Table0548("6", @"Emergent Practitioner (practitioner judging case as emergency requiring care without a consent)", @"Emergent Practitioner (practitioner judging case as emergency requiring care without a consent)");
        public static readonly Table0548 NonEmergentPractitioner = new Table0548("7", @"Non-Emergent Practitioner (i.e. medical ethics committee)", @"Non-Emergent Practitioner (i.e. medical ethics committee)");
    }
}
#pragma warning restore CS1591
