// Stand-in for the maker's data layer: the unit of work of the host application. This library
// keeps no objects in it, so nothing is pending.
namespace ACL.Data
{
    public class Workspace
    {
        public static int ItemsToCommit { get; private set; }
    }
}
