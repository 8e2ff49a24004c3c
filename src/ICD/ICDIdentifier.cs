/*
 * Holds an authority/UID identifier read from one XML node, where each value may come as an
 * attribute or as a child element. The load validation is borrowed from the owning import, while
 * the check validation is an instance of its own. LoadXml records the node position, demasks each
 * value, and reports any unknown attribute or element through the BaseImport failure helpers
 * instead of throwing.
 */
using System;
using System.Xml;

namespace BRARETIA.ICD
{
    public class ICDIdentifier
    {
        private ICDImport _ICDImport;
        public ICDImport ICDImport
        {
            get { return _ICDImport; }
        }
        public ACL.Data.IValidation LoadValidation
        {
            get { return ICDImport?.LoadValidation; }
        }
        public string LoadPosition { get; set; }
        public ACL.Data.IValidation CheckValidation
        {
            get { return _CheckValidation; }
        }
        public string Authority { get; set; }
        public string UID { get; set; }
        public override string ToString()
        {
            // For example, Authority "A" and UID "7" give "A:7"; unset parts print as nothing
            // around the colon.
            return Authority + ":" + UID;
        }
        public bool Empty
        {
            get
            {
                // True only when both parts are null or empty, so an identifier with just one of
                // them is not empty.
                return String.IsNullOrEmpty(Authority) && String.IsNullOrEmpty(UID);
            }
        }
        private ACL.Data.IValidation _CheckValidation = new ACL.Data.Validation();

        internal ICDIdentifier(ICDImport icdImport)
        {
            _ICDImport = icdImport;
        }
        public void LoadXml(XmlNode node, ACL.Data.IValidation validation)
        {
            // A null node leaves every property, including LoadPosition, untouched.
            if (node == null) return;
            LoadPosition = BaseImport.GetPosition(node);

            foreach (XmlAttribute nodeAttribute in node.Attributes)
            {
                // Names are lowered first, so "Authority" and "AUTHORITY" are both accepted.
                switch (nodeAttribute.Name.ToLower())
                {
                    case "authority":
                        Authority = BaseImport.DeMask(nodeAttribute.InnerText, validation);
                        break;
                    case "uid":
                        UID = BaseImport.DeMask(nodeAttribute.InnerText, validation);
                        break;
                    default:
                        BaseImport.FailLoadXmlAttribute(node, nodeAttribute, this, validation, LoadValidation);
                        break;
                }
            }
            // Children are read after the attributes, so a child element overrides an attribute
            // with the same name. Comments are skipped, and any other node, text nodes included,
            // goes to FailLoadXmlElement.
            foreach (XmlNode nodeChild in node.ChildNodes)
            {
                switch (nodeChild.Name.ToLower())
                {
                    case "authority":
                        Authority = BaseImport.DeMask(nodeChild.InnerText, validation);
                        break;
                    case "uid":
                        UID = BaseImport.DeMask(nodeChild.InnerText, validation);
                        break;
                    case "#comment":
                        break;
                    default:
                        BaseImport.FailLoadXmlElement(nodeChild, this, validation, LoadValidation);
                        break;
                }
            }
        }
    }
}
