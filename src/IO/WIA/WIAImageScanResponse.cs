/*
 * Response to an image scan, carrying one WIAData and a list of WIAImage objects. Output writes
 * the base response elements first, then the data element, then each image in list order. Loading
 * replaces Data on a "data" or "d" element, appends an image on "image" or "i", and on an image
 * list element clears the list and loads its children through the same method. Any other name
 * falls back to WIAResponse and from there to Response.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using ACL.Data;
using ACL.Sys;
using WIAIOC = BRARETIA.IO.Content;

namespace BRARETIA.IO.WIA
{
    public class WIAImageScanResponse : WIAResponse
    {
        public WIAData Data { get; set; }

        /// <summary>
        /// The list reference is fixed; its contents change only through AppendImage, Clear during
        /// loading, or direct use of the public list.
        /// </summary>
        public readonly List<WIAImage> ImageList = new List<WIAImage>();

        public bool HasImages
        { get { return ImageList?.Any() ?? false; } }

        public WIAImage FirstImage
        { get { return ImageList?.FirstOrDefault(); } }

        public WIAImage LastImage
        { get { return ImageList?.LastOrDefault(); } }

        /// <summary>
        /// Out-of-range indexes return null instead of throwing, e.g. with two images both [2] and
        /// [-1] give null.
        /// </summary>
        public WIAImage this[int imageIndex]
        {
            get
            {
                if (ImageList.IsNullOrEmpty()) return null;
                if ((imageIndex < 0) || (imageIndex >= ImageList.Count)) return null;
                return ImageList[imageIndex];
            }
        }

        public WIAImageScanResponse(Content content)
            : base(content)
        {
            ClassName = ClassNames.WIAImageScan;
            // Data is created here, so output always contains a data element unless Data is later
            // set to null.
            Data = new WIAData(this);
        }

        public void AppendImage(WIAImage image)
        {
            if (image == null) return;
            // WIAImage does not override Equals, so this skips only the same instance again; two
            // separate images with equal content are both kept.
            if (ImageList.Contains(image)) return;
            ImageList.Add(image);
        }

        protected override void GenXmlElements(XmlPosElement xmlResponse, bool verbose)
        {
            if (xmlResponse == null) return;
            XmlPosDocument xmlDoc = (XmlPosDocument)xmlResponse.OwnerDocument;
            if (xmlDoc == null) return;

            // Base elements go first so they precede the data and image elements in the output.
            base.GenXmlElements(xmlResponse, verbose);

            if (Data != null)
            {
                XmlNode data = Data.GenXml(xmlDoc, verbose);
                if (data != null) xmlResponse.AppendChild(data);
            }

            foreach (WIAImage image in ImageList)
            {
                if (image != null)
                {
                    XmlNode _image = image.GenXml(xmlDoc, verbose);
                    if (_image != null) xmlResponse.AppendChild(_image);
                }
            }
        }

        protected override bool LoadXmlAttributes(string name, string val, IValidation validation)
        {
            try
            {
                switch (name?.ToLower())
                {
                }
                return base.LoadXmlAttributes(name, val, validation);
            }
            catch (Exception exception)
            {
                BRARETIA.IO.Log.Log.Critical("LoadXmlAttributes", exception);
            }
            return false;
        }

        protected override bool LoadXmlElements(string name, XmlNode element, IValidation validation)
        {
            if (element == null) return false;

            switch (name?.ToLower())
            {
                case ("data"):
                case ("d"):
                    Data = new WIAData(this);
                    Data.LoadXml(element, validation);
                    return true;

                // The list is cleared first, so an image list element discards images loaded
                // before it; its children go through this same method, so "image" children append
                // and any other known name is applied to the response.
                case ("ilist"):
                case ("imagelist"):
                case ("images"):
                    ImageList.Clear();
                    foreach (XmlNode child in element.ChildNodes)
                    {
                        if (!LoadXmlElements(child.Name, child, validation))
                        {
                            // Unknown children inside the list are only logged, never reported to
                            // the validation, and the list element itself still counts as loaded.
                            string message = $"{".loadxml() unknown subelement"} '{child.Name}' in '{element.Name}'";
                            BRARETIA.IO.Log.Log.Warning(message);
                        }
                    }
                    return true;

                // An image directly under the response appends as well, so images may appear with
                // or without a list element.
                case ("image"):
                case ("i"):
                    WIAImage image = new WIAImage(this);
                    image.LoadXml(element, validation);
                    AppendImage(image);
                    return true;
            }

            return base.LoadXmlElements(name, element, validation);
        }
    }
}
