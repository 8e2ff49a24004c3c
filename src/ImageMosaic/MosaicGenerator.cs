/*
 * Builds a Mosaic by measuring every .jpg under a source directory in parallel on the thread pool,
 * then rendering a target image from those measurements. Each file goes through
 * ImageProcessing.Resize and then GetAverageColor on its own work item, and non-null results are
 * gathered in a shared list under a lock. A CountdownEvent holds the caller until every work item
 * has finished, and only then do CreateMap and Render run on the target image.
 */
using System.Drawing;
using System.Threading;

namespace BRARETIA.ImageMosaic
{
    public class MosaicGenerator
    {
        public Mosaic Generate(string imageToMash, string srcImageDirectory)
        {
            ImageProcessing _imageProcessing = new ImageProcessing();
            List<ImageInfo> _imageInfos = new List<ImageInfo>();

            Mosaic mosaic = new Mosaic();
            DirectoryInfo directoryInfo = new DirectoryInfo(srcImageDirectory);
            using CountdownEvent pending = new CountdownEvent(1);
            foreach (FileInfo fileInfo in directoryInfo.GetFiles("*.jpg", SearchOption.AllDirectories).ToList())
            {
                pending.AddCount();
                ThreadPool.QueueUserWorkItem(delegate (object state)
                {
                    try
                    {
                        using Bitmap bitmap = _imageProcessing.Resize(fileInfo.FullName);
                        ImageInfo imageInfo = _imageProcessing.GetAverageColor(bitmap, fileInfo.FullName);
                        if (imageInfo != null)
                        {
                            lock (_imageInfos)
                            {
                                _imageInfos.Add(imageInfo);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        // A file that cannot be read or measured is skipped.
                    }
                    finally
                    {
                        // Signalling in finally counts down even when a file throws; otherwise
                        // Wait would never return.
                        pending.Signal();
                    }
                });
            }
            pending.Signal();
            pending.Wait();
            using (Bitmap bitmap2 = new Bitmap(imageToMash))
            {
                var map = _imageProcessing.CreateMap(bitmap2);
                mosaic = _imageProcessing.Render(bitmap2, map, _imageInfos);
            }
            return mosaic;
        }

    }
}
