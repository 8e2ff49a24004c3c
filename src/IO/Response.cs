/*
 * Represents one response entry of a content document and converts it to and from XML. Generation
 * writes a response element with id, class name, status, elapsed time and flag attributes, plus
 * error and warning child elements built through Content.GenElement. The element can optionally be
 * wrapped in a document whose declaration uses the owning Content's encoding. Loading maps many
 * attribute and element aliases onto the properties, resolving the class name and status against
 * their lookup sets and reading time as milliseconds. Unknown names or values are logged and,
 * depending on static Content flags, reported to validation.
 */
using System;

using ACL.Data;
using ACL.Sys;

namespace BRARETIA.IO
{
    public class Response
    {
        /// <summary>
        /// Fixed at construction; supplies the XML encoding for the standalone document.
        /// </summary>
        public Content Content { get; }

        public ClassNames ClassName { get; set; }
        public uint Id { get; set; }

        /// <summary>
        /// Starts as None, which generation treats as absent; loading also falls back to None, so a
        /// load does not leave Status null.
        /// </summary>
        public ResponseStatus Status { get; set; } = ResponseStatus.None;

        public bool Verbose { get; set; }

        public bool Relational { get; set; }

        /// <summary>
        /// Defaults to TimeSpan.Zero rather than MinValue, so an unset time is still written as
        /// time="0".
        /// </summary>
        public TimeSpan Time { get; set; }

        /// <summary>
        /// Error and warning text are written as child elements, not attributes, but loading
        /// accepts either form.
        /// </summary>
        public string Error { get; set; }
        public string Warning { get; set; }
        public Response(Content content)
        {
            this.Content = content;
        }

        public string GenXml()
        {
            XmlPosDocument xmlDoc = new XmlPosDocument();

            // The declaration is appended first so that it precedes the response element in the
            // output.
            var xmlDeclaration = xmlDoc.CreateXmlDeclaration("1.0", Content.XmlEncoding.WebName, null);
            xmlDoc.AppendChild(xmlDeclaration);

            var xmlRequest = this.GenXml(xmlDoc);
            xmlDoc.AppendChild(xmlRequest);

            return xmlDoc.OuterXml;
        }

        /// <summary>
        /// Virtual, so a subclass can change the whole element while GenXml() still adds the
        /// declaration around it.
        /// </summary>
        public virtual System.Xml.XmlNode GenXml(XmlPosDocument xmlDoc)
        {
            XmlPosElement xmlResponse = (XmlPosElement)xmlDoc.CreateElement("response");
            this.GenXmlAttributes(xmlResponse, this.Verbose);
            this.GenXmlElements(xmlResponse, this.Verbose);
            return xmlResponse;
        }

        protected virtual void GenXmlAttributes(XmlPosElement xmlResponse, bool verbose)
        {
            if (xmlResponse == null)
            {
                return;
            }

            xmlResponse.SetAttribute("id", this.Id.ToString());
            if (this.ClassName != null)
            {
                xmlResponse.SetAttribute("classname", this.ClassName.Code);
            }
            // Status is written as its lowercase code; for example, Pending becomes
            // status="pending", which Get resolves back regardless of case.
            if (this.Status != ResponseStatus.None && this.Status != null)
            {
                xmlResponse.SetAttribute("status", this.Status.Code.ToLower());
            }

            if (this.Time != TimeSpan.MinValue)
            {
                // Milliseconds are rounded to a whole number: 120.4 ms is written as 120, and
                // because Math.Round rounds midpoints to even, 120.5 also gives 120.
                xmlResponse.SetAttribute("time", Math.Round(this.Time.TotalMilliseconds).ToString());
            }

            // Unlike a request, a response writes verbose only when it is true.
            if (this.Verbose)
            {
                xmlResponse.SetAttribute("verbose", this.Verbose.ToString().ToLower());
            }

            if (this.Relational)
            {
                xmlResponse.SetAttribute("relational", this.Relational.ToString().ToLower());
            }
        }

        protected virtual void GenXmlElements(XmlPosElement xmlResponse, bool verbose)
        {
            if (xmlResponse == null)
            {
                return;
            }

            // The element must belong to a document, because the child elements are created from
            // that document.
            XmlPosDocument xmlDoc = (XmlPosDocument)xmlResponse.OwnerDocument;
            if (xmlDoc == null)
            {
                return;
            }

            // Error comes before warning in the generated children, and both are passed even when
            // null.
            Content.GenElement(xmlDoc, xmlResponse, "error", Error);
            Content.GenElement(xmlDoc, xmlResponse, "warning", Warning);
        }

        public void LoadXml(System.Xml.XmlNode node, IValidation validation)
        {
            if (node == null)
            {
                return;
            }

            // Attributes are loaded before child nodes, so a child element with the same alias
            // overwrites an attribute value.
            for (int i = 0; i < node.Attributes.Count; i++)
            {
                System.Xml.XmlAttribute xmlAttribute = node.Attributes[i];
                if (!this.LoadXmlAttributes(xmlAttribute.Name, xmlAttribute.Value, validation))
                {
                    var message = ".loadxml() unknown attribute '" + xmlAttribute.Name + "'";
                    Log.Log.Warning(message);
                    if (Content.UnknownAttributeIsLoadError && validation != null)
                    {
                        validation.Fail(this, GetType().FullName + message, "");
                    }
                }
            }

            // Every child node, including comments and text, goes through the element hook;
            // rejected ones log a warning, and fail validation only when the element flag is set.
            for (int i = 0; i < node.ChildNodes.Count; i++)
            {
                System.Xml.XmlNode xmlElement = node.ChildNodes[i];
                if (!this.LoadXmlElements(xmlElement.Name, xmlElement, validation))
                {
                    var message = ".loadxml() unknown element '" + xmlElement.Name + "'";
                    Log.Log.Warning(message);
                    if (Content.UnknownElementIsLoadError && validation != null)
                    {
                        validation.Fail(this, GetType().FullName + message, "");
                    }
                }
            }
        }

        protected virtual bool LoadXmlAttributes(string name, string val, IValidation validation)
        {
            try
            {
                // Lowercasing the name makes alias matching ignore case.
                switch (name?.ToLower())
                {
                    case "cln":
                    case "classname":
                    case "cn":
                    case "cname":
                    case "class": {
                        var classname = ClassNames.Get(val);
                        // An unknown class name logs a warning, and fails validation only when the
                        // attribute value flag is set; the attribute still counts as handled.
                        if (classname == null)
                        {
                            var message = $"{".loadxml() unknown attributevalue"} '{name}'='{val}'";
                            Log.Log.Warning(message);
                            if (Content.UnknownAttributeValueIsLoadError && validation != null)
                            {
                                validation.Fail(this, GetType().FullName + message + "'", "");
                            }
                        }
                        // ClassName is assigned even when unresolved, so an unknown value clears
                        // any earlier class name.
                        this.ClassName = classname;
                        return true;
                    }
                    case "id": this.Id = Content.LoadUInt(val); return true;
                    case "verbose":
                    case "v": {
                        this.Verbose = Content.LoadBool(val);
                        return true;
                    }
                    case "rel":
                    case "relational": {
                        this.Relational = Content.LoadBool(val);
                        return true;
                    }
                    case "st":
                    case "status":
                    case "s": {
                        // ResponseStatus.Get tries the code before the display name and ignores
                        // case; blank or unknown text gives null, which is reported and then
                        // replaced by None.
                        this.Status = ResponseStatus.Get(val);
                        if (this.Status == null)
                        {
                            var message = $"{".loadxml() unknown attributevalue"} '{name}'='{val}'";
                            Log.Log.Warning(message);
                            if (Content.UnknownAttributeValueIsLoadError && validation != null)
                            {
                                validation.Fail(this, GetType().FullName + message + "'", "");
                            }
                            this.Status = ResponseStatus.None;
                        }
                        return true;
                    }
                    case "time":
                    case "t": {
                        // Content.LoadMilliSeconds turns the attribute text into a TimeSpan; the
                        // test traces "120" to 120 ms.
                        this.Time = Content.LoadMilliSeconds(val);
                        return true;
                    }
                    case "err":
                    case "er":
                    case "error":
                    case "errors":
                    case "e": {
                        // Error and warning text are stored raw, with five aliases each.
                        this.Error = val;
                        return true;
                    }
                    case "war":
                    case "wr":
                    case "warning":
                    case "warnings":
                    case "w": {
                        this.Warning = val;
                        return true;
                    }
                    // umlaute is accepted and ignored.
                    case "umlaute": return true;
                }
            } catch (Exception ex)
            {
                // Any exception from a value helper is logged as critical and the method returns
                // false, so LoadXml also reports the attribute as unknown.
                BRARETIA.IO.Log.Log.Critical("LoadXmlAttributes", ex);
            }
            return false;
        }

        protected virtual bool LoadXmlElements(string name, System.Xml.XmlNode element, IValidation validation)
        {
            if (element == null)
            {
                return false;
            }

            // Uses the same aliases as the attribute hook, with values taken from InnerText; there
            // is no try/catch, so exceptions from the helpers propagate to LoadXml's caller.
            switch (name?.ToLower())
            {
                case "cln":
                case "classname":
                case "cn":
                case "cname":
                case "class": {
                    var classname = ClassNames.Get(element.InnerText);
                    if (classname == null)
                    {
                        var message = $"{".loadxml() unknown elementvalue"} '{name}'='{element.InnerText}'";
                        Log.Log.Warning(message);
                        if (Content.UnknownElementValueIsLoadError && validation != null)
                        {
                            validation.Fail(this, GetType().FullName + message, "");
                        }
                    }
                    this.ClassName = classname;
                    return true;
                }
                case "id": this.Id = Content.LoadUInt(element.InnerText); return true;
                case "verbose":
                case "v": {
                    this.Verbose = Content.LoadBool(element.InnerText);
                    return true;
                }
                case "rel":
                case "relational": {
                    this.Relational = Content.LoadBool(element.InnerText);
                    return true;
                }
                case "st":
                case "status":
                case "s": {
                    this.Status = ResponseStatus.Get(element.InnerText);
                    if (this.Status == null)
                    {
                        var message = $"{".loadxml() unknown elementvalue"} '{name}'='{element.InnerText}'";
                        Log.Log.Warning(message);
                        if (Content.UnknownElementValueIsLoadError && validation != null)
                        {
                            validation.Fail(this, GetType().FullName + message, "");
                        }
                        // An unresolved status element also falls back to None after it is
                        // reported.
                        this.Status = ResponseStatus.None;
                    }
                    return true;
                }
                case "time":
                case "t": {
                    this.Time = Content.LoadMilliSeconds(element.InnerText);
                    return true;
                }
                case "err":
                case "er":
                case "error":
                case "errors":
                case "e": {
                    this.Error = element.InnerText;
                    return true;
                }
                case "war":
                case "wr":
                case "warning":
                case "warnings":
                case "w": {
                    this.Warning = element.InnerText;
                    return true;
                }
                case "umlaute": return true;
                // Comment nodes are accepted, but text nodes are not listed and go back to LoadXml
                // as unknown.
                case "#comment": return true;
            }
            return false;
        }

        public override string ToString()
        {
            return $"Response id='{this.Id.ToString()}' classname='{Tools.ObjString(this.ClassName)}' status='{Tools.ObjString(this.Status)}'";
        }
    }
}
