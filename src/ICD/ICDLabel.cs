/*
 * Reads one rubric label node into a language and a plain Text. LoadXml first flattens the inline
 * Reference, Term and Fragment markup into text, and it does so by changing the passed XmlNode in
 * place, so the caller's document is altered. Text is then built from the node's InnerText. As a
 * last step the remaining InnerXml is stripped of a fixed list of known tags, and the load throws
 * if any angle bracket is left. Import and load validation are reached through the owning rubric.
 */
using BRARETIA.Sys;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;

namespace BRARETIA.ICD
{
    public class ICDLabel
    {
        private ICDRubric _ICDRubric;
        public ICDRubric ICDRubric
        {
            get { return _ICDRubric; }
        }
        /// <summary>
        /// Both this and LoadValidation go through the rubric, so they are null when the label has
        /// no rubric.
        /// </summary>
        public ICDImport ICDImport
        {
            get { return ICDRubric?.ICDImport; }
        }
        public ACL.Data.IValidation LoadValidation
        {
            get { return ICDRubric?.LoadValidation; }
        }
        public string LoadPosition { get; set; }
        public ACL.Data.IValidation CheckValidation
        {
            get { return _CheckValidation; }
        }
        public string Language { get; set; }
        public string Text { get; set; }
        public override string ToString()
        {
            return Language + "=" + Text;
        }
        public bool Empty
        {
            get
            {
                return String.IsNullOrEmpty(Language) && String.IsNullOrEmpty(Text);
            }
        }
        private ACL.Data.IValidation _CheckValidation = new ACL.Data.Validation();
        internal ICDLabel(ICDRubric icdRubric)
        {
            _ICDRubric = icdRubric;
        }
        public void LoadXml(XmlNode node, ACL.Data.IValidation validation)
        {
            // A null node leaves the label unchanged.
            if (node == null) return;
            LoadPosition = BaseImport.GetPosition(node);
            string result;

            // Both "xml:lang" and "lang" fill Language, so either spelling of the attribute is
            // accepted.
            foreach (XmlAttribute nodeAttribute in node.Attributes)
            {
                switch (nodeAttribute.Name.ToLower())
                {
                    case "xml:lang":
                    case "lang":
                        Language = BaseImport.DeMask(nodeAttribute.InnerText, validation);
                        break;
                    default:
                        BaseImport.FailLoadXmlAttribute(node, nodeAttribute, this, validation, LoadValidation);
                        break;
                }
            }

            // ToList takes a snapshot of the XPath result before the loop replaces nodes, so the
            // changes cannot disturb the iteration. ".//Reference" matches references at any
            // depth.
            foreach (XmlNode nodeRef in node.SelectNodes(".//Reference").OfType<XmlNode>().ToList())
            {
                // The check passes when the reference has exactly one child or when its first
                // child is a text node; otherwise the load stops with the unexpected-XML
                // exception.
                if (nodeRef.ChildNodes.Count != 1 && !(nodeRef.FirstChild as XmlText != null)) throw new Exception("Unerwartetes Xml! Code bitte überprüfen.");
                // Set only by a class attribute; it decides whether the reference text is wrapped
                // in brackets.
                var brace = false;
                foreach (XmlAttribute nodeRefAttribute in nodeRef.Attributes)
                {
                    switch (nodeRefAttribute.Name.ToLower())
                    {
                        case "class":
                            // Only "in brackets" and "italic" are allowed, and both lead to
                            // bracketing.
                            if (nodeRefAttribute.Value != "in brackets" && nodeRefAttribute.Value != "italic") throw new Exception("Unerwartetes Xml! Code bitte überprüfen.");
                            brace = true;
                            break;
                        case "usage":
                            // This continue goes on with the next attribute. The usages "aster"
                            // and "dagger" and any "code" attribute are accepted and have no
                            // effect, while any other usage throws.
                            if (nodeRefAttribute.Value == "aster" || nodeRefAttribute.Value == "dagger") continue; // Not visible
                            throw new Exception("Unerwartetes Xml! Code bitte überprüfen.");
                        case "code":
                            continue;
                        default:
                            throw new Exception("Unerwartetes Xml! Code bitte überprüfen.");
                    }
                }
                if (brace)
                {
                    // Example: "A01" becomes "  [A01]". The double space is later reduced to one
                    // in Text by the "  [" replacement, but it stays in InnerXml.
                    nodeRef.FirstChild.InnerText = "  [" + nodeRef.FirstChild.InnerText + "]";
                }
                // Puts the reference's first child, its text, in the place of the element, so the
                // words stay in position and the tag goes away.
                nodeRef.ParentNode.ReplaceChild(nodeRef.FirstChild, nodeRef); // Präfix entfernen
            }

            foreach (XmlNode nodeTerm in node.SelectNodes(".//Term").OfType<XmlNode>().ToList())
            {
                // A term must carry exactly one attribute, which must be class with one of the
                // listed values; any content must begin with a text node.
                if (nodeTerm.Attributes.Count != 1) throw new Exception("Unerwartetes Xml! Code bitte überprüfen.");
                if (nodeTerm.ChildNodes.Count>0 && !(nodeTerm.FirstChild as XmlText != null)) throw new Exception("Unerwartetes Xml! Code bitte überprüfen.");
                foreach (XmlAttribute nodeTermAttribute in nodeTerm.Attributes)
                {
                    switch (nodeTermAttribute.Name.ToLower())
                    {
                        case "class":
                            if (nodeTermAttribute.Value != "italic" && nodeTermAttribute.Value != "italics" && nodeTermAttribute.Value != "bold" && nodeTermAttribute.Value != "tab" && nodeTermAttribute.Value != "subscript" && nodeTermAttribute.Value != "Zinkl") throw new Exception("Unerwartetes Xml! Code bitte überprüfen.");
                            break;
                        default:
                            throw new Exception("Unerwartetes Xml! Code bitte überprüfen.");
                    }
                }
                // An empty term, such as a tab marker, is left in the tree and is later stripped
                // by the "<Term class=\"tab\" />" replacements.
                if (nodeTerm.FirstChild != null)
                {
                    nodeTerm.ParentNode.ReplaceChild(nodeTerm.FirstChild, nodeTerm); // Präfix entfernen
                }
            }

            foreach (XmlNode nodeFrag in node.SelectNodes(".//Fragment").OfType<XmlNode>().ToList())
            {
                // An empty synlist fragment is removed. It is matched by its exact OuterXml, in
                // both the form with and the form without a space before "/>".
                if (nodeFrag.OuterXml == "<Fragment class=\"synlist\" type=\"list\"/>" || nodeFrag.OuterXml == "<Fragment class=\"synlist\" type=\"list\" />")
                {
                    nodeFrag.ParentNode.RemoveChild(nodeFrag); // Entfernen
                }
                else if (nodeFrag.OuterXml.StartsWith("<Fragment class=\"synlist\" type=\"list\" usage=\"obs\">", StringComparison.Ordinal) || nodeFrag.OuterXml.StartsWith("<Fragment type=\"list\" usage=\"obs\">", StringComparison.Ordinal))
                {
                    // For an obsolete list fragment, " [obs.]" and a newline are appended. Setting
                    // InnerText leaves a single text node, which then takes the fragment's place,
                    // so "Foo" ends up in Text as "Foo [obs.]" followed by a line break.
                    if (nodeFrag.ChildNodes.Count != 1 && !(nodeFrag.FirstChild as XmlText != null)) throw new Exception("Unerwartetes Xml! Code bitte überprüfen.");
                    nodeFrag.InnerText = nodeFrag.InnerText + " [obs.]" + Environment.NewLine;
                    nodeFrag.ParentNode.ReplaceChild(nodeFrag.FirstChild, nodeFrag); // Präfix entfernen
                }
                else if (nodeFrag.OuterXml.StartsWith("<Fragment class=\"synlist\" type=\"list\">", StringComparison.Ordinal) || nodeFrag.OuterXml.StartsWith("<Fragment type=\"list\">", StringComparison.Ordinal))
                {
                    // Other list fragments only gain a newline, so list items land on separate
                    // lines in Text. Fragments that match none of these prefixes stay in place for
                    // the tag-stripping step.
                    if (nodeFrag.ChildNodes.Count != 1 && !(nodeFrag.FirstChild as XmlText != null)) throw new Exception("Unerwartetes Xml! Code bitte überprüfen.");
                    nodeFrag.InnerText = nodeFrag.InnerText + Environment.NewLine;
                    nodeFrag.ParentNode.ReplaceChild(nodeFrag.FirstChild, nodeFrag); // Präfix entfernen
                }
            }

            // Direct children with the listed names are accepted but not processed here, because
            // their words reach Text through InnerText. Any other name is reported through
            // FailLoadXmlElement.
            foreach (XmlNode nodeChild in node.ChildNodes)
            {
                switch (nodeChild.Name.ToLower())
                {
                    case "table":
                        break;
                    case "#text":
                        break;
                    case "list":
                        break;
                    case "para":
                        break;
                    case "include":
                        break;
                    case "fragment": // Entfernt
                        break;
                    case "#comment":
                        break;
                    default:
                        BaseImport.FailLoadXmlElement(nodeChild, this, validation, LoadValidation);
                        break;
                }
            }
            // Runs after all the tree changes, so bracketed references and obs markers are part of
            // the text. For example, "Foo  [A01]" becomes "Foo [A01]" after mapping.
            result = BaseImport.DeMask(node.InnerText, validation);
            result = TextMapper.Map(result);
            result = result.Replace("  [", " [");
            Text = result;
            // Each known tag is removed only in this exact spelling, with the same attribute order
            // and spacing, so a different serialization of a known tag survives and triggers the
            // exception below.
            var res = node.InnerXml;
            res = res.Replace("<Para>", "")
                .Replace("<Para class=\"headingIntro\">", "")
                .Replace("<Para class=\"chpt-text-last\">", "")
                .Replace("<Para class=\"chpt-cont2-l2\">", "")
                .Replace("<Para class=\"termList1\">", "")
                .Replace("<Para class=\"termList1-last\">", "")
                .Replace("<Para class=\"termList2\">", "")
                .Replace("<Para class=\"termList3\">", "")
                .Replace("<Para class=\"chpt-terms1\">", "")
                .Replace("<Para class=\"chpt-spec-terms1\">", "")
                .Replace("<Para class=\"chpt-spec-terms1-last\">", "")
                .Replace("<Para class=\"chpt-terms2\">", "")
                .Replace("<Para class=\"chpt-spec-terms2\">", "")
                .Replace("<Para class=\"chpt-spec-terms2-last\">", "")
                .Replace("<Para class=\"chpt-spec1\">", "")
                .Replace("<Para class=\"chpt-spec1-tab\">", "")
                .Replace("<Para class=\"chpt-spec1-last\">", "")
                .Replace("<Para class=\"chpt-spec2\">", "")
                .Replace("<Para class=\"chpt-spec2-tab\">", "")
                .Replace("<Para class=\"chpt-spec2-last\">", "")
                .Replace("<Para class=\"chpt-spec3\">", "")
                .Replace("<Para class=\"chpt-spec3-tab\">", "")
                .Replace("<Para class=\"chpt-spec3-last\">", "")
                .Replace("<Para class=\"chpt-spec4\">", "")
                .Replace("<Para class=\"chpt-spec4-tab\">", "")
                .Replace("<Para class=\"chpt-spec4-last\">", "")
                .Replace("<Para class=\"chpt-spec-terms2\">", "")
                .Replace("<Para class=\"head-ital-14\">", "")
                .Replace("<Para class=\"tab-col2\">", "")
                .Replace("<Para class=\"std-topmargin\">", "")
                .Replace("<Para class=\"block-terms1\">", "")
                .Replace("<Para class=\"block-terms2\">", "")
                .Replace("</Para>", "")
                .Replace("</para>", "")
                .Replace("<Para />", "")
                .Replace("<Fragment>", "")
                .Replace("<fragment>", "")
                .Replace("<Fragment type=\"list\" usage=\"dagger\">", "")
                .Replace("<fragment type=\"list\" usage=\"dagger\">", "")
                .Replace("<Fragment type=\"list\" >", "")
                .Replace("<fragment type=\"list\" >", "")
                .Replace("<Fragment type=\"list\">", "")
                .Replace("<fragment type=\"list\">", "")
                .Replace("<Fragment type=\"list\" />", "")
                .Replace("<fragment type=\"list\" />", "")
                .Replace("<Fragment type=\"item\" usage=\"dagger\">", "")
                .Replace("<fragment type=\"item\" usage=\"dagger\">", "")
                .Replace("<Fragment type=\"item\" >", "")
                .Replace("<fragment type=\"item\" >", "")
                .Replace("<Fragment type=\"item\">", "")
                .Replace("<fragment type=\"item\">", "")
                .Replace("</Fragment>", "")
                .Replace("</Fragment>", "")
                .Replace("<Include rubric=\"FNPOCK\"/>", "")
                .Replace("<Include rubric=\"FNPOCK\" />", "")
                .Replace("<Term class=\"tab\" />", "")
                .Replace("<Term class=\"tab\"/>", "")
                .Replace("<term class=\"tab\" />", "")
                .Replace("<term class=\"tab\"/>", "")
                .Replace("</Term>", "")
                .Replace("</term>", "")
                .Replace("<List>", "")
                .Replace("<list>", "")
                .Replace("<List class=\"dash\">", "")
                .Replace("<list class=\"dash\">", "")
                .Replace("<List class=\"bullet\">", "")
                .Replace("<list class=\"bullet\">", "")
                .Replace("<List class=\"loweralpha\">", "")
                .Replace("<list class=\"loweralpha\">", "")
                .Replace("</List>", "")
                .Replace("</list>", "")
                .Replace("<ListItem>", "")
                .Replace("<listitem>", "")
                .Replace("</ListItem>", "")
                .Replace("</listitem>", "")
                .Replace("<Table>", "")
                .Replace("<Table class=\"std-topmargin\">", "")
                .Replace("<Table class=\"keep-with-next\">", "")
                .Replace("</Table>", "")
                .Replace("<THead>", "")
                .Replace("</THead>", "")
                .Replace("<TBody>", "")
                .Replace("</TBody>", "")
                .Replace("<Row>", "")
                .Replace("</Row>", "")
                .Replace("<Cell>", "")
                .Replace("<Cell rowspan=\"2\">", "")
                .Replace("<Cell colspan=\"2\">", "")
                .Replace("<Cell rowspan=\"3\">", "")
                .Replace("<Cell colspan=\"3\">", "")
                .Replace("</Cell>", "");
            // Text is already set when this throws, so a label with unexpected markup keeps its
            // Text while the exception propagates.
            if (res.Contains("<") || res.Contains(">")) throw new Exception("Unerwartetes Xml! Code bitte überprüfen.");
        }
    }
}
