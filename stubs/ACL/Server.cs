// Stand-in for the maker's embedded web server: its open sessions by id.
using System.Collections.Generic;
using ACL.UI.Manager;

namespace ACL.Net
{
    public class Server
    {
        public Dictionary<string, Session> SessionList { get; } = new Dictionary<string, Session>();
    }
}
