/*
 * Represents one request entry of a content document and converts it to and from XML. Generation
 * writes a request element whose attributes come from the properties, optionally wrapped in a full
 * document whose XML declaration uses the owning Content's encoding. Loading walks the attributes
 * and child nodes of a request node and maps several short and long aliases onto the same
 * property. Unrecognised names or class name values are logged and, depending on static Content
 * flags, also reported to the validation object.
 */
using System;
using ACL.Data;
using ACL.Sys;

namespace BRARETIA.IO
{
    public class Request
    {
        /// <summary>
        /// Set only by the constructor; the owning content supplies the XML encoding when a
        /// standalone document is generated.
        /// </summary>
        public Content Content { get; }

        public ClassNames ClassName { get; set; }
        public uint Id { get; set; }

        public string ReceivingHost { get; set; }

        public uint ReceivingPort { get; set; }

        public bool Verbose { get; set; }

        public bool Relational { get; set; }

        public Request(Content content)
        {
            this.Content = content;
        }

        public string GenXml()
        {
            XmlPosDocument xmlDoc = new XmlPosDocument();

            // The declaration must be appended before the root element so that it leads the output
            // text.
            var xmlDeclaration = xmlDoc.CreateXmlDeclaration("1.0", Content.XmlEncoding.WebName, null);
            xmlDoc.AppendChild(xmlDeclaration);

            var xmlRequest = this.GenXml(xmlDoc);
            xmlDoc.AppendChild(xmlRequest);

            return xmlDoc.OuterXml;
        }

        public System.Xml.XmlNode GenXml(XmlPosDocument xmlDoc)
        {
            XmlPosElement xmlRequest = (XmlPosElement)xmlDoc.CreateElement("request");
            // Both hooks receive the request's own Verbose flag.
            this.GenXmlAttributes(xmlRequest, this.Verbose);
            this.GenXmlElements(xmlRequest, this.Verbose);
            return xmlRequest;
        }

        protected virtual void GenXmlAttributes(XmlPosElement xmlRequest, bool verbose)
        {
            if (xmlRequest == null)
            {
                return;
            }

            // The id is always written, even when zero; classname is written as the class name's
            // Code.
            xmlRequest.SetAttribute("id", this.Id.ToString());
            if (this.ClassName != null)
            {
                xmlRequest.SetAttribute("classname", this.ClassName.Code);
            }
            if (this.ReceivingHost != null)
            {
                xmlRequest.SetAttribute("remoteip", this.ReceivingHost);
            }

            // Port 0 counts as unset and is omitted, so loading the output back leaves the port at
            // its default of 0.
            if (this.ReceivingPort > 0)
            {
                xmlRequest.SetAttribute("remoteport", this.ReceivingPort.ToString());
            }

            // Verbose is always written as lowercase true or false, while relational is written
            // only when true.
            xmlRequest.SetAttribute("verbose", this.Verbose.ToString().ToLower());

            if (this.Relational)
            {
                xmlRequest.SetAttribute("relational", this.Relational.ToString().ToLower());
            }
        }

        /// <summary>
        /// Writes no child elements for a request, so all its data goes into attributes.
        /// </summary>
        protected virtual void GenXmlElements(XmlPosElement xmlRequest, bool verbose)
        {
            if (xmlRequest == null)
            {
                return;
            }
            XmlPosDocument xmlDoc = (XmlPosDocument)xmlRequest.OwnerDocument;
        }

        public void LoadXml(System.Xml.XmlNode node, IValidation validation)
        {
            if (node == null)
            {
                return;
            }

            // Attributes are handled before child nodes, so a child element with the same alias as
            // an attribute overwrites the attribute's value.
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

            for (int i = 0; i < node.ChildNodes.Count; i++)
            {
                System.Xml.XmlNode xmlElement = node.ChildNodes[i];
                // Each child node, including comments and text, goes to the element hook; rejected
                // names log a warning, and fail validation only when the element flag is set.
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
                // Names are lowercased, so matching ignores case and each group of aliases sets
                // one property.
                switch (name?.ToLower())
                {
                    case "cln":
                    case "classname":
                    case "cn":
                    case "cname":
                    case "class": {
                        var classname = ClassNames.Get(val);
                        // An unknown class name logs a warning, and fails validation only if the
                        // Content flag is set; ClassName is still assigned, becoming null, and the
                        // attribute counts as handled.
                        if (classname == null)
                        {
                            var message = $"{".loadxml() unknown attributevalue"} '{name}'='{val}'";
                            Log.Log.Warning(message);
                            if (Content.UnknownAttributeValueIsLoadError && validation != null)
                            {
                                validation.Fail(this, GetType().FullName + message + "'", "");
                            }
                        }
                        this.ClassName = classname;
                        return true;
                    }
                    // Id and port text are converted by Content.LoadUInt, which the element path
                    // shares.
                    case "id": this.Id = Content.LoadUInt(val); return true;
                    case "rip":
                    case "rhostname":
                    case "rhost":
                    case "remotehost":
                    case "remotehostname":
                    case "remoteip": {
                        // Host text is stored as given, without any check.
                        this.ReceivingHost = val;
                        return true;
                    }
                    case "rp":
                    case "rport":
                    case "remoteport": {
                        this.ReceivingPort = Content.LoadUInt(val);
                        return true;
                    }
                    case "v":
                    case "verbose": {
                        this.Verbose = Content.LoadBool(val);
                        return true;
                    }
                    case "rel":
                    case "relational": {
                        this.Relational = Content.LoadBool(val);
                        return true;
                    }
                    // The umlaute attribute is accepted and ignored.
                    case "umlaute": return true;
                }
            } catch (Exception ex)
            {
                // An exception from a value helper is logged, and the method falls through to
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

            // Mirrors the attribute aliases but reads each value from InnerText; there is no
            // try/catch here, so unlike the attribute path, exceptions from the value helpers
            // reach the caller.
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
                case "rip":
                case "rhostname":
                case "rhost":
                case "remotehost":
                case "remotehostname":
                case "remoteip": {
                    this.ReceivingHost = element.InnerText;
                    return true;
                }
                case "rp":
                case "rport":
                case "remoteport": {
                    this.ReceivingPort = Content.LoadUInt(element.InnerText);
                    return true;
                }
                case "v":
                case "verbose": {
                    this.Verbose = Content.LoadBool(element.InnerText);
                    return true;
                }
                case "rel":
                case "relational": {
                    this.Relational = Content.LoadBool(element.InnerText);
                    return true;
                }
                case "umlaute": return true;
                // Comment nodes are accepted silently, but text nodes are not listed and are
                // reported as unknown.
                case "#comment": return true;
            }
            return false;
        }

        public override string ToString()
        {
            return $"Request id='{this.Id.ToString()}' classname='{Tools.ObjString(this.ClassName)}'";
        }
    }
}
