using System;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures
{
    /// <summary>
    /// The Formatted Text (Display) data type is used to send short (200 chars) to medium (64K chars) displayable text data without
    /// format codes.
    /// </summary>
    public class FT : Base, ISimple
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
        public FT() : this(null)
        {
        }

        /// <summary>
        /// Constructor which sets main attributes
        /// </summary>
        /// <param name="codedValue"></param>
        public FT(string codedValue)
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

            // An unset value gives null, while an empty string is escaped and returned as-is.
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
            CodedValue = null;

            if (message == null)
            {
                return;
            }
            // Unlike the complex types, only null is rejected; an empty string sets CodedValue to
            // the unescaped empty text.
            if (hl7value == null)
            {
                return;
            }

            char hl7ComponentSeparator = message.BinaryComponentSeparator;
            // Only the first component is kept; anything after a component separator is dropped.
            string[] components = hl7value.Split(hl7ComponentSeparator);
            if ((components != null) && (components.Length > 0))
            {
                CodedValue = message.UnescapeText(components[0]);
            }
        }

        #endregion
    }
}
