using System;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures
{
    /// <summary>
    /// Represents the visit hour range (VH) datatype.
    /// Components:
    /// - Start day range
    /// - End day range
    /// - Start hour range
    /// - End hour range
    /// </summary>
    public class VH : Base, IComplex
    {
        /// <summary>
        /// The start day range associated with this instance
        /// </summary>
        public ID StartDayRange
        {
            set;
            get;
        } //end StartDayRange


        /// <summary>
        /// The end day range associated with this instance
        /// </summary>
        public ID EndDayRange
        {
            set;
            get;
        } //end EndDayRange


        /// <summary>
        /// The start hour range associated with this instance
        /// </summary>
        public TM StartHourRange
        {
            set;
            get;
        } //end StartHourRange


        /// <summary>
        /// The end hour range associated with this instance
        /// </summary>
        public TM EndHourRange
        {
            set;
            get;
        } //end EndHourRange


        /// <summary>
        /// Constructs a VH with null start day range and end day range
        /// </summary>
        public VH() : this(null, null) { }


        /// <summary>
        /// Constructs a VH with given start day range and end day range
        /// </summary>
        public VH(string startDayRange, string endDayRange)
        {
            StartDayRange = new ID(startDayRange);
            EndDayRange = new ID(endDayRange);
        }


        /// <summary>
        /// Returns the visit hour range as a string
        /// </summary>
        public override string GetFieldValue(HL7Message message)
        {
            // A null message yields null rather than an empty string, since the separators and
            // escaping come from the message.
            if (message == null) return null;
            // Only when all four components are null is the whole field null; any one set
            // component yields a string, even if it ends up empty.
            if (StartDayRange == null && EndDayRange == null && StartHourRange == null && EndHourRange == null) return null;
            // Each component is escaped before joining, so separator characters inside a value
            // cannot be mistaken for component boundaries.
            char componentSeparator = message.BinaryComponentSeparator;
            _ = message.BinarySubComponentSeparator;
            StringBuilder s = new StringBuilder();
            string temp;


            // A null component still appends an empty slot and its separator, so later components
            // keep their positions.
            temp = null;
            if (StartDayRange != null) temp = StartDayRange.GetFieldValue(message);
            s.Append(temp);
            s.Append(componentSeparator);


            temp = null;
            if (EndDayRange != null)  temp = EndDayRange.GetFieldValue(message);
            s.Append(temp);
            s.Append(componentSeparator);


            temp = null;
            if (StartHourRange != null) temp = StartHourRange.GetFieldValue(message);
            s.Append(temp);
            s.Append(componentSeparator);


            temp = null;
            if (EndHourRange != null) temp = EndHourRange.GetFieldValue(message);
            s.Append(temp);


            // Trailing empty components are trimmed. For example, with '^' as the separator, only
            // the start day set gives "MON^^^", which returns as "MON".
            string hl7value = s.ToString();
            // The loop repeats until no separator is left at the end, so several empty trailing
            // slots are all removed, not just one.
            while (hl7value.EndsWith(componentSeparator.ToString(), StringComparison.Ordinal))
            {
                hl7value = hl7value.Substring(0, hl7value.Length - componentSeparator.ToString().Length);
            }
            return hl7value;
        } //end GetFieldValue


        /// <summary>
        /// Sets the visit hour range value
        /// </summary>
        public override void SetFieldValue(HL7Message message, string hl7value)
        {
            // All components are cleared first, so a value with fewer components never leaves
            // stale data from an earlier call.
            StartDayRange = null;
            EndDayRange = null;
            StartHourRange = null;
            EndHourRange = null;


            if (message == null) return;
            // Empty or null input leaves every component null, which matches what GetFieldValue
            // treats as an absent field.
            if (string.IsNullOrEmpty(hl7value)) return;
            char componentSeparator = message.BinaryComponentSeparator;
            _ = message.BinarySubComponentSeparator;
            // Split keeps empty entries, so "MON^^0800" gives three parts and a present but empty
            // component at index 1.
            string[] hl7components = hl7value.Split(new[] { componentSeparator });
            if (hl7components.Length > 0)
            {
                // A component that is present but empty still gets a new, unset instance, which is
                // different from the null left for positions beyond the input.
                StartDayRange = new ID();
                if (!string.IsNullOrEmpty(hl7components[0]))
                {
                    string hl7component = hl7components[0];
                    StartDayRange.SetFieldValue(message, hl7component);
                }
            }
            if (hl7components.Length > 1)
            {
                EndDayRange = new ID();
                if (!string.IsNullOrEmpty(hl7components[1]))
                {
                    string hl7component = hl7components[1];
                    EndDayRange.SetFieldValue(message, hl7component);
                }
            }
            if (hl7components.Length > 2)
            {
                StartHourRange = new TM();
                if (!string.IsNullOrEmpty(hl7components[2]))
                {
                    string hl7component = hl7components[2];
                    StartHourRange.SetFieldValue(message, hl7component);
                }
            }
            // Any parts beyond the fourth are ignored.
            if (hl7components.Length > 3)
            {
                EndHourRange = new TM();
                if (!string.IsNullOrEmpty(hl7components[3]))
                {
                    string hl7component = hl7components[3];
                    EndHourRange.SetFieldValue(message, hl7component);
                }
            }
        } //end SetFieldValue
    } //end class VH
} //end namespace
