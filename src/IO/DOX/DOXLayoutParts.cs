/*
 * Models parts of a DOX layout and moves them to and from XML: fields placed by row and quadrant,
 * the ordered source tags of each field, a footer, and a fixed set of letter-case options. Each
 * LoadXml walks a node's attributes first and then its child nodes, sending each name to a
 * case-insensitive switch that accepts long and short spellings. A name that no switch accepts is
 * logged as a warning. It is reported as a validation failure only when the matching Content flag
 * is set and a validation object was passed. GenXml writes the long names back, so its output can
 * be read again by LoadXml. A field owns its sources: each appended source gets a back-reference
 * to the field, and a field with no color of its own takes the template's foreground color.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Drawing;
using ACL;
using ACL.Data;
using ACL.Sys;
using BRARETIA.IO.Log;

namespace BRARETIA.IO.DOX
{
    /// <summary>
    /// A layout field at a row and quadrant with an optional text color and style, built from a list of source tags with prefix, suffix and separator.
    /// </summary>
    public class DOXLayoutField
    {
        /// <summary>
        /// Owning template. ForegroundColor falls back to this template's color when Color is null
        /// or empty.
        /// </summary>
        public DOXLayoutTemplate Template { get; internal set; }
        public Int32 Row { get; set; }
        public Int32 Quadrant { get; set; }
        public String Color { get; set; }
        /// <summary>
        /// Cache for the color resolved from Color. Color.Empty means not resolved yet, so a name
        /// that DOXLayout.GetColor maps to Color.Empty is looked up again on every read.
        /// </summary>
        private System.Drawing.Color _ForegroundColor = System.Drawing.Color.Empty;
        public System.Drawing.Color ForegroundColor
        {
            get
            {
                // An empty Color defers to the template. With no template, it falls through to
                // GetColor with the null or empty value.
                if (String.IsNullOrEmpty(Color) && Template != null)
                {
                    return Template.ForegroundColor;
                }
                if (_ForegroundColor == System.Drawing.Color.Empty)
                {
                    _ForegroundColor = DOXLayout.GetColor(Color);
                }
                return _ForegroundColor;
            }
        }
        public String Style { get; set; }
        public Boolean IsBold
        {
            get
            {
                // Substring match on the lowercased style, so "Bold", "bold italic" and "semibold"
                // all give true. A null Style gives null, and null == true is false.
                return Style?.ToLower()?.Contains("bold") == true;
            }
        }
        public Boolean IsItalic
        {
            get
            {
                return Style?.ToLower()?.Contains("italic") == true;
            }
        }
        /// <summary>
        /// Readonly and initialized here, so it is never null. Its order is the append order, which
        /// GenXml keeps when it writes the child elements. FirstSource and LastSource return null
        /// when the list is empty.
        /// </summary>
        public readonly List<DOXLayoutSource> SourceList = [];
        public DOXLayoutSource FirstSource
        {
            get
            {
                return SourceList?.FirstOrDefault();
            }
        }
        public DOXLayoutSource LastSource
        {
            get
            {
                return SourceList?.LastOrDefault();
            }
        }

        public DOXLayoutField(DOXLayoutTemplate template)
        {
            Template = template;
        }
        /// <summary>
        /// A null source is ignored. Field is reassigned, so a source built for another field now
        /// points here. The source is not removed from any other field's list.
        /// </summary>
        public void AppendSource(DOXLayoutSource source)
        {
            if (source == null) return;
            source.Field = this;
            SourceList.Add(source);
        }

        #region LoadXml
        /// <summary>
        /// The cast requires xmlDoc.CreateElement to return an XmlPosElement, otherwise it throws
        /// InvalidCastException. r and q are always written, even when 0. Color and style are
        /// written only when non-empty. Sources follow as child elements in list order.
        /// </summary>
        public XmlNode GenXml(XmlPosDocument xmlDoc)
        {
            XmlPosElement element = (XmlPosElement)xmlDoc.CreateElement("field");
            element.SetAttribute("r", Row.ToString());
            element.SetAttribute("q", Quadrant.ToString());
            if (!String.IsNullOrEmpty(Color))
                element.SetAttribute("color", Color);
            if (!String.IsNullOrEmpty(Style))
                element.SetAttribute("style", Style);
            foreach (DOXLayoutSource source in SourceList)
            {
                XmlNode node = source.GenXml(xmlDoc);
                element.AppendChild(node);
            }
            return element;
        }
        /// <summary>
        /// A null node is a no-op. Attributes are applied before child elements, so for the same
        /// setting the element wins: r="2" with a child &lt;r&gt;5&lt;/r&gt; gives Row 5. Settings
        /// not named in the XML keep their current values. Sources are appended, so loading twice
        /// into the same field duplicates them.
        /// </summary>
        public void LoadXml(XmlNode node, IValidation validation)
        {
            if (node == null)
            {
                return;
            }
            foreach (XmlAttribute attribute in node.Attributes)
            {
                if (!LoadXmlAttributes(attribute.Name, attribute.Value, validation))
                {
                    String error = ".loadxml() unknown attribute '" + attribute.Name + "'";
                    Log.Log.Warning(error);
                    // Without both the flag and a validation object, an unknown name is only
                    // logged and loading continues.
                    if (Content.UnknownAttributeIsLoadError
                        &&
                        validation != null)
                    {
                        validation.Fail(this, this.GetType().FullName + error, "");
                    }
                }
            }
            foreach (XmlNode child in node.ChildNodes)
            {
                if (!LoadXmlElements(child.Name, child, validation))
                {
                    String error = ".loadxml() unknown element '" + child.Name + "'";
                    Log.Log.Warning(error);
                    if (Content.UnknownElementIsLoadError
                        &&
                        validation != null)
                    {
                        validation.Fail(this, GetType().FullName + error, "");
                    }
                }
            }
        }
        /// <summary>
        /// The name is lowercased, so "R", "row" and "Row" all match, and a null name matches
        /// nothing. An exception from parsing is logged as critical and the method returns false.
        /// The caller then also reports the attribute as unknown.
        /// </summary>
        private Boolean LoadXmlAttributes(String name, String val, IValidation validation)
        {
            try
            {
                switch (name?.ToLower())
                {
                    case "row":
                    case "r":
                        Row = Content.LoadInt32(val, 0);
                        return true;
                    case "quadrant":
                    case "q":
                        Quadrant = Content.LoadInt32(val, 0);
                        return true;
                    case "color":
                    case "c":
                        Color = val;
                        return true;
                    case "style":
                    case "s":
                        Style = val;
                        return true;
                }
            }
            catch (Exception e)
            {
                Log.Log.Critical("LoadXmlAttributes", e);
            }
            return false;
        }
        /// <summary>
        /// Accepts the same names as the attribute loader, reading InnerText, plus "source" and
        /// "#comment". There is no try/catch here, so an exception from Content.LoadInt32
        /// propagates out of LoadXml. A text node among the children has the name "#text", which no
        /// case accepts, so it is reported as unknown.
        /// </summary>
        protected virtual Boolean LoadXmlElements(String name, XmlNode element, IValidation validation)
        {
            if (element == null)
            {
                return false;
            }
            switch (name?.ToLower())
            {
                case "row":
                case "r":
                    Row = Content.LoadInt32(element.InnerText, 0);
                    return true;
                case "quadrant":
                case "q":
                    Quadrant = Content.LoadInt32(element.InnerText, 0);
                    return true;
                case "color":
                case "c":
                    Color = element.InnerText;
                    return true;
                case "style":
                case "s":
                    Style = element.InnerText;
                    return true;
                case "source":
                    // The source is loaded fully before it is appended. AppendSource sets its
                    // Field again.
                    DOXLayoutSource source = new DOXLayoutSource(this);
                    source.LoadXml(element, validation);
                    AppendSource(source);
                    return true;
                case "#comment":
                    return true;
            }
            return false;
        }
        #endregion
        /// <summary>
        /// Gives only an opening tag with r and q, without color, style, sources or a closing tag.
        /// For example, Row 2 and Quadrant 1 give &lt;field r="2" q="1" &gt;.
        /// </summary>
        public override string ToString()
        {
            StringBuilder str = new StringBuilder();
            str.Append("<field ");
            str.Append($"r=\"");
            str.Append(Row);
            str.Append($"\" ");
            str.Append($"q=\"");
            str.Append(Quadrant);
            str.Append($"\" ");
            str.Append(">");
            return str.ToString();
        }
    }
    /// <summary>
    /// Settings for one source tag of a field: tag name, optional case and value representation,
    /// surrounding prefix and suffix, separator, and the Empty flag. This class only stores and
    /// serializes them.
    /// </summary>
    public class DOXLayoutSource
    {
        public DOXLayoutField Field { get; internal set; }
        public String Tag { get; set; }
        public DOXLayoutCases Case { get; set; }
        public DOXValueRepresentations VR { get; set; }
        public String Prefix { get; set; }
        public String Suffix { get; set; }
        public String Separator { get; set; }
        /// <summary>
        /// Defaults to true when neither the constructor nor the XML sets it. GenXml writes it as
        /// lowercase "true" or "false".
        /// </summary>
        public Boolean Empty { get; set; } = true;


        public DOXLayoutSource(DOXLayoutField field)
        {
            Field = field;
        }
        /// <summary>
        /// Only sets the back-reference. The source is not added to the field's SourceList until
        /// AppendSource is called.
        /// </summary>
        public DOXLayoutSource(DOXLayoutField field, String tag, DOXLayoutCases layoutcase, DOXValueRepresentations vr, String prefix, String suffix, String separator, Boolean empty)
        {
            Field = field;
            Tag = tag;
            Case = layoutcase;
            VR = vr;
            Prefix = prefix;
            Suffix = suffix;
            Separator = separator;
            Empty = empty;
        }


        #region LoadXml
        /// <summary>
        /// Case and VR are written only when set, as Case.Name and VR.Code. Tag, prefix, suffix,
        /// separator and empty are written unconditionally. No child elements are produced.
        /// </summary>
        public XmlNode GenXml(XmlPosDocument xmlDoc)
        {
            XmlPosElement element = (XmlPosElement)xmlDoc.CreateElement("source");
            element.SetAttribute("tag", Tag);
            if (Case != null)
                element.SetAttribute("case", Case.Name);
            if (VR != null)
                element.SetAttribute("vr", VR.Code);
            element.SetAttribute("prefix", Prefix);
            element.SetAttribute("suffix", Suffix);
            element.SetAttribute("separator", Separator);
            element.SetAttribute("empty", Empty.ToString().ToLower());
            return element;
        }
        public void LoadXml(XmlNode node, IValidation validation)
        {
            if (node == null)
            {
                return;
            }
            foreach (XmlAttribute attribute in node.Attributes)
            {
                if (!LoadXmlAttributes(attribute.Name, attribute.Value, validation))
                {
                    String error = ".loadxml() unknown attribute '" + attribute.Name + "'";
                    Log.Log.Warning(error);
                    if (Content.UnknownAttributeIsLoadError
                        &&
                        validation != null)
                    {
                        validation.Fail(this, this.GetType().FullName + error, "");
                    }
                }
            }
            foreach (XmlNode child in node.ChildNodes)
            {
                if (!LoadXmlElements(child.Name, child, validation))
                {
                    String error = ".loadxml() unknown element '" + child.Name + "'";
                    Log.Log.Warning(error);
                    if (Content.UnknownElementIsLoadError
                        &&
                        validation != null)
                    {
                        validation.Fail(this, GetType().FullName + error, "");
                    }
                }
            }
        }
        /// <summary>
        /// Short names differ from the field's: "c" means case and "s" means suffix here, while on
        /// a field they mean color and style. Separator has no single-letter form, only "sep".
        /// </summary>
        private Boolean LoadXmlAttributes(String name, String val, IValidation validation)
        {
            try
            {
                switch (name?.ToLower())
                {
                    case "tag":
                    case "t":
                        Tag = val;
                        return true;
                    case "case":
                    case "c":
                        // DOXLayoutCases.Get returns null for an unknown or blank name. So
                        // case="title" leaves Case null, and the attribute still counts as
                        // accepted.
                        Case = DOXLayoutCases.Get(val);
                        return true;
                    case "vr":
                    case "valuerepresentation":
                    case "v":
                        VR = DOXValueRepresentations.Get(val);
                        return true;
                    case "prefix":
                    case "p":
                        Prefix = val;
                        return true;
                    case "suffix":
                    case "s":
                        Suffix = val;
                        return true;
                    case "sep":
                    case "separator":
                        Separator = val;
                        return true;
                    case "empty":
                    case "e":
                        Empty = Content.LoadBool(val);
                        return true;
                }
            }
            catch (Exception e)
            {
                BRARETIA.IO.Log.Log.Critical("LoadXmlAttributes", e);
            }
            return false;
        }
        /// <summary>
        /// Mirrors the attribute loader through InnerText but has no try/catch, so a parse
        /// exception leaves LoadXml instead of being logged here.
        /// </summary>
        protected virtual Boolean LoadXmlElements(String name, XmlNode element, IValidation validation)
        {
            if (element == null)
            {
                return false;
            }
            switch (name?.ToLower())
            {
                case "tag":
                case "t":
                    Tag = element.InnerText;
                    return true;
                case "case":
                case "c":
                    Case = DOXLayoutCases.Get(element.InnerText);
                    return true;
                case "vr":
                case "valuerepresentation":
                case "v":
                    VR = DOXValueRepresentations.Get(element.InnerText);
                    return true;
                case "prefix":
                case "p":
                    Prefix = element.InnerText;
                    return true;
                case "suffix":
                case "s":
                    Suffix = element.InnerText;
                    return true;
                case "sep":
                case "separator":
                    Separator = element.InnerText;
                    return true;
                case "empty":
                case "e":
                    Empty = Content.LoadBool(element.InnerText);
                    return true;
                case "#comment":
                    return true;
            }
            return false;
        }
        #endregion
        /// <summary>
        /// Gives only the opening tag with the tag name. For example, Tag "Name" gives &lt;source
        /// tag="Name" &gt;.
        /// </summary>
        public override string ToString()
        {
            StringBuilder str = new StringBuilder();
            str.Append("<source ");
            str.Append($"tag=\"");
            str.Append(Tag);
            str.Append($"\" ");
            str.Append(">");
            return str.ToString();
        }
    }
    /// <summary>
    /// Footer settings of a layout: height, font height, border width and three text lines placed
    /// top, center and bottom. The internal constructor ties each footer to its layout within this
    /// assembly.
    /// </summary>
    public class DOXLayoutFooter
    {
        public DOXLayout Layout { get; internal set; }
        /// <summary>
        /// A value of 0 or below counts as unset, so GenXml leaves the height, fontheight and
        /// border attributes out.
        /// </summary>
        public Decimal Height { get; set; } = 0M;
        public Decimal FontHeight { get; set; } = 0M;
        public Decimal Border { get; set; } = 0M;
        public String Top { get; set; }
        public String Center { get; set; }
        public String Bottom { get; set; }
        internal DOXLayoutFooter(DOXLayout layout)
        {
            Layout = layout;
        }

        // Get and Set xml

        public XmlNode GenXml(XmlPosDocument xmlDoc)
        {
            // Numbers are written only when positive. The three texts are passed to
            // Content.GenElement as child elements named top, center and bottom, while the loaders
            // accept them as attributes as well.
            XmlPosElement element = (XmlPosElement)xmlDoc.CreateElement("footer");
            if (Height > 0)
                element.SetAttribute("height", Height.ToString());
            if (FontHeight > 0)
                element.SetAttribute("fontheight", FontHeight.ToString());
            if (Border > 0)
                element.SetAttribute("border", Border.ToString());
            Content.GenElement(xmlDoc, element, "top", Top);
            Content.GenElement(xmlDoc, element, "center", Center);
            Content.GenElement(xmlDoc, element, "bottom", Bottom);
            return element;
        }
        public void LoadXml(XmlNode node, IValidation validation)
        {
            if (node == null)
            {
                return;
            }
            foreach (XmlAttribute attribute in node.Attributes)
            {
                if (!LoadXmlAttributes(attribute.Name, attribute.Value, validation))
                {
                    String error = ".loadxml() unknown attribute '" + attribute.Name + "'";
                    Log.Log.Warning(error);
                    if (Content.UnknownAttributeIsLoadError
                        &&
                        validation != null)
                    {
                        validation.Fail(this, this.GetType().FullName + error, "");
                    }
                }
            }
            foreach (XmlNode child in node.ChildNodes)
            {
                if (!LoadXmlElements(child.Name, child, validation))
                {
                    String error = ".loadxml() unknown element '" + child.Name + "'";
                    Log.Log.Warning(error);
                    if (Content.UnknownElementIsLoadError
                        &&
                        validation != null)
                    {
                        validation.Fail(this, GetType().FullName + error, "");
                    }
                }
            }
        }
        /// <summary>
        /// Font height accepts "fh", "fheight" and "fontheight". Border has no short form. "c"
        /// means center here, and "t" and "b" mean top and bottom. Decimal parse exceptions are
        /// caught and end as an unknown-attribute report.
        /// </summary>
        private Boolean LoadXmlAttributes(String name, String val, IValidation validation)
        {
            try
            {
                switch (name?.ToLower())
                {
                    case "height":
                    case "h":
                        Height = Content.LoadDecimal(val);
                        return true;
                    case "fh":
                    case "fheight":
                    case "fontheight":
                        FontHeight = Content.LoadDecimal(val);
                        return true;
                    case "border":
                        Border = Content.LoadDecimal(val);
                        return true;
                    case "top":
                    case "t":
                        Top = val;
                        return true;
                    case "center":
                    case "c":
                        Center = val;
                        return true;
                    case "bottom":
                    case "b":
                        Bottom = val;
                        return true;
                }
            }
            catch (Exception e)
            {
                BRARETIA.IO.Log.Log.Critical("LoadXmlAttributes", e);
            }
            return false;
        }
        /// <summary>
        /// Same names as the attribute loader, read from InnerText, plus "#comment". Exceptions are
        /// not caught here.
        /// </summary>
        protected virtual Boolean LoadXmlElements(String name, XmlNode element, IValidation validation)
        {
            if (element == null)
            {
                return false;
            }
            switch (name?.ToLower())
            {
                case "height":
                case "h":
                    Height = Content.LoadDecimal(element.InnerText);
                    return true;
                case "fh":
                case "fheight":
                case "fontheight":
                    FontHeight = Content.LoadDecimal(element.InnerText);
                    return true;
                case "border":
                    Border = Content.LoadDecimal(element.InnerText);
                    return true;
                case "top":
                case "t":
                    Top = element.InnerText;
                    return true;
                case "center":
                case "c":
                    Center = element.InnerText;
                    return true;
                case "bottom":
                case "b":
                    Bottom = element.InnerText;
                    return true;
                case "#comment":
                    return true;
            }
            return false;
        }
        public override String ToString()
        {
            // Shows the three numbers, including zeros, but not the texts. For example, Height 10
            // gives height="10" fontheight="0" border="0".
            return $"<footer height=\"{Height}\" fontheight=\"{FontHeight}\" border=\"{Border}\">";
        }
    }
    /// <summary>
    /// A closed set of named case options. Instances exist only through the private constructor, so
    /// each name maps to a single shared object that Get returns.
    /// </summary>
    public class DOXLayoutCases : IEquatable<DOXLayoutCases>
    {
        public readonly String Name;

        /// <summary>
        /// Must stay above Upper and Lower. Static initializers run in textual order, and the
        /// constructor registers into this dictionary. If it were moved below them, the first
        /// constructor call would hit a null dictionary while the type is being initialized.
        /// </summary>
        private static readonly Dictionary<string, DOXLayoutCases> _ByName =
            new Dictionary<string, DOXLayoutCases>(StringComparer.OrdinalIgnoreCase);
        public static IReadOnlyCollection<DOXLayoutCases> List => _ByName.Values;

        private DOXLayoutCases(string name)
        {
            Name = name;
            // The indexer overwrites an existing entry instead of throwing, so a repeated name, in
            // any letter case, would replace the earlier instance in the registry.
            _ByName[name] = this;
        }
        public static readonly DOXLayoutCases Upper = new("upper");
        public static readonly DOXLayoutCases Lower = new("lower");

        public Boolean IsUpper
        {
            get
            {
                // == is not overloaded here, so this is a reference comparison. It holds for
                // values from Get because Get returns the registered instances.
                return this == Upper;
            }
        }
        public Boolean IsLower
        {
            get
            {
                return this == Lower;
            }
        }
        /// <summary>
        /// Blank or null input gives null. Lookup ignores case but does not trim: "UPPER" gives
        /// Upper, while " upper" and "title" give null.
        /// </summary>
        public static DOXLayoutCases Get(string input)
        {
            if (string.IsNullOrWhiteSpace(input))
                return null;

            return _ByName.TryGetValue(input, out var value) ? value : null;
        }
        #region IEquatable
        public override string ToString()
        {
            return Name;
        }
        public bool Equals(DOXLayoutCases other)
        {
            if (other is null) return false;
            if (ReferenceEquals(this, other)) return true;
            // Equality ignores case, matching the comparer used for the registry and for
            // GetHashCode, so equal instances hash alike.
            return string.Equals(Name, other.Name, StringComparison.OrdinalIgnoreCase);
        }
        public override bool Equals(object obj)
        {
            return obj is DOXLayoutCases other && Equals(other);
        }
        public override int GetHashCode()
        {
            return StringComparer.OrdinalIgnoreCase.GetHashCode(Name);
        }
        #endregion
    }
}
