using ACL.Data;
using ACL.Sys;
namespace BRARETIA.IO.ISG
{
    /// <summary>
    /// Each example posts a complete XML request to a local server. The credentials and host are
    /// placeholders, and each example uses a different request id.
    /// </summary>
    public abstract class DataQueryExamples
    {
        /// <summary>
        /// The server the examples post to; a run points it at its own server.
        /// </summary>
        public static string Url { get; set; } = "http://localhost:12346";

        public static void Example1()
        {
            // The calling AE names the sender.
            var callingAE = "LaborXYZ"; // der Krankenhasname
            // The called AE is always "ISP". It is set by the caller.
            var calledAE = "ISP"; // immer ISP, wird im Aufrufer festgelegt
            var user = "admin";
            var pwd = "PASSWORD";

            // The IP or server name of the machine that runs IDS7. The port will probably need to
            // be changed.
            var url = Url; // Die IP bzw. der Servername auf dem das IDS7 läuft; der Port muss wahrscheinlich angepasst werden

            // The values are put into the attributes without XML escaping. A quote or "&" in them
            // would break the document.
            var referrer = $"<DDiXContent callingAE=\"{callingAE}\" calledAE=\"{calledAE}\" user=\"{user}\" pwd=\"{pwd}\">";

            // With no data element, the request has no level and no filter.
            var xml = @"<?xml version=""1.0"" encoding=""UTF-8""?>" + referrer + "  <request classname=\"ISPDataQuery\" id=\"1\">  </request></DDiXContent>";


            Content.PostXml(url + "?ispdataquery", xml);

        }

        public static void Example2()
        {
            var callingAE = "LaborXYZ"; // der Krankenhasname
            var calledAE = "ISP"; // immer ISP, wird im Aufrufer festgelegt
            var user = "admin";
            var pwd = "PASSWORD";

            var url = Url; // Die IP bzw. der Servername auf dem das IDS7 läuft; der Port muss wahrscheinlich angepasst werden

            var referrer = $"<DDiXContent callingAE=\"{callingAE}\" calledAE=\"{calledAE}\" user=\"{user}\" pwd=\"{pwd}\">";

            // The level is upper case; the server-side lookup ignores case. Empty elements such as
            // Geburtsdatum appear to name the fields wanted in the reply.
            var xml = @"<?xml version=""1.0"" encoding=""UTF-8""?>" + referrer + @"  <request classname=""ISPDataQuery"" id=""2"">    <data>      <qrlevel>PATIENT</qrlevel>      <ClinicID>1868858</ClinicID>      <ACLLastDate.Day/>      <Geburtsdatum/>      <AllProperties/>    </data>  </request></DDiXContent>";

            Content.PostXml(url + "?ispdataquery", xml);
        }



        public static void Example3()
        {
            var callingAE = "LaborXYZ"; // der Krankenhasname
            var calledAE = "ISP"; // immer ISP, wird im Aufrufer festgelegt
            var user = "admin";
            var pwd = "PASSWORD";

            var url = Url; // Die IP bzw. der Servername auf dem das IDS7 läuft; der Port muss wahrscheinlich angepasst werden

            var referrer = $"<DDiXContent callingAE=\"{callingAE}\" calledAE=\"{calledAE}\" user=\"{user}\" pwd=\"{pwd}\">";

            var xml = @"<?xml version=""1.0"" encoding=""UTF-8""?>" + referrer + @"  <request classname=""ISPDataQuery"" id=""3"">    <data>      <qrlevel>FALL</qrlevel>      <FallNr>E19/17</FallNr>      <Geburtsdatum/>      <AllProperties/>    </data>  </request></DDiXContent>";

            Content.PostXml(url + "?ispdataquery", xml);
        }


        public static void Example4()
        {
            var callingAE = "LaborXYZ"; // der Krankenhasname
            var calledAE = "ISP"; // immer ISP, wird im Aufrufer festgelegt
            var user = "admin";
            var pwd = "PASSWORD";

            var url = Url; // Die IP bzw. der Servername auf dem das IDS7 läuft; der Port muss wahrscheinlich angepasst werden

            var referrer = $"<DDiXContent callingAE=\"{callingAE}\" calledAE=\"{calledAE}\" user=\"{user}\" pwd=\"{pwd}\">";

            // "<ProbeNr >" with a space before ">" is still well-formed XML.
            var xml = @"<?xml version=""1.0"" encoding=""UTF-8""?>" + referrer + @"  <request classname=""ISPDataQuery"" id=""4"">     <data>      <qrlevel>PROBE</qrlevel>      <ProbeNr >E19/17-1</ProbeNr >      <Geburtsdatum/>      <AllProperties/>    </data>  </request></DDiXContent>";

            Content.PostXml(url + "?ispdataquery", xml);
        }


        public static void Example5()
        {
            var callingAE = "LaborXYZ"; // der Krankenhasname
            var calledAE = "ISP"; // immer ISP, wird im Aufrufer festgelegt
            var user = "admin";
            var pwd = "PASSWORD";

            var url = Url; // Die IP bzw. der Servername auf dem das IDS7 läuft; der Port muss wahrscheinlich angepasst werden

            var referrer = $"<DDiXContent callingAE=\"{callingAE}\" calledAE=\"{calledAE}\" user=\"{user}\" pwd=\"{pwd}\">";

            var xml = @"<?xml version=""1.0"" encoding=""UTF-8""?>" + referrer + @"  <request classname=""ISPDataQuery"" id=""5"">     <data>      <qrlevel>PRAEPARAT</qrlevel>      <PraeparatNr >E19/17-1A</PraeparatNr>      <Geburtsdatum/>      <AllProperties/>    </data>  </request></DDiXContent>";

            Content.PostXml(url + "?ispdataquery", xml);
        }

        public static void Example6()
        {
            var callingAE = "LaborXYZ"; // der Krankenhasname
            var calledAE = "ISP"; // immer ISP, wird im Aufrufer festgelegt
            var user = "admin";
            var pwd = "PASSWORD";

            var url = Url; // Die IP bzw. der Servername auf dem das IDS7 läuft; der Port muss wahrscheinlich angepasst werden

            var referrer = $"<DDiXContent callingAE=\"{callingAE}\" calledAE=\"{calledAE}\" user=\"{user}\" pwd=\"{pwd}\">";

            // The element name is "SCHNITTNr" in upper case. Whether the server matches it
            // regardless of case is decided there.
            var xml = @"<?xml version=""1.0"" encoding=""UTF-8""?>" + referrer + @"  <request classname=""ISPDataQuery"" id=""6"">     <data>      <qrlevel>SCHNITT</qrlevel>      <SCHNITTNr >E19/17-1A.1</SCHNITTNr>      <Geburtsdatum/>      <AllProperties/>    </data>  </request></DDiXContent>";

            Content.PostXml(url + "?ispdataquery", xml);
        }
    }
}
