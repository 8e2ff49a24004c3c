using System;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures
{
    /// <summary>
    /// The Entity Identifier Pair data type is used when the assigning authority for the placer number is different than that for the filler number. The 
    /// Entity Identifier Pair data type consist of the two components that are described in the table below.
    /// </summary>
    public class EIP : Base, IComplex
    {
        #region Public Properties

        /// <summary>
        /// Reflects the first component - Placer Assigned Identifier
        /// </summary>
        public EI Placer { get; set; }

        /// <summary>
        /// Reflects the second Component - Filler Assigned Identifier
        /// </summary>
        public EI Filler { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public EIP() : this(null, null)
        {
        }

        /// <summary>
        /// Constructor which sets main attributes
        /// </summary>
        /// <param name="placerAssignedIdentifier"></param>
        public EIP(string placerAssignedIdentifier) : this(placerAssignedIdentifier, null)
        {
        }

        /// <summary>
        /// Constructor which sets main attributes
        /// </summary>
        /// <param name="placerAssignedIdentifier"></param>
        /// <param name="fillerAssignedIdentifier"></param>
        public EIP(string placerAssignedIdentifier, string fillerAssignedIdentifier)
        {
            // Both EIs are always created, even for null identifiers, so a default EIP is never
            // all-null.
            Placer = new EI(placerAssignedIdentifier);
            Filler = new EI(fillerAssignedIdentifier);
        }

        #endregion


        #region IComplex Members

        /// ---------------------------------------------------------------------
        /// <copydoc cref="Base.GetFieldValue"/>
        /// ---------------------------------------------------------------------
        public override string GetFieldValue(HL7Message message)
        {
            if (message == null)
            {
                return null;
            }

            // Null only when both identifiers are unset.
            if ((Placer == null)&&(Filler==null))
            {
                return null;
            }

            char hl7ComponentSeparator = message.BinaryComponentSeparator;
            char hl7SubComponentSeparator = message.BinarySubComponentSeparator;

            StringBuilder sb = new StringBuilder();

            string val = null;
            if (Placer != null)
            {
                // The EI's own component separators become sub-component separators so the
                // placer's parts stay inside the first component of this pair.
                val = Placer.GetFieldValue(message)?.Replace(hl7ComponentSeparator, hl7SubComponentSeparator);
            }
            // No EscapeText here; the nested EI has already escaped its parts.
            sb.Append(val);
            sb.Append(hl7ComponentSeparator);

            val = null;
            if (Filler != null)
            {
                val = Filler.GetFieldValue(message)?.Replace(hl7ComponentSeparator, hl7SubComponentSeparator);
            }
            sb.Append(val);

            string result = sb.ToString();

            // Trailing separators from an unset filler are removed, e.g. "P1^" becomes "P1".
            while (result.EndsWith(hl7ComponentSeparator.ToString(), StringComparison.Ordinal))
            {
                result = result.Substring(0, result.Length-hl7ComponentSeparator.ToString().Length);
            }

            return result;
        }

        /// ---------------------------------------------------------------------
        /// <copydoc cref="Base.SetFieldValue"/>
        /// ---------------------------------------------------------------------
        public override void SetFieldValue(HL7Message message, string hl7value)
        {
            // Clearing first prevents a stale filler surviving a parse of input with only a
            // placer.
            Placer = null;
            Filler = null;

            if (message == null)
            {
                return;
            }
            if (String.IsNullOrEmpty(hl7value))
            {
                return;
            }

            char hl7ComponentSeparator = message.BinaryComponentSeparator;
            char hl7SubComponentSeparator = message.BinarySubComponentSeparator;
            string[] components = hl7value.Split(hl7ComponentSeparator); 
            if ((components != null) && (components.Length > 0))
            {
                Placer = new EI();
                if (!String.IsNullOrEmpty(components[0]))
                {
                    // Sub-component separators go back to component separators so the EI can split
                    // its own parts.
                    string val = components[0].Replace(hl7SubComponentSeparator, hl7ComponentSeparator);
                    Placer.SetFieldValue(message, val);
                }
            }
            // The filler is only created when the input has a second component.
            if (components.Length > 1)
            {
                Filler = new EI();
                if (!String.IsNullOrEmpty(components[1]))
                {
                    string val = components[1].Replace(hl7SubComponentSeparator, hl7ComponentSeparator);
                    Filler.SetFieldValue(message, val);
                }
            }
        }

        #endregion
    }
}
