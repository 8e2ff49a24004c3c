/*
 * Base response for WIA exchanges that adds no attributes or elements of its own and passes every
 * name on to Response. Attribute loading is wrapped so that an exception is logged as critical and
 * the name is reported as not loaded.
 */
using System;
using System.Xml;
using ACL.Data;

namespace BRARETIA.IO.WIA
{
    public class WIAResponse : Response
    {
        public WIAResponse(Content content)
            : base(content)
        {
        }

        protected override bool LoadXmlAttributes(string name, string val, IValidation validation)
        {
            try
            {
                switch (name?.ToLower())
                {
                }
                return base.LoadXmlAttributes(name, val, validation);
            }
            catch (Exception exception)
            {
                BRARETIA.IO.Log.Log.Critical("LoadXmlAttributes", exception);
            }
            return false;
        }

        /// <summary>
        /// Unlike attribute loading there is no exception handler here, so errors from the base
        /// element loader reach the caller.
        /// </summary>
        protected override bool LoadXmlElements(string name, XmlNode element, IValidation validation)
        {
            if (element == null) return false;

            switch (name?.ToLower())
            {
            }

            return base.LoadXmlElements(name, element, validation);
        }
    }
}
