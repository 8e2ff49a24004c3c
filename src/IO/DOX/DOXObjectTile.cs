/*
 * A dated item on a DOXLevelTimebar whose horizontal position comes from where its date falls
 * between the timebar's MinDate and MaxDate.
 */
using System;
using System.Drawing;
using ACL.UI.Elements;

namespace BRARETIA.IO.DOX
{
    public class DOXObjectTile : ILocateable
    {
        public readonly DOXLevelTimebar Timebar;
        public readonly DateTime Date;
        public readonly object Object;

        Rectangle _LocationRect = Rectangle.Empty;

        public DOXObjectTile(DOXLevelTimebar timebar, DateTime date, object obj)
        {
            Timebar  = timebar;
            Date     = date;
            Object   = obj;
        }

        private long DeltaTicks(DateTime mindate, DateTime maxdate)
        { 
            long start = mindate.Ticks;
            long end   = maxdate.Ticks;
            return end - start;
        }

        #region ILocateable

        public LocateableFlags Flag => LocateableFlags.RectWidth | LocateableFlags.XY; 

        private int X
        {
            get
            {
                // Rectangle is a struct, so this is null only when Timebar is null.
                if (Timebar?.LocationRect == null) { return 0; }

                int totalWidth = Timebar.LocationRect.Width;
                if (totalWidth == 0) { return 0; }

                // Ticks per pixel; e.g. a timebar 300 pixels wide spanning three years puts a tile
                // dated at the start of the second year at about x = 100.
                decimal pixelratio = DeltaTicks(Timebar.MinDate, Timebar.MaxDate) / (decimal)totalWidth;
                if (pixelratio == 0) { return 0; }

                decimal x_0 = DeltaTicks(Timebar.MinDate, Date);

                int x = (int)(x_0 / pixelratio);
                return x;
            }
        }

        private int Height
        {
            get
            {
                return Timebar?.LocationRect.Height ?? 0;
            }
        }
        /// <summary>
        /// Only the width survives an assignment; X and Height are recomputed from the timebar on
        /// every read.
        /// </summary>
        public Rectangle LocationRect
        {
            get 
            {
                _LocationRect = new Rectangle(X, 0, _LocationRect.Width, Height);
                return _LocationRect; 
            }
            set 
            { 
                value = new Rectangle(X, value.Y, value.Width, Height);
                _LocationRect = value;
            }
        }
        public Point Scrollbase { get; set; }
        #endregion

    }
}
