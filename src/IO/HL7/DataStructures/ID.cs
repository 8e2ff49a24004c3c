/*
 * Holds a single coded table value as a string and converts it to and from message text.
 * GetFieldValue escapes the value with the message's rules, and SetFieldValue keeps only the first
 * component of the incoming text and unescapes it.
 */
using System;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures
{
    /// <summary>
    /// The ID data type captures HL7 table values. 
    /// </summary>
    public class ID : Base, ISimple
    {
        #region Public Properties

        /// <summary>
        /// Getter/setter for CodedValue without text.
        /// </summary>
        public string CodedValue { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public ID() : this(null)
        {
        }

        /// <summary>
        /// Constructor which sets main attributes
        /// </summary>
        /// <param name="codedValue"></param>
        public ID(string codedValue)
        {
            CodedValue = codedValue;
        }

        #endregion


        #region ISimple Members

        /// ---------------------------------------------------------------------
        /// <copydoc cref="Base.GetFieldValue"/>
        /// ---------------------------------------------------------------------
        public override string GetFieldValue(HL7Message message)
        {
            if (message == null)
            {
                return null;
            }

            // An unset value yields null, so an enclosing composite appends nothing and writes an
            // empty position.
            if (CodedValue == null)
            {
                return null;
            }

            StringBuilder sb = new StringBuilder();
            sb.Append(message.EscapeText(CodedValue));

            return sb.ToString();
        }
        /// ---------------------------------------------------------------------
        /// <copydoc cref="Base.SetFieldValue"/>
        /// ---------------------------------------------------------------------
        public override void SetFieldValue(HL7Message message, string hl7value)
        {
            // Cleared before the checks so an early return leaves no earlier value.
            CodedValue = null;

            if (message == null)
            {
                return;
            }
            // Only null text stops here; an empty string is not rejected and still goes through
            // splitting and unescaping.
            if (hl7value == null)
            {
                return;
            }

            char hl7ComponentSeparator = message.BinaryComponentSeparator;
            // Anything after the first component separator is discarded: with '^', "F^extra"
            // stores only the unescaped "F".
            string[] components = hl7value.Split(hl7ComponentSeparator);
            if ((components != null) && (components.Length > 0))
            {
                CodedValue = message.UnescapeText(components[0]);
            }
        }

        #endregion
    }
}
