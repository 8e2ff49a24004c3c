/*
 * Base for SOAP message types: each subclass writes its element through the abstract GenXml and
 * reads it back through the abstract LoadXmlAttributes and LoadXmlElements. GenXml() and
 * GenSoapXml() turn that element into complete XML text, the latter inside a soap:Envelope and
 * soap:Body. LoadSoapXml walks the other way, from a document through the envelope and body,
 * handing each body child to LoadXml. A static test routine posts one envelope over HTTPS and
 * prints the raw reply.
 */
using System;
using ACL.Sys;
using ACL.Data;
using System.Xml;

using System.Net;
using System.IO;

namespace BRARETIA.IO.Windream
{
    public abstract class WindreamObject
    {
        #region TESTCALL_getfoldercontents
        /// <summary>
        /// The service that <see cref="TESTCall"/> posts to; a run points it at its own service.
        /// </summary>
        public static string ServiceUrl { get; set; } = "https://203.0.113.10:444/windream7/Service.asmx";

        /// <summary>
        /// Sends one GetFolderContents request for the root path and writes the reply to the
        /// console; the ServicePointManager settings it changes apply to the whole process.
        /// </summary>
        public static void TESTCall()
        {
            ServicePointManager.ServerCertificateValidationCallback = RemoteCertificateValidationCallback;
            // Sends the body at once instead of first waiting for a 100-Continue reply.
            ServicePointManager.Expect100Continue = false;

            string serverurl=ServiceUrl;
            string action="http://vendor.example/2009/ws/windream/GetFolderContents";

            GetFolderContents oControlCall=new GetFolderContents();
            // The C# literal is a single backslash.
            oControlCall.WDPath="\\";

            ACL.Sys.XmlPosDocument xmlDoc=new ACL.Sys.XmlPosDocument();
            // Builds a separate document whose text is not used; the request body comes from the
            // next call, which fills xmlDoc.
            oControlCall.GenSoapXml();
            oControlCall.GenSoapXml(xmlDoc);

            HttpWebRequest webrequest=CreateWebRequest(serverurl,action);
            // The body must be written and its stream closed before the response is requested.
            InsertSoapEnvelopeIntoWebRequest(xmlDoc,webrequest);
            string s=webrequest.ToString();

            // Waiting on the handle blocks until the reply arrives, so the begin/end pair acts as
            // a synchronous call.
            IAsyncResult asyncResul=webrequest.BeginGetResponse(null,null);
            asyncResul.AsyncWaitHandle.WaitOne();

            // HttpWebRequest raises a WebException here for error status codes, before the try
            // block, so that case prints nothing.
            WebResponse webResponse = webrequest.EndGetResponse(asyncResul);
            try
            {
                string soapResult;
                using (StreamReader sr = new StreamReader(webResponse.GetResponseStream()))
                {
                    soapResult = sr.ReadToEnd();
                }
                Console.Write(soapResult);
            }
            finally
            {
                if (webResponse!=null)
                    webResponse.Dispose();
            }
            return;
        }
        #endregion

        /// <summary>
        /// Accepts the server certificate only when the default checks found no policy errors.
        /// </summary>
        private static bool RemoteCertificateValidationCallback(object sender,System.Security.Cryptography.X509Certificates.X509Certificate certificate,
            System.Security.Cryptography.X509Certificates.X509Chain chain,
            System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        }

        private static HttpWebRequest CreateWebRequest(string url, string action)
        {
            HttpWebRequest webRequest = (HttpWebRequest)System.Net.WebRequest.Create(url);
            // Each @"""" is one quote character, so an action A is sent as "A" including the
            // quotes.
            webRequest.Headers.Add("SOAPAction",@""""+action+@"""");
            webRequest.ContentType = "text/xml; charset=utf-8";
            webRequest.Method = "POST";
            // The connection is closed after this single exchange instead of being kept for reuse.
            webRequest.KeepAlive=false;
            return webRequest;
        }

        private static void InsertSoapEnvelopeIntoWebRequest(System.Xml.XmlDocument soapEnvelopeXml, HttpWebRequest webRequest)
        {
            using (Stream stream = webRequest.GetRequestStream())
            {
                soapEnvelopeXml.Save(stream);
            }
        }

        /// <summary>
        /// XML text for this message alone, with the subclass element as root and no SOAP envelope.
        /// </summary>
        public string GenXml() {
            ACL.Sys.XmlPosDocument xmlDoc=new ACL.Sys.XmlPosDocument();
            System.Xml.XmlDeclaration decl=xmlDoc.CreateXmlDeclaration("1.0",Content.XmlEncoding.WebName,null);
            xmlDoc.AppendChild(decl);
            XmlNode element=GenXml(xmlDoc);
            xmlDoc.AppendChild(element);
            return xmlDoc.OuterXml;
        }

        /// <summary>
        /// GenSoapXml(xmlDoc) already appends the envelope, so this AppendChild moves the same node
        /// to the same last position and the document keeps one root.
        /// </summary>
        public string GenSoapXml() {
            ACL.Sys.XmlPosDocument xmlDoc=new ACL.Sys.XmlPosDocument();
            System.Xml.XmlDeclaration decl=xmlDoc.CreateXmlDeclaration("1.0",Content.XmlEncoding.WebName,null);
            xmlDoc.AppendChild(decl);
            XmlNode element=GenSoapXml(xmlDoc);
            xmlDoc.AppendChild(element);
            return xmlDoc.OuterXml;
        }
        
        /// <summary>
        /// Appends the envelope to xmlDoc itself, so xmlDoc must not yet have a root element; the
        /// subclass element goes inside Body.
        /// </summary>
        public XmlNode GenSoapXml(ACL.Sys.XmlPosDocument xmlDoc) {
            System.Xml.XmlElement xmlEnvelope = xmlDoc.CreateElement("soap","Envelope","http://schemas.xmlsoap.org/soap/envelope/");
            xmlEnvelope.SetAttribute("xmlns:xsi","http://www.w3.org/2001/XMLSchema-instance");
            xmlEnvelope.SetAttribute("xmlns:xsd","http://www.w3.org/2001/XMLSchema");
            
             xmlDoc.AppendChild(xmlEnvelope);
             // Body takes its namespace from DocumentElement, which is the envelope only because
             // the append above comes first.
             System.Xml.XmlElement xmlBody = xmlDoc.CreateElement("soap","Body",xmlDoc.DocumentElement.NamespaceURI);
             xmlEnvelope.AppendChild(xmlBody);
             XmlNode xmlSoapXmlRequest=GenXml(xmlDoc);
             xmlBody.AppendChild(xmlSoapXmlRequest);
            
            return xmlEnvelope;
        }
        
        public abstract XmlNode GenXml(ACL.Sys.XmlPosDocument xmlDoc);
        
        /// <summary>
        /// Shared loading loop: a false return from either hook logs a warning and fails validation
        /// only when the matching Content flag is set, and loading continues.
        /// </summary>
        public void LoadXml(XmlNode node,IValidation validation) {
            if (node==null)
                return;
            
            foreach (XmlAttribute xmlAttribute in node.Attributes) {
                if (!LoadXmlAttributes(xmlAttribute.Name,xmlAttribute.Value,validation)) {
                    string message=".loadxml() unknown attribute '"+xmlAttribute.Name+"'";

                    Log.Log.Warning(message);
                    if (Content.UnknownAttributeIsLoadError) {
                        validation.Fail(this,GetType().FullName+message,"");
                    }
                }
            }
            foreach (XmlNode xmlChildNode in node.ChildNodes) {
                if (!LoadXmlElements(xmlChildNode.Name,xmlChildNode,validation)) {
                    string message=".loadxml() unknown element '"+xmlChildNode.Name+"'";

                    Log.Log.Warning(message);
                    if (Content.UnknownElementIsLoadError) {
                        validation.Fail(this,GetType().FullName+message,"");
                    }
                }
            }
        }

        /// <summary>
        /// Expects the parsed document node, whose children are the declaration and the envelope.
        /// </summary>
        public void LoadSoapXml(XmlNode node,IValidation validation) {
            if (node==null)
                return;
            
            // A document (the intended input: declaration and envelope are its children) has no attributes.
            if (node.Attributes!=null)
            foreach (XmlAttribute xmlAttribute in node.Attributes) {
                if (!LoadSoapXmlAttributes(xmlAttribute.Name,xmlAttribute.Value,validation)) {
                    string message=".loadxml() unknown attribute '"+xmlAttribute.Name+"'";

                    Log.Log.Warning(message);
                    if (Content.UnknownAttributeIsLoadError) {
                        validation.Fail(this,GetType().FullName+message,"");
                    }
                }
            }
            foreach (XmlNode xmlChildNode in node.ChildNodes) {
                if (!LoadSoapXmlElements(xmlChildNode.Name,xmlChildNode,validation)) {
                    string message=".loadxml() unknown element '"+xmlChildNode.Name+"'";

                    Log.Log.Warning(message);
                    if (Content.UnknownElementIsLoadError) {
                        validation.Fail(this,GetType().FullName+message,"");
                    }
                }
            }
        }

        private bool LoadSoapXmlAttributes(string name,string val,IValidation validation) {
            try {
                if (name.ToLower()=="xmlns")
                return true;
            }
            catch (Exception exp) {
                Log.Log.Critical("LoadXmlAttributes",exp);
            }
            return false;
        }

        /// <summary>
        /// Names are lowered but prefixes are kept, so an envelope or body is recognized only with
        /// the soap prefix or none; any other prefix is reported unknown.
        /// </summary>
        private bool LoadSoapXmlElements(string name,XmlNode element,IValidation validation) {
            string nameLowerCase=name.ToLower();

            switch(nameLowerCase) {

                // Matches the XML declaration, whose node name is xml; it has no children, so this
                // case only keeps it from being reported.
                case "xml":
                    foreach (XmlNode xmlChildNode in element.ChildNodes) {
                        if (!LoadSoapXmlElements(xmlChildNode.Name,xmlChildNode,validation)) {
                            string message=".loadxml() unknown subelement"+" '"+xmlChildNode.Name+"' in '"+element.Name+"'";
        	
                            Log.Log.Warning(message);
                            if (Content.UnknownElementIsLoadError) {
                              validation.Fail(this,GetType().FullName+message,"");
                            }
                        }
                    }
                    return true;

                case "soap:envelope":
                case "envelope":
                    foreach (XmlNode xmlChildNode in element.ChildNodes) {
                        if (!LoadSoapXmlElements(xmlChildNode.Name,xmlChildNode,validation)) {
                            string message=".loadxml() unknown subelement"+" '"+xmlChildNode.Name+"' in '"+element.Name+"'";
        	
                            Log.Log.Warning(message);
                            if (Content.UnknownElementIsLoadError) {
                              validation.Fail(this,GetType().FullName+message,"");
                            }
                        }
                    }
                    return true;

                case "soap:body":
                // Every body child is passed to LoadXml without checking its name, so all of them
                // load into this same object.
                case "body":
                    foreach (XmlNode xmlChildNode in element.ChildNodes) {
                      LoadXml(xmlChildNode,validation);
                    }
                    return true;

                case "#comment":
                    return true;
        
                default:
                    return false;
            }
        }

        /// <summary>
        /// Subclasses return true for names they handle; false makes LoadXml report the name as
        /// unknown.
        /// </summary>
        protected abstract bool LoadXmlAttributes(string name,string val,IValidation validation);
        protected abstract bool LoadXmlElements(string name,XmlNode element,IValidation validation);
    }
}
