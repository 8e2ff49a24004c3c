/*
 * A template is one entry of a layout: a name, two condition strings (ConditionTag and
 * ConditionEqual) and an ordered list of layout fields. It stores no row height or colour of its
 * own and reads both from its owning layout. LoadXml fills it from a "template" node and creates
 * fields with a back-reference to this template. GenXml writes it back using the short attribute
 * names.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace BRARETIA.IO.DOX
{
    public class DOXLayoutTemplate
    {
        public DOXLayout Layout { get; internal set; }
        /// <summary>
        /// Without a layout, the row height is 0 and the colour is black, the same result GetColor
        /// gives for a null string.
        /// </summary>
        public decimal RowHeight { get { return (this.Layout?.RowHeight) ?? 0; } }
        public System.Drawing.Color ForegroundColor { get { return (this.Layout?.ForegroundColor) ?? DOXLayout.GetColor(null); } }

        public string Name { get; set; }
        public string ConditionTag { get; set; }
        public string ConditionEqual { get; set; }

        /// <summary>
        /// AppendField sets each field's Template back-reference; adding to this list directly does
        /// not.
        /// </summary>
        public readonly List<DOXLayoutField> FieldList = new List<DOXLayoutField>();

        public DOXLayoutField FirstField { get { return this.FieldList?.FirstOrDefault(); } }
        public DOXLayoutField LastField { get { return this.FieldList?.LastOrDefault(); } }

        public DOXLayoutTemplate()
        { }
        internal DOXLayoutTemplate(DOXLayout layout)
        {
            this.Layout = layout;
        }

        /// <summary>
        /// A null field is ignored; duplicates are not checked.
        /// </summary>
        public void AppendField(DOXLayoutField field)
        {
            if (field == null) return;
            field.Template = this;
            FieldList.Add(field);
        }

        /// <summary>
        /// Unlike the layout and its elements, a template writes the same attributes whether or not
        /// the primitive has a request. Empty strings are left out, and the conditions are always
        /// written as condtag and condequal, whichever alias was read.
        /// </summary>
        public XmlNode GenXml(ACL.Sys.XmlPosDocument xmlDoc)
        {
            ACL.Sys.XmlPosElement node = (ACL.Sys.XmlPosElement)xmlDoc.CreateElement("template");
            if (!string.IsNullOrEmpty(Name)) node.SetAttribute("name", Name);
            if (!string.IsNullOrEmpty(ConditionTag)) node.SetAttribute("condtag", ConditionTag);
            if (!string.IsNullOrEmpty(ConditionEqual)) node.SetAttribute("condequal", ConditionEqual);
            foreach (DOXLayoutField doxLayoutField in this.FieldList)
            {
                XmlNode fieldNode = doxLayoutField.GenXml(xmlDoc);
                node.AppendChild(fieldNode);
            }
            return node;
        }

        public void LoadXml(XmlNode node, ACL.Data.IValidation validation)
        {
            if (node == null) return;
            foreach (XmlAttribute xmlAttribute in node.Attributes)
            {
                if (!LoadXmlAttributes(xmlAttribute.Name, xmlAttribute.Value, validation))
                {
                    string message = ".loadxml() unknown attribute '" + xmlAttribute.Name + "'";
                    BRARETIA.IO.Log.Log.Warning(message);
                    if (BRARETIA.IO.Content.UnknownAttributeIsLoadError)
                    {
                        if (validation != null) validation.Fail(this, GetType().FullName + message, "");
                    }
                }
            }
            foreach (XmlNode childNode in node.ChildNodes)
            {
                if (!LoadXmlElements(childNode.Name, childNode, validation))
                {
                    string message = ".loadxml() unknown element '" + childNode.Name + "'";
                    BRARETIA.IO.Log.Log.Warning(message);
                    if (BRARETIA.IO.Content.UnknownElementIsLoadError)
                    {
                        if (validation != null) validation.Fail(this, GetType().FullName + message, "");
                    }
                }
            }
        }
        private bool LoadXmlAttributes(string name, string val, ACL.Data.IValidation validation)
        {
            try
            {
                // Accepted aliases are n or name; ct, condtag or conditiontag; and ce, condequal
                // or conditionequal. Any other attribute returns false and is reported by LoadXml.
                switch (name?.ToLower())
                {
                    case "n":
                    case "name":
                        Name = val;
                        return true;
                    case "ct":
                    case "condtag":
                    case "conditiontag":
                        ConditionTag = val;
                        return true;
                    case "ce":
                    case "condequal":
                    case "conditionequal":
                        ConditionEqual = val;
                        return true;
                }
            }
            catch (Exception ex)
            {
                BRARETIA.IO.Log.Log.Critical("LoadXmlAttributes", ex);
            }
            return false;
        }
        /// <summary>
        /// Being protected virtual, this can be overridden to accept further child elements. The
        /// properties may also come as child elements, and because attributes are read first, a
        /// child element overrides an attribute with the same meaning.
        /// </summary>
        protected virtual bool LoadXmlElements(string name, XmlNode element, ACL.Data.IValidation validation)
        {
            if (element == null) return false;
            switch (name?.ToLower())
            {
                case "n":
                case "name":
                    Name = element.InnerText;
                    return true;
                case "ct":
                case "condtag":
                case "conditiontag":
                    ConditionTag = element.InnerText;
                    return true;
                case "ce":
                case "condequal":
                case "conditionequal":
                    ConditionEqual = element.InnerText;
                    return true;
                // Each field child is loaded before it is appended, so the list keeps document
                // order.
                case "field":
                    {
                        DOXLayoutField doxLayoutField = new DOXLayoutField(this);
                        doxLayoutField.LoadXml(element, validation);
                        AppendField(doxLayoutField);
                        return true;
                    }
                case "#comment":
                    return true;
                default:
                    return false;
            }
        }

        public override string ToString()
        {
            // Shows the name and the two conditions only; the fields are not listed.
            return "<template name=\"" + Name + "\" condtag=\"" + ConditionTag + "\" condequal=\"" + ConditionEqual + "\">"; 
        }
    }
}
