// Stand-in for the maker's UI host: a table that a matrix view shows by row and column keys.
using System.Collections;

namespace ACL.UI.Manager
{
    public interface IMatrix
    {
        IList ColKeys { get; }
        IList RowKeys { get; }
        object this[object rowKey, object colKey] { get; }
    }
}
