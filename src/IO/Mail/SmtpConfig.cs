/*
 * Holds SMTP mail settings, converts them to and from XML, and offers a static reachability check
 * for the configured server. GenXml builds an "smtp" element and GenXmlElements writes one child
 * element per property. LoadXml walks a node's attributes and then its child elements, sending
 * each name through two parallel case-insensitive switch tables that accept several alias names
 * per property. Unknown names are logged as warnings and otherwise ignored. TestPing strips any
 * ":port" suffix from Server, sends one ping, and reports the outcome as a returned string and
 * through an optional validation and progress object.
 */
using System.Xml;
using ACL.Sys;
using ACL.Data;
using System;
using System.Linq;
using BRARETIA.IO.Log;
using System.Net.NetworkInformation;

namespace BRARETIA.IO.Mail
{
    /// <summary>
    /// Every property starts at its default (null strings, false, zero retries) until a setter or
    /// LoadXml assigns it.
    /// </summary>
    public class SmtpConfig()
    {
        /// <summary>
        /// May hold a port after a colon, e.g. "host:25"; TestPing pings only the part before the
        /// first colon.
        /// </summary>
        public string Server { get; set; }

        public string Username { get; set; }

        public string Password { get; set; }

        public bool EnableSsl { get; set; }

        public string From { get; set; }

        public int MaxSendingRetries { get; set; }

        public string FaxMask { get; set; }

        public string ReturnReceiptTo { get; set; }

        public string ProtocolFile { get; set; }

        public string DAVDirectory { get; set; }

        public string DAVUri { get; set; }

        public bool Autoverschluesselung { get; set; }

        /// <summary>
        /// The new element is created by xmlDoc but not appended to it, so the caller must insert
        /// the returned node itself.
        /// </summary>
        public XmlNode GenXml(XmlPosDocument xmlDoc)
        {
            XmlPosElement smtpNode = (XmlPosElement)xmlDoc.CreateElement("smtp");

            // The attribute pass writes nothing, so every value ends up as a child element.
            GenXmlAttributes(smtpNode);
            GenXmlElements(smtpNode);

            return smtpNode; 
        }

        /// <summary>
        /// Left empty, so generated XML uses only the element form even though LoadXml also reads
        /// attributes.
        /// </summary>
        private void GenXmlAttributes(XmlPosElement xmlSmtp)
        {
            
        }

        private void GenXmlElements(XmlPosElement xmlSmtp)
        {
            if (xmlSmtp == null) { return; }

            // The explicit cast throws if the owner is not an XmlPosDocument; the null check only
            // covers an element with no owner.
            XmlPosDocument xmlDoc = (XmlPosDocument) xmlSmtp.OwnerDocument;
            if (xmlDoc == null) { return; }

            // Each element name written here is also a case that LoadXmlElements accepts, so a
            // generated node loads back into the same properties.
            Content.GenElement(xmlDoc, xmlSmtp, "server",      Server                       );
            Content.GenElement(xmlDoc, xmlSmtp, "username",    Username                     );
            Content.GenElement(xmlDoc, xmlSmtp, "password",    Password                     );
            // Booleans are written lowercased, "true" or "false", and are read back through
            // Content.LoadBool.
            Content.GenElement(xmlDoc, xmlSmtp, "enablessl",   EnableSsl.ToString().ToLower());
            Content.GenElement(xmlDoc, xmlSmtp, "from",        From                         );
            Content.GenElement(xmlDoc, xmlSmtp, "returnreceiptto", ReturnReceiptTo          );
            Content.GenElement(xmlDoc, xmlSmtp, "maxsendingretries", MaxSendingRetries.ToString());
            Content.GenElement(xmlDoc, xmlSmtp, "faxmask",     FaxMask                      );
            Content.GenElement(xmlDoc, xmlSmtp, "autoverschluesselung", Autoverschluesselung.ToString().ToLower());
            Content.GenElement(xmlDoc, xmlSmtp, "protocol",    ProtocolFile                 );
            Content.GenElement(xmlDoc, xmlSmtp, "davdirectory",DAVDirectory                 );
            Content.GenElement(xmlDoc, xmlSmtp, "davuri",      DAVUri                       );
        }

        /// <summary>
        /// Creates a fresh Validation just to satisfy the overload; the caller never sees it.
        /// </summary>
        public void LoadXml(XmlNode xmlSmtp)
        {
            ACL.Data.IValidation validation = new ACL.Data.Validation();

            LoadXml(xmlSmtp, validation);
        }

        /// <summary>
        /// Properties the node does not name keep their current values. Attributes are applied
        /// before child elements, so for host="a" with a child server element "b", Server ends as
        /// "b". A later duplicate overwrites an earlier one.
        /// </summary>
        public void LoadXml(XmlNode node, 
                            IValidation validation)
        {
            if (node == null)
                return;

            foreach (XmlAttribute xmlAttribute in node.Attributes)
            {
                // A false return covers both an unmatched name and a value whose parsing threw, so
                // both appear as "unknown attribute".
                if (!LoadXmlAttributes(xmlAttribute.Name, xmlAttribute.Value, validation))
                    Log.Log.Warning(".loadxml() unknown attribute '" + xmlAttribute.Name + "'");
            }

            // Text nodes arrive named "#text", which no case matches, so they are logged as
            // unknown elements too.
            foreach (XmlNode xmlElement in node.ChildNodes)
            {
                if (!LoadXmlElements(xmlElement.Name, xmlElement, validation))
                    Log.Log.Warning(".loadxml() unknown element '" + xmlElement.Name + "'");
            }
        }

        /// <summary>
        /// The name is lowercased before matching, and a null name matches no case. If
        /// Content.LoadBool or LoadInt32 throws, the exception is logged as critical and false is
        /// returned. The property keeps its previous value because the assignment never runs.
        /// </summary>
        private bool LoadXmlAttributes(string name,
                                       string val,
                                       IValidation validation)
        {
            try
            {
                switch (name?.ToLower())
                {
                    case "server":
                    case "host":
                        {
                            Server = val;
                            return true;
                        }

                    case "user":
                    case "username":
                        {
                            Username = val;
                            return true;
                        }

                    case "password":
                    case "pwd":
                        {
                            Password = val;
                            return true;
                        }

                    case "ssl":
                    case "enablessl":
                        {
                            EnableSsl = Content.LoadBool(val);
                            return true;
                        }

                    // Four aliases lead to one property; for example retries="3" sets
                    // MaxSendingRetries to 3 through Content.LoadInt32.
                    case "retries":
                    case "sendingretries":
                    case "maxretries":
                    case "maxsendingretries":
                        {
                            MaxSendingRetries = Content.LoadInt32(val);
                            return true;
                        }

                    case "from":
                        {
                            From = val;
                            return true;
                        }

                    case "returnto":
                    case "returnreceiptto":
                    case "returnreceipt":
                        {
                            ReturnReceiptTo = val;
                            return true;
                        }

                    case "fax":
                    case "facsimile":
                    case "faxmask":
                    case "faxtomailmask":
                        {
                            FaxMask = val;
                            return true;
                        }

                    case "autoverschluesselung":
                    // Both the transliterated and the umlaut spelling are accepted.
                    case "autoverschlüsselung":
                        {
                            Autoverschluesselung = Content.LoadBool(val);
                            return true;
                        }

                    case "protocol":
                    case "protocolfile":
                        {
                            ProtocolFile = val;
                            return true;
                        }

                    // Six aliases all set DAVDirectory.
                    case "davdir":
                    case "webdavdir":
                    case "exportdir":
                    case "webdavdirectory":
                    case "exportdirectory":
                    case "davdirectory":
                        {
                            DAVDirectory = val;
                            return true;
                        }

                    case "davuri":
                    case "davweb":
                    case "webdavuri":
                    case "exporturi":
                    case "exportweb":
                        {
                            DAVUri = val;
                            return true;
                        }
                }
            }
            catch (Exception e)
            {
                Log.Log.Critical("LoadXmlAttributes", e);
            }

            return false;
        }

        /// <summary>
        /// Uses the same alias table as LoadXmlAttributes but reads InnerText, which joins all
        /// descendant text. This method has no try/catch, so a parse exception from LoadBool or
        /// LoadInt32 propagates out of LoadXml to its caller instead of being logged.
        /// </summary>
        private bool LoadXmlElements(string name,
                                     XmlNode element,
                                     IValidation validation)
        {
            if (element == null)
                return false;

            switch (name?.ToLower())
            {
                case "server":
                case "host":
                    {
                        Server = element.InnerText;
                        return true;
                    }

                case "user":
                case "username":
                    {
                        Username = element.InnerText;
                        return true;
                    }

                case "password":
                case "pwd":
                    {
                        Password = element.InnerText;
                        return true;
                    }

                case "ssl":
                case "enablessl":
                    {
                        EnableSsl = Content.LoadBool(element.InnerText);
                        return true;
                    }

                case "retries":
                case "sendingretries":
                case "maxretries":
                case "maxsendingretries":
                    {
                        MaxSendingRetries = Content.LoadInt32(element.InnerText);
                        return true;
                    }

                case "from":
                    {
                        From = element.InnerText;
                        return true;
                    }

                case "returnto":
                case "returnreceiptto":
                case "returnreceipt":
                    {
                        ReturnReceiptTo = element.InnerText;
                        return true;
                    }

                case "fax":
                case "facsimile":
                case "faxmask":
                case "faxtomailmask":
                    {
                        FaxMask = element.InnerText;
                        return true;
                    }

                case "autoverschluesselung":
                case "autoverschlüsselung":
                    {
                        Autoverschluesselung = Content.LoadBool(element.InnerText);
                        return true;
                    }

                case "protocol":
                case "protocolfile":
                    {
                        ProtocolFile = element.InnerText;
                        return true;
                    }

                case "davdir":
                case "webdavdir":
                case "exportdir":
                case "webdavdirectory":
                case "exportdirectory":
                case "davdirectory":
                    {
                        DAVDirectory = element.InnerText;
                        return true;
                    }

                case "davuri":
                case "davweb":
                case "webdavuri":
                case "exporturi":
                case "exportweb":
                    {
                        DAVUri = element.InnerText;
                        return true;
                    }

                // XML comments inside the node are accepted silently so that they are not reported
                // as unknown elements.
                case "#comment":
                        return true;
            }

            return false;
        }


        /// <summary>
        /// Returns a readable result line, or an error message when the ping fails or cannot run. A
        /// null config or empty Server returns early after reporting to validation. Progress moves
        /// through a length of 10 in single steps.
        /// </summary>
        public static string TestPing(SmtpConfig config, string title, ProgressInfo createInfo, IValidation validation)
        {
            // A throwaway progress object keeps the later progress calls from needing a
            // caller-supplied instance.
            if (createInfo == null) { createInfo = new ProgressInfo(0); }
            createInfo?.SetLength(10);
            createInfo?.Incriment(1);

            string ret = null;
            bool pingOk = false;

            if (config == null)
            {
                ret = $"Keine {title} Config vorhanden";
                validation?.Fail(config, $"Keine {title} Config vorhanden");
                return ret;
            }

            string host = config.Server;
            if (string.IsNullOrEmpty(host))
            {
                ret = $"Kein {title} Server vorhanden";
                validation?.Fail(config, $"Kein {title} Server vorhanden");
                return ret;
            }
            
            createInfo?.Incriment(1);

            // Only the first colon splits; for example "smtp.host:25" gives host1 "smtp.host",
            // while a host without a colon is used whole.
            int indPort = host.IndexOf(":");

            string host1 = null;
            if (indPort == -1)
            {
                host1 = host;
            }
            else
            {
                host1 = host.Substring(0, indPort);
            }

            createInfo?.Incriment(1);

            try
            {
                Ping ping = new Ping();

                // One attempt waits 1000 ms and sends a 32-byte zero-filled payload with default
                // options.
                const int timeout = 1000;
                var buffer = new byte[32];
                var pingOptions = new PingOptions();

                // Exceptions from Send, such as an unresolvable host, go to the catch below. A
                // reply with a non-success status does not throw.
                var pingReply = ping.Send(host1, timeout, buffer, pingOptions);

                // The text uses the full host, port included, followed by the replying address and
                // status, e.g. "smtp.host:25 [address]: TimedOut". A TimedOut status adds no
                // validation failure; it only leaves pingOk false.
                ret = $"{Tools.ObjString(host)} [{Tools.ObjString(pingReply.Address)}]: {Tools.ObjString(pingReply.Status)}";
                pingOk = pingReply.Status == IPStatus.Success;
            }
            catch (Exception e)
            {
                // The short message and the full exception text are recorded as two separate
                // failures.
                validation?.Fail(config, e.Message);
                validation?.Fail(config, e.ToString());
                ret = e.Message;
            }

            createInfo?.Incriment(1);

            // The success message depends on the validation state at this point and on the
            // ping status. It is skipped when no validation is passed in.
            if (validation != null && validation.Ok && pingOk)
                validation?.Info(config, $"Ping an {title} Server '{host}' war erfolgreich.");

            // The early returns for a missing config or server skip this, so a caller's progress
            // object is not marked ready on those paths.
            createInfo?.SetReady();

            return ret;
        }

    }
}
