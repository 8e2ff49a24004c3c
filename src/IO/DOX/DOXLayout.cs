/*
 * Describes a display layout tied to a primitive: a name, a colour string, a row height, an
 * ordered list of templates and at most one footer. LoadXml reads these from a "layout" node,
 * accepting short and long names as either attributes or child elements. It creates templates and
 * the footer with a back-reference to this layout. GenXml writes them back and drops name and
 * colour when the owning primitive has a request. The colour string is turned into a
 * System.Drawing.Color on the first read of ForegroundColor and cached.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;

namespace BRARETIA.IO.DOX
{
    public class DOXLayout
    {
        public DOXPrimitive Primitive { get;internal set; }
        public string Name { get; internal set; }
        public string Color { get; internal set; }
        /// <summary>
        /// Color.Empty marks the cache as not yet computed. Once filled, it is not recomputed, so
        /// later changes to Color do not show up in ForegroundColor.
        /// </summary>
        private System.Drawing.Color _ForegroundColor = System.Drawing.Color.Empty;
        public System.Drawing.Color ForegroundColor
        {
            get
            {
                if (_ForegroundColor == System.Drawing.Color.Empty)
                {
                    _ForegroundColor = GetColor(this.Color);
                }
                return _ForegroundColor;
            }
        }
        /// <summary>
        /// Resolves a colour string and falls back to black when it is null, empty, or not
        /// recognised in either form. Example: "red" converts directly, while "clWhite" fails the
        /// first try and then succeeds as "White" once the prefix is removed.
        /// </summary>
        internal static System.Drawing.Color GetColor(string color)
        {
            System.Drawing.Color resultColor = System.Drawing.Color.Black;
            if (!string.IsNullOrEmpty(color))
            {
                System.Drawing.ColorConverter converter = new System.Drawing.ColorConverter();
                try
                {
                    // Try with color names (e.g.: "aliceblue", "red", etc...)
                    resultColor = (System.Drawing.Color)converter.ConvertFromString(color);
                }
                catch(Exception ex)
                {
                    // The first failure is logged at debug level only, before the second attempt.
                    BRARETIA.IO.Log.Log.Debug(nameof(GetColor), ex);
                    // Try with colors without prefix 'cl' (e.g. from "clWhite" to "White")
                    try
                    {
                        // Without the "cl" prefix there is no second attempt, and the result stays
                        // black.
                        if (color.StartsWith("cl"))
                        {
                            color = color.Substring(2);
                            resultColor = (System.Drawing.Color)converter.ConvertFromString(color);
                        }
                    }
                    catch (Exception ex1)
                    {
                        BRARETIA.IO.Log.Log.Debug(nameof(GetColor), ex1);
                    }
                }
            }
            return resultColor;
        }
        public decimal RowHeight { get; set; }
        /// <summary>
        /// The field is readonly, so the list object itself never changes. AppendTemplate sets each
        /// template's Layout back-reference; adding to this list directly does not.
        /// </summary>
        public readonly List<DOXLayoutTemplate> TemplateList = new List<DOXLayoutTemplate>();
        /// <summary>
        /// Both return null when there are no templates.
        /// </summary>
        public DOXLayoutTemplate FirstTemplate { get { return this.TemplateList?.FirstOrDefault(); } }
        public DOXLayoutTemplate LastTemplate { get { return this.TemplateList?.LastOrDefault(); } }
        public DOXLayoutFooter Footer { get; private set; }

        public DOXLayout()
        { }

        internal DOXLayout(DOXPrimitive primitive)
        {
            this.Primitive = primitive;
        }

        /// <summary>
        /// A null template is ignored. The same template appended twice appears twice in the list.
        /// </summary>
        public void AppendTemplate(DOXLayoutTemplate template)
        {
            if (template == null) return;
            template.Layout = this;
            TemplateList.Add(template);
        }

        /// <summary>
        /// The layout keeps only one footer, so appending a second one replaces the first.
        /// </summary>
        public void AppendFooter(DOXLayoutFooter footer)
        {
            if (footer == null) return;
            footer.Layout = this;
            Footer = footer;
        }
        
        public XmlNode GenXml(ACL.Sys.XmlPosDocument xmlDoc)
        {
            ACL.Sys.XmlPosElement node = (ACL.Sys.XmlPosElement)xmlDoc.CreateElement("layout");

            // In request mode only rowheight, the templates and the footer are written; name and
            // colour are left out.
            bool includeRequestMetadata = true;
            if (this.Primitive != null)
            {
                if (this.Primitive.Request != null)
                {
                    includeRequestMetadata = false;
                }
            }

            if (includeRequestMetadata && !string.IsNullOrEmpty(Name)) node.SetAttribute("name", Name);
            if (includeRequestMetadata && !string.IsNullOrEmpty(Color)) node.SetAttribute("color", Color);
            // A row height of zero or less is treated as unset and is not written.
            if (RowHeight > 0) node.SetAttribute("rowheight", RowHeight.ToString());

            foreach (DOXLayoutTemplate doxLayoutTemplate in this.TemplateList)
            {
                XmlNode templateNode = doxLayoutTemplate.GenXml(xmlDoc);
                node.AppendChild(templateNode);
            }
            // The footer is always written after all templates, whatever position it had in the
            // loaded XML.
            if (Footer != null)
            {
                XmlNode footerNode = Footer.GenXml(xmlDoc);
                node.AppendChild(footerNode);
            }
            return node;
        }

        /// <summary>
        /// This overload loads into a fresh Validation and returns it, so the caller can check the
        /// failures it collected.
        /// </summary>
        public ACL.Data.IValidation LoadXml(XmlNode xmlLayout)
        {
            ACL.Data.IValidation validation = new ACL.Data.Validation();
            this.LoadXml(xmlLayout, validation);
            return validation;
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
                // Accepts n or name, c or color, and rh, rheight or rowheight. A row height that
                // LoadDecimal rejects throws, is logged as critical and returns false, so it is
                // also reported as an unknown attribute.
                switch (name?.ToLower())
                {
                    case "name":
                    case "n":
                        Name = val;
                        return true;
                    case "color":
                    case "c":
                        Color = val;
                        return true;
                    case "rh":
                    case "rheight":
                    case "rowheight":
                        {
                            RowHeight = BRARETIA.IO.Content.LoadDecimal(val);
                            return true;
                        }
                }
            }
            catch (Exception ex)
            {
                BRARETIA.IO.Log.Log.Critical("LoadXmlAttributes", ex);
            }
            return false;
        }
        /// <summary>
        /// The same three properties may also come as child elements, read from their inner text.
        /// Attributes are read before children, so a child element overrides an attribute with the
        /// same meaning.
        /// </summary>
        protected virtual bool LoadXmlElements(string name, XmlNode element, ACL.Data.IValidation validation)
        {
            if (element == null) return false;
            switch (name?.ToLower())
            {
                case "name":
                case "n":
                        Name = element.InnerText;
                        return true;
                case "color":
                case "c":
                        Color = element.InnerText;
                        return true;
                case "rh":
                case "rheight":
                case "rowheight":
                    RowHeight = BRARETIA.IO.Content.LoadDecimal(element.InnerText);
                    return true;
                case "template":
                    {
                        DOXLayoutTemplate template = new DOXLayoutTemplate(this);
                        template.LoadXml(element, validation);
                        AppendTemplate(template);
                        return true;
                    }
                // When there are several footer children, only the last one stays in place.
                case "footer":
                    {
                        DOXLayoutFooter footer = new DOXLayoutFooter(this);
                        footer.LoadXml(element, validation);
                        AppendFooter(footer);
                        return true;
                    }
                case "#comment":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Always emits all three attributes, even when empty or zero, and never a closing tag.
        /// </summary>
        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("<layout ");
            builder.Append("name=\"");
            builder.Append(this.Name);
            builder.Append("\" ");
            builder.Append("color=\"");
            builder.Append(this.Color);
            builder.Append("\" ");
            builder.Append("rowheight=\"");
            builder.Append(this.RowHeight.ToString());
            builder.Append("\"");
            builder.Append(">");
            return builder.ToString();
        }
    }//public class DOXLayout
}//namespace BRARETIA.IO.DOX
