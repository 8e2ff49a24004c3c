using System;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures
{
    /// <summary>
    /// Represents HL7 WVS datatype
    /// Components:
    /// - Source one name
    /// - Source two name
    /// </summary>
    public class WVS : Base, IComplex
    {
        /// <summary>
        /// The source one name component associated with this WVS instance
        /// </summary>
        public ST SourceOneName
        {
            set;
            get;
        } //end SourceOneName


        /// <summary>
        /// The source two name component associated with this WVS instance
        /// </summary>
        public ST SourceTwoName
        {
            set;
            get;
        } //end SourceTwoName


        /// <summary>
        /// Constructs a WVS with null source one name and source two name
        /// </summary>
        public WVS() : this(null, null) { }


        /// <summary>
        /// Constructs a WVS with given source one name and source two name
        /// </summary>
        public WVS(string sourceOneName, string sourceTwoName)
        {
            SourceOneName = new ST(sourceOneName);
            SourceTwoName = new ST(sourceTwoName);
        }


        /// <summary>
        /// Returns the contents of the WVS instance as a String
        /// </summary>
        public override string GetFieldValue(HL7Message message)
        {
            // A null message yields null, since separators and escaping come from it.
            if (message == null) return null;
            // The result is null only when both names are null; the constructors always set both
            // to ST instances.
            if (SourceOneName == null && SourceTwoName == null) return null;
            char componentSeparator = message.BinaryComponentSeparator;
            _ = message.BinarySubComponentSeparator;
            StringBuilder s = new StringBuilder();
            string temp;

            // The first name is always followed by a separator, so the second name keeps its
            // position.
            temp = null;
            if (SourceOneName != null) temp = SourceOneName.GetFieldValue(message);
            s.Append(temp);
            s.Append(componentSeparator);

            temp = null;
            if (SourceTwoName != null) temp = SourceTwoName.GetFieldValue(message);
            s.Append(temp);

            // Trailing separators are trimmed. For example, with '^', source one "A" and an empty
            // source two give "A".
            string hl7value = s.ToString();
            while (hl7value.EndsWith(componentSeparator.ToString(), StringComparison.Ordinal))
            {
                hl7value = hl7value.Substring(0, hl7value.Length - componentSeparator.ToString().Length);
            }
            return hl7value;
        } //end GetFieldValue


        /// <summary>
        /// Sets the value of the WVS instance
        /// </summary>
        public override void SetFieldValue(HL7Message message, string hl7value)
        {
            // Both names are cleared first, so input with one part leaves the second name null.
            SourceOneName = null;
            SourceTwoName = null;


            if (message == null) return;
            if (string.IsNullOrEmpty(hl7value)) return;
            char componentSeparator = message.BinaryComponentSeparator;
            _ = message.BinarySubComponentSeparator;
            // Split keeps empty entries, so positions stay aligned even when the first name is
            // blank.
            string[] hl7components = hl7value.Split(new[] { componentSeparator });
            if (hl7components.Length > 0)
            {
                // A present but empty part creates an unset ST. A missing part stays null.
                SourceOneName = new ST();
                if (!string.IsNullOrEmpty(hl7components[0]))
                {
                    string hl7component = hl7components[0];
                    SourceOneName.SetFieldValue(message, hl7component);
                }
            }
            // Parts beyond the second are ignored.
            if (hl7components.Length > 1)
            {
                SourceTwoName = new ST();
                if (!string.IsNullOrEmpty(hl7components[1]))
                {
                    string hl7component = hl7components[1];
                    SourceTwoName.SetFieldValue(message, hl7component);
                }
            }
        } //end SetFieldValue
    } //end class WVS
} //end namespace
