using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// Generic class representing entries in HL7 Table 0344 - Assignment of benefits indicator
    /// </summary>
    /// <param name="value">The value of this entry</param>
    /// <param name="description">The description of this entry</param>
    /// <param name="germanInterpretation">The german interpretation of this entry</param>
    public class Table0344
    {        
        public readonly string Value;
        public readonly string Description;
        public readonly string @GermanInterpretation;
        /// <summary>
        /// Adds the new entry to List. Contains compares references, so an entry with a repeated
        /// code would still be added. List must stay declared above the entry fields or it is null
        /// here.
        /// </summary>
        public Table0344(string value, string description, string germanInterpretation)
        {
            this.Value = value;
            this.Description = description;
            this.GermanInterpretation = germanInterpretation;
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }
        #region Feature Definitions
        /// <summary>
        /// Codes are two digits with a leading zero, so "01" finds PatientIsInsured but "1" returns
        /// null. Descriptions also match, ignoring case, so "spouse" finds Spouse. Null or empty
        /// input returns null. If several entries match, the first one in List order wins.
        /// </summary>
        public static Table0344 GetTable0344(string matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }
            return (from item in List
                    where item != null
                    where string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)
                    select item).FirstOrDefault();
        }
        /// <summary>
        /// Returns the padded code, for example "08" for Employee, keeping the leading zero.
        /// </summary>
        public override string ToString()
        {
            return Value;
        }
        #endregion
        #region Codes
        /// <summary>
        /// Gets all codes of Table0344
        /// </summary>
        public static readonly List<Table0344> List = new List<Table0344>();

        /// <summary>
        /// Patient is insured
        /// </summary>
        public static readonly Table0344 PatientIsInsured = new Table0344(value: "01", description: "Patient is insured", germanInterpretation: "Patient ist versichert");
        
        /// <summary>
        /// Spouse
        /// </summary>
        public static readonly Table0344 Spouse = new Table0344(value: "02", description: "Spouse", germanInterpretation: "Ehepartner");
        
        /// <summary>
        /// Natural child/insured financial responsibility
        /// </summary>
        public static readonly Table0344 NaturalChildInsuredFinancialResponsibility = new Table0344(value: "03", description: "Natural child/insured financial responsibility", germanInterpretation: "03");
        
        /// <summary>
        /// Natural child/Insured does not have financial responsibility
        /// </summary>
        public static readonly Table0344 NaturalChildInsuredDoesNotHaveFinancialResponsibility = new Table0344(value: "04", description: "Natural child/Insured does not have financial responsibility", germanInterpretation: "04");
        
        /// <summary>
        /// Step child
        /// </summary>
        public static readonly Table0344 StepChild = new Table0344(value: "05", description: "Step child", germanInterpretation: "Stiefkind");
        
        /// <summary>
        /// Foster child
        /// </summary>
        public static readonly Table0344 FosterChild = new Table0344(value: "06", description: "Foster child", germanInterpretation: "Pflegekind");
        
        /// <summary>
        /// Ward of the court
        /// </summary>
        public static readonly Table0344 WardOfTheCourt = new Table0344(value: "07", description: "Ward of the court", germanInterpretation: "Gerichtshof");
        
        /// <summary>
        /// Employee
        /// </summary>
        public static readonly Table0344 Employee = new Table0344(value: "08", description: "Employee", germanInterpretation: "Angestellter");
        
        /// <summary>
        /// Unknown
        /// </summary>
        public static readonly Table0344 Unknown = new Table0344(value: "09", description: "Unknown", germanInterpretation: "Unbekannt");
        
        /// <summary>
        /// Handicapped dependent
        /// </summary>
        public static readonly Table0344 HandicappedDependent = new Table0344(value: "10", description: "Handicapped dependent", germanInterpretation: "behinderter Angehöriger");
        
        /// <summary>
        /// Organ donor
        /// </summary>
        public static readonly Table0344 OrganDonor = new Table0344(value: "11", description: "Organ donor", germanInterpretation: "Organspender");
        
        /// <summary>
        /// Cadaver donor
        /// </summary>
        public static readonly Table0344 CadaverDonor = new Table0344(value: "12", description: "Cadaver donor", germanInterpretation: "Körper-/Leichenspender (bspw. für anatomische Studien; wir Organspender, nur nach dem Tod)");
        
        /// <summary>
        /// Grandchild
        /// </summary>
        public static readonly Table0344 Grandchild = new Table0344(value: "13", description: "Grandchild", germanInterpretation: "Enkel");
        
        /// <summary>
        /// Niece/nephew
        /// </summary>
        public static readonly Table0344 NieceNephew = new Table0344(value: "14", description: "Niece/nephew", germanInterpretation: "Nichte/Neffe");
        
        /// <summary>
        /// Injured plaintiff
        /// </summary>
        public static readonly Table0344 InjuredPlaintiff = new Table0344(value: "15", description: "Injured plaintiff", germanInterpretation: "verletzter Kläger");
        
        /// <summary>
        /// Sponsored dependent
        /// </summary>
        public static readonly Table0344 SponsoredDependent = new Table0344(value: "16", description: "Sponsored dependent", germanInterpretation: "Unterhaltsberechtigter");
        
        /// <summary>
        /// Minor dependent of a minor dependent
        /// </summary>
        public static readonly Table0344 MinorDependentOfAMinorDependent = new Table0344(value: "17", description: "Minor dependent of a minor dependent", germanInterpretation: "Kind eines Minderjährigen");
        
        /// <summary>
        /// Parent
        /// </summary>
        public static readonly Table0344 Parent = new Table0344(value: "18", description: "Parent", germanInterpretation: "Eltern");
        
        /// <summary>
        /// Grandparent
        /// </summary>
        public static readonly Table0344 Grandparent = new Table0344(value: "19", description: "Grandparent", germanInterpretation: "Großeltern");
        
        #endregion
    }
}
