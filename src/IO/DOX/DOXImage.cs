/*
 * Wraps an image-level DOXLevel and turns its raw element values into typed values. The file-name
 * element is parsed into a path and an optional frame number, and the window width, center and
 * explanation elements into lists. Each parse is cached against the last raw string and redone
 * only when that string changes, so callers read through the public properties rather than the
 * private fields. Overlays are found once by probing sixteen tag groups. Two placeholder
 * thumbnails are drawn once in the static constructor and shared by every instance that has no
 * thumbnail of its own.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using ACL.Data;
using ACL.Imaging;
using ACL.Imaging.Filter;


namespace BRARETIA.IO.DOX
{
    public class DOXImage : DOXLevel
    {
        /// <summary>
        /// Both constructors differ only in the parent type passed to the base, and both set
        /// QRLevel to DOXQRLevels.Image.
        /// </summary>
        internal DOXImage(Primitive parent)
           : base(parent)
        {
            this.QRLevel = DOXQRLevels.Image;
        }
        internal DOXImage(DOXLevel parent)
            : base(parent)
        {
            this.QRLevel = DOXQRLevels.Image;
        }

        /// <summary>
        /// Edge length in pixels of the placeholders; the static constructor reads it once, so
        /// later changes do not resize DefaultThumbnail or DefaultPDFThumbnail.
        /// </summary>
        public static int ThumbnailSize = 100;
        public static readonly ACL.Imaging.Image DefaultThumbnail = null;
        public static readonly ACL.Imaging.Image DefaultPDFThumbnail = null;

        /// <summary>
        /// Draws a white square crossed corner to corner with a centered label: dark gray lines
        /// with black "No Image" for the default, dark red with "PDF" for the PDF variant. The font
        /// size is ThumbnailSize / 10 in integer arithmetic, so 100 gives a 10-point bold font.
        /// </summary>
        static DOXImage()
        {
            if (DefaultThumbnail == null)
            {
                lock (typeof(DOXImage))
                {
                    if (DefaultThumbnail == null)
                    {
                        Bitmap bmp = new Bitmap(ThumbnailSize, ThumbnailSize);
                        {
                            using (Graphics g = Graphics.FromImage(bmp))
                            {
                                //Hintergrundfarbe weiß
                                g.Clear(Color.White);

                                //darstellen des Kreuzes im Bild
                                g.DrawLine(Pens.DarkGray, 0, 0, ThumbnailSize, ThumbnailSize);
                                g.DrawLine(Pens.DarkGray, 0, ThumbnailSize, ThumbnailSize, 0);

                                //Schriftzug "No Image"
                                string text = "No Image";

                                //Berechne die Schriftgröße des Textes
                                using (Font font = new Font("Arial", ThumbnailSize / 10, FontStyle.Bold))
                                {
                                    // The label is measured so it can be centered; with
                                    // ThumbnailSize 100 and a measured width of 60, x = (100 - 60)
                                    // / 2 = 20.
                                    SizeF text_size = g.MeasureString(text, font);
                                    float w = text_size.Width;
                                    float h = text_size.Height;

                                    //Berechne die Position des Textes in der Mitte des Bildes
                                    float x = (ThumbnailSize - w) / 2;
                                    // The white rectangle painted at this spot blanks out the
                                    // crossing lines behind the label so the text stays readable.
                                    float y = (ThumbnailSize - h) / 2;

                                    //erstelle einen Hintergrund in der Form des Textes
                                    g.FillRectangle(Brushes.White, x, y, w, h);

                                    //schreibe den Text auf die Grafik
                                    g.DrawString(text, font, Brushes.Black, x, y);

                                    //stimme Grafik ab und lege Text auf das Bild
                                    g.Flush();
                                }
                            }
                            DefaultThumbnail = new ACL.Imaging.Image(bmp);
                        }
                    }
                }
            }

            // Same steps as above, with dark red lines and text so a PDF placeholder looks
            // different from the missing-image one.
            if (DefaultPDFThumbnail == null)
            {
                lock (typeof(DOXImage))
                {
                    if (DefaultPDFThumbnail == null)
                    {
                        Bitmap bmp = new Bitmap(ThumbnailSize, ThumbnailSize);
                        {
                            using (Graphics g = Graphics.FromImage(bmp))
                            {
                                //Hintergrundfarbe weiß
                                g.Clear(Color.White);

                                //darstellen des Kreuzes im Bild
                                g.DrawLine(Pens.DarkRed, 0, 0, ThumbnailSize, ThumbnailSize);
                                g.DrawLine(Pens.DarkRed, 0, ThumbnailSize, ThumbnailSize, 0);

                                //Schriftzug "PDF"
                                string text = "PDF";

                                //Berechne die Schriftgröße des Textes
                                using (Font font = new Font("Arial", ThumbnailSize / 10, FontStyle.Bold))
                                {
                                    SizeF text_size = g.MeasureString(text, font);
                                    float w = text_size.Width;
                                    float h = text_size.Height;

                                    //Berechne die Position des Textes in der Mitte des Bildes
                                    float x = (ThumbnailSize - w) / 2;
                                    float y = (ThumbnailSize - h) / 2;

                                    //erstelle einen Hintergrund in der Form des Textes
                                    g.FillRectangle(Brushes.White, x, y, w, h);

                                    //schreibe den Text auf die Grafik
                                    g.DrawString(text, font, Brushes.DarkRed, x, y);

                                    //stimme Grafik ab und lege Text auf das Bild
                                    g.Flush();

                                }
                            }
                            DefaultPDFThumbnail = new ACL.Imaging.Image(bmp);
                        }
                    }
                }
            }
        }

        private ACL.Imaging.Image _Thumbnail = null;

        /// <summary>
        /// Falls back to DefaultThumbnail and caches it in the field; assigning null makes the next
        /// read return the default again.
        /// </summary>
        public ACL.Imaging.Image Thumbnail
        {
            get
            {
                if (_Thumbnail == null) { _Thumbnail = DefaultThumbnail; }
                return _Thumbnail;
            }
            set
            {
                _Thumbnail = value;
            }
        }




        /// <summary>
        /// Cache for the parsed file-name element: _FileNameLastValue is the raw string last
        /// parsed, _Path and _Frame its results, and a frame of 0 means no frame number was given.
        /// </summary>
        private string _FileNameLastValue = null;
        private string _Path = null;
        private int _Frame = 0;

        public string Path
        {
            get
            {
                GetPathAndFrame();
                return _Path;
            }
        }

        /// <summary>
        /// Rebuilds the "path@frame" form, e.g. path "img.dcm" with frame 3 gives "img.dcm@3"; a
        /// frame below 1 returns the bare path and a missing path returns null.
        /// </summary>
        public string PathWithFrame
        {
            get
            {
                string path = Path;
                if (string.IsNullOrEmpty(path)) return null;

                int frame = Frame;
                if (frame < 1) return path;

                return string.Format("{0}@{1}", path, frame);
            }
        }

        public int Frame
        {
            get
            {
                GetPathAndFrame();
                return _Frame;
            }
        }
        /// <summary>
        /// Formats the frame against the series size, e.g. "3 of 12". A positive SeriesInstances
        /// wins, then the ImageList count if it has entries, else only the frame; a parent that is
        /// not a DOXSeries falls to the last case.
        /// </summary>
        public string FrameInfo
        {
            get
            {
                DOXSeries series = Parent as DOXSeries;
                if (series?.SeriesInstances > 0)
                {
                    return $"{Frame} of {series.SeriesInstances}";
                }
                else if(series?.ImageList?.Any() == true)
                {
                    return $"{Frame} of {series.ImageList.Count}";
                }
                else
                {
                    return $"{Frame}";
                }
            }
        }
        /// <summary>
        /// Returns the the frame-number -1 (0 to n-1).
        /// Minimum is capped at 0.
        /// </summary>
        public int Layer
        {
            get
            {
                int frame = Frame;
                frame -= 1;
                // Example: frame 3 gives layer 2; frames 0 and 1 both give layer 0.
                if (frame < 0) { frame = 0; }
                return frame;
            }
        }



        /// <summary>
        /// The value may hold several alternatives separated by '|'. Each one becomes the path in
        /// turn, and the first containing '@' ends the loop with its left part as path and right
        /// part as frame. Example: "a.dcm|b.dcm@4" yields "b.dcm" and 4; "a.dcm|b.dcm" yields
        /// "b.dcm" and 0.
        /// </summary>
        private void GetPathAndFrame()
        {
            if (ElementFileName == null) { return; }
            string element_value = ElementFileName.Value;
            // Reparses only when the raw string differs from the one last parsed, so repeated
            // reads cost one string comparison.
            if (_FileNameLastValue != element_value)
            {
                // A blank or whitespace-only value leaves the cached path and frame as they were
                // and only updates the last-seen value.
                if (!String.IsNullOrEmpty(element_value) && element_value.Trim().Length != 0)
                {
                    this._Path = null;
                    this._Frame = 0;

                    var lines = element_value.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                    foreach (var pathLine in lines)
                    {
                        _Path = pathLine;
                        if (pathLine.ToLower().Contains("@"))
                        {
                            string[] split = pathLine.Split(new char[] { '@' }, StringSplitOptions.RemoveEmptyEntries);
                            if (split.Length != 0) { _Path = split.FirstOrDefault(); }
                            // With nothing after '@', as in "b.dcm@", the path is taken and the
                            // frame stays 0.
                            if (split.Length <= 1) { break; }
                            string s_frame = split[1];
                            int frame = 0;
                            // A non-numeric frame such as "b.dcm@x" keeps the path with frame 0;
                            // in "b.dcm@2@5" only the 2 is used.
                            if (!Int32.TryParse(s_frame, out frame)) { break; }
                            _Frame = frame;
                            break;
                        }
                    }
                }
                _FileNameLastValue = element_value;
            }
        }


        /// <summary>
        /// Each list is filled by its own Get method from a backslash-separated element value and
        /// cached against that raw string.
        /// </summary>
        private List<int> _WindowWidthList = new List<int>();
        private List<int> _WindowCenterList = new List<int>();
        private List<string> _WindowExplanationList = new List<string>();

        public List<int> WindowWidthList
        {
            get
            {
                GetWindowWidthList();
                return _WindowWidthList;
            }
        }
        public List<int> WindowCenterList
        {
            get
            {
                GetWindowCenterList();
                return _WindowCenterList;
            }
        }
        public List<string> WindowExplanationList
        {
            get
            {
                GetWindowExplanationList();
                return _WindowExplanationList;
            }
        }

        private string _WindowWidthLastValue = null;
        /// <summary>
        /// Example: "400\1500" becomes [400, 1500]; empty entries from doubled separators are
        /// dropped, and each entry goes through Content.LoadInt32.
        /// </summary>
        private void GetWindowWidthList()
        {
            // A missing element gives a fresh empty list and leaves _WindowWidthLastValue
            // unchanged.
            if (ElementWindowWidths == null) { _WindowWidthList = new List<int>(); return; }
            string element_value = ElementWindowWidths.Value;
            if (_WindowWidthLastValue != element_value)
            {
                if (!String.IsNullOrEmpty(element_value) && element_value.Trim().Length != 0)
                {
                    // A new list is built instead of clearing the old one, so a list a caller got
                    // earlier is not altered by a reparse; a blank value keeps the previous list.
                    _WindowWidthList = new List<int>();
                    foreach (string value in element_value.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        int intvalue = Content.LoadInt32(value);
                        _WindowWidthList.Add(intvalue);
                    }
                }
                _WindowWidthLastValue = element_value;
            }
        }
        private string _WindowCenterLastValue = null;
        private void GetWindowCenterList()
        {
            if (ElementWindowCenters == null) { _WindowCenterList = new List<int>(); return; }
            string element_value = ElementWindowCenters.Value;
            if (_WindowCenterLastValue != element_value)
            {
                if (!String.IsNullOrEmpty(element_value) && element_value.Trim().Length != 0)
                {
                    _WindowCenterList = new List<int>();
                    foreach (string value in element_value.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        int intvalue = Content.LoadInt32(value);
                        _WindowCenterList.Add(intvalue);
                    }
                }
                _WindowCenterLastValue = element_value;
            }
        }
        private string _WindowExplanationLastValue = null;
        /// <summary>
        /// Same splitting as the numeric lists, but entries are kept as strings.
        /// </summary>
        private void GetWindowExplanationList()
        {
            if (ElementWindowExplanations == null) { _WindowExplanationList = new List<string>(); return; }
            string element_value = ElementWindowExplanations.Value;
            if (_WindowExplanationLastValue != element_value)
            {
                if (!String.IsNullOrEmpty(element_value) && element_value.Trim().Length != 0)
                {
                    _WindowExplanationList = new List<string>();
                    foreach (string value in element_value.Split(new char[] { '\\' }, StringSplitOptions.RemoveEmptyEntries))
                    {
                        _WindowExplanationList.Add(value);
                    }
                }
                _WindowExplanationLastValue = element_value;
            }
        }


        /// <summary>
        /// Built on first read and then kept, so later changes to the overlay elements are not
        /// picked up.
        /// </summary>
        private List<DOXOverlay> _OverlayList = null;
        public List<DOXOverlay> OverlayList
        {
            get
            {
                if (_OverlayList == null)
                {
                    GetOverlayList();
                }
                return _OverlayList;
            }
        }

        private void GetOverlayList()
        {
            _OverlayList = new List<DOXOverlay>();
            // Probes groups 6000 to 601E in steps of two (o = 15 gives 0x6000 + 30 = 0x601E),
            // looking up element 0010 in each; each group that has it yields one DOXOverlay.
            for (int o = 0; o < 16; o++)
            {
                uint group = (uint)(0x6000 + o * 2);
                string value = @group.ToString("X4");
                DOXElement ers = GetElementByTag(value + ",0010");
                if (ers != null)
                {
                    DOXOverlay overlay = new DOXOverlay();
                    // Only Rows is taken from the element; the other overlay properties keep their
                    // defaults.
                    overlay.Rows = BRARETIA.IO.Content.LoadUInt(ers.Value);
                    _OverlayList.Add(overlay);


                }
            }
        }


        #region Properties


        /// <summary>
        /// A missing or empty element reads as false; otherwise the text goes through
        /// Content.LoadBool.
        /// </summary>
        public bool IsKeyDocument
        {
            get
            {
                if (ElementIsKeyDocument == null) return false;
                string element_data = ElementIsKeyDocument.Value;
                if (string.IsNullOrEmpty(element_data)) return false;

                return Content.LoadBool(element_data);
            }
        }

        /// <summary>
        /// These getters return null for an absent element; the cast throws if the element's Object
        /// is not a string.
        /// </summary>
        public string FileName
        {
            get { return (string)ElementFileName?.Object; }
        }

        public string DCMName
        {
            get { return (string)ElementDCMName?.Object; }
        }
        
        public string TransferSyntaxUID
        {
            get { return (string)ElementTransferSyntaxUID?.Object; }
        }

        public string SOPClassUID
        {
            get { return (string)ElementSOPClassUID?.Object; }
        }

        public string SOPInstanceUID
        {
            get { return (string)ElementSOPInstanceUID?.Object; }
        }

        public string PatientOrientation
        {
            get { return (string)ElementPatientOrientation?.Object; }
        }

        public string ImageOrientation
        {
            get { return (string)ElementImageOrientation?.Object; }
        }


        /// <summary>
        /// The decimal and int getters unbox directly, so Object must be a boxed decimal or int
        /// respectively; an absent element or null Object gives 0.
        /// </summary>
        public decimal SliceThickness
        {
            get { return (decimal)(ElementSliceThickness?.Object ?? 0m); }
        }

        public decimal SliceLocation
        {
            get { return (decimal)(ElementSliceLocation?.Object ?? 0m); }
        }

        public int InstanceNumber
        {
            get { return (int)(ElementInstanceNumber?.Object ?? 0); }
        }



        public string PhotometricInterpretation
        {
            get { return (string)ElementPhotometricInterpretation?.Object; }
        }

        public int NumOfFrames
        {
            get { return (int)(ElementNumOfFrames?.Object ?? 0); }
        }

        /// <summary>
        /// Fetches the LUTMode based on the PhotometricInterpretation value.
        /// </summary>
        public LUTModes LutMode
        {
            get
            {
                LUTModes lutMode = LUTModes.Regular;
                if (string.IsNullOrEmpty(PhotometricInterpretation)) { return lutMode; }
                // Only MONOCHROME1, compared ignoring case, switches to Inverse; any other value
                // keeps Regular.
                if (string.Equals(PhotometricInterpretation, "MONOCHROME1", StringComparison.OrdinalIgnoreCase))
                {
                    lutMode = LUTModes.Inverse;
                }
                return lutMode;
            }
        }

        /// <summary>
        /// These go through Convert.ToInt32, which accepts any convertible numeric type, e.g. a
        /// boxed ushort 512 becomes 512.
        /// </summary>
        public int Rows
        {
            get { return Convert.ToInt32(ElementRows?.Object ?? 0); }
        }

        public int Columns
        {
            get { return Convert.ToInt32(ElementColumns?.Object ?? 0); }
        }

        public int BitsAllocated
        {
            get { return Convert.ToInt32(ElementBitsAllocated?.Object ?? 0); }
        }

        public int BitsStored
        {
            get { return Convert.ToInt32(ElementBitsStored?.Object ?? 0); }
        }

        public int HighBit
        {
            get { return Convert.ToInt32(ElementHighBit?.Object ?? 0); }
        }
        
        #endregion




        #region Helper

        /// <summary>
        /// Null when the parent is not a DOXSeries.
        /// </summary>
        public DOXSeries Series
        {
            get
            {
                return this.Parent as DOXSeries;
            }
        }
                
        #endregion

    }
}
