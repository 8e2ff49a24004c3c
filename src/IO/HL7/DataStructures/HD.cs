using System;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures
{
    /// <summary>
    /// The Hierarchic Designator (HD) data type refers to a particular system that is part of a hierarchy of systems.
    /// These are subdivided into three levels. When information needs to be conveyed for two levels, we use a separate HD for each level.
    /// </summary>
    public class HD : Base, IComplex
    {

        #region Public Properties

        /// <summary>
        /// Reflects the first component - Namespace ID
        /// </summary>
        public IS NamespaceID { get; set; }

        /// <summary>
        /// Reflects the second Component - Universal ID
        /// </summary>
        public ST UniversalID { get; set; }

        /// <summary>
        /// Reflects the third component - Universal ID type
        /// </summary>
        public ID UniversalIDType { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public HD() : this(null, null, null)
        {
        }

        /// <summary>
        /// Constructor which sets main attributes
        /// </summary>
        /// <param name="namespaceID"></param>
        public HD(string namespaceID) : this(namespaceID, null, null)
        {
        }

        /// <summary>
        /// Constructor which sets main attributes
        /// </summary>
        /// <param name="namespaceID"></param>
        /// <param name="universalID"></param>
        public HD(string namespaceID, string universalID) : this(namespaceID, universalID, null)
        {
        }

        /// <summary>
        /// Constructor which sets main attributes
        /// </summary>
        /// <param name="namespaceID"></param>
        /// <param name="universalID"></param>
        /// <param name="universalIDType"></param>
        public HD(string namespaceID, string universalID, string universalIDType)
        {
            // All three parts are always created, so a constructed HD is never all-null.
            NamespaceID = new IS(namespaceID);
            UniversalID = new ST(universalID);
            UniversalIDType = new ID(universalIDType);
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

            // Null only when all three parts are unset.
            if ((NamespaceID == null)&&(UniversalID==null)&&(UniversalIDType==null))
            {
                return null;
            }

            char hl7ComponentSeparator = message.BinaryComponentSeparator;

            StringBuilder sb = new StringBuilder();

            string val = null;
            if (NamespaceID != null)
            {
                val = NamespaceID.GetFieldValue(message);
            }
            // Each part comes escaped from its own type so embedded separators do not shift components.
            sb.Append(val);
            sb.Append(hl7ComponentSeparator);

            val = null;
            if (UniversalID != null)
            {
                val = UniversalID.GetFieldValue(message);
            }
            sb.Append(val);
            sb.Append(hl7ComponentSeparator);

            val = null;
            if (UniversalIDType != null)
            {
                val = UniversalIDType.GetFieldValue(message);
            }
            sb.Append(val);

            string result = sb.ToString();

            // Trailing separators from unset trailing parts are removed, e.g. "APP^^" becomes
            // "APP".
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
            // Clearing first keeps stale parts out of a shorter parse.
            NamespaceID = null;
            UniversalID = null;
            UniversalIDType = null;

            if (message == null)
            {
                return;
            }
            if (String.IsNullOrEmpty(hl7value))
            {
                return;
            }

            char hl7ComponentSeparator = message.BinaryComponentSeparator;
            // HD splits on the component separator; containing types turn their sub-component
            // separators back into component separators before calling this.
            string[] components = hl7value.Split(hl7ComponentSeparator);
            if ((components != null) && (components.Length > 0))
            {
                NamespaceID = new IS();
                if (!String.IsNullOrEmpty(components[0]))
                {
                    string val =  components[0];
                    NamespaceID.SetFieldValue(message, val);
                }
            }

            // Parts past the end of the input stay null; an empty part gives an empty object.
            if (components.Length > 1)
            {
                UniversalID = new ST();
                if (!String.IsNullOrEmpty(components[1]))
                {
                    string val =  components[1];
                    UniversalID.SetFieldValue(message, val);
                }
            }

            if (components.Length > 2)
            {
                UniversalIDType = new ID();
                if (!String.IsNullOrEmpty(components[2]))
                {
                    string val =  components[2];
                    UniversalIDType.SetFieldValue(message, val);
                }
            }
        }

        #endregion
    }
}
