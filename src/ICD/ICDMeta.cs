/*
 * Holds a name/value pair read from one meta XML node, where each part may be given as an
 * attribute or as a child element. Load validation comes from the owning import, and the check
 * validation belongs to this instance. LoadXml demasks the values and sends unknown attributes or
 * elements to the BaseImport failure helpers.
 */
using System;
using System.Xml;

namespace BRARETIA.ICD
{
    public class ICDMeta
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
        public string Name { get; set; }
        public string Value { get; set; }
        public override string ToString()
        {
            // For example, Name "a" and Value "b" give "a=b".
            return Name + "=" + Value;
        }
        public bool Empty
        {
            get
            {
                // True only when both Name and Value are null or empty.
                return String.IsNullOrEmpty(Name) && String.IsNullOrEmpty(Value);
            }
        }
        private ACL.Data.IValidation _CheckValidation = new ACL.Data.Validation();

        internal ICDMeta(ICDImport icdImport)
        {
            _ICDImport = icdImport;
        }
        public void LoadXml(XmlNode node, ACL.Data.IValidation validation)
        {
            // A null node leaves all properties, LoadPosition included, as they were.
            if (node == null) return;
            LoadPosition = BaseImport.GetPosition(node);

            foreach (XmlAttribute nodeAttribute in node.Attributes)
            {
                switch (nodeAttribute.Name.ToLower())
                {
                    case "name":
                        Name = BaseImport.DeMask(nodeAttribute.InnerText, validation);
                        break;
                    case "value":
                        Value = BaseImport.DeMask(nodeAttribute.InnerText, validation);
                        break;
                    default:
                        BaseImport.FailLoadXmlAttribute(node, nodeAttribute, this, validation, LoadValidation);
                        break;
                }
            }
            // Read after the attributes, so a child "name" or "value" element overwrites the
            // attribute value. Comments are ignored, and every other node, including text, goes to
            // FailLoadXmlElement.
            foreach (XmlNode nodeChild in node.ChildNodes)
            {
                switch (nodeChild.Name.ToLower())
                {
                    case "name":
                        Name = BaseImport.DeMask(nodeChild.InnerText, validation);
                        break;
                    case "value":
                        Value = BaseImport.DeMask(nodeChild.InnerText, validation);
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
