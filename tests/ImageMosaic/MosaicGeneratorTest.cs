using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using NUnit.Framework;

namespace BRARETIA.ImageMosaic
{
    [TestFixture]
    public class MosaicGeneratorTest
    {
        /// <summary>
        /// A fresh temp folder for each test, deleted recursively in TearDown.
        /// </summary>
        string _Dir;

        [SetUp]
        public void SetUp()
        {
            _Dir = Path.Combine(Path.GetTempPath(), "mosaic-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(_Dir, "tiles", "sub"));
        }

        [TearDown]
        public void TearDown() => Directory.Delete(_Dir, true);

        /// <summary>
        /// Writes a JPEG split into vertical stripes of equal width, one for each colour. The
        /// format is always JPEG, whatever extension the name has.
        /// </summary>
        string Save(string name, int width, int height, params Color[] halves)
        {
            string path = Path.Combine(_Dir, name);
            using (var bitmap = new Bitmap(width, height))
            using (var g = Graphics.FromImage(bitmap))
            {
                for (int i = 0; i < halves.Length; i++)
                    using (var brush = new SolidBrush(halves[i]))
                        g.FillRectangle(brush, i * width / halves.Length, 0, width / halves.Length, height);
                bitmap.Save(path, ImageFormat.Jpeg);
            }
            return path;
        }

        [Test]
        public void Generate_TilesTakeTheNearestColour()
        {
            string red = Save("tiles/red.jpg", 40, 40, Color.Red);
            string blue = Save("tiles/sub/blue.jpg", 30, 50, Color.Blue);
            // Red content under a .png name: the tile assertions expect red.jpg everywhere, so
            // this file must never be taken as a tile.
            Save("tiles/green.png", 10, 10, Color.Red);
            string target = Save("target.jpg", 64, 40, Color.DarkRed, Color.Navy);

            Mosaic mosaic = new MosaicGenerator().Generate(target, Path.Combine(_Dir, "tiles"));
            // 64 / 16 = 4 columns, and 40 / 16 = 2 rows, so 32 high; that makes 4 × 2 = 8 tiles.
            Assert.AreEqual(new Size(64, 32), mosaic.Image.Size, "whole 16 pixel tiles");
            Assert.AreEqual(8, mosaic.Tiles.Count);
            Assert.IsTrue(mosaic.Tiles.Where(t => t.X < 32).All(t => t.Image == red));
            Assert.IsTrue(mosaic.Tiles.Where(t => t.X >= 32).All(t => t.Image == blue));
            // Pixel (56, 24) lies in the right half, where the blue tile was placed.
            Color right = ((Bitmap)mosaic.Image).GetPixel(56, 24);
            Assert.IsTrue(right.B > 200 && right.R < 50, right.ToString());
        }

        [Test]
        public void Generate_SkipsAnUnreadableJpg()
        {
            string red = Save("tiles/red.jpg", 40, 40, Color.Red);
            // A .jpg holding text; generation has to skip it instead of failing.
            File.WriteAllText(Path.Combine(_Dir, "tiles", "broken.jpg"), "no image");
            string target = Save("target.jpg", 32, 32, Color.Red);

            Mosaic mosaic = new MosaicGenerator().Generate(target, Path.Combine(_Dir, "tiles"));
            Assert.IsTrue(mosaic.Tiles.All(t => t.Image == red));
        }

        [Test]
        public void Generate_NoJpgsOrMissingFolder_Throws()
        {
            string target = Save("target.jpg", 32, 32, Color.Red);
            // The tiles folder exists but holds no .jpg, only an empty subfolder, which gives
            // ArgumentException; a missing folder gives DirectoryNotFoundException.
            Assert.Throws<ArgumentException>(() => new MosaicGenerator().Generate(target, Path.Combine(_Dir, "tiles")));
            Assert.Throws<DirectoryNotFoundException>(() => new MosaicGenerator().Generate(target, Path.Combine(_Dir, "none")));
        }
    }
}
