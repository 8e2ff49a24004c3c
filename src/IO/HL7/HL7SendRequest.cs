/*
 * Adds one optional flag, Store, to the shared HL7 request and carries it through the request's
 * XML form. Generation writes the flag as an attribute only when it is true. Loading accepts it
 * either as an attribute or as a child element, matching the name case-insensitively, and passes
 * every other name to the base class.
 */
using ACL.Data;
using ACL.Sys;
using BRARETIA.IO.Log;
using System.Xml;

namespace BRARETIA.IO.HL7
{
    public class HL7SendRequest : HL7Request
    {
        #region Properties
        public bool Store { get; set; }
        #endregion

        #region Constructor
        public HL7SendRequest(Content content)
            : base(content)
        {
            this.ClassName = ClassNames.HL7Send;
        }
        #endregion

        #region Overrides
        protected override void GenXmlAttributes(XmlPosElement xmlRequest, bool verbose)
        {
            base.GenXmlAttributes(xmlRequest, verbose);

            // False is left out, so a reloaded request without the attribute keeps the default
            // false.
            if (Store)
                xmlRequest.SetAttribute("store", Store.ToString().ToLower());
        }

        protected override bool LoadXmlAttributes(string name, string val, IValidation validation)
        {
            try
            {
                // A null name falls through to the default branch and goes to the base loader.
                switch (name?.ToLower())
                {
                    case "store":
                        Store = BRARETIA.IO.Content.LoadBool(val);
                        return true;
                    default:
                        return base.LoadXmlAttributes(name, val, validation);
                }
            }
            catch (Exception e)
            {
                // Any exception from parsing or from the base loader is logged and reported as
                // false.
                Log.Log.Critical("LoadXmlAttributes", e);
            }
            return false;
        }

        protected override bool LoadXmlElements(string name, XmlNode element, IValidation validation)
        {
            // A missing element ends loading here, before the base class sees the name.
            if (element == null)
                return false;

            switch (name?.ToLower())
            {
                case "store":
                    Store = BRARETIA.IO.Content.LoadBool(element.InnerText);
                    return true;
                default:
                    return base.LoadXmlElements(name, element, validation);
            }
        }
        #endregion
    }
}
