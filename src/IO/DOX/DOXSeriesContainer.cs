/*
 * Bundles a series with its study and study group for display, with ShowGroup telling whether the
 * group is shown. The first and last study dates are set after construction. ShowShortDate is true
 * when those two dates match, including when both still hold DateTime.MinValue.
 */
using System;

namespace BRARETIA.IO.DOX;

public class DOXSeriesContainer
{
    #region properties

    public DOXSeries Series { get; set; }

    public DOXStudy Study { get; set; }

    public DOXStudyGroup  Group { get; set; }

    public bool ShowGroup { get; set; }

    public bool ShowShortDate => FirstStudyDate == LastStudyDate;
    public DateTime FirstStudyDate { get; set; } = DateTime.MinValue;
    public DateTime LastStudyDate { get; set; } = DateTime.MinValue;

    #endregion

    #region constructors

    public DOXSeriesContainer(DOXSeries series, DOXStudy study, DOXStudyGroup group, bool showgroup)
    {
        Series = series;
        Study = study;
        Group = group;
        ShowGroup = showgroup;
    }

    #endregion
}
