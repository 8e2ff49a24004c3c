using System;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures
{
    /// <summary>
    /// Represents HL7 WVI datatype.
    /// Components:
    /// - Channel number
    /// - Channel name
    /// </summary>
    public class WVI : Base, IComplex
    {
        /// <summary>
        /// The channel number associated with this WVI instance
        /// </summary>
        public NM ChannelNumber
        {
            set;
            get;
        } //end ChannelNumber


        /// <summary>
        /// The channel name associated with this WVI instance
        /// </summary>
        public ST ChannelName
        {
            set;
            get;
        } //end ChannelName


        /// <summary>
        /// Constructs a WVI with 0 channel number and null channel name
        /// </summary>
        public WVI() : this(0) { }


        /// <summary>
        /// Constructs a WVI with given channel number and null channel name
        /// </summary>
        public WVI(short channelNumber)
        {
            // Every numeric overload wraps the number in an NM. ChannelName is left null, so only
            // the number is written until a name is set.
            ChannelNumber = new NM(channelNumber);
        }


        /// <summary>
        /// Constructs a WVI with given channel number and null channel name
        /// </summary>
        public WVI(int channelNumber)
        {
            ChannelNumber = new NM(channelNumber);
        }


        /// <summary>
        /// Constructs a WVI with given channel number and null channel name
        /// </summary>
        public WVI(float channelNumber)
        {
            ChannelNumber = new NM(channelNumber);
        }


        /// <summary>
        /// Constructs a WVI with given channel number and null channel name
        /// </summary>
        public WVI(decimal channelNumber)
        {
            ChannelNumber = new NM(channelNumber);
        }


        /// <summary>
        /// Returns the value of the WVI instance as a String
        /// </summary>
        public override string GetFieldValue(HL7Message message)
        {
            // A null message yields null, since separators and escaping come from it.
            if (message == null) return null;
            // The result is null only when both components are null. The default constructor sets
            // a channel number, so a default WVI is not null here.
            if (ChannelNumber == null && ChannelName == null) return null;
            char componentSeparator = message.BinaryComponentSeparator;
            _ = message.BinarySubComponentSeparator;
            StringBuilder s = new StringBuilder();
            string temp;


            // The channel number slot always comes first and is followed by a separator, so the
            // name stays in the second position.
            temp = null;
            if (ChannelNumber != null) temp = ChannelNumber.GetFieldValue(message);
            s.Append(temp);
            s.Append(componentSeparator);


            temp = null;
            if (ChannelName != null) temp = ChannelName.GetFieldValue(message);
            s.Append(temp);


            // A trailing separator left by an empty or null name is trimmed. For example, number
            // "3" with no name gives "3" rather than "3^".
            string hl7value = s.ToString();
            while (hl7value.EndsWith(componentSeparator.ToString(), StringComparison.Ordinal))
            {
                hl7value = hl7value.Substring(0, hl7value.Length - componentSeparator.ToString().Length);
            }
            return hl7value;
        } //end GetFieldValue


        /// <summary>
        /// Sets the value of the WVI instance
        /// </summary>
        public override void SetFieldValue(HL7Message message, string hl7value)
        {
            // Both components are cleared first, so a shorter input leaves the missing one null.
            ChannelNumber = null;
            ChannelName = null;


            if (message == null) return;
            if (string.IsNullOrEmpty(hl7value)) return;
            char componentSeparator = message.BinaryComponentSeparator;
            _ = message.BinarySubComponentSeparator;
            // Split keeps empty entries. "^Lead II" gives an empty number slot and a name.
            string[] hl7components = hl7value.Split(new[] { componentSeparator });
            if (hl7components.Length > 0)
            {
                // A present but empty number part still yields an unset NM, which is different
                // from null for an absent part.
                ChannelNumber = new NM();
                if (!string.IsNullOrEmpty(hl7components[0]))
                {
                    string hl7component = hl7components[0];
                    ChannelNumber.SetFieldValue(message, hl7component);
                }
            }
            // Parts beyond the second are ignored.
            if (hl7components.Length > 1)
            {
                ChannelName = new ST();
                if (!string.IsNullOrEmpty(hl7components[1]))
                {
                    string hl7component = hl7components[1];
                    ChannelName.SetFieldValue(message, hl7component);
                }
            }
        } //end SetFieldValue
    } //end class WVI
} //end namespace
