/*
 * Models a storage container as a list of directories plus an optional statistic, serialises it to
 * XML and reads it back, and renders each directory's fill level as a bar chart. DDIContainer owns
 * the directory list and gives each appended directory a back-reference to itself; DDIDirectory
 * holds sizes and watermark percentages and derives megabyte thresholds from them. Loading walks a
 * node's attributes first and then its child elements, matching names case-insensitively against
 * long and short aliases. Names that match nothing are logged as warnings and recorded in the
 * validation only when the matching Content flag is set. A directory's chart is built lazily and
 * cached until a size or watermark value changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;

using ACL;
using ACL.Data;
using ACL.Imaging;
using ACL.Sys;

using BRARETIA.IO.Log;
using Image = ACL.Imaging.Image;
#nullable enable

namespace BRARETIA.IO.DDI
{
    
    /// <summary>
    /// Root of the model: owns the directories in insertion order and at most one statistic, and is
    /// the back-reference target for both.
    /// </summary>
    public class DDIContainer
    {
        /// <summary>
        /// Readonly and initialised here, so the null-conditional checks in the members below never
        /// see null.
        /// </summary>
        public readonly List<DDIDirectory> DirectoryList = new List<DDIDirectory>();
        private DDIStatistic? _Statistic;

        public DDIPrimitive? Primitive { get; internal set; }
        public string? Name { get; set; }
        public string? ClassName { get; set; }
        public string? InformationModel { get; set; }
        public string? Description { get; set; }
        
        public bool HasDirectories => DirectoryList?.Any() ?? false;
        public DDIDirectory? FirstDirectory => DirectoryList?.FirstOrDefault();
        public DDIDirectory? LastDirectory => DirectoryList?.LastOrDefault();
        
        /// <summary>
        /// The setter also points the statistic back at this container; assigning null just clears
        /// the field.
        /// </summary>
        public DDIStatistic? Statistic 
        { 
            get => _Statistic;
            set
            {
                _Statistic = value;
                if (value != null)value.Container = this;
            }
        }
        
        public DDIContainer()
        {
        }
        internal DDIContainer(DDIPrimitive primitive)
        {
            Primitive = primitive;
        }

        /// <summary>
        /// A null directory is ignored. Duplicates are not checked, so adding the same instance
        /// twice lists it twice.
        /// </summary>
        public void AppendDirectory(DDIDirectory? directory)
        {
            if (directory == null)return;

            directory.Container = this;
            DirectoryList.Add(directory);
        }

        #region Xml

        /// <summary>
        /// Clears the bitmap to white before returning it; the caller owns the Graphics and must
        /// dispose it.
        /// </summary>
        internal static Graphics GetGraphics(Bitmap bitmap)
        {
            var graphics = Graphics.FromImage(bitmap);
            graphics.TextRenderingHint = TextRenderingHint.AntiAliasGridFit;
            graphics.Clear(Color.White);
            return graphics;
        }
        /// <summary>
        /// Width and height are truncated to int, so 199.9 gives a 199-pixel bitmap.
        /// </summary>
        internal static Bitmap GetBitmap(float width, float height)
        {
            return new Bitmap((int)width, (int)height, PixelFormat.Format32bppArgb);
        }

        /// <summary>
        /// Creates a "container" element; it carries no attributes, and its children appear in the
        /// order written by GenXmlElements.
        /// </summary>
        public XmlNode GenXml(XmlPosDocument xmlDoc, bool verbose)
        {
            XmlPosElement xmlContainer = (XmlPosElement)xmlDoc.CreateElement("container");

            GenXmlAttributes(xmlContainer, verbose);
            GenXmlElements(xmlContainer, verbose);

            return xmlContainer;
        }

        void GenXmlAttributes(XmlPosElement xmlContainer, bool verbose)
        {
        }
        
        /// <summary>
        /// Writes name, classname, im and description, then one child per directory in list order,
        /// then the statistic if present.
        /// </summary>
        void GenXmlElements(XmlPosElement xmlContainer, bool verbose)
        {
            if (xmlContainer == null)return;
            var xmlDoc = (XmlPosDocument)xmlContainer.OwnerDocument!;
            if (xmlDoc == null)return;

            Content.GenElement(xmlDoc, xmlContainer, "name", Name);
            Content.GenElement(xmlDoc, xmlContainer, "classname", ClassName);
            Content.GenElement(xmlDoc, xmlContainer, "im", InformationModel);
            Content.GenElement(xmlDoc, xmlContainer, "description", Description);
            foreach (var directory in DirectoryList)
            {
                var xmlDir = directory.GenXml(xmlDoc);
                xmlContainer.AppendChild(xmlDir);
            }
            if (Statistic != null)
            {
                var xmlStatistic = Statistic.GenXml(xmlDoc);
                xmlContainer.AppendChild(xmlStatistic);
            }
        }

        /// <summary>
        /// Convenience overload that collects problems in a fresh Validation and returns it.
        /// </summary>
        public IValidation LoadXml(XmlNode? xmlContainer)
        {
            IValidation validation = new Validation();
            LoadXml(xmlContainer, validation);
            return validation;
        }

        /// <summary>
        /// Attributes are applied before child elements, so when the same field appears in both,
        /// the element value wins.
        /// </summary>
        public void LoadXml(XmlNode? node, IValidation? validation)
        {
            if (node == null)return;

            foreach (XmlAttribute attr in node.Attributes!)
            {
                if (!LoadXmlAttributes(attr.Name, attr.Value, validation))
                {
                    string error = ".loadxml() unknown attribute '"+attr.Name+"'";
                    Log.Log.Warning(error);
                    if (Content.UnknownAttributeIsLoadError)
                    {
                        validation?.Fail(this, GetType().FullName+error, "");
                    }
                }
            }

            // Child nodes include comments and any text nodes, so a "#text" node falls through to
            // the unknown-element path.
            foreach (XmlNode element in node.ChildNodes)
            {
                if (!LoadXmlElements(element.Name, element, validation))
                {
                    string error = ".loadxml() unknown element '"+element.Name+"'";
                    Log.Log.Warning(error);
                    if (Content.UnknownElementIsLoadError)
                    {
                        validation?.Fail(this, GetType().FullName+error, "");
                    }
                }
            }
        }

        /// <summary>
        /// The try/catch turns any exception during assignment into a critical log entry and a
        /// false result, so the caller then also reports the attribute as unknown.
        /// </summary>
        bool LoadXmlAttributes(string? name, string? val, IValidation? validation)
        {
            try
            {
                // ToLower makes matching case-insensitive, so "Name", "NAME" and "n" all set Name.
                switch (name?.ToLower())
                {
                    case "name":
                    case "n": Name = val; return true;
                    case "classname":
                    case "c": ClassName = val; return true;
                    case "im":
                    case "informationmodel": InformationModel = val; return true;
                    case "description":
                    case "d": Description = val; return true;
                }
            }catch(Exception exception){Log.Log.Critical("LoadXmlAttributes", exception);}

            return false;
        }

        /// <summary>
        /// Virtual so a subclass can accept more element names; returning false routes the name to
        /// the unknown-element handling in LoadXml.
        /// </summary>
        protected virtual bool LoadXmlElements(string? name, XmlNode? element, IValidation? validation)
        {
            if (element == null)return false;
            
            switch (name?.ToLower())
            {
                case "name": 
                case "n":
                    Name = element.InnerText;
                    return true;
                case "classname": 
                case "c":
                    ClassName = element.InnerText; 
                    return true;
                case "im": 
                case "informationmodel": 
                    InformationModel = element.InnerText; 
                    return true;
                case "description":
                case "d":
                    Description = element.InnerText;
                    return true;
                // The directory is filled in completely before it is added to the list; each "dir"
                // element appends another directory in document order.
                case "directory":
                case "dir":
                    var directory = new DDIDirectory(this);
                    directory.LoadXml(element, validation);
                    AppendDirectory(directory);
                    return true;
                // Assigns the backing field, so the Statistic setter does not run here; the
                // container reaches the statistic through its constructor argument instead. A
                // second statistic element replaces the first.
                case "statistic":
                case "static":
                    var statistic = new DDIStatistic(this);
                    statistic.LoadXml(element, validation);
                    _Statistic = statistic;
                    return true;
                // Comment nodes are accepted so they do not produce warnings.
                case "#comment":    //documentation
                    return true;
            }
            
            return false;
        }
        
        public override string ToString()
        {
            return "container: " + Name;
        }

        #endregion
    }
    
    /// <summary>
    /// One directory's capacity, usage and watermark percentages, with the threshold sizes derived
    /// from them and a cached chart.
    /// </summary>
    public class DDIDirectory
    {
        private ulong _Capacity;
        private ulong _Used;
        private uint _LowWater;
        private uint _HighWater;
        /// <summary>
        /// Cached chart; it is reset to null by the setters whose values the chart uses.
        /// </summary>
        private Image? _DirectoryImage;

        public DDIContainer? Container { get; internal set; }
        public string? Name { get; set; }
        public string? ClassName { get; set; }
        public string? Id { get; set; }
        public string? Description { get; set; }
        /// <summary>
        /// Capacity and the other values below are shown in the chart captions with an "MB" suffix.
        /// </summary>
        public ulong Capacity 
        { 
            get => _Capacity;
            set
            {
                _Capacity = value;
                _DirectoryImage = null;
            }
        }
        public ulong Used
        {
            get => _Used;
            set
            {
                _Used = value;
                _DirectoryImage = null;
            }
        }
        /// <summary>
        /// Truncated to a whole number, so Used 333 with Capacity 1000 gives 33.3, which becomes
        /// 33. It returns 0 when either value is zero and can exceed 100 when Used is larger than
        /// Capacity.
        /// </summary>
        public float UsedPercent
        {
            get
            {
                if (Used <= 0 || Capacity <= 0)return 0;
                
                float percent = (float)Used * 100f / (float)Capacity;
                return (float)(uint)percent;
            }
        }
        /// <summary>
        /// A percentage of Capacity; LowWaterMB turns it into a size.
        /// </summary>
        public uint LowWater 
        { 
            get => _LowWater;
            set
            {
                _LowWater = value;
                _DirectoryImage = null;
            }
        }
        /// <summary>
        /// Capacity scaled by LowWater percent, so Capacity 2000 with LowWater 15 gives 2000 / 100
        /// * 15 = 300. It is 0 if either value is zero.
        /// </summary>
        public uint LowWaterMB
        {
            get
            {
                if (Capacity <= 0)return 0;
                if (LowWater <= 0)return 0;
                
                return (uint)((double)Capacity / 100.0 * LowWater);
            }
        }
        public uint HighWater
        {
            get => _HighWater;
            set
            {
                _HighWater = value;
                _DirectoryImage = null;
            }
        }
        /// <summary>
        /// Same calculation as LowWaterMB with the HighWater percentage, so Capacity 2000 with
        /// HighWater 90 gives 1800.
        /// </summary>
        public uint HighWaterMB
        {
            get
            {
                if (Capacity <= 0)return 0;
                if (HighWater <= 0)return 0;
                
                return (uint)((double)Capacity / 100.0 * HighWater);
            }
        }
        /// <summary>
        /// Not used by the chart, so changing it leaves the cached image in place.
        /// </summary>
        public uint DataAge { get; set; }
        
        public DDIDirectory()
        {
        }
        
        internal DDIDirectory(DDIContainer? container)
        {
            Container = container;
        }

        /// <summary>
        /// Built on first access and reused until Capacity, Used, LowWater or HighWater is set
        /// again.
        /// </summary>
        public Image DirectoryImage
        {
            get
            {
                _DirectoryImage ??= BuildDirectoryImage();
                return _DirectoryImage;
            }
        }

        /// <summary>
        /// Draws a 200x200 chart: one vertical bar for capacity, an orange fill for usage, outlines
        /// for the high and low watermarks, and a caption beside each.
        /// </summary>
        Image BuildDirectoryImage()
        {
            const int width = 200;
            const int height = 200;
            const int borderWidth = 2;
            using Font font = new Font("Microsoft Sans Serif", height * 0.05f, GraphicsUnit.Pixel);
            // Integer arithmetic: 200 / 100 * 20 gives a 40-pixel bar, 196 pixels tall and
            // starting at x 80, so barCap.Bottom is 198.
            int barWidth = width / 100 * 20;
            int barHeight = height - borderWidth * 2;
            int barLeft = (width - barWidth) / 2;

            double maxMB = Capacity;
            string captionCap = $"Capacity{Environment.NewLine}{Capacity} MB";
            Rectangle barCap = new Rectangle(x: barLeft, y: borderWidth, width: barWidth, height: barHeight);

            double usedMB = Used;
            string captionUsed = $"Used{Environment.NewLine}{Used} MB";
            // Scales usage to the bar height. Capacity 1000 with Used 250 gives 196 / 1000 * 250 =
            // 49, so the fill spans y 149 to 198. With zero capacity the fill has zero height.
            int usedHeight = maxMB > 0 ? (int)((double)barCap.Height / maxMB * usedMB) : 0;
            Rectangle barUsed = new Rectangle(x: barLeft, y: barCap.Bottom - usedHeight, width: barWidth, height: usedHeight);

            string captionHigh = $"High{Environment.NewLine}{HighWater}%";
            // Defaults to an empty rectangle at the bar's foot, so no visible outline is drawn
            // when there is no capacity or high watermark.
            Rectangle barHigh = new Rectangle(x: barLeft, y: barCap.Bottom, width: 0, height: 0);
            if (maxMB > 0 && HighWaterMB > 0)
            {
                // Capacity 2000 with HighWater 90 gives HighWaterMB 1800 and 196 / 2000 * 1800,
                // truncated to 176 pixels.
                int highHeight = (int)((double)barCap.Height / maxMB * (double)HighWaterMB);
                barHigh = new Rectangle(x: barLeft, y: barCap.Bottom - highHeight, width: barWidth, height: highHeight);
            }

            string captionLow = $"Low{Environment.NewLine}{LowWater}%";
            // Same zero-size default as the high watermark, replaced only when both capacity and
            // LowWaterMB are positive.
            Rectangle barLow = new Rectangle(x: barLeft, y: barCap.Bottom, width: 0, height: 0);
            if (maxMB > 0 && LowWaterMB > 0)
            {
                int lowHeight = (int)((double)barCap.Height / maxMB * (double)LowWaterMB);
                barLow = new Rectangle(x: barLeft, y: barCap.Bottom - lowHeight, width: barWidth, height: lowHeight);
            }

            Image image;
            // The bitmap is not disposed here because the returned Image wraps it.
            var bitmap = DDIContainer.GetBitmap(width, height);
            using (Graphics? graphics = DDIContainer.GetGraphics(bitmap))
            {
                // The capacity outline is drawn before the fill, and the used outline after it, so
                // the fill does not cover its own border.
                graphics.DrawRectangle(Pens.Black, barCap);
                graphics.FillRectangle(Brushes.Orange, barUsed);
                graphics.DrawRectangle(Pens.Black, barUsed);
                graphics.DrawRectangle(Pens.Black, barHigh);
                graphics.DrawRectangle(Pens.Black, barLow);

                graphics.MeasureString(captionCap, font);
                // The capacity caption sits to the right of the bar, level with its top.
                graphics.DrawString(captionCap, font, Brushes.Black, x: barCap.Right, y: barCap.Top);
                
                SizeF sizeUsed = graphics.MeasureString(captionUsed, font);
                // When the caption would reach past the bar's foot, it is moved up so its bottom
                // lines up with the bar bottom instead.
                if (barUsed.Top + sizeUsed.Height < barCap.Bottom)
                {
                    graphics.DrawString(captionUsed, font, Brushes.Black, x: barUsed.Right, y: barUsed.Top);
                }else
                {
                    graphics.DrawString(captionUsed, font, Brushes.Black, x: barUsed.Right, y: barCap.Bottom - sizeUsed.Height);
                }
                
                SizeF sizeHigh = graphics.MeasureString(captionHigh, font);
                if (barHigh.Top + sizeHigh.Height < barCap.Bottom)
                {
                    // Watermark captions go to the left of the bar: x is the bar's left edge minus
                    // the text width, so the text ends at the bar.
                    graphics.DrawString(captionHigh, font, Brushes.Black, x: barHigh.Left - sizeHigh.Width, y: barHigh.Top);
                }else
                {
                    graphics.DrawString(captionHigh, font, Brushes.Black, x: barHigh.Left - sizeHigh.Width, y: barCap.Bottom - sizeHigh.Height);
                }
                
                // The low caption uses the same bottom clamping as the others, so with small
                // watermarks the low and high captions can overlap.
                SizeF sizeLow = graphics.MeasureString(captionLow, font);
                if (barLow.Top + sizeLow.Height < barCap.Bottom)
                {
                    graphics.DrawString(captionLow, font, Brushes.Black, x: barLow.Left - sizeLow.Width, y: barLow.Top);
                }else
                {
                    graphics.DrawString(captionLow, font, Brushes.Black, x: barLow.Left - sizeLow.Width, y: barCap.Bottom - sizeLow.Height);
                }

                // IsJPG is set to false on the wrapped image.
                image = new Image(bitmap){IsJPG = false};
            }
            return image;
        }
        
        #region Xml

        /// <summary>
        /// Writes a "dir" element, the name that LoadXmlElements in DDIContainer also accepts.
        /// </summary>
        public XmlNode GenXml(XmlPosDocument xmlDoc)
        {
            XmlPosElement xmlDirectory = (XmlPosElement)xmlDoc.CreateElement("dir");

            GenXmlAttributes(xmlDirectory);
            GenXmlElements(xmlDirectory);

            return xmlDirectory;
        }
        
        void GenXmlAttributes(XmlPosElement xmlDirectory)
        {
        }
        
        void GenXmlElements(XmlPosElement xmlDirectory)
        {
            if (xmlDirectory == null)return;
            var xmlDoc = (XmlPosDocument)xmlDirectory.OwnerDocument!;
            if (xmlDoc == null)return;
            
            Content.GenElement(xmlDoc, xmlDirectory, "name", Name);
            Content.GenElement(xmlDoc, xmlDirectory, "classname", ClassName);
            Content.GenElement(xmlDoc, xmlDirectory, "id", Id);
            Content.GenElement(xmlDoc, xmlDirectory, "description", Description);
            // Numbers are written only when they are greater than zero, so a zero value is left
            // out and loads back as the default zero.
            if (Capacity > 0)
            {
                Content.GenElement(xmlDoc, xmlDirectory, "capacity", Capacity.ToString());
            }
            if (Used > 0)
            {
                Content.GenElement(xmlDoc, xmlDirectory, "used", Used.ToString());
            }
            if (LowWater > 0)
            {
                Content.GenElement(xmlDoc, xmlDirectory, "lowwater", LowWater.ToString());
            }
            if (HighWater > 0)
            {
                Content.GenElement(xmlDoc, xmlDirectory, "highwater", HighWater.ToString());
            }
            if (DataAge > 0)
            {
                Content.GenElement(xmlDoc, xmlDirectory, "dataage", DataAge.ToString());
            }
        }

        /// <summary>
        /// Convenience overload that collects problems in a fresh Validation and returns it.
        /// </summary>
        public IValidation LoadXml(XmlNode? xmlDirectory)
        {
            IValidation validation = new Validation();
            LoadXml(xmlDirectory, validation);
            return validation;
        }

        /// <summary>
        /// Attributes first, then child elements, so an element overrides an attribute of the same
        /// field.
        /// </summary>
        public void LoadXml(XmlNode? node, IValidation? validation)
        {
            if (node == null)return;

            foreach (XmlAttribute attr in node.Attributes!)
            {
                if (!LoadXmlAttributes(attr.Name, attr.Value, validation))
                {
                    string error =  ".loadxml() unknown attribute '"+attr.Name+"'";
                    Log.Log.Warning(error);
                    if (Content.UnknownAttributeIsLoadError)
                    {
                        validation?.Fail(this, GetType().FullName+error, "");
                    }
                }
            }

            foreach (XmlNode element in node.ChildNodes)
            {
                if (!LoadXmlElements(element.Name, element, validation))
                {
                    string error = ".loadxml() unknown element '"+element.Name+"'";
                    Log.Log.Warning(error);
                    if (Content.UnknownElementIsLoadError)
                    {
                        validation?.Fail(this, GetType().FullName+error, "");
                    }
                }
            }
        }

        /// <summary>
        /// Numbers go through the property setters, so loading also resets the cached chart. A
        /// parse exception is logged and reported as an unknown attribute.
        /// </summary>
        bool LoadXmlAttributes(string? name, string? val, IValidation? validation)
        {
            try
            {
                switch (name?.ToLower())
                {
                    case "name":
                    case "n": Name = val; return true;
                    case "classname":
                    case "c": ClassName = val; return true;
                    case "id": Id = val; return true;
                    case "description":
                    case "d": Description = val; return true;
                    // "cap" and "capacity" both set Capacity; each numeric field has its own set
                    // of aliases.
                    case "cap":
                    case "capacity": Capacity = Content.LoadULong(val); return true;
                    case "used":
                    case "use": Used = Content.LoadULong(val); return true;
                    case "lw": 
                    case "low":
                    case "lowwater": LowWater = Content.LoadUInt(val); return true;
                    case "high":
                    case "highwater":
                    case "hw": HighWater = Content.LoadUInt(val); return true;
                    case "da":
                    case "age":
                    case "dataage": DataAge = Content.LoadUInt(val); return true;
                }
            }catch(Exception exception){Log.Log.Critical("LoadXmlAttributes", exception);}

            return false;
        }

        /// <summary>
        /// Mirrors the attribute aliases for child elements and is virtual so a subclass can accept
        /// more names.
        /// </summary>
        protected virtual bool LoadXmlElements(string? name, XmlNode? element, IValidation? validation)
        {
            if (element == null)return false;
            
            switch (name?.ToLower())
            {
                case "name":
                case "n":
                    Name = element.InnerText;
                    return true;
                case "classname":
                case "c":
                    ClassName = element.InnerText;
                    return true;
                case "id": 
                    Id = element.InnerText; 
                    return true;
                case "description":
                case "d":
                    Description = element.InnerText;
                    return true;
                case "cap":
                case "capacity":
                    Capacity = Content.LoadULong(element.InnerText);
                    return true;
                case "used":
                case "use":
                    Used = Content.LoadULong(element.InnerText);
                    return true;
                case "lw": 
                case "low":
                case "lowwater":
                    LowWater = Content.LoadUInt(element.InnerText);
                    return true;
                case "high":
                case "highwater":
                case "hw":
                    HighWater = Content.LoadUInt(element.InnerText);
                    return true;
                case "da":
                case "age":
                case "dataage":
                    DataAge = Content.LoadUInt(element.InnerText);
                    return true;
                // Comment nodes are accepted so they do not produce warnings.
                case "#comment":    //documentation
                    return true;
            }
            
            return false;
        }
        
        public override string ToString()
        {
            return "directory: " + Name;
        }
        
        #endregion
    }
}
