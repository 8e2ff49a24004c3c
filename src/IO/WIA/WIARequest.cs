/*
 * Request carrying one WIAData, with its class name set to the device-list value unless a subclass
 * overwrites it after this constructor runs. The data element is written after the base request
 * elements, and a "data" or "d" element loads into a fresh WIAData.
 */
using System;
using System.Xml;
using ACL.Data;

namespace BRARETIA.IO.WIA
{
    public class WIARequest : Request
    {
        public WIAData Data { get; private set; }

        public WIARequest(Content content)
            : base(content)
        {
            // Subclasses such as WIAImageScanRequest assign their own class name after this base
            // constructor returns, which is why theirs wins.
            ClassName = ClassNames.WIADeviceList;
            Data = new WIAData(this);
        }

        protected override void GenXmlElements(ACL.Sys.XmlPosElement xmlRequest, bool verbose)
        {
            if (xmlRequest == null) return;

            ACL.Sys.XmlPosDocument xmlDoc = (ACL.Sys.XmlPosDocument)xmlRequest.OwnerDocument;
            if (xmlDoc == null) return;

            base.GenXmlElements(xmlRequest, verbose);

            // Data is set in the constructor and has a private setter, so it stays non-null within
            // this class.
            if (Data != null)
            {
                XmlNode data = Data.GenXml(xmlDoc, verbose);
                if (data != null) xmlRequest.AppendChild(data);
            }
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

        protected override bool LoadXmlElements(string name, XmlNode element, IValidation validation)
        {
            if (element == null) return false;

            switch (name?.ToLower())
            {
                case ("d"):
                case ("data"):
                    // A fresh WIAData replaces the old one, so settings not present in the XML go
                    // back to their defaults (null device, resolution 100) instead of keeping
                    // earlier values.
                    Data = new WIAData(this);
                    Data.LoadXml(element, validation);
                    return true;
            }

            return base.LoadXmlElements(name, element, validation);
        }
    }
}
