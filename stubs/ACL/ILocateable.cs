// Stand-in for the maker's UI host: an element that the layout places by a rectangle.
using System;
using System.Drawing;

namespace ACL.UI.Elements
{
    [Flags]
    public enum LocateableFlags
    {
        None = 0,
        XY = 1,
        RectWidth = 2,
    }

    public interface ILocateable
    {
        LocateableFlags Flag { get; }
        Rectangle LocationRect { get; set; }
        Point Scrollbase { get; set; }
    }
}
