// Part of the Aspose.Words stand-in (Aspose.Words): the enumerations and control characters that the library uses.
namespace Aspose.Words
{
    public enum NodeType
    {
        Any,
        Document,
        Section,
        Body,
        Table,
        Row,
        Cell,
        Paragraph,
        BookmarkStart,
        BookmarkEnd,
        Run,
        Shape
    }

    /// <summary>Doc and Docx are both written as Office Open XML: the stand-in writes no Word 97 binary file.</summary>
    public enum SaveFormat
    {
        Doc,
        Docx,
        Pdf,
        Html,
        Mhtml,
        Text
    }

    /// <summary>Every format is read as Office Open XML.</summary>
    public enum LoadFormat
    {
        Auto,
        Doc,
        Docx
    }

    public enum ImportFormatMode
    {
        UseDestinationStyles,
        KeepSourceFormatting
    }

    public enum VisitorAction
    {
        Continue,
        Stop
    }

    public enum ReplaceAction
    {
        Replace,
        Skip,
        Stop
    }

    public static class ControlChar
    {
        public const string PageBreak = "\f";
        public const string LineBreak = "\v";
        public const string ParagraphBreak = "\r";
        public const string Cell = "\a";
    }

    public class LoadOptions
    {
        public LoadFormat LoadFormat { get; set; } = LoadFormat.Auto;
    }

    /// <summary>Named by the library only through an alias.</summary>
    public class Style
    {
    }
}
