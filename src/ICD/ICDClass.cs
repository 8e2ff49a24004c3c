using ACL.Data;
using System;
using System.Collections.Generic;
using System.Xml;

namespace BRARETIA.ICD
{
    /// <summary>
    /// ICD-Klasse mit Code, Art und Rubriken
    /// </summary>
    public class ICDClass
    {
        /// <summary>
        /// ICD-Import
        /// </summary>
        private ICDImport _ICDImport;

        /// <summary>
        /// ICD-Import
        /// </summary>
        public ICDImport ICDImport
        {
            get { return _ICDImport; }
        }
        /// <summary>
        /// Rubrics in the order loaded; the workbook writes one row per rubric in this order.
        /// </summary>
        public List<ICDRubric> RubricList
        {
            get { return _RubricList; }
        }
        private List<ICDRubric> _RubricList = new List<ICDRubric>();
        /// <summary>
        /// Liste der Unterklassen
        /// </summary>
        public List<string> SubClassCodes { get; set; } = new List<string>();
        /// <summary>
        /// Validierung
        /// </summary>
        public IValidation LoadValidation { get { return _LoadValidation; } }
        private IValidation _LoadValidation = new Validation();
        /// <summary>
        /// Positionsbeschreibung im Ladevorgang ("Datei [Position]")
        /// </summary>
        public string LoadPosition { get; set; }
        /// <summary>
        /// Validierung der geladenen Daten
        /// </summary>
        public IValidation CheckValidation { get { return _CheckValidation; } }
        /// <summary>
        /// Each class has its own check validation.
        /// </summary>
        private IValidation _CheckValidation = new Validation();
        /// <summary>
        /// Code der übergeordneten Klasse
        /// </summary>
        public string SuperClassCode { get; set; }
        /// <summary>
        /// Defininierender Code
        /// </summary>
        public string Code { get; set; }
        /// <summary>
        /// Text der Klassenart
        /// </summary>
        public string KindText { get; set; }
        /// <summary>
        /// Art der Klasse
        /// </summary>
        public ICDClassKinds Kind { get; set; }
        /// <summary>
        /// Klassenschlüssel
        /// </summary>
        public string ClassKey
        {
            // Key combines code and kind in lower case, e.g. "8000/3^category".
            get { return $"{Code}^{Kind}".ToLower(); }
        }
        /// <summary>
        /// Klasse zu Text konvertieren
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return $"{Code}={Kind}";
        }

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="icdImport"></param>
        internal ICDClass(ICDImport icdImport)
        {
            _ICDImport = icdImport;
        }
        /// <summary>
        /// Fügt eine ICD-Rubrik der Klasse hinzu.
        /// </summary>
        public void AddRubric(ICDRubric icdRubric)
        {
            if (null == icdRubric)
                return;
            if (_RubricList.Contains(icdRubric))
                return;

            _RubricList.Add(icdRubric);
        }
        /// <summary>
        /// Erzeugt eine neue ICD-Rubrik und fügt diese hinzu.
        /// </summary>
        public ICDRubric AddRubric()
        {
            ICDRubric result = new ICDRubric(this);
            _RubricList.Add(result);
            return result;
        }

        /// <summary>
        /// Prüft, ob weder Klassenart noch Code gesetzt sind.
        /// </summary>
        public bool Empty
        {
            // A class counts as empty only when both kind text and code are missing.
            get { return String.IsNullOrEmpty(KindText) && String.IsNullOrEmpty(Code); }
        }
        /// <summary>
        /// Läd ein Objekt aus einer ICD-Datei.
        /// </summary>
        /// <param name="node">ICD-Knoten</param>
        /// <param name="validation">Validierung</param>
        public void LoadXml(XmlNode node, IValidation validation)
        {
            if (null == node)
                return;

            // The position is taken from the node so later messages can point to the source.
            LoadPosition = BaseImport.GetPosition(node);

            foreach (XmlAttribute attribute in node.Attributes)
            {
                switch (attribute.Name.ToLower())
                {
                    case "code":
                        Code = BaseImport.DeMask(attribute.InnerText, validation);
                        break;
                    case "kind":
                        KindText = BaseImport.DeMask(attribute.InnerText, validation);
                        // Enum.Parse ignores case but throws for an unknown kind, and that
                        // exception aborts the whole load.
                        Kind = (ICDClassKinds)Enum.Parse(
                            typeof(ICDClassKinds), KindText, true);
                        break;
                    default:
                        BaseImport.FailLoadXmlAttribute(node, attribute, this, validation, this.LoadValidation);
                        break;
                }
            }

            foreach (XmlNode child in node.ChildNodes)
            {
                switch (child.Name.ToLower())
                {
                    // Attributes are read first, so a code or kind child element overrides the
                    // attribute value.
                    case "code":
                        Code = BaseImport.DeMask(child.InnerText, validation);
                        break;
                    case "kind":
                        KindText = BaseImport.DeMask(child.InnerText, validation);
                        Kind = (ICDClassKinds)Enum.Parse(
                            typeof(ICDClassKinds), KindText, true);
                        break;
                    case "superclass":
                    {
                        // The superclass element is parsed as a temporary class only to get its
                        // code; it is not added to the import.
                        ICDClass superClass = new ICDClass(ICDImport);
                        superClass.LoadXml(child, validation);
                        SuperClassCode = superClass.Code;
                        break;
                    }
                    case "subclass":
                    {
                        // Subclasses keep only their codes; the temporary instances are discarded.
                        ICDClass subClass = new ICDClass(ICDImport);
                        subClass.LoadXml(child, validation);
                        SubClassCodes.Add(subClass.Code);
                        break;
                    }
                    case "rubric":
                        {
                            ICDRubric icdRubric = new ICDRubric(this);
                            icdRubric.LoadXml(child, validation);
                            AddRubric(icdRubric);
                            break;
                        }
                    case "#comment":
                        break; //Kommentare ignorieren
                    default:
                        BaseImport.FailLoadXmlElement(child, this, validation, this.LoadValidation);
                        break;
                }
            }
            // The class keeps its own load errors (rubrics and labels included) and hands them on
            // to the import's load validation too.
            ICDImport?.LoadValidation?.FailList.AddRange(LoadValidation.FailList);
        }
    }
}
