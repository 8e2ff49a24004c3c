/*
 * Plain settable property bag describing one overlay; DOXImage.GetOverlayList sets only Rows.
 */
using System;

namespace BRARETIA.IO.DOX
{
    public class DOXOverlay
    {

        public uint Rows { get; set; }
        public uint Columns { get; set; }
        public string Planes { get; set; }
        public uint NumberOfFrames { get; set; }
        public string Description { get; set; }
        public string Type { get; set; }
        public string Subtype { get; set; }
        public uint OriginX { get; set; }
        public uint OriginY { get; set; }
        /// <summary>
        /// Defaults to 1; the other properties start at zero or null.
        /// </summary>
        public uint BitsAllocated { get; set; } = 1;
        public uint BitPosition { get; set; }
        public string Label { get; set; }
        public string Data { get; set; }
        public string Comments { get; set; }

    }
}
