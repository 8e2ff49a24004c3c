// Stand-in for the maker's application host. No host runs with this library: Instance is null
// and no error has been recorded.
using System;

namespace ACL.UI.Manager
{
    public class Application
    {
        public static Application Instance { get; private set; }

        public ACL.Net.Server WebServer { get; private set; }

        public static string LastErrorMessage { get; private set; }

        public static DateTime LastErrorDate { get; private set; }
    }
}
