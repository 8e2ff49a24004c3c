using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{
    /// <summary>
    /// HL7 table 0261
    /// </summary>
    public class Table0261
    {
        /// <summary>
        /// Value
        /// </summary>
        public readonly string Value;

        /// <summary>
        /// Description
        /// </summary>
        public readonly string Description;

        /// <summary>
        /// German translation
        /// </summary>
        public readonly string GermanInterpretation;

        /// <summary>
        /// Initializes an instance of the <see cref="Table0261"/> class.
        /// </summary>
        /// <param name="value">The value.</param>
        /// <param name="description">The description.</param>
        /// <param name="germanInterpretation">The German translation.</param>
        public Table0261(string value, string description, string germanInterpretation)
        {
            // The entry is fully populated before it is registered in List.
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;
            // Contains uses reference equality, so each constructed instance, including a repeat
            // of a code, is added.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        /// <summary>
        /// HL7 table 0261
        /// </summary>
        public static readonly List<Table0261> List = new List<Table0261>();

        /// <summary>
        /// Oxygen
        /// </summary>
        public static readonly Table0261 OXY = new Table0261("OXY", "Oxygen", "OXY");

        /// <summary>
        /// Suction
        /// </summary>
        public static readonly Table0261 SUC = new Table0261("SUC", "Suction", "SUC");

        /// <summary>
        /// Vital signs monitor
        /// </summary>
        public static readonly Table0261 VIT = new Table0261("VIT", "Vital signs monitor", "VIT");

        /// <summary>
        /// Infusion pump
        /// </summary>
        public static readonly Table0261 INF = new Table0261("INF", "Infusion pump", "INF");

        /// <summary>
        /// IV pump
        /// </summary>
        public static readonly Table0261 IVP = new Table0261("IVP", "IV pump", "IVP");

        /// <summary>
        /// Electro-Encephalogram 
        /// </summary>
        public static readonly Table0261 EEG = new Table0261("EEG", "Electro-Encephalogram ", "EEG");

        /// <summary>
        /// Electro-Cardiogram
        /// </summary>
        public static readonly Table0261 EKG = new Table0261("EKG", " Electro-Cardiogram", "EKG");

        /// <summary>
        /// Ventilator
        /// </summary>
        public static readonly Table0261 VEN = new Table0261("VEN", "Ventilator", "VEN");

        /// <summary>
        /// Return the Table0261 for the matchname
        /// </summary>
        public static Table0261 GetTable0261(string matchname)
        {
            // A null or empty input returns null.
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // Descriptions are compared exactly apart from case, so surrounding spaces count. EEG
            // is found by description only as "Electro-Encephalogram " with its trailing space,
            // and EKG only as " Electro-Cardiogram" with its leading space. Both are always found
            // by code, e.g. "ekg". The first match in List order wins.
            return List.Where(item => item != null).Where(item => string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) || string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
        }

        /// <summary>
        /// To the string.
        /// </summary>
        public override string ToString()
        {
            // Returns the code such as "VIT".
            return Value;
        }
    }

}
