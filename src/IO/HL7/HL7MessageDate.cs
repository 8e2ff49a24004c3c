/*
 * Holds either a single date or a from–to range, parsed from text or XML, and formats it back as
 * "dd.MM.yyyy" or "dd.MM.yyyy-dd.MM.yyyy". DateTime.MinValue marks a part as unset. Setting the
 * single date clears the range, and setting either end of the range clears the single date.
 * LoadXml walks a node's attributes and children, logging unknown ones, then passes the node's
 * whole inner text to ParseDate. ParseDate clears all state, expands "today" placeholders and
 * splits on '-' to choose between a single date and a range.
 */
using ACL.Data;
using BRARETIA.IO.Log;
using System;
using System.Xml;

namespace BRARETIA.IO.HL7
{
    public class HL7MessageDate
    {
        #region Properties

        public string DateText
        {
            get
            {
                // A single date takes precedence. A range with only one end set yields null,
                // because both ends must differ from MinValue.
                if (this.Date != DateTime.MinValue)
                    return this.Date.ToString("dd.MM.yyyy");
                if (this.DateFrom != DateTime.MinValue && this.DateTo != DateTime.MinValue)
                    return string.Format("{0:dd.MM.yyyy}-{1:dd.MM.yyyy}", this.DateFrom, this.DateTo);
                return null;
            }
        }
        public DateTime Date
        {
            get { return _Date; }
            set
            {
                _Date = value;
                _DateFrom = DateTime.MinValue;
                _DateTo = DateTime.MinValue;
            }
        }
        public DateTime DateFrom
        {
            get { return _DateFrom; }
            set
            {
                _DateFrom = value;
                // Only the single date is cleared, so an existing DateTo survives and a range can
                // be built one end at a time.
                _Date = DateTime.MinValue;
            }
        }
        public DateTime DateTo
        {
            get { return _DateTo; }
            set
            {
                _DateTo = value;
                _Date = DateTime.MinValue;
            }
        }

        #endregion

        #region Variables

        /// <summary>
        /// MinValue doubles as "unset", so a real date equal to DateTime.MinValue cannot be told
        /// apart from no date.
        /// </summary>
        private DateTime _Date = DateTime.MinValue;
        private DateTime _DateFrom = DateTime.MinValue;
        private DateTime _DateTo = DateTime.MinValue;

        #endregion

        #region Methods...

        internal HL7MessageDate()
        { }
        public HL7MessageDate(DateTime date)
        {
            this.Date = date;
        }
        public HL7MessageDate(DateTime datefrom, DateTime dateto)
        {
            this.DateFrom = datefrom;
            this.DateTo = dateto;
        }
        public void Clear()
        {
            _Date = DateTime.MinValue;
            _DateFrom = DateTime.MinValue;
            _DateTo = DateTime.MinValue;
        }

        public void LoadXml(XmlNode node, IValidation validation)
        {
            if (node == null)
                return;
            foreach (XmlAttribute attr in node.Attributes)
            {
                // LoadXmlAttributes recognizes no attribute name, so each attribute on the node
                // ends up logged as unknown.
                if (!this.LoadXmlAttributes(attr.Name, attr.Value, validation))
                    Log.Log.Warning(".loadxml() unknown attribute '" + attr.Name + "'");
            }
            foreach (XmlNode element in node.ChildNodes)
            {
                if (!this.LoadXmlElements(element.Name, element, validation))
                    Log.Log.Warning(".loadxml() unknown element '" + element.Name + "'");
            }
            // ParseDate clears state first, so this call on the full inner text replaces whatever
            // the #text case set. The result depends only on the node's concatenated text.
            this.ParseDate(node.InnerText);
        }
        private bool LoadXmlAttributes(string name, string val, IValidation validation)
        {
            try
            {
                switch (name?.ToLower())
                {
                    default:
                    {
                        return false;
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Log.Critical("LoadXmlAttributes", ex);
            }
            return false;
        }
        private bool LoadXmlElements(string name, XmlNode element, IValidation validation)
        {
            if (element == null)
                return false;
            switch (name?.ToLower())
            {
                // Text children are parsed and comments are accepted silently. Any element child
                // falls to default and is reported as unknown.
                case "#text":
                {
                    this.ParseDate(element.InnerText);
                    return true;
                }
                case "#comment":
                {
                    return true;
                }
                default:
                {
                    return false;
                }
            }
        }
        public void ParseDate(string value)
        {
            this.Clear();
            if (string.IsNullOrEmpty(value))
                return;
            string today = DateTime.Today.ToString("dd.MM.yyyy");
            // Both spellings, with the marker on either side, become today's date in the same
            // format. For example, "today$-$heute" turns into a one-day range from today to today.
            value = value.Replace("today$", today);
            value = value.Replace("$today", today);
            value = value.Replace("heute$", today);
            value = value.Replace("$heute", today);
            // A single date written with '-' splits into extra parts. With more than two parts
            // nothing is set, and the value stays cleared with DateText null.
            string[] dates = value.Split('-');
            if (dates.Length == 1)
                this.Date = Content.LoadDateTime(dates[0]).Date;
            else if (dates.Length == 2)
            {
                this.DateFrom = Content.LoadDateTime(dates[0]).Date;
                this.DateTo = Content.LoadDateTime(dates[1]).Date;
            }
        }

        #endregion
    }
}
