// Part of the Aspose.Words stand-in (Aspose.Words.Settings): the view options a document keeps.
namespace Aspose.Words.Settings
{
    public enum ViewType
    {
        None,
        Reading,
        PageLayout,
        Outline,
        Normal,
        Web
    }

    /// <summary>Kept with the document while it is open; the stand-in does not write them into the file.</summary>
    public class ViewOptions
    {
        public ViewType ViewType { get; set; } = ViewType.PageLayout;
        public int ZoomPercent { get; set; } = 100;
    }
}
