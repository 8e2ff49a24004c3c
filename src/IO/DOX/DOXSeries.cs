/*
 * Models one series level, exposing typed values read from its element objects, plus the key
 * images and key documents that choose its thumbnail. Key documents are parsed from a
 * '|'-separated element value and cached until that value changes, while key images are rebuilt
 * from ImageList on every read. Missing elements read as DateTime.MinValue, 0 or null, and
 * separate date and time values are merged into StudyDateTime and SeriesDateTime. Series sort by
 * number, then by ordinal UID, then by series date-time, but equality and hashing depend on the
 * UID alone.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ACL.Imaging;

namespace BRARETIA.IO.DOX;

public class DOXSeries : DOXLevel, IComparable
{
    #region properties

    /// <summary>
    /// Key images win over key documents. KeyImageList is non-empty whenever the image list holds
    /// any DOXImage, so key documents supply the thumbnail only for a series without images. An
    /// empty key document list falls back to the default thumbnail.
    /// </summary>
    public Image Thumbnail
    {
        get
        {
            var keyImageList = KeyImageList;
            if (keyImageList != null && keyImageList.Any())
            {
                if (keyImageList.FirstOrDefault() == null) return DOXImage.DefaultThumbnail;
                return keyImageList.FirstOrDefault()?.Thumbnail;
            }

            var keyDocumentList = KeyDocumentList;
            if (keyDocumentList.IsNullOrEmpty()) return DOXImage.DefaultThumbnail;
            if (keyDocumentList.FirstOrDefault() == null) return DOXImage.DefaultThumbnail;
            return keyDocumentList.FirstOrDefault()?.Thumbnail;
        }
    }

    /// <summary>
    /// Cache owned by GetKeyDocumentList. Callers of KeyDocumentList receive this same instance
    /// until the element value changes and a new list replaces it.
    /// </summary>
    private List<DOXKeyDocument> _KeyDocumentList = new List<DOXKeyDocument>();

    /// <summary>
    /// Every read re-checks the element value through GetKeyDocumentList before returning the
    /// cache.
    /// </summary>
    public List<DOXKeyDocument> KeyDocumentList
    {
        get
        {
            GetKeyDocumentList();
            return _KeyDocumentList;
        }
    }

    public bool HasKeyDocuments
    {
        get
        {
            var keyDocumentList = KeyDocumentList;
            return keyDocumentList != null && keyDocumentList.Count != 0;
        }
    }

    /// <summary>
    /// Element value the cache was last built from; comparing against it lets repeated reads skip
    /// parsing.
    /// </summary>
    private string _KeyDocumentLastValue;

    /// <summary>
    /// Parses a value such as "a.dcm@2|b.dcm" into two key documents: path "a.dcm" with frame 2,
    /// and path "b.dcm" with frame 0. Empty segments between '|' separators are skipped. A missing
    /// element empties the list without touching _KeyDocumentLastValue.
    /// </summary>
    private void GetKeyDocumentList()
    {
        if (ElementKeyDocuments == null)
        {
            _KeyDocumentList = new List<DOXKeyDocument>();
            return;
        }

        var actValue = ElementKeyDocuments.Value;

        if (_KeyDocumentLastValue != actValue)
        {
            // A blank or whitespace value leaves the list empty while still recording the new
            // value as seen.
            _KeyDocumentList = new List<DOXKeyDocument>();
            if (!string.IsNullOrEmpty(actValue) &&
                actValue.Trim().Length != 0)
            {
                var pathsWithFrames = actValue.Split(new char[] { '|' }, StringSplitOptions.RemoveEmptyEntries);
                foreach (var actPathWithFrame in pathsWithFrames)
                {
                    var keyDocument = new DOXKeyDocument(this, actPathWithFrame);
                    _KeyDocumentList.Add(keyDocument);
                }
            }

            _KeyDocumentLastValue = actValue;
        }
    }

    /// <summary>
    /// Builds a new list on each read. Levels that are not DOXImage are skipped, and images flagged
    /// IsKeyDocument are kept in list order. If none is flagged, the first DOXImage stands in, so
    /// the result is empty only when the image list holds no DOXImage at all.
    /// </summary>
    public List<DOXImage> KeyImageList
    {
        get
        {
            var keyImageList = new List<DOXImage>();
            var imageList = ImageList;
            if (imageList.IsNullOrEmpty())
            {
                return keyImageList;
            }

            DOXImage defaultImage = null;
            foreach (var level in imageList)
            {
                if (level is DOXImage image)
                {
                    if (defaultImage == null)
                    {
                        defaultImage = image;
                    }

                    if (image.IsKeyDocument)
                    {
                        keyImageList.Add(image);
                    }
                }
            }

            if (keyImageList.IsNullOrEmpty() && defaultImage != null)
            {
                keyImageList.Add(defaultImage);
            }

            return keyImageList;
        }
    }

    public bool HasKeyImages
    {
        get
        {
            var keyImageList = KeyImageList;
            return keyImageList != null && keyImageList.Count != 0;
        }
    }

    /// <summary>
    /// When present, the element object must be a boxed DateTime, as the cast throws otherwise.
    /// DateTime.MinValue marks a missing value for StudyDateTime.
    /// </summary>
    public DateTime StudyDate
    {
        get
        {
            if (ElementStudyDate == null)
            {
                return DateTime.MinValue;
            }
            if (ElementStudyDate.Object == null)
            {
                return DateTime.MinValue;
            }

            return (DateTime)ElementStudyDate.Object;
        }
    }

    public DateTime StudyTime
    {
        get
        {
            if (ElementStudyTime == null)
            {
                return DateTime.MinValue;
            }
            if (ElementStudyTime.Object == null)
            {
                return DateTime.MinValue;
            }

            return (DateTime)ElementStudyTime.Object;
        }
    }

    /// <summary>
    /// Adds only the time's TimeOfDay to the date value as it stands, so a date at midnight plus a
    /// time whose TimeOfDay is 14:30 gives that day at 14:30. Without a date the result is
    /// DateTime.MinValue, and without a time it is the bare date.
    /// </summary>
    public DateTime StudyDateTime
    {
        get
        {
            var d = StudyDate;
            if (d == DateTime.MinValue)
            {
                return DateTime.MinValue;
            }

            var t = StudyTime;
            if (t == DateTime.MinValue)
            {
                return d;
            }

            d = d.Add(t.TimeOfDay);

            return d;
        }
    }

    public string ModalityType => (string)ElementModalityType?.Object;

    public DateTime SeriesDt
    {
        get
        {
            if (ElementSeriesDt == null)
            {
                return DateTime.MinValue;
            }
            if (ElementSeriesDt.Object == null)
            {
                return DateTime.MinValue;
            }

            return (DateTime)ElementSeriesDt.Object;
        }
    }

    public DateTime SeriesTime
    {
        get
        {
            if (ElementSeriesTime == null)
            {
                return DateTime.MinValue;
            }
            if (ElementSeriesTime.Object == null) { 
                return DateTime.MinValue;
            }

            return (DateTime)ElementSeriesTime.Object;
        }
    }

    /// <summary>
    /// Same merge as StudyDateTime, using the series date and time elements.
    /// </summary>
    public DateTime SeriesDateTime
    {
        get
        {
            var d = SeriesDt;
            if (d == DateTime.MinValue)
            {
                return DateTime.MinValue;
            }

            var t = SeriesTime;
            if (t == DateTime.MinValue)
            {
                return d;
            }

            d = d.Add((t.TimeOfDay));

            return d;
        }
    }

    public string SeriesDescr => (string)ElementSeriesDescr?.Object;

    public string BodyPartExamined => (string)ElementBodyPartExamined?.Object;

    public string PatientPosition => (string)ElementPatientPosition?.Object;

    public string SeriesUID => (string)ElementSeriesUID?.Object;

    /// <summary>
    /// The unboxing cast requires the element object to be a boxed int. A missing element or object
    /// reads as 0.
    /// </summary>
    public int SeriesNo
    {
        get
        {
            if (ElementSeriesNo == null)
            {
                return 0;
            }
            if (ElementSeriesNo.Object == null) { 
                return 0;
            }

            return (int)ElementSeriesNo.Object;
        }
    }

    public int SeriesInstances
    {
        get
        {
            if (ElementSeriesInstances == null)
            {
                return 0;
            }
            if (ElementSeriesInstances.Object == null) { 
                return 0;
            }

            return (int)ElementSeriesInstances.Object;
        }
    }

    /// <summary>
    /// Alias for the inherited LevelList. It may hold levels other than DOXImage, which
    /// KeyImageList filters out.
    /// </summary>
    public List<DOXLevel> ImageList => LevelList;

    #endregion

    #region constructors

    /// <summary>
    /// Both constructors set QRLevel to DOXQRLevels.Series; they differ only in the parent type
    /// passed to the base.
    /// </summary>
    internal DOXSeries(Primitive parent) : base(parent)
    {
        QRLevel = DOXQRLevels.Series;
    }

    internal DOXSeries(DOXLevel parent) : base(parent)
    {
        QRLevel = DOXQRLevels.Series;
    }

    #endregion

    #region IComparable

    /// <summary>
    /// An argument that is not a DOXSeries becomes null through the as cast, so this instance sorts
    /// before it (returns -1).
    /// </summary>
    public int CompareTo(object obj)
    {
        return CompareTo(obj as DOXSeries);
    }

    public int CompareTo(DOXSeries series)
    {
        return Compare(this, series);
    }

    /// <summary>
    /// A null series sorts after any non-null one. Otherwise SeriesNo decides numerically (2 before
    /// 10), a tie falls to an ordinal UID comparison, and only then to SeriesDateTime.
    /// </summary>
    public static int Compare(DOXSeries seriesA, DOXSeries seriesB)
    {
        if (seriesA == null && seriesB == null)
        {
            return 0;
        }
        if (seriesA == null)
        {
            return 1;
        }
        if (seriesB == null)
        {
            return -1;
        }

        var compare = seriesA.SeriesNo.CompareTo(seriesB.SeriesNo);
        if (compare != 0)
        {
            return compare;
        }

        compare = string.Compare(seriesA.SeriesUID, seriesB.SeriesUID, StringComparison.Ordinal);
        if (compare != 0)
        {
            return compare;
        }

        return DateTime.Compare(seriesA.SeriesDateTime, seriesB.SeriesDateTime);
    }

    /// <summary>
    /// Equality rests on SeriesUID alone, compared ordinally; two series whose UIDs are both null
    /// count as equal.
    /// </summary>
    public override bool Equals(object obj)
    {
        if (obj is not DOXSeries other)
        {
            return false;
        }

        return string.Equals(other.SeriesUID, this.SeriesUID, StringComparison.Ordinal);
    }

    /// <summary>
    /// Matches Equals, since equal UIDs give equal hashes. A null or empty UID hashes to 0.
    /// </summary>
    public override int GetHashCode()
    {
        if (!string.IsNullOrEmpty(SeriesUID))
        {
            return SeriesUID.GetHashCode();
        }
        return 0;
    }

    #endregion
}
