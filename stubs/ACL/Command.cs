// Stand-in for the maker's UI host: a command of a UI element (typing, accept), with the text
// typed and a result that the handler sets.
namespace ACL.UI.Manager
{
    public class Command
    {
        public Element Element { get; set; }
        public string Text { get; set; }
        public object Result { get; set; }
    }
}
