/*
 * Holds one parsed search result: the attributes of a searchresults root and a list of Place
 * entries. The string LoadXml parses text into an XmlPosDocument, checks the root name and hands
 * the root to the XmlNode overload. That overload reads the attributes through LoadXmlAttributes
 * and builds a Place for each place child. HasPlaces, FirstPlace and LastPlace are read-only views
 * over PlaceList.
 */
using ACL.Sys;
using BRARETIA.IO.Log;
using System.Xml;

namespace BRARETIA.Map.OpenStreetMapAPI
{
    public class Response
    {

        public bool HasPlaces
        {
            get
            {
                var places = PlaceList;
                if (places == null)
                {
                    return false;
                }
                return places.Any();
            }
        }

        public Place FirstPlace
        {
            get
            {
                var places = PlaceList; ;
                if (places == null)
                {
                    return null;
                }
                return places.FirstOrDefault();
            }
        }
        public Place LastPlace
        {
            get
            {
                var places = PlaceList;
                if (places == null)
                {
                    return null;
                }
                return places.LastOrDefault();
            }
        }

        public string Attribution { get; set; }

        public string QueryString { get; set; }

        public bool Polygon { get; set; }

        public string ExcludePlaceIDs { get; set; }

        public string MoreURL { get; set; }

        /// <summary>
        /// The list only grows: each successful LoadXml appends to it, so loading twice into one
        /// Response keeps the places from both loads.
        /// </summary>
        public readonly List<Place> PlaceList = [];

        /// <summary>
        /// Stays MinValue when the root has no timestamp attribute or its value does not parse.
        /// </summary>
        public DateTime TimeStamp { get; set; } = DateTime.MinValue;

        /// <summary>
        /// Returns false, after logging the parse error, when the text is not well-formed XML.
        /// </summary>
        public bool LoadXml(string xmltext)
        {
            XmlPosDocument xmlDoc = new XmlPosDocument();
            try
            {
                xmlDoc.LoadXml(xmltext);
            }
            catch (Exception ex)
            {
                Log.Debug(ex.Message, ex);
                return false;
            }
            return LoadXml(xmlDoc);
        }

        private bool LoadXml(XmlPosDocument xmlDoc)
        {
            if (!string.Equals(xmlDoc.DocumentElement.Name, "searchresults", StringComparison.OrdinalIgnoreCase))
            {
                Log.Debug("wrong root element '" + xmlDoc.DocumentElement.Name + "' != 'searchresults'");
                return false;
            }
            return LoadXml(xmlDoc.DocumentElement);
        }

        /// <summary>
        /// The root-name check repeats here, so a node passed in directly is checked as well.
        /// Unknown attributes are logged but do not cause a failure, so any searchresults node
        /// returns true.
        /// </summary>
        public bool LoadXml(XmlNode node)
        {
            if (node == null)
            {
                return false;
            }
            if (!string.Equals(node.Name, "searchresults", StringComparison.OrdinalIgnoreCase))
            {
                Log.Debug("wrong root element '" + node.Name + "' != 'searchresults'");
                return false;
            }
            foreach (XmlAttribute attr in node.Attributes)
            {
                if (!LoadXmlAttributes(attr.Name, attr.Value))
                {
                    Log.Debug(this.GetType().FullName + ".LoadXML() unknown Attribute '" + attr.Name + "'");
                }
            }
            foreach (XmlNode childnode in node.ChildNodes)
            {
                // Child names compare case-insensitively, so "Place" and "PLACE" count too, and
                // other children are ignored. Each Place receives this Response in its
                // constructor. The result of Place.LoadXml is not checked, so the Place is added
                // either way.
                if (childnode.Name.ToLower() == "place")
                {
                    Place Place = new Place(this);
                    Place.LoadXml(childnode);
                    PlaceList.Add(Place);
                }
            }
            return true;
        }

        /// <summary>
        /// A subclass can override this to accept more attributes. Returns true for every known
        /// name, and false for an unknown name, a null name or a logged exception.
        /// </summary>
        protected virtual bool LoadXmlAttributes(string name, string val)
        {
            try
            {
                switch (name?.ToLower())
                {
                    case "time_stamp":
                    case "timestamp":
                        // A value that does not parse still counts as a known attribute: TimeStamp
                        // keeps its value and true is returned. Parsing follows the current
                        // culture.
                        DateTime temp = DateTime.MinValue;
                        if (DateTime.TryParse(val, out temp))
                        {
                            TimeStamp = temp;
                        }
                        return true;
                    case "attribution":
                        Attribution = val;
                        return true;
                    case "querystring":
                    case "query_string":
                        QueryString = val;
                        return true;
                    case "polygon":
                        bool b = BRARETIA.IO.Content.LoadBool(val);
                        Polygon = b;
                        return true;
                    // Four spellings map to the same field, for example "exclude_place_ids" and
                    // "excludeplaceids".
                    case "exclude_place_ids":
                    case "exclude_placeids":
                    case "excludeplace_ids":
                    case "excludeplaceids":
                        ExcludePlaceIDs = val;
                        return true;
                    case "moreurl":
                    case "more_url":
                        MoreURL = val;
                        return true;
                }
            }
            catch (Exception ex)
            {
                Log.Debug(ex.Message, ex);
            }
            return false;
        }
    }
}
