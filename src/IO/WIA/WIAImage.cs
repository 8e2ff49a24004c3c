/*
 * Holds one scanned image, a device string and its raw bytes, attached to a WIA request or
 * response, and converts it to and from XML. The element is named "image" when verbose and "i"
 * otherwise. Bytes are written as lowercase hex text passed through CryptoAdapter.TextFlateEncode;
 * loading runs TextFlateDecode and then turns the hex back into bytes, falling back to an empty
 * array when the hex cannot be read. Unknown attributes and elements are handled as in WIAData:
 * logged, and reported to the validation only when Content's flags ask for it.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Xml;
using ACL.Data;
using ACL.Sys;
using WIAIOC = BRARETIA.IO.Content;

namespace BRARETIA.IO.WIA
{
    public class WIAImage
    {
        public Content Content
        { get { return (Request != null) ? Request?.Content : Response?.Content; } }

        public object Parent
        { get { return (Request != null) ? Request : Response; } }

        /// <summary>
        /// <para xml:lang="en">String that identifies the device to access. </para>
        /// </summary>
        public string Device { get; set; } = null;

        /// <summary>
        /// Starts as an empty array, and the loaders replace unreadable data with an empty array
        /// too, so only an outside assignment makes it null.
        /// </summary>
        public byte[] Bytes { get; set; } = new byte[0];

        /// <summary>
        /// constructor with a request
        /// </summary>
        /// <param name="request"></param>
        public WIAImage(WIARequest request)
        {
            Request = request;
        }

        /// <summary>
        /// constructor with a response
        /// </summary>
        /// <param name="response"></param>
        public WIAImage(WIAResponse response)
        {
            Response = response;
        }

        public Request Request { get; }

        public Response Response { get; }

        /// <summary>
        /// Writes two lowercase hex digits per byte, e.g. {0x0A, 0xFF} becomes "0aff"; null or
        /// empty input returns null rather than an empty string.
        /// </summary>
        internal static string BytesToHexString(byte[] bytes)
        {
            if ((bytes == null)
                || (!bytes.Any()))
                return null;

            StringBuilder builder = new StringBuilder();
            foreach (byte b in bytes)
                builder.Append(b.ToString("x2"));

            return builder.ToString();
        }

        /// <summary>
        /// Reverses BytesToHexString, e.g. "0aff" becomes {0x0A, 0xFF}; an empty string, an odd
        /// length such as "0af", or any pair that does not parse, such as "zz", gives null instead
        /// of a partial array.
        /// </summary>
        internal static byte[] HexStringToBytes(string hextext)
        {
            if (String.IsNullOrEmpty(hextext))
                return null;
            if ((hextext.Length % 2) != 0)
                return null;

            byte[] bytes = new byte[hextext.Length / 2];
            // The index steps by two characters, and i / 2 places each parsed pair at its byte
            // position.
            for (int i = 0; i < hextext.Length; i += 2)
            {
                string s = hextext.Substring(i, 2);
                byte b = 0;
                try
                {
                    b = byte.Parse(s, NumberStyles.HexNumber);
                }
                catch
                {
                    return null;
                }
                bytes[i / 2] = b;
            }

            return bytes;
        }

        public XmlNode GenXml(XmlPosDocument xmlDoc, bool verbose)
        {
            if (xmlDoc == null) return null;
            // WIAImageScanResponse accepts both names when loading, so either form reads back.
            string name = (verbose) ? "image" : "i";
            XmlPosElement xmlImage = (XmlPosElement)xmlDoc.CreateElement(name);

            GenXmlAttributes(xmlImage, verbose);
            GenXmlElements(xmlImage, verbose);

            return xmlImage;
        }

        private void GenXmlAttributes(XmlPosElement xmlImage, bool verbose)
        {
        }

        private void GenXmlElements(XmlPosElement xmlImage, bool verbose)
        {
            if (xmlImage == null) return;
            XmlPosDocument xmlDoc = (XmlPosDocument)xmlImage.OwnerDocument;
            if (xmlDoc == null) return;

            if (!String.IsNullOrEmpty(Device))
                WIAIOC.GenElement(xmlDoc, xmlImage, "device", Device);

            // Empty or null bytes produce no element, so reading such an image back leaves Bytes
            // at its empty default.
            if ((Bytes != null)
                && (Bytes.Length != 0))
            {
                // The hex text is compressed and encoded by TextFlateEncode; LoadXmlAttributes and
                // LoadXmlElements apply TextFlateDecode before parsing the hex.
                string s = ACL.Cryptography.CryptoAdapter.TextFlateEncode(BytesToHexString(Bytes));
                WIAIOC.GenElement(xmlDoc, xmlImage, "bytes", s);
            }
        }

        public void LoadXml(XmlNode node, IValidation validation)
        {
            if (node == null) return;

            #region laden der Attribute

            foreach (XmlAttribute attribut in node.Attributes)
            {
                if (!LoadXmlAttributes(attribut.Name, attribut.Value, validation))
                {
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
        /// Only the full names "device" and "bytes" are accepted, without the short aliases WIAData
        /// uses.
        /// </summary>
        private bool LoadXmlAttributes(string name, string val, IValidation validation)
        {
            try
            {
                switch (name?.ToLower())
                {
                    case ("device"):
                        Device = val;
                        return true;

                    case ("bytes"):
                        // A decode exception is caught below and reported as an unknown attribute,
                        // while hex that does not parse just leaves an empty array and counts as
                        // loaded.
                        string s0 = ACL.Cryptography.CryptoAdapter.TextFlateDecode(val);
                        Bytes = HexStringToBytes(s0) ?? new byte[0];
                        return true;
                }
            }
            catch (Exception exception)
            {
                BRARETIA.IO.Log.Log.Critical("LoadXmlAttributes", exception);
            }
            return false;
        }

        private bool LoadXmlElements(string name, XmlNode element, IValidation validation)
        {
            if (element == null) return false;

            switch (name?.ToLower())
            {
                case ("device"):
                    Device = element.InnerText;
                    return true;

                case ("bytes"):
                    // No handler here, so an exception from TextFlateDecode leaves LoadXml and
                    // reaches its caller.
                    string s0 = ACL.Cryptography.CryptoAdapter.TextFlateDecode(element.InnerText);
                    Bytes = HexStringToBytes(s0) ?? new byte[0];
                    return true;

                case ("#comment"):
                    return true;
            }

            return false;
        }
    }
}
