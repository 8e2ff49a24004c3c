using System;
using System.Text;


namespace BRARETIA.IO.HL7.DataStructures
{
    /// <summary>
    /// Represents HL7 VR datatype
    /// </summary>
    public class VR : Base, IComplex
    {
        /// <summary>
        /// The first data code value component of the VR instance
        /// </summary>
        public ST FirstDataCodeValue { get; set; }


        /// <summary>
        /// The last data code value component of the VR instance;
        /// </summary>
        public ST LastDataCodeValue { get; set; }


        /// <summary>
        /// Constructs a VR with null first data code value and last data code value components
        /// </summary>
        public VR() : this(null, null) { }


        /// <summary>
        /// Constructs a VR with given first data code value and last data code value components
        /// </summary>
        public VR(string firstDataCodeValue, string lastDataCodeValue)
        {
            FirstDataCodeValue = new ST(firstDataCodeValue);
            LastDataCodeValue = new ST(lastDataCodeValue);
        }


        /// <summary>
        /// Returns the contents of the VR instance as a String
        /// </summary>
        public override string GetFieldValue(HL7Message message)
        {
            // A null message yields null, since separators and escaping come from it.
            if (message == null) return null;
            // The result is null only when both components are null; an unset but non-null ST
            // still produces a string.
            if (FirstDataCodeValue == null && LastDataCodeValue == null) return null;
            char componentSeparator = message.BinaryComponentSeparator;
            _ = message.BinarySubComponentSeparator;
            StringBuilder s = new StringBuilder();
            string temp;

            // The first value always gets a separator after it, so the second value keeps its
            // position.
            temp = null;
            if (FirstDataCodeValue != null)
                temp = FirstDataCodeValue.GetFieldValue(message);
            s.Append(temp);
            s.Append(componentSeparator);


            temp = null;
            if (LastDataCodeValue != null)
                temp = LastDataCodeValue.GetFieldValue(message);
            s.Append(temp);

            // Trailing separators are trimmed. For example, with '^' as the separator, a first
            // value "A" and an empty second value give "A" instead of "A^".
            string hl7value = s.ToString();
            while (hl7value.EndsWith(componentSeparator.ToString(), StringComparison.Ordinal))
            {
                hl7value = hl7value.Substring(0, hl7value.Length - componentSeparator.ToString().Length);
            }
            return hl7value;
        } //end GetFieldValue


        /// <summary>
        /// Sets the value of the VR instance
        /// </summary>
        public override void SetFieldValue(HL7Message message, string hl7value)
        {
            // Both components are cleared first, so input with one part leaves the second one
            // null.
            FirstDataCodeValue = null;
            LastDataCodeValue = null;


            if (message == null) return;
            if (string.IsNullOrEmpty(hl7value)) return;
            char componentSeparator = message.BinaryComponentSeparator;
            _ = message.BinarySubComponentSeparator;
            // Split keeps empty entries. "^Z" gives an empty first component and "Z" as the
            // second.
            string[] hl7components = hl7value.Split(new[] { componentSeparator });
            if (hl7components.Length > 0)
            {
                // A present but empty part still creates an unset ST. A missing part stays null.
                FirstDataCodeValue = new ST();
                if (!string.IsNullOrEmpty(hl7components[0]))
                {
                    string hl7component = hl7components[0];
                    FirstDataCodeValue.SetFieldValue(message, hl7component);
                }
            }
            // Parts beyond the second are ignored.
            if (hl7components.Length > 1)
            {
                LastDataCodeValue = new ST();
                if (!string.IsNullOrEmpty(hl7components[1]))
                {
                    string hl7component = hl7components[1];
                    LastDataCodeValue.SetFieldValue(message, hl7component);
                }
            }
        } //end SetFieldValue
    } //end class VR
} //end namespace
