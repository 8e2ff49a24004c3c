// Stand-in for the maker's UI host: the controller of a view, which long tasks report to.
namespace ACL.UI.Manager
{
    public interface IController
    {
    }
}
