/*
 * Holds one tagged DOX data element as a raw string and offers typed views on it: person-name
 * components, coded values from the element's Cid list, and DA and DT dates, each active only when
 * the element's VR or Cid allows it. Every typed setter writes back into Value, so that string is
 * the only stored state the views share. GenXml and LoadXml move the element to and from an
 * "element" XML node, and GenXml writes only the tag and value when the owning primitive has a
 * request. IsTagBanned lets containers refuse to write elements whose tag is in a fixed list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;

namespace BRARETIA.IO.DOX
{
    public class DOXElement : DOXTagObject
    {
        // BannedTags bevat tags die in deze DOX niet opgehaald of ingevuld mogen worden
        private static readonly HashSet<string> BannedTags = new HashSet<string> {
            "00201200",
            "00201202",
            "00201204",
            "00201206",
            "00201208",
            "00201209",
            "00080061", // Modalities in Study
            "00080062", // SOP Classes in Study
            "00083001",
            "68730061",
        };

        /// <summary>
        /// The tag is compared without its comma and in upper case, so "0020,1200" and "00201200"
        /// are both banned.
        /// </summary>
        public static bool IsTagBanned(string tag)
        {
            // Set entries are eight characters with no comma, the form this call reduces its input
            // to. The null-conditional chain yields null for a null tag, and the set holds no
            // null, so a null tag counts as not banned.
            return BannedTags.Contains(tag?.Replace(",", "").ToUpperInvariant());
        }

        private string _Value;
        /// <summary>
        /// Raw stored text. Every typed accessor below reads it and writes through it, so setting
        /// any of them replaces this string.
        /// </summary>
        public string Value
        {
            get { return _Value; }
            set { _Value = value; }
        }

        #region PNValue support

        /// <summary>
        /// The five ValuePN properties expose the caret-separated components of a PN value by
        /// position, 1 to 5. On an element whose VR is not PN, the getters return null and the
        /// setters do nothing.
        /// </summary>
        public string ValuePN1
        {
            get { if (!VRisPN || Value == null) return null; else return GetPNValue(Value, 1); }
            set { if (!VRisPN) return; Value = SetPNValue(Value, 1, value); }
        }
        public string ValuePN2
        {
            get { if (!VRisPN || Value == null) return null; else return GetPNValue(Value, 2); }
            set { if (!VRisPN) return; Value = SetPNValue(Value, 2, value); }
        }
        public string ValuePN3
        {
            get { if (!VRisPN || Value == null) return null; else return GetPNValue(Value, 3); }
            set { if (!VRisPN) return; Value = SetPNValue(Value, 3, value); }
        }
        public string ValuePN4
        {
            get { if (!VRisPN || Value == null) return null; else return GetPNValue(Value, 4); }
            set { if (!VRisPN) return; Value = SetPNValue(Value, 4, value); }
        }
        public string ValuePN5
        {
            get { if (!VRisPN || Value == null) return null; else return GetPNValue(Value, 5); }
            set { if (!VRisPN) return; Value = SetPNValue(Value, 5, value); }
        }

        /// <summary>
        /// Geeft de waarde van het PN-object in pnvalues (CharacterString='')
        /// </summary>
        /// <param name="pnvalue"></param>
        /// <param name="pid"></param>
        /// <returns></returns>
        private static string GetPNValue(string pnvalue, int pid)
        {
            // Blank or whitespace-only input has no components. For "A^B", pid 2 gives "B", and
            // pid 3 gives null because only two parts exist.
            if (pnvalue == null || (pnvalue.Trim()).Length == 0) return null;
            string[] parts = pnvalue.Split('^');
            if (parts.Length >= pid) return parts[pid - 1];
            else return null;
        }
        /// <summary>
        /// Updates het op pid volgende deel van pnvalue met de opgegeven pidvalue.
        /// eventueel pid's tussenin worden geinitialiseerd op string.Empty.
        /// </summary>
        /// <param name="pnvalue"></param>
        /// <param name="pid"></param>
        /// <param name="pidvalue"></param>
        /// <returns></returns>
        private static string SetPNValue(string pnvalue, int pid, string pidvalue)
        {
            if (pnvalue == null) pnvalue = string.Empty;
            // The result always has exactly five components and four carets. Parts past the fifth
            // are dropped, and unset slots stay null, which concatenates as empty text. Example:
            // "A" with pid 2 set to "B" becomes "A^B^^^". A pid outside 1 to 5 throws
            // IndexOutOfRangeException on this array.
            string[] parts = new string[5];
            string[] newparts = pnvalue.Split('^');
            if (newparts.Length >= 1) parts[0] = newparts[0];
            if (newparts.Length >= 2) parts[1] = newparts[1];
            if (newparts.Length >= 3) parts[2] = newparts[2];
            if (newparts.Length >= 4) parts[3] = newparts[3];
            if (newparts.Length >= 5) parts[4] = newparts[4];
            // A null pidvalue empties that component but keeps its position and its carets.
            parts[pid - 1] = pidvalue;
            pnvalue = parts[0] + "^" + parts[1] + "^" + parts[2] + "^" + parts[3] + "^" + parts[4];
            return pnvalue;
        }

        #endregion

        #region CS support

        /// <summary>
        /// Geeft de meaning van de code waarde in het element
        /// </summary>
        public string ValueCodeMeaning
        {
            get
            {
                // Looks the stored code value up in the Cid list. A value that is not in the list
                // yields null, not the raw code.
                if (!HasCid || Value == null) return null;
                DOXCidCode code = this.Cid.GetCodeByValue(Value);
                if (code == null) return null;
                return code.Meaning;
            }
            set
            {
                // Null clears Value even on an element without a Cid. A meaning not found in the
                // Cid list leaves Value unchanged.
                if (value == null)
                {
                    Value = null;
                    return;
                }
                if (!HasCid) return;
                DOXCidCode code = this.Cid.GetCodeByMeaning(value);
                if (code != null) Value = code.Value;
            }
        }
        public List<string> ValueCodeMeaningList
        {
            get
            {
                // Each call builds a new list. It is empty rather than null when there is no Cid
                // or no code list.
                var returnValue = this.Cid?.CodeList?.Select(c => c.Meaning).ToList();
                if (returnValue == null) returnValue = new List<string>();  
                return returnValue;
            }
        }
        public DOXCidCode ValueCode
        {
            get
            {
                if (!HasCid || Value == null) return null;
                return Cid.GetCodeByValue(Value);
            }
            set
            {
                if (value == null)
                {
                    Value = null;
                    return;
                }
                if (!HasCid) return;
                // The code's Value is stored without checking that it belongs to this element's
                // Cid list. If it does not, reading ValueCode afterwards returns null.
                Value = value.Value;
            }
        }
        public List<DOXCidCode> ValueCodeList
        {
            get
            {
                // ToList builds a new list, so adding to or removing from the result does not
                // change the Cid's own code list.
                var returnValue = this.Cid?.CodeList?.ToList();
                if (returnValue == null) returnValue = new List<DOXCidCode>();
                return returnValue;
            }
        }

        #endregion

        #region DA support

        /// <summary>
        /// Geeft de waarde van het DA-object in davalue ('20060102')
        /// </summary>
        /// <param name="davalue"></param>
        /// <returns></returns>
        private static DateTime GetDAValue(string davalue)
        {
            // DateTime.MinValue stands for "no date". It is returned for blank text and for text
            // that the DA representation does not turn into a DateTime.
            if (davalue == null || (davalue.Trim()).Length == 0) return DateTime.MinValue;
            object value = DOXValueRepresentations.GetValue(DOXValueRepresentations.DA, davalue);
            if (value is DateTime) return (DateTime)value;
            else return DateTime.MinValue;
        }
        /// <summary>
        /// Geeft de waarde van het DateTime object in dtvalue als een DA ('20060102')
        /// </summary>
        /// <param name="davalue"></param>
        /// <returns></returns>
        private static string SetDAValue(DateTime davalue)
        {
            // This is the other half of the MinValue convention: assigning MinValue to ValueDA
            // stores null and clears the element.
            if (davalue == DateTime.MinValue) return null;
            return DOXValueRepresentations.SetValue(DOXValueRepresentations.DA, davalue);
        }
        public DateTime ValueDA
        {
            get
            {
                if (!VRisDA || Value == null || Value.Trim().Length == 0) return DateTime.MinValue;
                return GetDAValue(Value);
            }
            set
            {
                // On a non-DA element the assignment is ignored, so the date is dropped without
                // any error.
                if (!VRisDA) return;
                Value = SetDAValue(value);
            }
        }

        #endregion

#region DT support

        /// <summary>
        /// Geeft de waarde van het DT-object in dtvalue ('20060102102030.000')
        /// </summary>
        /// <param name="dtvalue"></param>
        /// <returns></returns>
        private static DateTime GetDTValue(string dtvalue)
        {
            // Uses the same MinValue convention as the DA helpers, but parses with the DT
            // representation instead of DA.
            if (dtvalue == null || (dtvalue.Trim()).Length == 0) return DateTime.MinValue;
            object value = DOXValueRepresentations.GetValue(DOXValueRepresentations.DT, dtvalue);
            if (value is DateTime) return (DateTime)value;
            else return DateTime.MinValue;
        }
        /// <summary>
        /// Geeft de waarde van het DateTime object in dtvalue als een DT ('20060102102030.000')
        /// </summary>
        /// <param name="davalue"></param>
        /// <returns></returns>
        private static string SetDTValue(DateTime davalue)
        {
            if (davalue == DateTime.MinValue) return null;
            return DOXValueRepresentations.SetValue(DOXValueRepresentations.DT, davalue);
        }
        public DateTime ValueDT
        {
            get
            {
                if (!VRisDT || Value == null || Value.Trim().Length == 0) return DateTime.MinValue;
                return GetDTValue(Value);
            }
            set
            {
                // As with ValueDA, a write on an element whose VR is not DT is ignored, and
                // MinValue clears Value.
                if (!VRisDT) return;
                Value = SetDTValue(value);
            }
        }

#endregion

        public object Object
        {
            get
            {
                // Parses Value through DOXValueRepresentations according to the element's own VR,
                // so the runtime type of the result depends on that VR.
                return DOXValueRepresentations.GetValue(VR, Value);
            }
        }

        public bool RequestGUIIsVisible
        {
            // An index of zero or less keeps the element off the form. A positive index still
            // needs GUIIsVisible to be true.
            get { return RequestGUIIndex > 0 && GUIIsVisible; }
        }
        public bool ResponseGUIIsVisible
        {
            get { return ResponseGUIIndex > 0 && GUIIsVisible; }
        }
        public bool GUIIsVisible
        {
            get
            {
                // UI-valued elements, and elements matched as ListOfUID or Universal, are hidden
                // whatever their GUI indexes are.
                if (this.VR == DOXValueRepresentations.UI) return false;
                if (this.Match == DOXMatches.ListOfUID) return false;
                if (this.Match == DOXMatches.Universal) return false;
                return true;
            }
        }

        public bool GUIIsDropdown
        {
            // An element with a Cid code list is shown as a dropdown.
            get { return this.HasCid; }
        }

        /// <summary>
        /// The public constructor places the element under a level. The internal one is used by
        /// DOXItem when it builds its elements while loading XML.
        /// </summary>
        public DOXElement(DOXLevel parentLevel) : base(parentLevel)
        { }

        internal DOXElement(DOXItem parentItem) : base(parentItem)
        { }

        public static void Copy(DOXElement sourceElement, DOXElement destinationElement)
        {
            // If either argument is null, nothing is copied. The destination also takes the
            // source's Parent reference. The GUI indexes are not copied, so the destination keeps
            // its own.
            if (sourceElement == null) return;
            if (destinationElement == null) return;
            destinationElement.Parent = sourceElement.Parent;
            destinationElement.Id = sourceElement.Id;
            destinationElement.Name = sourceElement.Name;
            destinationElement.Tag = sourceElement.Tag;
            destinationElement.Match = sourceElement.Match;
            destinationElement.AllowEmpty = sourceElement.AllowEmpty;
            destinationElement.Type = sourceElement.Type;
            destinationElement.Length = sourceElement.Length;
            destinationElement.VR = sourceElement.VR;
            destinationElement.VM = sourceElement.VM;
            destinationElement.CidRef = sourceElement.CidRef;
            destinationElement.Value = sourceElement.Value;
        }

        public XmlNode GenXml(ACL.Sys.XmlPosDocument xmlDoc)
        {
            ACL.Sys.XmlPosElement node = (ACL.Sys.XmlPosElement)xmlDoc.CreateElement("element");

            // Under a primitive that has a request, the metadata attributes are left out and only
            // tag and value are written. Otherwise the full definition is written, including id,
            // name, match, VR and the GUI indexes.
            bool includeRequestMetadata = true;
            if (this.Primitive != null)
            {
                if (this.Primitive.Request != null)
                {
                    includeRequestMetadata = false;
                }
            }

            if (includeRequestMetadata && !string.IsNullOrEmpty(Id)) node.SetAttribute("id", Id);
            if (includeRequestMetadata && !string.IsNullOrEmpty(Name)) node.SetAttribute("name", Name);
            if (!string.IsNullOrEmpty(Tag)) node.SetAttribute("tag", Tag);
            if (includeRequestMetadata && Match != null) node.SetAttribute("match", this.Match.Code);
            // AllowEmpty is written as lower-case "true" or "false", and len is written even when
            // it is zero. The GUI indexes, by contrast, appear only when positive.
            if (includeRequestMetadata) node.SetAttribute("allowempty", AllowEmpty.ToString().ToLower());
            if (includeRequestMetadata && Type != null) node.SetAttribute("type", Type.Name);
            if (includeRequestMetadata && VR != null) node.SetAttribute("vr", VR.Code);
            if (includeRequestMetadata && !string.IsNullOrEmpty(VM)) node.SetAttribute("vm", VM);
            if (includeRequestMetadata) node.SetAttribute("len", Length.ToString());
            if (includeRequestMetadata && RequestGUIIndex > 0) node.SetAttribute("requestguiindex", RequestGUIIndex.ToString());
            if (includeRequestMetadata && ResponseGUIIndex > 0) node.SetAttribute("responseguiindex", ResponseGUIIndex.ToString());
            if (includeRequestMetadata && !string.IsNullOrEmpty(CidRef)) node.SetAttribute("cidref", CidRef);
            // A null or empty value produces an element with no text child.
            if (!string.IsNullOrEmpty(Value)) node.InnerText = Value;

            return node;
        }

        /// <summary>
        /// Attributes are handled before child nodes. Anything the handlers do not accept is always
        /// logged as a warning. It becomes a validation failure only when the matching Content flag
        /// is set and a validation object was passed.
        /// </summary>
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
        private bool LoadXmlElements(string name, XmlNode element, ACL.Data.IValidation validation)
        {
            if (element == null) return false;
            // Text and CDATA children both set Value, so when there are several, the last one read
            // wins. Comments are accepted and ignored. Any other child, including a nested
            // element, is reported as unknown.
            switch (name?.ToLower())
            {
                case "#cdata-section":
                    Value = element.InnerText;
                    return true;
                case "#text":
                    Value = element.InnerText;
                    return true;
                case "#comment":
                    return true;
                default:
                    return false;
            }
        }

        public override string ToString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append("<element ");
            builder.Append("tag=\"");
            builder.Append(this.Tag);
            builder.Append("\" ");
            builder.Append("name=\"");
            builder.Append(this.Name);
            builder.Append("\" ");
            // Whitespace-only values produce the self-closing form, for example <element tag="X"
            // name="Y" />.
            if (Value == null || Value.Trim().Length == 0)
                builder.Append("/>");
            else
            {
                builder.Append(">");
                builder.Append(Value);
                builder.Append("</element>");
            }
            return builder.ToString();
        }

    }
}
