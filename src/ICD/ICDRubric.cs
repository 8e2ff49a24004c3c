/*
 * Reads one rubric of an ICD class: its kind, its usage and at most one label. The kind text is
 * kept as written and also parsed into ICDRubricKinds. The label is built with this rubric as its
 * parent, so it reaches the import and the load validation through the class chain. As in the
 * sibling readers, values may come as attributes or as child elements, and unknown ones are
 * reported through the BaseImport failure helpers.
 */
using System;
using System.Xml;

namespace BRARETIA.ICD
{
    public class ICDRubric
    {
        private ICDClass _ICDClass;
        public ICDClass ICDClass
        {
            get { return _ICDClass; }
        }
        public ICDImport ICDImport
        {
            get { return ICDClass?.ICDImport; }
        }
        public ACL.Data.IValidation LoadValidation
        {
            get { return ICDClass?.LoadValidation; }
        }
        public string LoadPosition { get; set; }
        public ACL.Data.IValidation CheckValidation
        {
            get { return _CheckValidation; }
        }
        public string KindText { get; set; }
        public ICDRubricKinds Kind { get; set; }
        public string Usage { get; set; }
        public ICDLabel Label { get; set; }
        public override string ToString()
        {
            // Prints the parsed Kind followed by Usage in brackets; a null Usage gives "Kind[]".
            return $"{Kind}[{Usage}]";
        }
        public bool Empty
        {
            get
            {
                // Looks only at KindText and Usage, so a rubric that has just a Label still counts
                // as empty.
                return String.IsNullOrEmpty(KindText) && String.IsNullOrEmpty(Usage);
            }
        }
        private ACL.Data.IValidation _CheckValidation = new ACL.Data.Validation();
        internal ICDRubric(ICDClass icdClass)
        {
            _ICDClass = icdClass;
        }
        public void LoadXml(XmlNode node, ACL.Data.IValidation validation)
        {
            if (node == null) return;
            LoadPosition = BaseImport.GetPosition(node);

            foreach (XmlAttribute nodeAttribute in node.Attributes)
            {
                switch (nodeAttribute.Name.ToLower())
                {
                    case "kind":
                        KindText = BaseImport.DeMask(nodeAttribute.InnerText, validation);
                        // Enum names cannot contain a hyphen, so "coding-hint" is first turned
                        // into "codinghint"; the match ignores case. A null KindText reaches
                        // Enum.Parse as null and throws ArgumentNullException, and unknown text
                        // throws ArgumentException.
                        Kind = (ICDRubricKinds)Enum.Parse(typeof(ICDRubricKinds), KindText == null ? null : KindText.Replace("coding-hint", "codinghint"), true);
                        break;
                    case "usage":
                        Usage = BaseImport.DeMask(nodeAttribute.InnerText, validation);
                        break;
                    default:
                        BaseImport.FailLoadXmlAttribute(node, nodeAttribute, this, validation, LoadValidation);
                        break;
                }
            }
            foreach (XmlNode nodeChild in node.ChildNodes)
            {
                switch (nodeChild.Name.ToLower())
                {
                    case "kind":
                        KindText = BaseImport.DeMask(nodeChild.InnerText, validation);
                        // Same parsing as for the attribute, and a child element read later
                        // replaces the attribute's kind.
                        Kind = (ICDRubricKinds)Enum.Parse(typeof(ICDRubricKinds), KindText == null ? null : KindText.Replace("coding-hint", "codinghint"), true);
                        break;
                    case "usage":
                        Usage = BaseImport.DeMask(nodeChild.InnerText, validation);
                        break;
                    case "label":
                        // A rubric may hold only one label; a second label element aborts the
                        // load.
                        if (Label != null) throw new Exception("Unerwartetes Xml! Code bitte überprüfen.");
                        // Label is assigned only after LoadXml returns, so if loading the label
                        // throws, the rubric keeps a null Label.
                        var icdLabel = new ICDLabel(this);
                        icdLabel.LoadXml(nodeChild, validation);
                        Label = icdLabel;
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
