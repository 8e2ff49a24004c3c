/*
 * Turns a "path@frame" string into one key document belonging to a DOXSeries. The constructor
 * splits the string once. PathWithFrame rebuilds that form, and FrameInfo, Layer and Thumbnail
 * derive display values from the frame, the series counts and a shared default thumbnail.
 */
using System.Linq;
using ACL.Imaging;

namespace BRARETIA.IO.DOX;

public class DOXKeyDocument
{
    #region properties

    public bool IsKeyDocument => true;

    public object Parent => Series;

    public DOXSeries Series { get; set; }

    private string _Path;

    public string Path => _Path;

    /// <summary>
    /// Rebuilds the constructor's input form: Path "a" with Frame 3 gives "a@3", a Frame of 0 or
    /// below gives just "a", and an empty Path gives null.
    /// </summary>
    public string PathWithFrame
    {
        get
        {
            if (string.IsNullOrEmpty(Path)) return null;
            if (Frame < 1) return Path;
            return $"{Path}@{Frame}";
        }
    }

    private int _Frame;

    public int Frame => _Frame;

    /// <summary>
    /// Prefers the series' declared instance count and otherwise uses the number of levels in its
    /// image list, e.g. "3 of 12". With neither, only the frame number is shown.
    /// </summary>
    public string FrameInfo
    {
        get
        {
            if (Series != null && Series.SeriesInstances > 0)
            {
                return $"{Frame} of {Series.SeriesInstances}";
            }
            if (Series?.ImageList != null && Series.ImageList.Any())
            {
                return $"{Frame} of {Series.ImageList.Count}";
            }
            return Frame.ToString();
        }
    }

    /// <summary>
    /// Zero-based counterpart of the one-based Frame: Frame 3 gives layer 2, and Frame 0 or an
    /// unparsed frame is clamped to layer 0.
    /// </summary>
    public int Layer
    {
        get
        {
            var layer = Frame;
            layer--;
            if (layer < 0)
            {
                layer = 0;
            }

            return layer;
        }
    }

    private Image _Thumbnail;

    /// <summary>
    /// Falls back lazily to DOXImage.DefaultThumbnail, so assigning null restores the default on
    /// the next read.
    /// </summary>
    public Image Thumbnail
    {
        get
        {
            if (_Thumbnail == null) _Thumbnail = DOXImage.DefaultThumbnail;
            return _Thumbnail;
        }
        set { _Thumbnail = value; }
    }

    #endregion

    #region constructors

    public DOXKeyDocument(DOXSeries series, string pathwithframe)
    {
        Series = series;
        // pathwithframe must not be null, since Split is called on it. Because empty entries are
        // dropped, "@3" yields Path "3" and Frame 0. "a@x" keeps Frame 0 because the parse fails,
        // and anything after a second '@' is ignored.
        var pathframearray = pathwithframe.Split(new char[] { '@' }, System.StringSplitOptions.RemoveEmptyEntries);
        if (pathframearray.Length > 0)
        {
            _Path = pathframearray.FirstOrDefault();
        }
        if (pathframearray.Length > 1)
        {
            var frameString = pathframearray[1];
            int frame = 0;
            if (int.TryParse(frameString, out frame))
            {
                _Frame = frame;
            }
        }
    }

    #endregion
}
