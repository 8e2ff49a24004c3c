/*
 * Holds a time of day inside a DateTime, with DateTime.MinValue meaning no value. It writes the
 * time as HHmmss text and reads it from one of several time layouts.
 */
using System;

namespace BRARETIA.IO.HL7.DataStructures
{
    public class TM : Base, ISimple
    {
        DateTime _DateTime = DateTime.MinValue;
        public DateTime DateTime
        {
            get
            {
                return _DateTime;
            }
            set
            {
                _DateTime = value;
            }
        }

        /// <summary>
        /// Returns the time of day only. For the 2-, 4- and 6-character layouts, the date part
        /// after parsing is the current date, since those formats carry none.
        /// </summary>
        public TimeSpan Time
        {
            get
            {
                return _DateTime.TimeOfDay;
            }
        }

        public TM()
            : this(DateTime.MinValue)
        {
        }

        public TM(DateTime datetime)
        {
            DateTime = datetime;
        }

        public override string GetFieldValue(HL7Message message)
        {
            if (message == null)
            {
                return null;
            }

            if (DateTime == DateTime.MinValue)
            {
                return null;
            }

            // Fractions, offset and date are dropped, so a value read from "123045.5" is written
            // as "123045".
            return DateTime.ToString("HHmmss");
        }

        public override void SetFieldValue(HL7Message message, String hl7value)
        {
            DateTime = DateTime.MinValue;

            if (message == null)
            {
                return;
            }

            if (hl7value == null)
            {
                return;
            }

            // Longer values go through DateTimeOffset so that fractional seconds and an offset can
            // be read. The clock time as written is kept, not converted by the offset.
            if (hl7value.Length > 8)
            {
                String[] dateFormats = new[] { "HHmmss.ffffzzzz", "HHmmss.ffffzzzz", "HHmmss.fffzzzz", "HHmmss.fffzzzz", "HHmmss.ffzzzz", "HHmmss.ffzzzz", "HHmmss.fzzzz", "HHmmss.fzzzz", 
                                                    "HHmmsszzzz", "HHmmsszzzz", "HHmmss.ffff", "HHmmss.ffff", "HHmmss.fff", "HHmmss.fff", "HHmmss.ff", "HHmmss.ff", "HHmmss.f", "HHmmss.f" };
                // On failure the value stays at MinValue from the reset, which GetFieldValue treats as unset.
                DateTimeOffset parsedTime;
                if (DateTimeOffset.TryParseExact(hl7value, dateFormats, null, System.Globalization.DateTimeStyles.None, out parsedTime))
                {
                    _DateTime = parsedTime.DateTime;
                }
            }
            else if (hl7value.Length == 6)
            {
                // On failure TryParseExact leaves MinValue, the unset marker. Any length other
                // than 2, 4, 6 or above 8, such as 5, also stays unset. "000000" parses to
                // midnight of the current date, not MinValue, so it is still written back.
                DateTime.TryParseExact(hl7value, "HHmmss", null, System.Globalization.DateTimeStyles.None, out _DateTime);
            }
            else if (hl7value.Length == 4)
            {
                DateTime.TryParseExact(hl7value, "HHmm", null, System.Globalization.DateTimeStyles.None, out _DateTime);
            }
            else if (hl7value.Length == 2)
            {
                DateTime.TryParseExact(hl7value, "HH", null, System.Globalization.DateTimeStyles.None, out _DateTime);
            }
        }
    }
}
