/*
 * Reads the classification title: a name, a version and a date, given either as attributes or as
 * child elements, plus the node's own text. The date text is demasked and then converted by
 * Content.LoadDateTime. Load validation comes from the owning import, and unknown attributes or
 * elements are reported through the BaseImport failure helpers.
 */
using BRARETIA.IO;
using System;
using System.Xml;

namespace BRARETIA.ICD
{
    public class ICDTitle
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
        public DateTime Date { get; set; }
        public string Name { get; set; }
        public string Version { get; set; }
        public string Text { get; set; }
        public override string ToString()
        {
            // Formats as "Name:Version(dd.MM.yyyy)", with a dot-separated day, month and
            // four-digit year. An unset Date prints as MinValue.
            return String.Format("{0}:{1}({2:dd.MM.yyyy})", Name, Version, Date);
        }
        public bool Empty
        {
            get
            {
                // Date must still be MinValue, its default when never loaded, and all three
                // strings must be empty for the title to count as empty.
                return String.IsNullOrEmpty(Name) && String.IsNullOrEmpty(Version) && Date == DateTime.MinValue && String.IsNullOrEmpty(Text);
            }
        }
        private ACL.Data.IValidation _CheckValidation = new ACL.Data.Validation();

        internal ICDTitle(ICDImport icdImport)
        {
            _ICDImport = icdImport;
        }
        public void LoadXml(XmlNode node, ACL.Data.IValidation validation)
        {
            // A null node leaves the title unchanged, Empty included.
            if (node == null) return;
            LoadPosition = BaseImport.GetPosition(node);

            foreach (XmlAttribute nodeAttribute in node.Attributes)
            {
                switch (nodeAttribute.Name.ToLower())
                {
                    case "date":
                        var dateText = BaseImport.DeMask(nodeAttribute.InnerText, validation);
                        Date = Content.LoadDateTime(dateText);
                        break;
                    case "name":
                        Name = BaseImport.DeMask(nodeAttribute.InnerText, validation);
                        break;
                    case "version":
                        Version = BaseImport.DeMask(nodeAttribute.InnerText, validation);
                        break;
                    default:
                        BaseImport.FailLoadXmlAttribute(node, nodeAttribute, this, validation, LoadValidation);
                        break;
                }
            }
            // Children override attributes of the same name because they are read afterwards.
            foreach (XmlNode nodeChild in node.ChildNodes)
            {
                switch (nodeChild.Name.ToLower())
                {
                    case "date":
                        var dateText = BaseImport.DeMask(nodeChild.InnerText, validation);
                        Date = Content.LoadDateTime(dateText);
                        break;
                    case "name":
                        Name = BaseImport.DeMask(nodeChild.InnerText, validation);
                        break;
                    case "version":
                        Version = BaseImport.DeMask(nodeChild.InnerText, validation);
                        break;
                    // Text nodes fill Text; when the text is split into several nodes, for example
                    // around a comment, only the last one is kept.
                    case "#text":
                        Text = BaseImport.DeMask(nodeChild.InnerText, validation);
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
