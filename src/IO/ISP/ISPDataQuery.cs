/*
 * Defines sample ISPDataQuery calls and the request/response pair for that class name. Each sample
 * sends a data block to the ispdataquery endpoint with a qrlevel of materialcode, seitencode,
 * topographiecode or procedureprototype, plus empty value, meaning and schema elements. When
 * ISPData loads such a block, qrlevel becomes QRLevel and the three empty elements become matches
 * with empty values. Those matches come back out as empty elements when a response is generated.
 * The response type has the same shape as the other ISP responses: base elements first, then the
 * data node, with data loading replacing the payload.
 */
using ACL.Data;
using ACL.Sys;
using System;
using System.Xml;

namespace BRARETIA.IO.ISP
{
    /// <summary>
    /// Static sample senders only; unlike BBQueryExamples they use a fixed local address, so
    /// changing BBQueryExamples.Url does not redirect them.
    /// </summary>
    public abstract class ISPDataQueryRequestExamples
    {
        /// <summary>
        /// Asks at the materialcode level; the three empty elements carry no text and, once loaded,
        /// become matches with empty values.
        /// </summary>
        public static void ExampleMaterialcode()
        {
            var CallingAE = "LaborXYZ";
            var CalledAE = "ISP";
            string user = "admin";
            string pwd = "password";
            string server = "http://localhost:12346";

            string request = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
                              "<DDiXContent callingAE=\"" + CallingAE + "\" calledAE=\"" + CalledAE + "\" user=\"" + user + "\" pwd=\"" + pwd + "\">" +
                                "  <request classname=\"ISPDataQuery\" id=\"1\">" +
                                    "    <data>" +
                                        "      <qrlevel>materialcode</qrlevel>" +
                                        "      <value/>" +
                                        "      <meaning/>" +
                                        "      <schema/>" +
                                    "    </data>" +
                                "  </request>" +
                              "</DDiXContent>";

            Content.PostXml(server + "?ispdataquery", request);
        }

        /// <summary>
        /// Identical to ExampleMaterialcode except for the qrlevel text; all four samples reuse
        /// request id 1.
        /// </summary>
        public static void ExampleSeitencode()
        {
            var CallingAE = "LaborXYZ";
            var CalledAE = "ISP";
            string user = "admin";
            string pwd = "password";
            string server = "http://localhost:12346";

            string request = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
                              "<DDiXContent callingAE=\"" + CallingAE + "\" calledAE=\"" + CalledAE + "\" user=\"" + user + "\" pwd=\"" + pwd + "\">" +
                                "  <request classname=\"ISPDataQuery\" id=\"1\">" +
                                    "    <data>" +
                                        "      <qrlevel>seitencode</qrlevel>" +
                                        "      <value/>" +
                                        "      <meaning/>" +
                                        "      <schema/>" +
                                    "    </data>" +
                                "  </request>" +
                              "</DDiXContent>";

            Content.PostXml(server + "?ispdataquery", request);
        }

        /// <summary>
        /// Topographiecode variant; only the qrlevel element differs from the other samples.
        /// </summary>
        public static void ExampleTopographiecode()
        {
            var CallingAE = "LaborXYZ";
            var CalledAE = "ISP";
            string user = "admin";
            string pwd = "password";
            string server = "http://localhost:12346";

            string request = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
                              "<DDiXContent callingAE=\"" + CallingAE + "\" calledAE=\"" + CalledAE + "\" user=\"" + user + "\" pwd=\"" + pwd + "\">" +
                                "  <request classname=\"ISPDataQuery\" id=\"1\">" +
                                    "    <data>" +
                                        "      <qrlevel>topographiecode</qrlevel>" +
                                        "      <value/>" +
                                        "      <meaning/>" +
                                        "      <schema/>" +
                                    "    </data>" +
                                "  </request>" +
                              "</DDiXContent>";

            Content.PostXml(server + "?ispdataquery", request);
        }

        /// <summary>
        /// Procedureprototype variant. ISPQRLevels.Get decides whether this text is recognised; if
        /// it is not, QRLevel stays null and a warning is logged.
        /// </summary>
        public static void ExampleProcedurePrototype()
        {
            var CallingAE = "LaborXYZ";
            var CalledAE = "ISP";
            string user = "admin";
            string pwd = "password";
            string server = "http://localhost:12346";

            string request = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
                              "<DDiXContent callingAE=\"" + CallingAE + "\" calledAE=\"" + CalledAE + "\" user=\"" + user + "\" pwd=\"" + pwd + "\">" +
                                "  <request classname=\"ISPDataQuery\" id=\"1\">" +
                                    "    <data>" +
                                        "      <qrlevel>procedureprototype</qrlevel>" +
                                        "      <value/>" +
                                        "      <meaning/>" +
                                        "      <schema/>" +
                                    "    </data>" +
                                "  </request>" +
                              "</DDiXContent>";

            Content.PostXml(server + "?ispdataquery", request);
        }
    }

    /// <summary>
    /// Carries only the class name; no payload is defined on this request type.
    /// </summary>
    public class ISPDataQueryRequest : ISPRequest
    {
        public ISPDataQueryRequest(Content content) : base(content)
        {
            ClassName = ClassNames.ISPDataQuery;
        }
    }

    public class ISPDataQueryResponse : ISPResponse
    {
        public ISPData Data { get; set; }

        public ISPDataQueryResponse(Content content) : base(content)
        {
            ClassName = ClassNames.ISPDataQuery;
            // The empty payload is bound to this response, so its Content resolves through the
            // response's Content.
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

            // Base elements are written before the data node, which fixes their order in the
            // output.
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

        /// <summary>
        /// Has no attributes of its own; base handling is wrapped so that an exception is logged
        /// and reported as false instead of propagating.
        /// </summary>
        protected override bool LoadXmlAttributes(string name, string val, IValidation validation)
        {
            try
            {
                switch (name?.ToLower())
                {
                    default:
                        break;
                }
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
                    // Loading replaces the payload; a second data element would drop the first
                    // one's matches and QR level.
                    Data = new ISPData(this);
                    Data.LoadXml(element, validation);
                    return true;

                default:
                    break;
            }
            // Unknown names fall through to ISPResponse, which decides whether they are accepted.
            return base.LoadXmlElements(name, element, validation);
        }
    }
}
