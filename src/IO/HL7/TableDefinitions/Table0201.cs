/*
 * Defines the HL7 table 0201 telecommunication use codes as static instances and resolves incoming
 * text back to one of them. Static fields initialize top to bottom, so List exists before the nine
 * entries below call the constructor, and each entry appends itself in declaration order.
 * GetTable0201 scans that list, matching either the code or the English description without regard
 * to case. ToString turns an entry back into its code.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// 0201: Telecommunication use code
    /// </summary>
    public class Table0201
    {
        /// <summary>
        /// Must stay declared above the entries: if it were moved below them, it would still be
        /// null when their constructors run, and type initialization would fail.
        /// </summary>
        public static readonly List<Table0201> List = new();

        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;
        public Table0201(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;

            // The class does not override Equals, so Contains compares references. A second
            // instance built with an existing code is still added, and lookups then return
            // whichever one was added first.
            if (!List.Contains(this))
                List.Add(this);
        }

        public static Table0201 GetTable0201(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
                return null;

            // Example: "wpn" and "Work Number" both return WPN, and an unknown string returns
            // null. The null filter covers entries that outside code may have added to the public
            // list.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        public override string ToString()
        {
            return this.Value;
        }
        /// <summary>Answering Service Number</summary>
        /// <remarks>Nummer des Antwortdienstes</remarks>
        public static readonly Table0201 ASN = new("ASN", "Answering Service Number", "Nummer des Antwortdienstes");
        /// <summary>Beeper Number</summary>
        /// <remarks>Beepernummer</remarks>
        public static readonly Table0201 BPN = new("BPN", "Beeper Number", "Beepernummer");
        /// <summary>Emergency Number</summary>
        /// <remarks>Notfallnummer</remarks>
        public static readonly Table0201 EMR = new("EMR", "Emergency Number", "Notfallnummer");
        /// <summary>Network (email) Address</summary>
        /// <remarks>Netzwerkadresse (E-Mail)</remarks>
        public static readonly Table0201 NET = new("NET", "Network (email) Address", "Netzwerkadresse (E-Mail)");
        /// <summary>Other Residence Number</summary>
        /// <remarks>Nebenwohnsitznummer</remarks>
        public static readonly Table0201 ORN = new("ORN", "Other Residence Number", "Nebenwohnsitznummer");
        /// <summary>Primary Residence Number</summary>
        /// <remarks>Hauptwohnsitznummer</remarks>
        public static readonly Table0201 PRN = new("PRN", "Primary Residence Number", "Hauptwohnsitznummer");
        /// <summary>Personal</summary>
        /// <remarks>Personal</remarks>
        public static readonly Table0201 PRS = new("PRS", "Personal", "Personal");
        /// <summary>Vacation Home Number</summary>
        /// <remarks>Ferienwohnsitznummer</remarks>
        public static readonly Table0201 VHN = new("VHN", "Vacation Home Number", "Ferienwohnsitznummer");
        /// <summary>Work Number</summary>
        /// <remarks>Dienstnummer</remarks>
        public static readonly Table0201 WPN = new("WPN", "Work Number", "Dienstnummer");
    }
}
