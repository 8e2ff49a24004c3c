/*
 * Builds lists of Kapitel and DiagnoseThesaurus objects from an XML node. LoadXml visits the
 * node's attributes first and then its children. No attribute is recognised, so each one is logged
 * as unknown. Children go to LoadXmlElements, which recurses through wrapper elements and hands
 * each kapitel or diagnosethesaurus element to a new object's own LoadXml. Unknown names are
 * always logged as warnings and become validation failures only when the matching Ehd flag is set
 * and a validation is passed; loading continues in every case.
 */
using System;
using System.Collections.Generic;
using System.Xml;

using ACL;
using ACL.Data;

using BRARETIA.IO.Log;

namespace BRARETIA.IO.XDT
{
    /// <summary>
	/// EHD für Online
	/// </summary>
    public class BodyTyp
    {
        /// <summary>
		/// Initialisiert neues BodyTyp Instanz
		/// </summary>
    	public BodyTyp()
        {
        }

        /// <summary>
		/// Liste der Kapitel
		/// </summary>
        public List<Kapitel> KapitelList { get; private set; } = new List<Kapitel>();

        /// <summary>
		/// Liste der Diagnosethesauren
		/// </summary>
        public List<DiagnoseThesaurus> DiagnoseThesaurusList { get; private set; } = new List<DiagnoseThesaurus>();

        /// <summary>
        /// A null node leaves both lists untouched and reports nothing.
        /// </summary>
        public void LoadXml(XmlNode node, ACL.Data.IValidation validation)
        {
            if (node == null)
                return;

            foreach (XmlAttribute item in node.Attributes)
            {
                // LoadXmlAttributes returns false for every name, so each attribute takes this
                // branch.
                if (LoadXmlAttributes(item.Name, item.Value, validation) == false)
                {
                    string info = "Unbekanntes Attribut im Xml '" + item.Name + "'";
                    BRARETIA.IO.Log.Log.Warning(info);

                    if (Ehd.UnknownAttributeIsLoadError && validation != null)
                        validation.Fail(this, GetType().FullName + info);
                }
            }

            foreach (XmlNode item in node.ChildNodes)
            {
                if (LoadXmlElements(item.Name, item, validation) == false)
                {
                    string info = "Unbekanntes Element im Xml '" + item.Name + "'";
                    BRARETIA.IO.Log.Log.Warning(info);

                    if (Ehd.UnknownElementIsLoadError && validation != null)
                        validation.Fail(this, GetType().FullName + info);
                }
            }
        }

        private bool LoadXmlAttributes(string name, string val, IValidation validation)
        {
            switch (name?.ToLower())
            {
                default:
                    break;
            }

            return false;
        }

        private bool LoadXmlElements(string name, XmlNode element, IValidation validation)
        {
            if (element == null)
                return false;

            // Names are matched in lower case and by the qualified Name, so KAPITEL matches but a
            // prefixed ns:kapitel does not.
            switch (name?.ToLower())
            {
                case "icd_stammdaten":
                    // Children of icd_stammdaten go through this same method, so lists and single
                    // items may appear under it. An unknown child produces a message such as
                    // "BRARETIA.IO.XDT.BodyTyp.loadxml() unknown subelement 'x' in
                    // 'icd_stammdaten'".
                    foreach (XmlNode childItem in element.ChildNodes)
                    {
                        if (LoadXmlElements(childItem.Name, childItem, validation) == false)
                        {
                            string info = $"{".loadxml() unknown subelement"} '{childItem.Name}' in '{element.Name}'";
                            BRARETIA.IO.Log.Log.Warning(info);

                            if (Ehd.UnknownElementIsLoadError && validation != null)
                                validation.Fail(this, GetType().FullName + info);
                        }
                    }
                    break;
                case "kapitel_liste":
                    // Each kapitel_liste replaces KapitelList, discarding chapters collected from
                    // earlier lists or from kapitel elements seen before it.
                    KapitelList = new List<Kapitel>();
                    foreach (XmlNode childItem in element.ChildNodes)
                    {
                        if (LoadXmlElements(childItem.Name, childItem, validation) == false)
                        {
                            string info = $"{".loadxml() unknown subelement"} '{childItem.Name}' in '{element.Name}'";
                            BRARETIA.IO.Log.Log.Warning(info);

                            if (Ehd.UnknownElementIsLoadError && validation != null)
                                validation.Fail(this, GetType().FullName + info);
                        }
                    }
                    break;
                case "kapitel":
                    // A kapitel element is accepted anywhere this method is reached, not only
                    // inside kapitel_liste, and is appended to the current list.
                    Kapitel kapitelItem = new Kapitel(); kapitelItem.LoadXml(element, validation); KapitelList.Add(kapitelItem);
                    break;
                case "diagnosethesaurus_liste":
                    // The same replacement rule as for kapitel_liste applies to the thesaurus
                    // list.
                    DiagnoseThesaurusList = new List<DiagnoseThesaurus>();
                    foreach (XmlNode childItem in element.ChildNodes)
                    {
                        if (LoadXmlElements(childItem.Name, childItem, validation) == false)
                        {
                            string info = $"{".loadxml() unknown subelement"} '{childItem.Name}' in '{element.Name}'";
                            BRARETIA.IO.Log.Log.Warning(info);

                            if (Ehd.UnknownElementIsLoadError && validation != null)
                                validation.Fail(this, GetType().FullName + info);
                        }
                    }
                    break;
                case "diagnosethesaurus":
                    DiagnoseThesaurus diagnoseThesaurusItem = new DiagnoseThesaurus(); diagnoseThesaurusItem.LoadXml(element, validation); DiagnoseThesaurusList.Add(diagnoseThesaurusItem);
                    break;
                // Comments return true, which keeps them out of the unknown-element reports.
                case "#comment":
                    break;
                default:
                    return false;
            }
            return true;
        }
    }
}
