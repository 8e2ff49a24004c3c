using System.Drawing;
using System.Drawing.Drawing2D;

namespace BRARETIA.ImageMosaic
{
    /// <summary>
    /// The image work of the mosaic: source images are shrunk to one tile and measured by their
    /// average colour, the target image is cut into tiles of the same size, and each tile is
    /// replaced by the source image nearest in colour.
    /// </summary>
    public class ImageProcessing
    {
        /// <summary>Width and height of one tile in pixels.</summary>
        public int TileSize { set; get; } = 16;

        /// <summary>The image at path, scaled to one tile.</summary>
        public Bitmap Resize(string path)
        {
            using (Image source = Image.FromFile(path))
            {
                return Resize(source);
            }
        }

        private Bitmap Resize(Image source)
        {
            Bitmap bitmap = new Bitmap(TileSize, TileSize);
            using (Graphics g = Graphics.FromImage(bitmap))
            {
                g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                g.DrawImage(source, 0, 0, TileSize, TileSize);
            }
            return bitmap;
        }

        /// <summary>The average colour of the bitmap; null when there is no bitmap.</summary>
        public ImageInfo GetAverageColor(Bitmap bitmap, string path)
        {
            if (bitmap == null || bitmap.Width == 0 || bitmap.Height == 0)
                return null;
            return new ImageInfo { Path = path, AverageColor = AverageColor(bitmap, new Rectangle(0, 0, bitmap.Width, bitmap.Height)) };
        }

        /// <summary>
        /// The average colour of each tile of the target image, [column, row]; a rest narrower
        /// than a tile at the right or bottom edge is left out.
        /// </summary>
        public Color[,] CreateMap(Bitmap bitmap)
        {
            Color[,] map = new Color[bitmap.Width / TileSize, bitmap.Height / TileSize];
            for (int x = 0; x < map.GetLength(0); x++)
                for (int y = 0; y < map.GetLength(1); y++)
                    map[x, y] = AverageColor(bitmap, new Rectangle(x * TileSize, y * TileSize, TileSize, TileSize));
            return map;
        }

        /// <summary>
        /// Draws the mosaic: each tile of the map gets the source image whose average colour is
        /// nearest to the tile's colour.
        /// </summary>
        public Mosaic Render(Bitmap bitmap, Color[,] map, List<ImageInfo> imageInfos)
        {
            if (imageInfos == null || imageInfos.Count == 0)
                throw new ArgumentException("Keine Bilder für das Mosaik vorhanden.", nameof(imageInfos));

            Mosaic mosaic = new Mosaic { Tiles = new List<MosaicTile>() };
            Bitmap image = new Bitmap(map.GetLength(0) * TileSize, map.GetLength(1) * TileSize);
            Dictionary<string, Bitmap> tiles = new Dictionary<string, Bitmap>();
            try
            {
                using (Graphics g = Graphics.FromImage(image))
                {
                    for (int x = 0; x < map.GetLength(0); x++)
                    {
                        for (int y = 0; y < map.GetLength(1); y++)
                        {
                            ImageInfo nearest = imageInfos.OrderBy(i => Distance(i.AverageColor, map[x, y])).First();
                            if (!tiles.TryGetValue(nearest.Path, out Bitmap tile))
                                tiles[nearest.Path] = tile = Resize(nearest.Path);
                            g.DrawImage(tile, x * TileSize, y * TileSize, TileSize, TileSize);
                            mosaic.Tiles.Add(new MosaicTile { X = x * TileSize, Y = y * TileSize, Image = nearest.Path });
                        }
                    }
                }
            }
            finally
            {
                foreach (Bitmap tile in tiles.Values)
                    tile.Dispose();
            }
            mosaic.Image = image;
            return mosaic;
        }

        private static Color AverageColor(Bitmap bitmap, Rectangle area)
        {
            long r = 0, g = 0, b = 0;
            for (int x = area.Left; x < area.Right; x++)
            {
                for (int y = area.Top; y < area.Bottom; y++)
                {
                    Color pixel = bitmap.GetPixel(x, y);
                    r += pixel.R;
                    g += pixel.G;
                    b += pixel.B;
                }
            }
            long count = (long)area.Width * area.Height;
            return Color.FromArgb((int)(r / count), (int)(g / count), (int)(b / count));
        }

        private static int Distance(Color a, Color b)
        {
            int r = a.R - b.R, g = a.G - b.G, bl = a.B - b.B;
            return r * r + g * g + bl * bl;
        }
    }
}
