/*
 * A response carrying a retrieved report as raw bytes plus the name to save it under. For XML the
 * bytes become a lowercase hex string, which is compressed with CryptoAdapter's flate text
 * encoding and written with the save name inside a data element. Loading reverses this,
 * flate-decoding the text and parsing the hex back into bytes. Both directions go through the two
 * hex helpers here.
 */
using ACL.Data;
using ACL.Cryptography;
using ACL.Sys;
using System.Xml;
using System.Text;
using System.Linq;
using System.Globalization;

namespace BRARETIA.IO.ISP
{
    public class ISPReportRetrieveResponse : ISPResponse
    {
        public string SaveName { get; set; }
        /// <summary>
        /// Starts empty rather than null, so a new response generates an empty data element.
        /// </summary>
        public byte[] Bytes { get; set; } = new byte[0];

        public ISPReportRetrieveResponse(Content content) : base(content)
        {
            ClassName = ClassNames.ISPReportRetrieve;
        }

        /// <summary>
        /// Two lowercase digits per byte, e.g. {10, 255} becomes "0aff"; null or empty input yields
        /// null, not an empty string.
        /// </summary>
        internal static string BytesToHexString(byte[] bytes)
        {
            if (bytes == null || !bytes.Any())
            {
                return null;
            }
            StringBuilder sb = new StringBuilder();
            foreach (var item in bytes)
            {
                sb.Append(item.ToString("x2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Inverse of BytesToHexString: "0aff" becomes {10, 255}. Returns null for null, empty or
        /// odd-length text, and as soon as any pair fails to parse.
        /// </summary>
        internal static byte[] HexStringToBytes(string hextext)
        {
            if (string.IsNullOrEmpty(hextext)) { return null; }
            if (hextext.Length % 2 != 0) { return null; }
            byte[] arrBytes = new byte[hextext.Length / 2];
            for (int i = 0; i < hextext.Length; i += 2)
            {
                var txt = hextext.Substring(i, 2);
                byte b = 0;
                try
                {
                    b = byte.Parse(txt, NumberStyles.HexNumber);
                }
                catch
                {
                    return null;
                }
                arrBytes[i / 2] = (byte)b;
            }

            return arrBytes;
        }

        protected override void GenXmlElements(XmlPosElement xmlRequest, bool verbose)
        {
            if (xmlRequest == null) return;
            var xmlPosDocument = (XmlPosDocument)xmlRequest.OwnerDocument;
            if (xmlPosDocument == null) return;

            base.GenXmlElements(xmlRequest, verbose);

            XmlPosElement xmlPosData = (XmlPosElement)xmlPosDocument.CreateElement("data");

            xmlRequest.AppendChild(xmlPosData);

            // bytes and savename are written only when there is content; the data element itself
            // is added either way.
            if ((Bytes?.Length ?? 0) > 0)
            {
                var flateEncoded = CryptoAdapter.TextFlateEncode(BytesToHexString(Bytes));
                Content.GenElement(xmlPosDocument, xmlPosData, "bytes", flateEncoded);
                Content.GenElement(xmlPosDocument, xmlPosData, "savename", SaveName);
            }
        }

        protected override bool LoadXmlElements(string name, System.Xml.XmlNode element, IValidation validation)
        {
            if (element == null) return false;

            var name_ = name?.ToLower();

            switch (name_)
            {
                case "data":
                    // Children are dispatched back through this method, so bytes and savename are
                    // found inside data; children the base also rejects are logged as unknown.
                    foreach (System.Xml.XmlNode x in element.ChildNodes)
                    {
                        if (!LoadXmlElements(x.Name, x, validation))
                        {
                            var msg = $"{".loadxml() unknown subelement"} '{x.Name}' in '{element.Name}'";
                            Log.Log.Warning(msg);
                            if (Content.UnknownElementIsLoadError && validation != null) { validation.Fail(this, this.GetType().FullName + msg); }
                        }
                    }
                    break;
                case "bytes":
                    // If the decoded text is not valid hex, Bytes becomes null rather than empty.
                    var flateEncoded = ACL.Cryptography.CryptoAdapter.TextFlateDecode(element.InnerText);
                    Bytes = HexStringToBytes(flateEncoded);
                    return true;
                case "savename":
                    SaveName = element.InnerText;
                    return true;
                default:
                    {
                        return base.LoadXmlElements(name, element, validation);
                    }
            }
            return true;
        }
    }
}
