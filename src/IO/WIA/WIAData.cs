/*
 * Holds scanner settings, a device string and horizontal and vertical resolution, for a WIA
 * request or response and converts them to and from a "data" XML element. GenXml creates the
 * element and adds the device and each non-zero resolution as child elements through
 * Content.GenElement. LoadXml passes every attribute and child node to a loader that matches names
 * case-insensitively, accepting short aliases; names it does not accept are logged as warnings
 * and, only when Content's flags ask for it and a validation is given, reported as failures.
 * Content and Parent come from whichever of Request or Response the constructor set.
 */
using System;
using System.Xml;
using ACL.Sys;
using WIAIOC = BRARETIA.IO.Content;

namespace BRARETIA.IO.WIA
{
    public class WIAData
    {
        /// <summary>
        /// Uses the request's Content when a request is set, otherwise the response's; with neither
        /// set it is null.
        /// </summary>
        public Content Content
        { get { return (Request != null) ? Request?.Content : Response?.Content; } }

        public object Parent
        { get { return (Request != null) ?  Request : Response; } }

        /// <summary>
        /// <para xml:lang="en">String that identifies the device to access. </para>
        /// </summary>
        public string Device { get; set; } = null;

        /// <summary>
        /// <para xml:lang="en">Sets the horizontal and vertical resolution together; returns the horizontal resolution. </para>
        /// </summary>
        public uint Resolution
        {
            get { return HorizontalResolution; }
            // The setter writes both axes but the getter returns only the horizontal one, so after
            // HorizontalResolution is set alone Resolution no longer matches VerticalResolution.
            set
            {
                HorizontalResolution = value;
                VerticalResolution = value;
            }
        }

        /// <summary>
        /// <para xml:lang="en">Indicates the horizontal resolution the scanner will use to acquire data. This property is specified in units of dots per inch (DPI).</para>
        /// </summary>
        public uint HorizontalResolution { get; set; } = 100;

        /// <summary>
        /// <para xml:lang="en">Indicates the vertical resolution the scanner will use to acquire data. This property is specified in units of dots per inch (DPI).</para>
        /// </summary>
        public uint VerticalResolution { get; set; } = 100;

        /// <summary>
        /// constructor with request
        /// </summary>
        /// <param name="request">the corresponding request</param>
        public WIAData(WIARequest request)
        {
            Request = request;
        }

        /// <summary>
        /// constructor with response
        /// </summary>
        /// <param name="response">the corresponding response</param>
        public WIAData(WIAResponse response)
        {
            Response = response;
        }

        /// <summary>
        /// Request and Response are get-only and set by exactly one constructor each, so one of
        /// them always stays null.
        /// </summary>
        public Request Request { get; }

        public Response Response { get; }

        /// <summary>
        /// The element is named "data" whatever verbose says; without a document nothing is built
        /// and null is returned.
        /// </summary>
        public XmlNode GenXml(XmlPosDocument xmlDoc, bool verbose)
        {
            if (xmlDoc == null) return null;
            string name = "data";
            XmlPosElement xmlData = (XmlPosElement)xmlDoc.CreateElement(name);

            GenXmlAttributes(xmlData, verbose);
            GenXmlElements(xmlData, verbose);

            return xmlData;
        }

        /// <summary>
        /// Adds nothing, so every value is written as a child element rather than an attribute.
        /// </summary>
        private void GenXmlAttributes(XmlPosElement xmlData, bool verbose)
        {
        }

        private void GenXmlElements(XmlPosElement xmlData, bool verbose)
        {
            // Returns quietly on a null element or one without an owner document, leaving the
            // element empty.
            if (xmlData == null) return;
            XmlPosDocument xmlDoc = (XmlPosDocument)xmlData.OwnerDocument;
            if (xmlDoc == null) return;

            if (!String.IsNullOrEmpty(Device))
                WIAIOC.GenElement(xmlDoc, xmlData, "device", Device);

            // Resolutions are unsigned, so only 0 is skipped; the defaults of 100 are written
            // unless set to 0.
            if (HorizontalResolution > 0)
                WIAIOC.GenElement(xmlDoc, xmlData, "horizontalresolution", HorizontalResolution.ToString());

            if (VerticalResolution > 0)
                WIAIOC.GenElement(xmlDoc, xmlData, "verticalresolution", VerticalResolution.ToString());
        }

        /// <summary>
        /// Values not present in the XML keep their current ones, e.g. a node carrying only a
        /// device leaves both resolutions at 100; attributes are applied before child elements, so
        /// a child element overrides an attribute of the same meaning.
        /// </summary>
        public void LoadXml(XmlNode node, ACL.Data.IValidation validation)
        {
            if (node == null) return;

            #region laden der Attribute

            foreach (XmlAttribute attribut in node.Attributes)
            {
                if (!LoadXmlAttributes(attribut.Name, attribut.Value, validation))
                {
                    // For an attribute named foo the message is ".loadxml() unknown attribute
                    // 'foo'", and the validation failure prefixes it with the full type name.
                    string message = $"{".loadxml() unknown attribute"} '{attribut.Name}'";
                    BRARETIA.IO.Log.Log.Warning(message);
                    if (WIAIOC.UnknownAttributeIsLoadError && (validation != null))
                        validation.Fail(this, GetType().FullName + message, "");
                }
            }

            #endregion

            #region laden der Unterelemente

            foreach (XmlNode child in node.ChildNodes)
            {
                if (!LoadXmlElements(child.Name, child, validation))
                {
                    string message = $"{".loadxml() unknown element"} '{child.Name}'";
                    BRARETIA.IO.Log.Log.Warning(message);
                    if (WIAIOC.UnknownElementIsLoadError && (validation != null))
                        validation.Fail(this, GetType().FullName + message, "");
                }
            }

            #endregion

            return;
        }

        /// <summary>
        /// Returns true only for a recognised name; an exception from LoadUInt is logged as
        /// critical and yields false, so LoadXml then reports the value as an unknown attribute.
        /// </summary>
        private bool LoadXmlAttributes(string name, string val, ACL.Data.IValidation validation)
        {
            try
            {
                switch (name?.ToLower())
                {
                    case ("dev"):
                    case ("device"):
                        Device = val;
                        return true;

                    case ("r"):
                    case ("resolution"):
                        {
                            // "r" sets both axes, so r="300" followed by hr="600" leaves 600
                            // horizontal and 300 vertical, later attributes overwriting earlier
                            // ones.
                            uint resolution = WIAIOC.LoadUInt(val);
                            HorizontalResolution = resolution;
                            VerticalResolution = resolution;
                        }
                        return true;

                    case ("hr"):
                    case ("hresolution"):
                    case ("horizontalresolution"):
                        HorizontalResolution = WIAIOC.LoadUInt(val);
                        return true;

                    case ("vr"):
                    case ("vresolution"):
                    case ("verticalresolution"):
                        VerticalResolution = WIAIOC.LoadUInt(val);
                        return true;
                }
            }
            catch (Exception exception)
            {
                BRARETIA.IO.Log.Log.Critical("LoadXmlAttributes", exception);
            }
            return false;
        }

        /// <summary>
        /// Matches the same names as the attribute loader but reads InnerText and has no exception
        /// handler, so a value LoadUInt cannot read throws out of LoadXml to its caller.
        /// </summary>
        private bool LoadXmlElements(string name, XmlNode element, ACL.Data.IValidation validation)
        {
            if (element == null) return false;

            switch (name?.ToLower())
            {
                case ("dev"):
                case ("device"):
                    Device = element.InnerText;
                    return true;

                case ("r"):
                case ("resolution"):
                    {
                        uint resolution = WIAIOC.LoadUInt(element.InnerText);
                        HorizontalResolution = resolution;
                        VerticalResolution = resolution;
                    }
                    return true;

                case ("hr"):
                case ("hresolution"):
                case ("horizontalresolution"):
                    HorizontalResolution = WIAIOC.LoadUInt(element.InnerText);
                    return true;

                case ("vr"):
                case ("vresolution"):
                case ("verticalresolution"):
                    VerticalResolution = WIAIOC.LoadUInt(element.InnerText);
                    return true;

                // XML comments are accepted without effect, so they are not reported as unknown
                // elements.
                case ("#comment"):
                    return true;
            }

            return false;
        }
    }
}
