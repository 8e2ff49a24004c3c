/*
 * A log task configured with a calling name, a called name and a called host, which it reads from
 * and writes to XML. Loading accepts several aliases for each setting, as an element or an
 * attribute, matched case-insensitively. GenXmlElements always writes the canonical names
 * callingae, calledae and calledhost, so loading and then saving normalises the names. Anything
 * unrecognised is passed on to LogTask.
 */
using System;
using System.Xml;
using ACL.Sys;

namespace BRARETIA.IO.Log
{
    public class SendToSyslog : LogTask
    {
        /// <summary>
        /// Fixed at true for every instance; the property has no setter.
        /// </summary>
        public override bool AllowFireAndForget
        {
            get => true;
        }

        /// <summary>
        /// Default kept when the configuration names no calling value.
        /// </summary>
        public string CallingAE { get; set; } = "CallingAE";

        public string CalledAE { get; set; } = "CalledAE";

        /// <summary>
        /// Has no default and stays null unless url, host or calledhost is loaded.
        /// </summary>
        public string CalledHost { get; set; }

        public SendToSyslog(Logger logger)
              : base(logger)
        {
            Name = "SendToSyslog";
        }

        protected override void GenXmlElements(XmlPosElement xmlLogTask)
        {
            // Base elements are written before the three settings, so they precede them in the
            // output.
            base.GenXmlElements(xmlLogTask);
            if (xmlLogTask == null)
            {
                return;
            }

            var xmlDoc = xmlLogTask.OwnerDocument as XmlPosDocument;
            if (xmlDoc == null)
            {
                return;
            }
            Content.GenElement(xmlDoc, xmlLogTask, "callingae", CallingAE);
            Content.GenElement(xmlDoc, xmlLogTask, "calledae", CalledAE);
            Content.GenElement(xmlDoc, xmlLogTask, "calledhost", CalledHost);
        }

        protected override bool LoadXmlElements(string name, XmlNode element)
        {
            if (element == null)
            {
                return false;
            }

            switch (name?.ToLower())
            {
                // 'calling' and 'callingae' are aliases for the same setting; if both appear, the
                // last one read wins.
                case "calling":
                case "callingae":
                    CallingAE = element.InnerText;
                    return true;

                case "called":
                case "calledae":
                    CalledAE = element.InnerText;
                    return true;

                // Three aliases all set CalledHost.
                case "url":
                case "host":
                case "calledhost":
                    CalledHost = element.InnerText;
                    return true;

                default:
                    break;
            }
            return base.LoadXmlElements(name, element);
        }

        /// <summary>
        /// Unknown names, and names whose handling throws, are offered to the base class as a
        /// fallback.
        /// </summary>
        protected override bool LoadXmlAttributes(string name, string val)
        {
            try
            {
                switch (name?.ToLower())
                {
                    case "calling":
                    case "callingae":
                        CallingAE = val;
                        return true;

                    case "called":
                    case "calledae":
                        CalledAE = val;
                        return true;

                    case "url":
                    case "host":
                    case "calledhost":
                        CalledHost = val;
                        return true;

                    default:
                        break;
                }
            }
            catch (Exception e)
            {
                Log.Critical("LoadXmlAttributes", e);
            }
            return base.LoadXmlAttributes(name, val);
        }

    }
}
