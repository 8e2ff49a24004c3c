/*
 * Pairs a study with the group it belongs to, plus a ShowGroup flag telling whether that group is
 * displayed.
 */
namespace BRARETIA.IO.DOX;

public class DOXStudyContainer
{
    public DOXStudy Study { get; set; }

    public DOXStudyGroup  Group { get; set; }

    public bool ShowGroup { get; set; }

    #region constructors

    public DOXStudyContainer(DOXStudy study, DOXStudyGroup group, bool showgroup)
    {
        Study = study;
        Group = group;
        ShowGroup = showgroup;
    }

    #endregion
}
