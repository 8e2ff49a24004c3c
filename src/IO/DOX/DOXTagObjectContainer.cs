/*
 * Holds an ordered collection of DICOM tag objects, each addressed by a "group,element" tag
 * string, and offers typed lookups over it. Elements and sequences enter through AppendElement and
 * AppendSequence. Each call makes this container the object's Parent and records the object twice:
 * once in the combined TagObjectList, which keeps overall insertion order, and once in the list
 * for its kind. Every named property resolves its tag through GetElementByTag or GetSequenceByTag,
 * and both use the same linear scan in GetTagObjectByTag. Nothing is cached, so each access walks
 * the list again. The class is abstract and is only usable through a derived type.
 */
namespace BRARETIA.IO.DOX;

using System.Collections.Generic;
using System.Linq;

public abstract class DOXTagObjectContainer
{
    /// <summary>
    /// Combined list of elements and sequences in append order, and the only list searched by tag.
    /// Adding to it directly rather than through the Append methods leaves ElementList and
    /// SequenceList out of step and skips setting Parent.
    /// </summary>
    public readonly List<DOXTagObject> TagObjectList = [];
    /// <summary>
    /// Holds elements only, in append order. FirstElement, LastElement and HasElements read this
    /// list, not TagObjectList, so a sequence appended last does not change LastElement.
    /// </summary>
    public readonly List<DOXElement> ElementList = [];
    public readonly List<DOXSequence> SequenceList = [];

    /// <summary>
    /// First and last object of either kind, or null when nothing has been appended.
    /// </summary>
    public DOXTagObject FirstTagObject => TagObjectList?.FirstOrDefault();
    public DOXTagObject LastTagObject => TagObjectList?.LastOrDefault();

    public bool HasElements => ElementList?.Any() == true;
    public DOXElement FirstElement => ElementList?.FirstOrDefault();
    public DOXElement LastElement => ElementList?.LastOrDefault();

    /// <summary>
    /// Each named accessor looks up a fixed tag on every read. It returns null when no object
    /// carries that tag, or when the first object carrying it is a sequence rather than an element.
    /// Whether a lower-case tag such as "0008,002a" matches one stored in upper case depends on
    /// DOXTagObject.IsTag.
    /// </summary>
    public DOXElement ElementTransferSyntaxUID => GetElementByTag("0002,0010");
    public DOXElement ElementImplementationClassUID => GetElementByTag("0002,0012");
    public DOXElement ElementImplementationVersionName => GetElementByTag("0002,0013");
    public DOXElement ElementSourceAETitle => GetElementByTag("0002,0016");
    public DOXElement ElementSpecCharSet => GetElementByTag("0008,0005");
    public DOXElement ElementImgTyp => GetElementByTag("0008,0008");
    public DOXElement ElementCreateDate => GetElementByTag("0008,0012");
    public DOXElement ElementCreateTime => GetElementByTag("0008,0013");
    public DOXElement ElementCreatorUID => GetElementByTag("0008,0014");
    public DOXElement ElementSOPClassUID => GetElementByTag("0008,0016");
    public DOXElement ElementSOPInstanceUID => GetElementByTag("0008,0018");
    public DOXElement ElementStudyDate => GetElementByTag("0008,0020");
    public DOXElement ElementSeriesDt => GetElementByTag("0008,0021");
    public DOXElement ElementAcqDt => GetElementByTag("0008,0022");
    public DOXElement ElementContentDt => GetElementByTag("0008,0023");
    public DOXElement ElementAcqDtTime => GetElementByTag("0008,002a");
    public DOXElement ElementStudyTime => GetElementByTag("0008,0030");
    public DOXElement ElementSeriesTime => GetElementByTag("0008,0031");
    public DOXElement ElementAcqTime => GetElementByTag("0008,0032");
    public DOXElement ElementContentTime => GetElementByTag("0008,0033");
    public DOXElement ElementAccessionNumber => GetElementByTag("0008,0050");
    public DOXElement ElementModalityType => GetElementByTag("0008,0060");
    public DOXElement ElementModalitiesInStudy => GetElementByTag("0008,0061");
    public DOXElement ElementReferringPhysicianName => GetElementByTag("0008,0090");
    public DOXElement ElementStudyDescription => GetElementByTag("0008,1030");
    public DOXElement ElementSeriesDescr => GetElementByTag("0008,103E");
    public DOXElement ElementAdmitDiag => GetElementByTag("0008,1080");
    public DOXElement ElementTransactionUID => GetElementByTag("0008,1195");
    public DOXElement ElementPatName => GetElementByTag("0010,0010");
    public DOXElement ElementPatID => GetElementByTag("0010,0020");
    public DOXElement ElementPatBdt => GetElementByTag("0010,0030");
    public DOXElement ElementPatSex => GetElementByTag("0010,0040");
    public DOXElement ElementOtherPatientIDs => GetElementByTag("0010,1000");
    public DOXElement ElementPatAge => GetElementByTag("0010,1010");
    public DOXElement ElementPatSize => GetElementByTag("0010,1020");
    public DOXElement ElementPatWeight => GetElementByTag("0010,1030");
    public DOXElement ElementPatHistory => GetElementByTag("0010,21B0");
    public DOXElement ElementPatComments => GetElementByTag("0010,4000");
    public DOXElement ElementBodyPartExamined => GetElementByTag("0018,0015");
    public DOXElement ElementSliceThickness => GetElementByTag("0018,0050");
    public DOXElement ElementPatientPosition => GetElementByTag("0018,5100");
    public DOXElement ElementStudyUID => GetElementByTag("0020,000D");
    public DOXElement ElementSeriesUID => GetElementByTag("0020,000E");
    public DOXElement ElementStudyID => GetElementByTag("0020,0010");
    public DOXElement ElementSeriesNo => GetElementByTag("0020,0011");
    public DOXElement ElementAcqNo => GetElementByTag("0020,0012");
    public DOXElement ElementInstanceNumber => GetElementByTag("0020,0013");
    public DOXElement ElementPatientOrientation => GetElementByTag("0020,0020");
    public DOXElement ElementImageOrientation => GetElementByTag("0020,0037");
    public DOXElement ElementSliceLocation => GetElementByTag("0020,1041");
    public DOXElement ElementPatientStudies => GetElementByTag("0020,1200");
    public DOXElement ElementPatientSeries => GetElementByTag("0020,1202");
    public DOXElement ElementPatientInstances => GetElementByTag("0020,1204");
    public DOXElement ElementStudySeries => GetElementByTag("0020,1206");
    public DOXElement ElementStudyInstances => GetElementByTag("0020,1208");
    public DOXElement ElementSeriesInstances => GetElementByTag("0020,1209");
    public DOXElement ElementImgComment => GetElementByTag("0020,4000");
    public DOXElement ElementSamplesPerPixel => GetElementByTag("0028,0002");
    public DOXElement ElementPhotometricInterpretation => GetElementByTag("0028,0004");
    public DOXElement PlanarConfiguration => GetElementByTag("0028,0006");
    public DOXElement ElementNumOfFrames => GetElementByTag("0028,0008");
    public DOXElement ElementRows => GetElementByTag("0028,0010");
    public DOXElement ElementColumns => GetElementByTag("0028,0011");
    public DOXElement ElementBitsAllocated => GetElementByTag("0028,0100");
    public DOXElement ElementBitsStored => GetElementByTag("0028,0101");
    public DOXElement ElementHighBit => GetElementByTag("0028,0102");
    public DOXElement ElementPixelRepresentation => GetElementByTag("0028,0103");
    public DOXElement ElementWindowCenters => GetElementByTag("0028,1050");
    public DOXElement ElementWindowWidths => GetElementByTag("0028,1051");
    public DOXElement ElementWindowExplanations => GetElementByTag("0028,1055");
    public DOXElement ElementRequestingPhysician => GetElementByTag("0032,1032");
    public DOXElement ElementPPSStartDt => GetElementByTag("0040,0244");
    public DOXElement ElementPPSStartTime => GetElementByTag("0040,0245");
    public DOXElement ElementContainerID => GetElementByTag("0040,0512");
    public DOXElement ElementContainerDescr => GetElementByTag("0040,051a");
    public DOXElement ElementObservationDtTime => GetElementByTag("0040,a032");
    public DOXElement ElementCompletionFlag => GetElementByTag("0040,a491");
    public DOXElement ElementVeriFlag => GetElementByTag("0040,a493");
    public DOXElement ElementPresLabel => GetElementByTag("0070,0080");
    public DOXElement ElementPresDescr => GetElementByTag("0070,0081");
    public DOXElement ElementPresCreateDt => GetElementByTag("0070,0082");
    public DOXElement ElementPresCreateTime => GetElementByTag("0070,0083");
    public DOXElement ElementPresCreatorsName => GetElementByTag("0070,0084");
    public DOXElement ElementStudyDir => GetElementByTag("6873,0010");
    public DOXElement ElementFileName => GetElementByTag("6873,0011");
    public DOXElement ElementKeyDocuments => GetElementByTag("6873,0012");
    public DOXElement ElementIsKeyDocument => GetElementByTag("6873,0013");
    public DOXElement ElementDCMName => GetElementByTag("6873,0014");
    public DOXElement ElementGlobalStudyDir => GetElementByTag("6873,0015");
    public DOXElement ElementSizeUncoded => GetElementByTag("6873,0022");
    public DOXElement ElementSizeCoded => GetElementByTag("6873,0023");
    public DOXElement ElementAEsInStudy => GetElementByTag("6873,0061");
    public DOXElement ElementSLMStatus => GetElementByTag("6873,0071");
    public DOXElement ElementObjectType => GetElementByTag("6873,0072");
    public DOXElement ElementObjectUID => GetElementByTag("6873,0073");
    public DOXElement ElementOrderUID => GetElementByTag("6873,0077");
    public DOXElement ElementHostname => GetElementByTag("6873,0090");
    public DOXElement ElementApplicationSystemDate => GetElementByTag("6873,0091");
    public DOXElement ElementApplicationSystemTime => GetElementByTag("6873,0092");
    public DOXElement ElementApplicationMessage => GetElementByTag("6873,0093");
    public DOXElement ElementParentUID => GetElementByTag("6873,0094");
    public DOXElement ElementSender => GetElementByTag("6873,0095");
    public DOXElement ElementHistoryUID => GetElementByTag("6873,0096");
    public DOXElement ElementHistoryDT => GetElementByTag("6873,0097");
    public DOXElement ElementActionType => GetElementByTag("6873,0098");
    public DOXElement ElementActionQualifier => GetElementByTag("6873,0099");
    public DOXElement ElementActionReason => GetElementByTag("6873,009A");
    public DOXElement ElementActionResult => GetElementByTag("6873,009B");

    public DOXSequence FirstSequence => SequenceList?.FirstOrDefault();
    public DOXSequence LastSequence => SequenceList?.LastOrDefault();

    /// <summary>
    /// Sequence accessors work like the element ones, but the first match must be a DOXSequence;
    /// otherwise null comes back.
    /// </summary>
    public DOXSequence SequenceReferencedSOPSequence => GetSequenceByTag("0008,1199");
    public DOXSequence SequenceConceptNameCodeSequence => GetSequenceByTag("0040,A043");
    public DOXSequence SequenceContentTemplateSequence => GetSequenceByTag("0040,A504");
    public DOXSequence SequenceContentSequence => GetSequenceByTag("0040,A730");

    /// <summary>
    /// Returns the first object, in append order, whose IsTag accepts the tag, so when a tag was
    /// appended twice the earlier object shadows the later one. A null, empty or whitespace-only
    /// tag returns null without scanning. Otherwise the tag is passed to IsTag untrimmed.
    /// </summary>
    public DOXTagObject GetTagObjectByTag(string tag)
    {
        if (tag == null || tag.Trim().Length == 0)
            return null;
        foreach (DOXTagObject tagObject in TagObjectList)
        {
            if (tagObject.IsTag(tag))
                return tagObject;
        }
        return null;
    }

    /// <summary>
    /// The 'as' cast turns a match of the wrong kind into null instead of an exception, and the
    /// lookup does not go on to a later element with the same tag.
    /// </summary>
    public DOXElement GetElementByTag(string tag)
    {
        return GetTagObjectByTag(tag) as DOXElement;
    }

    /// <summary>
    /// Null is ignored, and duplicates are not rejected, so a repeated tag stays hidden behind its
    /// first occurrence in lookups. An element already held by another container gets its Parent
    /// replaced but stays in that container's lists.
    /// </summary>
    public void AppendElement(DOXElement element)
    {
        if (element == null)
            return;
        element.Parent = this;
        TagObjectList.Add(element);
        ElementList.Add(element);
    }

    public DOXSequence GetSequenceByTag(string tag)
    {
        return GetTagObjectByTag(tag) as DOXSequence;
    }

    /// <summary>
    /// Mirrors AppendElement but fills SequenceList. Both kinds share TagObjectList, so if an
    /// earlier element already uses the same tag, GetSequenceByTag returns null for that tag.
    /// </summary>
    public void AppendSequence(DOXSequence sequence)
    {
        if (sequence == null)
            return;
        sequence.Parent = this;
        TagObjectList.Add(sequence);
        SequenceList.Add(sequence);
    }
}
