using System.Drawing;

namespace BRARETIA.ImageMosaic
{
    /// <summary>
    /// A source image of the mosaic: its path and its average colour.
    /// </summary>
    public class ImageInfo
    {
        public string Path { set; get; }
        public Color AverageColor { set; get; }
    }
}
