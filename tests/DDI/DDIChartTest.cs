/*
 * Checks the bar images that DDIDirectory and DDIStatistic draw, by sampling single pixels. Orange
 * marks a filled bar, so one point low in a bar and one higher up show how far the bar reaches.
 * The images are cached: the same instance comes back until an input changes. A statistic can also
 * switch which level image SLMLevelImage returns.
 */
using System;
using System.Drawing;
using NUnit.Framework;

namespace BRARETIA.IO.DDI
{
    [TestFixture]
    public class DDIChartTest
    {
        /// <summary>
        /// Colors are compared as ARGB ints because Color equality also compares the known-color
        /// name, so Color.Orange would not equal a pixel read back from a bitmap.
        /// </summary>
        static readonly int Orange = Color.Orange.ToArgb();

        /// <summary>
        /// GetImageClone hands out a copy, which this helper disposes after reading the one pixel.
        /// </summary>
        static int Pixel(ACL.Imaging.Image image, int x, int y)
        {
            using Bitmap bitmap = image.GetImageClone();
            return bitmap.GetPixel(x, y).ToArgb();
        }

        [Test]
        public void DirectoryImage_DrawsUsedBarAndRedrawsOnChange()
        {
            var directory = new DDIDirectory { Capacity = 1000, Used = 500, HighWater = 90, LowWater = 10 };
            ACL.Imaging.Image image = directory.DirectoryImage;
            Assert.AreEqual(200, image.GetImageClone().Width);
            // A second read returns the same instance, so the image is cached.
            Assert.AreSame(image, directory.DirectoryImage);
            // With Used 500 of Capacity 1000, the bar is orange at y 150 but not at y 60; once
            // Used is 900, it is orange at y 60 too.
            Assert.AreEqual(Orange, Pixel(image, 100, 150));
            Assert.AreNotEqual(Orange, Pixel(image, 100, 60));

            directory.Used = 900;
            // Changing Used discards the cached image, and the next read builds a new one.
            Assert.AreNotSame(image, directory.DirectoryImage);
            Assert.AreEqual(Orange, Pixel(directory.DirectoryImage, 100, 60));
        }

        [Test]
        public void SLMLevelImages_BarsPerTypeAndNoDataPicture()
        {
            var statistic = new DDIStatistic { StudyCount = 100, SizeCoded = 1000, SizeUncoded = 4000,
                MinStudyDate = new DateTime(2020, 1, 1), MaxStudyDate = new DateTime(2020, 4, 10) };
            statistic.AppendSLMLevel(new DDISLMLevel { Level = 1, StudyCount = 50, SizeCoded = 1000 });
            statistic.AppendSLMStatus(new DDISLMStatus { Status = DDISLMStatusStatus.Ready, StudyCount = 100,
                MinStudyDate = statistic.MinStudyDate, MaxStudyDate = statistic.MaxStudyDate });

            // level 1 sits 3 parts of 20 px right of the total bar (x 22..62): x 82..122
            Assert.AreEqual(Orange, Pixel(statistic.SLMLevelStudyCountImage, 100, 150));
            // Level 1 holds 50 of 100 studies, so its count bar stops below y 60. Its coded size
            // of 1000 of 1000 reaches y 60. With no uncoded size, the uncoded bar is not orange
            // even at y 150.
            Assert.AreNotEqual(Orange, Pixel(statistic.SLMLevelStudyCountImage, 100, 60));
            Assert.AreEqual(Orange, Pixel(statistic.SLMLevelSizeCodedImage, 100, 60));
            Assert.AreNotEqual(Orange, Pixel(statistic.SLMLevelSizeUncodedImage, 100, 150));

            // After one switch, SLMLevelImage is the uncoded-size image.
            statistic.SwitchSLMLevelImageType();
            Assert.AreSame(statistic.SLMLevelSizeUncodedImage, statistic.SLMLevelImage);
            // The status image is 400 px high, twice the 200 px width of the directory image.
            Assert.AreEqual(400, statistic.SLMStatusImage.GetImageClone().Height);

            var empty = new DDIStatistic();
            empty.AppendSLMLevel(new DDISLMLevel { Level = 1, StudyCount = 5 });
            // A statistic whose own StudyCount is 0 draws no orange at x 30, y 100, although its
            // one level has 5 studies.
            Assert.AreNotEqual(Orange, Pixel(empty.SLMLevelImage, 30, 100));
        }
    }
}
