// Stand-in for the maker's UI host: the user session of the current thread. No UI runs with
// this library, so Current is null and callers log without session context.
using System;

namespace ACL.UI.Manager
{
    public class Session
    {
        /// <summary>The session of the current thread; null, as no UI host runs.</summary>
        public static Session Current => null;

        public string Id { get; set; }
        public string Hash { get; set; }
        public string UserName { get; set; }
        public object Mode { get; set; }
        public object MachineName { get; set; }
        public object RemoteIP { get; set; }
        public object UserAgent { get; set; }
        public DateTime CreationTime { get; set; } = DateTime.Now;
        public DateTime LastInteractionTime { get; set; } = DateTime.Now;
        public DateTime SessionExpires { get; set; }
        public DateTime LinkExpires { get; set; }
        public string RequestInfo { get; set; } = string.Empty;
        public ClientEnvironment ClientEnvironment { get; set; }
        public FocusManager FocusManager { get; set; }

        public override string ToString() => $"{Id} {UserName}";
    }

    /// <summary>The client machine of a session.</summary>
    public class ClientEnvironment
    {
        public object MachineId { get; set; }
        public object MachineName { get; set; }
        public object OSVersionString { get; set; }
        public object Platform { get; set; }
        public object UserDomainName { get; set; }
        public object UserName { get; set; }
    }

    /// <summary>The focused element and view of a session.</summary>
    public class FocusManager
    {
        public Element Element { get; set; }
        public View View { get; set; }
    }

    public class Element
    {
        public string ID { get; set; }
        public string PathName { get; set; }
        public string ErrorLocation { get; set; }
    }

    public class View
    {
        public IController Controller { get; set; }
    }
}
