/*
 * Sample ISPDataUpdate calls plus the request and response pair for that class name. The first
 * sample sends an envelope with an empty request. The second sends a data block with a qrlevel and
 * three further fields, and ISPData stores each of those fields as a match keyed by its element
 * name. Both samples use a fixed local address rather than BBQueryExamples.Url. The response
 * mirrors the other ISP responses: base elements then data on output, with the payload rebuilt
 * from any data element on input.
 */
using ACL.Data;
using ACL.Sys;
using System;
using System.Xml;

namespace BRARETIA.IO.ISP
{
    /// <summary>
    /// Static-only container for the update samples; it is never instantiated.
    /// </summary>
    public abstract class RocheQueryExamples
    {
        /// <summary>
        /// Update request with no data element, the minimal envelope.
        /// </summary>
        public static void Example1()
        {
            var CallingAE = "LaborXYZ";
            var CalledAE = "ISP";
            string user = "admin";
            string pwd = "password";
            string server = "http://localhost:12346";

            string request = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
                              "<DDiXContent callingAE=\"" + CallingAE + "\" calledAE=\"" + CalledAE + "\" user=\"" + user + "\" pwd=\"" + pwd + "\">" +
                                "  <request classname=\"ISPDataUpdate\" id=\"1\">" +
                                "  </request>" +
                              "</DDiXContent>";

            Content.PostXml(server + "?rocheupdate", request);
        }

        /// <summary>
        /// The qrlevel text is resolved by ISPQRLevels.Get; the other three fields have no
        /// dedicated handling in ISPData and become plain matches.
        /// </summary>
        public static void Example2()
        {
            var CallingAE = "LaborXYZ";
            var CalledAE = "ISP";
            string user = "admin";
            string pwd = "password";
            string server = "http://localhost:12346";

            string request = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
                              "<DDiXContent callingAE=\"" + CallingAE + "\" calledAE=\"" + CalledAE + "\" user=\"" + user + "\" pwd=\"" + pwd + "\">" +
                                "  <request classname=\"ISPDataUpdate\" id=\"2\">" +
                                    "    <data>" +
                                        "      <qrlevel>Schnitt</qrlevel>" +
                                        "      <schnittnr>W11/18-1A.2</schnittnr>" +
                                        "      <rochedatum>20180130075332</rochedatum>" +
                                        "      <rochestatus>STAINING</rochestatus>" +
                                    "    </data>" +
                                "  </request>" +
                              "</DDiXContent>";

            Content.PostXml(server + "?ispdataupdate", request);
        }

    }

    /// <summary>
    /// Only sets ClassName; no payload is defined on the request in this code.
    /// </summary>
    public class ISPDataUpdateRequest : ISPRequest
    {
        public ISPDataUpdateRequest(Content content) : base(content)
        {
            ClassName = ClassNames.ISPDataUpdate;
        }
    }

    public class ISPDataUpdateResponse : ISPResponse
    {
        public ISPData Data { get; set; }

        public ISPDataUpdateResponse(Content content) : base(content)
        {
            ClassName = ClassNames.ISPDataUpdate;
            // Starts with an empty payload owned by this response, so a data node is generated
            // even if none was loaded.
            Data = new ISPData(this);
        }

        protected override void GenXmlElements(XmlPosElement xmlResponse, bool verbose)
        {
            if (xmlResponse == null)
            {
                return;
            }

            XmlPosDocument xmlDoc = xmlResponse.OwnerDocument as XmlPosDocument;
            if (xmlDoc == null)
            {
                return;
            }

            // Base elements precede the data node in the output.
            base.GenXmlElements(xmlResponse, verbose);

            // gen the node 'Data'
            if (Data != null)
            {
                var xmlData = Data.GenXml(xmlDoc, verbose);
                if (xmlData != null)
                {
                    xmlResponse.AppendChild(xmlData);
                }
            }
        }

        protected override bool LoadXmlAttributes(string name, string val, IValidation validation)
        {
            try
            {
                switch (name?.ToLower())
                {
                    default:
                        break;
                }
                // Attributes are left entirely to ISPResponse; a thrown exception is logged and
                // turned into false.
                return base.LoadXmlAttributes(name, val, validation);
            }
            catch (Exception e)
            {
                Log.Log.Critical("LoadXmlAttributes", e);
            }
            return false;
        }

        protected override bool LoadXmlElements(string name, XmlNode element, IValidation validation)
        {
            if (element == null)
            {
                return false;
            }

            switch (name?.ToLower())
            {
                case "data":
                    // A new payload per data element means only the last data element's fields
                    // survive.
                    Data = new ISPData(this);
                    Data.LoadXml(element, validation);
                    return true;

                default:
                    break;
            }
            // Other names are accepted or refused by ISPResponse.
            return base.LoadXmlElements(name, element, validation);
        }
    }

}
