/*
 * Holds the HL7 table 0202 telecommunication equipment types as static instances that register
 * themselves in List as the type initializes. GetTable0202 matches a code or description without
 * regard to case and returns the first hit in declaration order. ToString gives the code back.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// 0202: Telecommunication equipment type
    /// </summary>
    public class Table0202
    {
        /// <summary>
        /// The constructor fills this list as each static entry below initializes, and it is
        /// declared first so that it is not null at that point.
        /// </summary>
        public static readonly List<Table0202> List = new();

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;
        public Table0202(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;

            // Equality is by reference here, so this check only skips an instance already in the
            // list, not a new one that repeats a code.
            if (!List.Contains(this))
                List.Add(this);
        }

        public static Table0202 GetTable0202(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
                return null;

            // The match is on the stored code, not the field name. "X.400" finds X400 while "X400"
            // returns null, and "internet" finds Internet because the comparison ignores case.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }
        public override string ToString()
        {
            // Yields codes such as "PH" or "X.400" when an entry is formatted as text, for example
            // in string interpolation.
            return this.Value;
        }
        /// <summary>Beeper</summary>
        /// <remarks>Beeper</remarks>
        public static readonly Table0202 BP = new("BP", "Beeper", "Beeper");
        /// <summary>Cellular Phone</summary>
        /// <remarks>Mobiltelephon</remarks>
        public static readonly Table0202 CP = new("CP", "Cellular Phone", "Mobiltelephon");
        /// <summary>Fax</summary>
        /// <remarks>Fax</remarks>
        public static readonly Table0202 FX = new("FX", "Fax", "Fax");
        /// <summary>Internet address: Use only if telecommunication use code is NET.</summary>
        /// <remarks>Internet</remarks>
        public static readonly Table0202 Internet = new("Internet", "Internet Address: Use Only If Telecommunication Use Code Is NET", "Internet");
        /// <summary>Modem</summary>
        /// <remarks>Modem</remarks>
        public static readonly Table0202 MD = new("MD", "Modem", "Modem");
        /// <summary>Telephone</summary>
        /// <remarks>Telephon</remarks>
        public static readonly Table0202 PH = new("PH", "Telephone", "Telephon");
        /// <summary>Satellite Phone</summary>
        /// <remarks>Satellitentelefon</remarks>
        public static readonly Table0202 SAT = new("SAT", "Satellite Phone", "Satellitentelefon");
        /// <summary>Telecommunications Device for the Deaf</summary>
        /// <remarks>TDD</remarks>
        public static readonly Table0202 TDD = new("TDD", "Telecommunications Device for the Deaf", "TDD");
        /// <summary>Teletypewriter</summary>
        /// <remarks>TTY</remarks>
        public static readonly Table0202 TTY = new("TTY", "Teletypewriter", "TTY");
        /// <summary>X.400 email address: Use only if telecommunication use code is NET.</summary>
        /// <remarks>X.400</remarks>
        public static readonly Table0202 X400 = new("X.400", "X.400 email address: Use Only If Telecommunication Use Code Is NET", "X.400");
    }
}
