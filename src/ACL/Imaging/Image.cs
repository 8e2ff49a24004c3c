using System;
using System.Drawing;

namespace ACL.Imaging
{
    /// <summary>
    /// A picture held as a System.Drawing image, with a flag that says whether it is to be
    /// stored as JPEG (else PNG).
    /// </summary>
    public class Image : IDisposable
    {
        private System.Drawing.Image _Image;

        public bool IsJPG { get; set; }

        public Image(System.Drawing.Image image)
        {
            _Image = image;
        }

        /// <summary>A copy of the picture that the caller owns and disposes.</summary>
        public Bitmap GetImageClone()
        {
            return _Image == null ? null : new Bitmap(_Image);
        }

        public void Dispose()
        {
            _Image?.Dispose();
            _Image = null;
        }
    }
}
