/*
 * Common base for ISP responses that adds no attributes or elements of its own. It passes loading
 * straight to Response, catches and logs exceptions from attribute loading, and returns false for
 * a null element.
 */
using System;
using System.Xml;
using BRARETIA.IO.Log;
using ACL.Sys;
using ACL.Data;

namespace BRARETIA.IO.ISP
{
    public class ISPResponse : Response
    {
        public ISPResponse(Content content) : base(content)
        {

        }

        protected override bool LoadXmlAttributes(string name, string val, IValidation validation)
        {
            try
            {
                var name_ = name?.ToLower();
                // Keine eigenen Attribute mehr
                {
                    // An exception here is logged as critical, and the attribute is reported as
                    // not loaded.
                    return base.LoadXmlAttributes(name, val, validation);
                }
            }
            catch (System.Exception ex)
            {
                Log.Log.Critical("LoadXmlAttributes", ex);
            }
            return false;
        }

        protected override bool LoadXmlElements(string name, System.Xml.XmlNode element, IValidation validation)
        {
            if (element == null) return false;

            var name_ = name?.ToLower();
            {
                return base.LoadXmlElements(name, element, validation);
            }

        }
    }
}
