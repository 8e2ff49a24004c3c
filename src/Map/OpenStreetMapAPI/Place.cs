/*
 * Models one result entry of an OpenStreetMap geocoding response and fills itself from an XML
 * node. LoadXml walks the node's attributes and then its child nodes, passing each name to
 * LoadXmlAttributes or LoadXmlElements. These match the name case-insensitively, mostly in both
 * underscore and joined spellings, and store the value in the matching property; names they do not
 * handle are written to the debug log. Coordinates are kept as doubles and offered as
 * invariant-culture text and, through GMS, as degree-minute-second strings. A fixed list of OSM
 * category element names is collected into AdditionalProperties.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;


namespace BRARETIA.Map.OpenStreetMapAPI
{
    /// <summary>
    /// A Place belongs to the Response passed to its constructor. All other values start unset
    /// (null strings, zero numbers) until LoadXml or the setters fill them.
    /// </summary>
    public class Place
    {
        /// <summary>
        /// Set only by the constructor; nothing else in this class reads it.
        /// </summary>
        public Response Response { get; private set; }

        // Properties for serialized XML attributes
        public string PlaceID { get; set; } // place id="169470107"
        public string PlaceRank { get; set; } // place_rank="30"
        public string OSMType { get; set; } // osm_type="node"
        public string OSMID { get; set; } // osm_id="5204120163"
        /// <summary>
        /// Kept as the raw text; this class never splits it into numbers.
        /// </summary>
        public string BoundingBox { get; set; } // boundingbox="49.5335837,49.5336837,9.0026287,9.0027287"

        /// <summary>
        /// Backing field for Lat. LoadXmlAttributes and LoadXmlElements write to it directly, so
        /// parsed values do not go through the range limit in the Lat setter.
        /// </summary>
        private double _Lat = 0;
        /// <summary>
        /// Latitude in decimal degrees, kept within -90 to 90 when assigned through this property.
        /// </summary>
        public double Lat
        {
            get { return _Lat; }
            set
            {
                // Values out of range are clamped, not rejected: 95 is stored as 90 and -120 as
                // -90.
                if (value < -90) value = -90;
                if (value > 90) value = 90;
                _Lat = value;
            }
        }

        /// <summary>
        /// The invariant culture always writes a decimal point, so 49.53 stays "49.53" even where
        /// the current culture would write "49,53".
        /// </summary>
        public string Latitude
        {
            get { return Lat.ToString(CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// Reads the backing field, converts it to decimal for the arithmetic in GMS and uses N for
        /// zero or positive values and S for negative ones.
        /// </summary>
        public string LatitudeGMS
        {
            get { return GMS("NS", (decimal)_Lat); }
        }
        /// <summary>
        /// Formats a signed decimal degree value as a direction letter, whole degrees, minutes and
        /// seconds. The first character of type is used for non-negative values and the second for
        /// negative ones. Example with "NS" and 49.5336337: degrees is 49; 0.5336337 × 60 = 32.018
        /// gives 32 minutes; 0.018 × 60 = 1.08 gives 1 second; the result is N49° 32' 1". Minutes
        /// and seconds are cut off, not rounded.
        /// </summary>
        private static string
        GMS(string type, decimal val)
        {
            // Fusses
            if (string.IsNullOrEmpty(type)) return null;
            // Both letters must be present because type[1] is read for negative values; any other
            // length returns null.
            if (type.Length != 2) return null;
            // Voreinstellung
            string prefix = type[0].ToString();
            // Vorzeichen
            if (val < decimal.Zero)
                prefix = type[1].ToString();
            // Umrechnung
            int degrees = (int)val;
            // The int cast truncates toward zero, so for -9.5 degrees is -9 and the remainder
            // -0.5, which Abs turns into 30 minutes; with "EW" the result is W9° 30' 0". The
            // letter is chosen from the sign of val, not of degrees, so -0.5 still gets the second
            // letter although degrees becomes 0.
            decimal fractional = Math.Abs((val - degrees) * 60);
            int minutes = (int)fractional;
            // Repeats the step on what is left of the minute to get whole seconds.
            fractional = Math.Abs((fractional - minutes) * 60);
            int seconds = (int)fractional;
            // Degrees are printed without a sign because the letter already shows the direction.
            return $"{prefix}{Math.Abs(degrees)}° {minutes}\' {seconds}\"";
        }

        private double _Lon = 0;
        /// <summary>
        /// Longitude in decimal degrees, kept within -180 to 180 when assigned through this
        /// property, in the same way as Lat.
        /// </summary>
        public double Lon
        {
            get { return _Lon; }
            set
            {
                // 200 is stored as 180 and -190 as -180.
                if (value < -180) value = -180;
                if (value > 180) value = 180;
                _Lon = value;
            }
        }

        /// <summary>
        /// Invariant-culture text, as for Latitude.
        /// </summary>
        public string Longitude
        {
            get { return Lon.ToString(CultureInfo.InvariantCulture); }
        }

        /// <summary>
        /// Uses E for zero or positive longitudes and W for negative ones.
        /// </summary>
        public string LongitudeGMS
        {
            get { return GMS("EW", (decimal)_Lon); }
        }

        public string DisplayName { get; set; }

        public string Class { get; set; }
        
        public string Type { get; set; }
        
        public string IconURL { get; set; }
        
        //For HouseNumbers....................
        public string House { get; set; }
        
        /// <summary>
        /// Address parts are stored one per property; this class never joins them, so a street line
        /// must be built from Road and HouseNumber by the caller.
        /// </summary>
        public string HouseNumber { get; set; }
        
        public string Road { get; set; }
        
        public string Footway { get; set; }
        
        public string Residential { get; set; }
        
        public string Administrative { get; set; }
        
        public string Industrial { get; set; }
        
        public string Commercial { get; set; }
        
        public string Hamlet { get; set; }
        
        public string Pedestrian { get; set; }
        
        public string Retail { get; set; }
        
        public string Farmyard { get; set; }
        
        public string Path { get; set; }
        //....................
        
        public string Neighbourhood { get; set; }
        
        public string Suburb { get; set; }
        
        public string Town { get; set; }
        
        public string Village { get; set; }
        
        public string CityDistrict { get; set; }
        
        public string City { get; set; }
        
        public string County { get; set; }
        
        public string Region { get; set; }
        
        public string StateDistrict { get; set; }
        
        public string State { get; set; }
        
        public string Postcode { get; set; }
        
        public string Country { get; set; }
        
        public string CountryCode { get; set; }

        public string Continent { get; set; }

        /// <summary>
        /// Filled from an attribute or element named place, place_text or placetext.
        /// </summary>
        public string PlaceText { get; set; }

        /// <summary>
        /// Stays 0 when no importance is given or its text cannot be parsed.
        /// </summary>
        public double Importance { get; set; }

        // Weitere XML Elemente
        public readonly Dictionary<string, string> AdditionalProperties = new Dictionary<string, string>();

        /// <summary>
        /// Only the Response link is set here; call LoadXml afterwards to fill the values.
        /// </summary>
        public Place(Response response)
        {
            Response = response;
        }

        /// <summary>
        /// Does nothing for a null node. Attributes are read before child nodes, so when both carry
        /// the same name, such as an attribute lat and a child element lat, the element's value is
        /// kept. Unknown names are only logged and never stop the load.
        /// </summary>
        public void LoadXml(XmlNode node)
        {
            if (node == null) return;

            // Attributes lesen
            foreach (XmlAttribute attribute in node.Attributes)
            {
                // False means the name matched no case or handling it threw; either way the
                // attribute is skipped after the debug entry.
                if (!LoadXmlAttributes(attribute.Name, attribute.Value))
                {
                    BRARETIA.IO.Log.Log.Debug(GetType().FullName + ".LoadXML() unknown Attribute '" + attribute.Name + "'");
                }
            }

            // Elements lesen
            foreach (XmlNode element in node.ChildNodes)
            {
                // Child nodes include text and comment nodes as well as elements, so text nodes,
                // which LoadXmlElements does not handle, also produce a debug entry.
                if (!LoadXmlElements(element.Name, element))
                {
                    BRARETIA.IO.Log.Log.Debug(GetType().FullName + " unknown Element '" + element.Name + "'");
                }
            }
        }

        /// <summary>
        /// Virtual so a derived class can accept more names. Returning true marks a name as handled
        /// and stops LoadXml from logging it. A null name matches no case and returns false.
        /// </summary>
        protected virtual bool LoadXmlAttributes(string name, string val)
        {
            try
            {
                // Lower-casing makes the match case-insensitive, so PLACE_ID and place_id are
                // treated alike.
                switch (name?.ToLower())
                {
                    case "place_id":
                    case "placeid":
                        {
                            PlaceID = val; return true;
                        }
                    case "place_rank":
                    case "placerank":
                        {
                            PlaceRank = val; return true;
                        }
                    case "osm_type":
                    case "osmtype":
                        {
                            OSMType = val; return true;
                        }
                    case "osm_id":
                    case "osmid":
                        {
                            OSMID = val; return true;
                        }
                    case "bounding_box":
                    case "boundingbox":
                        {
                            BoundingBox = val; return true;
                        }
                    case "latitude":
                    case "lat":
                        {
                            double d = 0;
                            // Parses with NumberStyles.Any and the invariant culture, so text such
                            // as "49.5336" or "+49.5336" is accepted. If parsing fails the
                            // previous latitude is kept, but the attribute still counts as handled
                            // and is not logged.
                            if (double.TryParse(val, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out d))
                            {
                                _Lat = d;
                            }
                            return true;
                        }
                    case "longitude":
                    // lng, lon and longitude all set the longitude.
                    case "lng":
                    case "lon":
                        {
                            double d = 0;
                            if (double.TryParse(val, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out d))
                            {
                                _Lon = d;
                            }
                            return true;
                        }
                    case "display_name":
                    case "displayname":
                        {
                            DisplayName = val; return true;
                        }
                    case "class":
                        {
                            Class = val; return true;
                        }
                    case "type":
                        {
                            Type = val; return true;
                        }
                    // Five spellings all set IconURL; if several are present, the last one read
                    // wins.
                    case "iconpath":
                    case "icon_url":
                    case "iconurl":
                    case "icon_path":
                    case "icon":
                        {
                            IconURL = val; return true;
                        }
                    case "house":
                        {
                            House = val; return true;
                        }
                    case "house_number":
                    case "housenumber":
                        {
                            HouseNumber = val; return true;
                        }
                    case "road":
                        {
                            Road = val; return true;
                        }
                    case "footway":
                        {
                            Footway = val; return true;
                        }
                    case "residential":
                        {
                            Residential = val; return true;
                        }
                    case "industrial":
                        {
                            Industrial = val; return true;
                        }
                    case "commercial":
                        {
                            Commercial = val; return true;
                        }
                    case "hamlet":
                        {
                            Hamlet = val; return true;
                        }
                    case "pedestrian":
                        {
                            Pedestrian = val; return true;
                        }
                    case "retail":
                        {
                            Retail = val; return true;
                        }
                    case "farmyard":
                        {
                            Farmyard = val; return true;
                        }
                    case "neighbourhood":
                        {
                            Neighbourhood = val; return true;
                        }
                    case "path":
                        {
                            Path = val; return true;
                        }
                    case "suburb":
                        {
                            Suburb = val; return true;
                        }
                    case "town":
                        {
                            Town = val; return true;
                        }
                    case "village":
                        {
                            Village = val; return true;
                        }
                    case "administrative":
                        {
                            Administrative = val; return true;
                        }
                    case "citydistrict":
                    case "city_district":
                        {
                            CityDistrict = val; return true;
                        }
                    case "city":
                        {
                            City = val; return true;
                        }
                    case "county":
                        {
                            County = val; return true;
                        }
                    case "region":
                        {
                            Region = val; return true;
                        }
                    case "statedistrict":
                    case "state_district":
                        {
                            StateDistrict = val; return true;
                        }
                    case "state":
                        {
                            State = val; return true;
                        }
                    case "postcode":
                    case "post_code":
                        {
                            Postcode = val; return true;
                        }
                    case "country":
                        {
                            Country = val; return true;
                        }
                    case "country_code":
                    case "countrycode":
                        {
                            CountryCode = val; return true;
                        }
                    case "continent":
                        {
                            Continent = val; return true;
                        }
                    case "place_text":
                    case "placetext":
                    case "place":
                        {
                            PlaceText = val; return true;
                        }
                    case "importance":
                        {
                            double d = 0;
                            // Same parsing rules as the coordinates; if parsing fails, Importance
                            // keeps its previous value.
                            if (double.TryParse(val, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out d))
                            {
                                Importance = d;
                            }
                            return true;
                        }
                }
            }
            catch (Exception ex)
            {
                // Any exception raised while handling the name is logged here. The method then
                // returns false, so LoadXml also logs the attribute as unknown.
                BRARETIA.IO.Log.Log.Debug(ex.Message, ex);
            }
            // Reached for names that match no case and after a caught exception.
            return false;
        }

        /// <summary>
        /// Element version of LoadXmlAttributes: it takes each value from the element's InnerText,
        /// which joins all text nested inside it. It accepts the same property names, plus a list
        /// of OSM category names stored in AdditionalProperties, plus XML comments. Exceptions
        /// raised here are not caught in this method, so they reach the caller of LoadXml.
        /// </summary>
        protected virtual bool LoadXmlElements(string name, XmlNode element)
        {
            // A null element is reported as not handled, which LoadXml then logs.
            if (element == null) return false;

            // Case-insensitive as on the attribute path; a null name matches no case and ends at
            // return false.
            switch (name?.ToLower())
            {
                case "place_id":
                case "placeid":
                    { PlaceID = element.InnerText; return true; }
                case "place_rank":
                case "placerank":
                    { PlaceRank = element.InnerText; return true; }
                case "osm_type":
                case "osmtype":
                    { OSMType = element.InnerText; return true; }
                case "osm_id":
                case "osmid":
                    { OSMID = element.InnerText; return true; }
                case "bounding_box":
                case "boundingbox":
                    { BoundingBox = element.InnerText; return true; }
                case "lat":
                case "latitude":
                    {
                        double d = 0;
                        // If parsing fails the previous latitude is kept, but the element still
                        // counts as handled; the value goes straight to the backing field without
                        // the range limit.
                        if (double.TryParse(element.InnerText, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out d))
                        {
                            _Lat = d;
                        }
                        return true;
                    }
                case "lng":
                case "lon":
                case "longitude":
                    {
                        double d = 0;
                        if (double.TryParse(element.InnerText, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out d))
                        {
                            _Lon = d;
                        }
                        return true;
                    }

                case "display_name":
                case "displayname":
                    { DisplayName = element.InnerText; return true; }
                case "class":
                    { Class = element.InnerText; return true; }
                case "type":
                    { Type = element.InnerText; return true; }
                case "icon":
                case "icon_path":
                case "iconpath":
                case "icon_url":
                case "iconurl":
                    { IconURL = element.InnerText; return true; }

                // These category element names have no property of their own; their text is stored
                // in AdditionalProperties under the lower-cased name.
                case "alcohol":
                case "allotments":
                case "amenity":
                case "archaeological_site":
                case "arts_centre":
                case "artwork":
                case "atm":
                case "attraction":
                case "bakery":
                case "bank":
                case "bar":
                case "basin":
                case "beauty":
                case "bicycle":
                case "bicycleparking":
                case "bicycle_parking":
                case "books":
                case "bridleway":
                case "brownfield":
                case "building":
                case "busstation":
                case "bus_station":
                case "busstop":
                case "bus_stop":
                case "butcher":
                case "cafe":
                case "canal":
                case "car":
                case "carrepair":
                case "car_rental":
                case "car_repair":
                case "car_wash":
                case "caravansite":
                case "caravan_site":
                case "castle":
                case "cave_entrance":
                case "cemetery":
                case "chalet":
                case "charity":
                case "chemist":
                case "cinema":
                case "cliff":
                case "clothes":
                case "college":
                case "computer":
                case "common":
                case "community_centre":
                case "communitycentre":
                case "courthouse":
                case "convenience":
                case "construction":
                case "cycleway":
                case "dentist":
                case "department_store":
                case "departmentstore":
                case "doctors":
                case "doityourself":
                case "drain":
                case "dry_cleaning":
                case "drycleaning":
                case "electronics":
                case "emergency_phone":
                case "estate_agent":
                case "estateagent":
                case "farm":
                case "fastfood":
                case "fast_food":
                case "fire_station":
                case "florist":
                case "forest":
                case "fuel":
                case "furniture":
                case "garden":
                case "general":
                case "golf_course":
                case "golfcourse":
                case "grass":
                case "guest_house":
                case "guesthouse":
                case "hairdresser":
                case "halt":
                case "hifi":
                case "historic_station":
                case "hospital":
                case "hostel":
                case "hotel":
                case "information":
                case "island":
                case "islet":
                case "jewelry":
                case "kindergarten":
                case "laundry":
                case "level_crossing":
                case "library":
                case "locality":
                case "mall":
                case "marina":
                case "meadow":
                case "memorial":
                case "military":
                case "mobile_phone":
                case "mobilephone":
                case "monument":
                case "motel":
                case "museum":
                case "narrowgauge":
                case "narrow_gauge":
                case "naturereserve":
                case "nature_reserve":
                case "newsagent":
                case "nightclub":
                case "nursinghome":
                case "nursing_home":
                case "optician":
                case "outdoor":
                case "park":
                case "parking":
                case "peak":
                case "pharmacy":
                case "picnicsite":
                case "picnic_site":
                case "pitch":
                case "place_of_worship":
                case "placeofworship":
                case "platform":
                case "playground":
                case "police":
                case "post_box":
                case "postbox":
                case "post_office":
                case "postoffice":
                case "pub":
                case "preserved":
                case "publicbuilding":
                case "public_building":
                case "quarry":
                case "raceway":
                case "recreationground":
                case "recreation_ground":
                case "recycling":
                case "reservoir":
                case "restaurant":
                case "river":
                case "riverbank":
                case "ruins":
                case "school":
                case "scrub":
                case "shoes":
                case "shop":
                case "sports":
                case "sportscentre":
                case "sports_centre":
                case "stadium":
                case "station":
                case "stationery":
                case "stream":
                case "subway_entrance":
                case "supermarket":
                case "swimming_pool":
                case "swimmingpool":
                case "taxi":
                case "telephone":
                case "theatre":
                case "themepark":
                case "theme_park":
                case "toilets":
                case "townhall":
                case "toys":
                case "track":
                case "tram":
                case "tram_stop":
                case "travelagency":
                case "travel_agency":
                case "university":
                case "viewpoint":
                case "villagegreen":
                case "village_green":
                case "veterinary":
                case "water":
                case "wetland":
                case "wood":
                case "yes":
                case "zoo":
                    {
                        // The key is the lower-cased name, so Amenity and amenity share one entry.
                        // A repeated element overwrites the earlier value, so the last one in
                        // document order wins.
                        if (AdditionalProperties.ContainsKey(name.ToLower()))
                        {
                            AdditionalProperties[name.ToLower()] = element.InnerText;
                        }
                        else
                        {
                            AdditionalProperties.Add(name.ToLower(), element.InnerText);
                        }
                        return true;
                    }

                //For House Numbers...........................
                case "house":
                    { House = element.InnerText; return true; }
                case "house_number":
                case "housenumber":
                    { HouseNumber = element.InnerText; return true; }
                case "road":
                    { Road = element.InnerText; return true; }
                case "footway":
                    { Footway = element.InnerText; return true; }
                case "residential":
                    { Residential = element.InnerText; return true; }
                case "industrial":
                    { Industrial = element.InnerText; return true; }
                case "commercial":
                    { Commercial = element.InnerText; return true; }
                case "hamlet":
                    { Hamlet = element.InnerText; return true; }
                case "pedestrian":
                    { Pedestrian = element.InnerText; return true; }
                case "retail":
                    { Retail = element.InnerText; return true; }
                case "farmyard":
                    { Farmyard = element.InnerText; return true; }
                case "neighbourhood":
                    { Neighbourhood = element.InnerText; return true; }
                case "path":
                    { Path = element.InnerText; return true; }
                case "suburb":
                    { Suburb = element.InnerText; return true; }
                case "town":
                    { Town = element.InnerText; return true; }
                case "village":
                    { Village = element.InnerText; return true; }
                case "administrative":
                    { Administrative = element.InnerText; return true; }
                case "city_district":
                case "citydistrict":
                    { CityDistrict = element.InnerText; return true; }
                case "city":
                    { City = element.InnerText; return true; }
                case "county":
                    { County = element.InnerText; return true; }
                case "region":
                    { Region = element.InnerText; return true; }
                case "state_district":
                case "statedistrict":
                    { StateDistrict = element.InnerText; return true; }
                case "state":
                    { State = element.InnerText; return true; }
                case "post_code":
                case "postcode":
                    { Postcode = element.InnerText; return true; }
                case "country":
                    { Country = element.InnerText; return true; }
                case "country_code":
                case "countrycode":
                    { CountryCode = element.InnerText; return true; }
                case "continent":
                    { Continent = element.InnerText; return true; }

                case "place":
                case "place_text":
                case "placetext":
                    { PlaceText = element.InnerText; return true; }

                case "importance":
                    {
                        double d = 0;
                        // Same as on the attribute path: text that cannot be parsed leaves
                        // Importance unchanged.
                        if (double.TryParse(element.InnerText, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out d))
                        {
                            Importance = d;
                        }
                        return true;
                    }

                // XML comment nodes have the name #comment; accepting them keeps comments out of
                // the debug log.
                case "#comment": return true;
            }
            // Any other name, including #text for text nodes, is reported as not handled.
            return false;
        }

        /// <summary>
        /// Short label for logs and debugging; a null DisplayName shows as empty quotes because
        /// string concatenation treats null as empty.
        /// </summary>
        public override string ToString()
        {
            return "Place display_name='" + DisplayName + "'";
        }
    }
}
