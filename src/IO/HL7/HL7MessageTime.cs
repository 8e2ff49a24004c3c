/*
 * Holds either a single time of day or a from–to time range, and converts it to and from text.
 * DateTime.MinValue marks a part as unset. The property setters keep the two forms apart: setting
 * Time clears both bounds, and setting either bound clears Time. ParseTime, called directly or
 * through LoadXml on a node's text, fills one form from a string, and TimeText writes it back in
 * "HH:mm:ss" form.
 */
using ACL;
using ACL.Data;
using BRARETIA.IO.Log;
using System;
using System.Xml;

namespace BRARETIA.IO.HL7
{
    public class HL7MessageTime
    {
        /// <summary>
        /// Returns only the time of day and drops the date. A range needs both bounds, so 08:00 to
        /// 12:30 gives "08:00:00-12:30:00". It returns null when nothing is set or only one bound
        /// is set.
        /// </summary>
        public string TimeText
        {
            get
            {
                if (Time != DateTime.MinValue)
                {
                    return Time.ToString("HH:mm:ss");
                }
                else if (TimeFrom != DateTime.MinValue && TimeTo != DateTime.MinValue)
                {
                    return TimeFrom.ToString("HH:mm:ss") + "-" + TimeTo.ToString("HH:mm:ss");
                }
                return null;
            }
        }

        public DateTime Time { get { return _Time; } set { _Time = value; _TimeFrom = DateTime.MinValue; _TimeTo = DateTime.MinValue; } }
        /// <summary>
        /// The two bound setters do not clear each other, so the two-argument constructor keeps
        /// both bounds after setting them in turn.
        /// </summary>
        public DateTime TimeFrom { get { return _TimeFrom; } set { _TimeFrom = value; _Time = DateTime.MinValue; } }
        public DateTime TimeTo { get { return _TimeTo; } set { _TimeTo = value; _Time = DateTime.MinValue; } }

        private DateTime _Time = DateTime.MinValue;
        private DateTime _TimeFrom = DateTime.MinValue;
        private DateTime _TimeTo = DateTime.MinValue;

        /// <summary>
        /// All parts start unset, so TimeText returns null until ParseTime or a setter gives a
        /// value.
        /// </summary>
        internal HL7MessageTime() { }

        public HL7MessageTime(DateTime time)
        {
            Time = time;
        }

        public HL7MessageTime(DateTime timefrom, DateTime timeto)
        {
            TimeFrom = timefrom;
            TimeTo = timeto;
        }

        public void Clear()
        {
            _Time = DateTime.MinValue;
            _TimeFrom = DateTime.MinValue;
            _TimeTo = DateTime.MinValue;
        }

        /// <summary>
        /// Follows the same loading steps as HL7MessageFilter.LoadXml, passing the text child to
        /// ParseTime; every attribute is reported as unknown.
        /// </summary>
        public void LoadXml(System.Xml.XmlNode node, ACL.Data.IValidation validation)
        {
            if (node == null) { return; }

            foreach (System.Xml.XmlAttribute a in node.Attributes)
            {
                if (LoadXmlAttributes(a.Name, a.Value, validation) == false)
                {
                    Log.Log.Warning(".loadxml() unknown attribute '" + a.Name + "'");
                }
            }
            foreach (System.Xml.XmlNode n in node.ChildNodes)
            {
                if (LoadXmlElements(n.Name, n, validation) == false)
                {
                    Log.Log.Warning(".loadxml() unknown element '" + n.Name + "'");
                }
            }
        }

        private bool LoadXmlAttributes(string name, string val, ACL.Data.IValidation validation)
        {
            try
            {
                switch (name?.ToLower())
                {

                    default:
                        return false;
                }
            }
            catch (Exception e)
            {
                Log.Log.Critical("LoadXmlAttributes", e);
            }
            return false;
        }

        private bool LoadXmlElements(string name, System.Xml.XmlNode element, ACL.Data.IValidation validation)
        {
            if (element == null) { return false; }

            switch (name?.ToLower())
            {
                case "#text":
                    ParseTime(element.InnerText);
                    return true;
                case "#comment":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Clears first, so input that matches neither form leaves nothing set. The placeholders
        /// now$, $now, jetzt$ and $jetzt are replaced, case-sensitively, by the current local time
        /// before the string is split on '-'. One part sets Time, two parts set the range, and
        /// three or more set nothing. For example, "08:00-now$" at 14:05:10 becomes
        /// "08:00-14:05:10" and is split into "08:00" and "14:05:10" for TimeFrom and TimeTo.
        /// </summary>
        public void ParseTime(string value)
        {
            Clear();
            if (string.IsNullOrEmpty(value)) { return; }

            string time = DateTime.Now.ToString("HH:mm:ss");

            value = value.Replace("now$", time);
            value = value.Replace("$now", time);
            value = value.Replace("jetzt$", time);
            value = value.Replace("$jetzt", time);

            // "HH:mm:ss"
            string[] times = value.Split(new char[] { '-' });
            if (times.Length == 1)
            {
                Time = Content.LoadDateTime(times[0]);
                return;
            }
            else if (times.Length == 2)
            {
                TimeFrom = Content.LoadDateTime(times[0]);
                TimeTo = Content.LoadDateTime(times[1]);
                return;
            }
            return;
        }
    }
}
