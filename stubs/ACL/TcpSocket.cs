// Stand-in for the maker's socket layer, which counts the sockets it has open. This library
// opens none through it.
namespace ACL.Net
{
    public class TcpSocket
    {
        public static int OpenSockets { get; private set; }
    }
}
