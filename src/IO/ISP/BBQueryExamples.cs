/*
 * Sample client calls that build DDiXContent request documents as plain strings and pass them,
 * together with the shared Url plus a query-string endpoint, to Content.PostXml. Every method
 * repeats the same envelope attributes (callingAE, calledAE, user, pwd). Each then adds a single
 * request element, whose classname names the handler type and whose id is a free request number,
 * and an optional data block of search fields. The text after '?' names the endpoint and matches
 * the classname written in lower case. Url is static, so setting it once redirects every example
 * in this class.
 */
namespace BRARETIA.IO.ISP
{
    /// <summary>
    /// Abstract so it is never instantiated; every member is static and is called on the type
    /// itself.
    /// </summary>
    public abstract class BBQueryExamples
    {
        /// <summary>
        /// The server the examples post to; a run points it at its own server.
        /// </summary>
        public static string Url { get; set; } = "http://localhost:12346";

        /// <summary>
        /// Sends an ISPBBIDQuery with no data element at all, the bare form of the query envelope.
        /// </summary>
        public static void Example1()
        {
            var CallingAE = "LaborXYZ";
            var CalledAE = "ISP";
            string user = "admin";
            string pwd = "password";
            string server = Url;

            // Values are concatenated without escaping, so none of them may contain a double
            // quote, '<' or '&', or the resulting XML would be malformed.
            string request = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
                              "<DDiXContent callingAE=\"" + CallingAE + "\" calledAE=\"" + CalledAE + "\" user=\"" + user + "\" pwd=\"" + pwd + "\">" +
                                "  <request classname=\"ISPBBIDQuery\" id=\"1\">" +
                                "  </request>" +
                              "</DDiXContent>";

            Content.PostXml(server + "?ispbbidquery", request);
        }

        /// <summary>
        /// Same query as Example1 but with a data block holding one bbid field; ISPData.LoadXml
        /// stores such a child element as a match keyed by its element name.
        /// </summary>
        public static void Example2()
        {
            var CallingAE = "LaborXYZ";
            var CalledAE = "ISP";
            string user = "admin";
            string pwd = "password";
            string server = Url;

            string request = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
                              "<DDiXContent callingAE=\"" + CallingAE + "\" calledAE=\"" + CalledAE + "\" user=\"" + user + "\" pwd=\"" + pwd + "\">" +
                                "  <request classname=\"ISPBBIDQuery\" id=\"2\">" +
                                    "    <data>" +
                                    "      <bbid>473IE45C</bbid>" +
                                    "    </data>" +
                                "  </request>" +
                              "</DDiXContent>";

            Content.PostXml(server + "?ispbbidquery", request);
        }

        /// <summary>
        /// Searches by the eingangsdatum field instead of bbid; the value is sent as plain text and
        /// nothing here parses or checks it.
        /// </summary>
        public static void Example3()
        {
            var CallingAE = "LaborXYZ";
            var CalledAE = "ISP";
            string user = "admin";
            string pwd = "password";
            string server = Url;

            string request = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
                              "<DDiXContent callingAE=\"" + CallingAE + "\" calledAE=\"" + CalledAE + "\" user=\"" + user + "\" pwd=\"" + pwd + "\">" +
                                "  <request classname=\"ISPBBIDQuery\" id=\"3\">" +
                                    "    <data>" +
                                    "      <eingangsdatum>28012017</eingangsdatum>" +
                                    "    </data>" +
                                "  </request>" +
                              "</DDiXContent>";

            Content.PostXml(server + "?ispbbidquery", request);
        }

        /// <summary>
        /// Switches both the classname and the endpoint to the case query; the two are kept in step
        /// so the query string and the classname name the same handler.
        /// </summary>
        public static void Example4()
        {
            var CallingAE = "LaborXYZ";
            var CalledAE = "ISP";
            string user = "admin";
            string pwd = "password";
            string server = Url;

            string request = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
                              "<DDiXContent callingAE=\"" + CallingAE + "\" calledAE=\"" + CalledAE + "\" user=\"" + user + "\" pwd=\"" + pwd + "\">" +
                                "  <request classname=\"ISPBBCaseQuery\" id=\"4\">" +
                                    "    <data>" +
                                    "      <bbid>473IE45C</bbid>" +
                                    "    </data>" +
                                "  </request>" +
                              "</DDiXContent>";

            Content.PostXml(server + "?ispbbcasequery", request);
        }

        /// <summary>
        /// Queries by barcode against the ID-card endpoint; the barcode text is placed verbatim
        /// inside the data block.
        /// </summary>
        public static void ExampleIDCard()
        {
            var CallingAE = "LaborXYZ";
            var CalledAE = "ISP";
            string user = "admin";
            string pwd = "password";
            string server = Url;

            string request = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>" +
                              "<DDiXContent callingAE=\"" + CallingAE + "\" calledAE=\"" + CalledAE + "\" user=\"" + user + "\" pwd=\"" + pwd + "\">" +
                                "  <request classname=\"ISPIDCardQuery\" id=\"2\">" +
                                    "    <data>" +
                                    "      <barcode>IDCARD-daea1924-ae37-4141-aec4-b2aac3548ad3$$</barcode>" +
                                    "    </data>" +
                                "  </request>" +
                              "</DDiXContent>";

            Content.PostXml(server + "?ispidcardquery", request);
        }

    }
}
