/*
 * Data holders: a Mosaic pairs an Image with tiles, each holding X, Y and an Image string.
 */
using System.Drawing;

namespace BRARETIA.ImageMosaic
{
    public class Mosaic
    {
        public Image Image { set; get; }
        public List<MosaicTile> Tiles { set; get; }

    }

    public class MosaicTile
    {
        public int X { set; get; }
        public int Y { set; get; }
        public string Image { set; get; }
    }

}
