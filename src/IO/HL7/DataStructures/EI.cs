using System;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures
{
    /// <summary>
    /// The Entity Identifier data type consists of the four components described in the table below. 
    /// </summary>
    /// <remarks>
    /// Data values are case-sensitive character sets that consist of two separate parts: the entity identifier and the namespace ID. 
    /// The entity identifier, which is the first part of the Entity Identifier, is an alphanumeric string (ST) that identifies the 
    /// entity to which the value refers. For example, the accession number “567890” identifies the order, the diagnosis code “250.1” 
    /// identifies the diagnosis “diabetes insipidus”. The namespace ID, which is the second part of the Entity Identifier, indicates 
    /// the system that assigned the Entity Identifier. The namespace ID dictionary should be managed in the same way that the user-defined 
    /// table set 0363 is; it will be added to existing codes as more systems are defined.
    /// </remarks>
    public class EI : Base, IComplex
    {

        #region Public Properties

        /// <summary>
        /// Reflects the first component - Entity identifier
        /// </summary>
        public ST EntityIdentifier { get; set; }

        /// <summary>
        /// Reflects the second Component - Namespace ID
        /// </summary>
        public IS NamespaceID { get; set; }

        /// <summary>
        /// Reflects the third component - Universal ID
        /// </summary>
        public ST UniversalID { get; set; }

        /// <summary>
        /// Reflects the fourth component - Universal ID Type
        /// </summary>
        public ID UniversalIDType { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Default constructor
        /// </summary>
        public EI() : this(null, null, null, null)
        {
        }

        /// <summary>
        /// Constructor which sets main attributes
        /// </summary>
        /// <param name="entityIdentifier"></param>
        public EI(string entityIdentifier) : this(entityIdentifier, null, null, null)
        {
        }

        /// <summary>
        /// Constructor which sets main attributes
        /// </summary>
        /// <param name="entityIdentifier"></param>
        /// <param name="namespaceID"></param>
        public EI(string entityIdentifier, string namespaceID) : this(entityIdentifier, namespaceID, null, null)
        {
        }

        /// <summary>
        /// Constructor which sets main attributes
        /// </summary>
        /// <param name="entityIdentifier"></param>
        /// <param name="namespaceID"></param>
        /// <param name="universalID"></param>
        public EI(string entityIdentifier, string namespaceID, string universalID) : this(entityIdentifier, namespaceID, universalID, null)
        {
        }

        /// <summary>
        /// Constructor which sets main attributes
        /// </summary>
        /// <param name="entityIdentifier"></param>
        /// <param name="namespaceID"></param>
        /// <param name="universalID"></param>
        /// <param name="universalIDType"></param>
        public EI(string entityIdentifier, string namespaceID, string universalID, string universalIDType)
        {
            EntityIdentifier = new ST(entityIdentifier);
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

            // Null only when all four parts are unset; the constructors always set all four, so a
            // constructed EI yields at least an empty string.
            if ((EntityIdentifier == null)&&(NamespaceID==null)&&(UniversalID==null)&&(UniversalIDType==null))
            {
                return null;
            }

            char hl7ComponentSeparator = message.BinaryComponentSeparator;

            StringBuilder sb = new StringBuilder();

            string val = null;
            if (EntityIdentifier != null)
            {
                val = EntityIdentifier.GetFieldValue(message);
            }

            // Each part comes escaped from its own type so a separator inside a value cannot shift
            // later components.
            sb.Append(val);
            sb.Append(hl7ComponentSeparator);

            val = null;
            if (NamespaceID != null)
            {
                val = NamespaceID.GetFieldValue(message);
            }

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

            // Strips trailing separators from unset trailing parts, e.g. "567890^^^" becomes
            // "567890".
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
            // Clearing first keeps parts from an earlier value out of the result when the new
            // input has fewer components.
            EntityIdentifier = null;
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
            string[] components = hl7value.Split(hl7ComponentSeparator); 
            // String.Split always returns at least one element, so the first component always gets
            // an object once input is non-empty.
            if ((components != null) && (components.Length > 0))
            {
                EntityIdentifier = new ST();
                // An empty first component leaves EntityIdentifier as an empty ST rather than
                // null.
                if (!String.IsNullOrEmpty(components[0]))
                {
                    string val = components[0];
                    EntityIdentifier.SetFieldValue(message, val);
                }
            }
            // Components beyond the input stay null; e.g. "A^B" sets only EntityIdentifier and
            // NamespaceID.
            if (components.Length > 1)
            {
                NamespaceID = new IS();
                if (!String.IsNullOrEmpty(components[1]))
                {
                    string val = components[1];
                    NamespaceID.SetFieldValue(message, val);
                }
            }
            if (components.Length > 2)
            {
                UniversalID = new ST();
                if (!String.IsNullOrEmpty(components[2]))
                {
                    string val = components[2];
                    UniversalID.SetFieldValue(message, val);
                }
            }
            if (components.Length > 3)
            {
                UniversalIDType = new ID();
                if (!String.IsNullOrEmpty(components[3]))
                {
                    string val = components[3];
                    UniversalIDType.SetFieldValue(message, val);
                }
            }
        }

        #endregion
    }
}
