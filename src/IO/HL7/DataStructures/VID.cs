using System;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures
{
    /// <summary>
    /// Represents HL7 VID datatype.
    /// Components:
    /// - Version id
    /// - Internationalization code (CE)
    /// - International version id (CE)
    /// </summary>
    public class VID : Base, IComplex
    {
        /// <summary>
        /// The version id associated with this instance
        /// </summary>
        public ID VersionID
        {
            set;
            get;
        } //end VersionID


        /// <summary>
        /// The internationalization code (CE) associated with this instance
        /// </summary>
        public CE InternationalizationCode
        {
            set;
            get;
        } //end InternationalizationCode


        /// <summary>
        /// The international version id (CE) associated with this instance
        /// </summary>
        public CE InternationalVersionID
        {
            set;
            get;
        } //end InternationalVersionID


        /// <summary>
        /// Constructs a VID with null version id, internationalization code and international version id
        /// </summary>
        public VID() : this(null) { }


        /// <summary>
        /// Constructs a VID with given version id
        /// </summary>
        public VID(string versionID)
        {
            VersionID = new ID(versionID);
        }


        /// <summary>
        /// Returns the value of VID as a string
        /// </summary>
        public override string GetFieldValue(HL7Message message)
        {
            // A null message yields null, because the separators and escaping depend on it.
            if (message == null) return null;
            // The field is null only when all three components are null.
            if (VersionID == null && InternationalizationCode == null && InternationalVersionID == null) return null;
            char componentSeparator = message.BinaryComponentSeparator;
            char subcomponentSeparator = message.BinarySubComponentSeparator;
            StringBuilder s = new StringBuilder();
            string temp;


            temp = null;
            if (VersionID != null) temp = VersionID.GetFieldValue(message);
            s.Append(temp);
            s.Append(componentSeparator);


            // A CE is itself made of components. Its component separators are turned into
            // sub-components, so it fits in one VID slot. For example, "A^B" is written as "A&B"
            // when '&' is the sub-component separator.
            temp = null;
            // This output is not passed through EscapeText; the nested value supplies its own text
            // and only the separators are swapped.
            if (InternationalizationCode != null) temp = InternationalizationCode.GetFieldValue(message).Replace(componentSeparator, subcomponentSeparator);
            s.Append(temp);
            s.Append(componentSeparator);


            temp = null;
            if (InternationalVersionID != null) temp = InternationalVersionID.GetFieldValue(message).Replace(componentSeparator, subcomponentSeparator);
            s.Append(temp);


            // Trailing empty components are removed, so a VID with only a version id comes out as
            // the bare id.
            string hl7value = s.ToString();
            while (hl7value.EndsWith(componentSeparator.ToString(), StringComparison.Ordinal))
            {
                hl7value = hl7value.Substring(0, hl7value.Length - componentSeparator.ToString().Length);
            }
            return hl7value;
        } //end GetFieldValue


        /// <summary>
        /// Sets the VID value
        /// </summary>
        public override void SetFieldValue(HL7Message message, string hl7value)
        {
            // Components are cleared first, so a shorter input does not keep earlier values.
            VersionID = null;
            InternationalizationCode = null;
            InternationalVersionID = null;


            if (message == null) return;
            if (string.IsNullOrEmpty(hl7value)) return;
            char componentSeparator = message.BinaryComponentSeparator;
            char subcomponentSeparator = message.BinarySubComponentSeparator;
            // Split keeps empty entries, so positions stay aligned with the components even when
            // some are blank.
            string[] hl7components = hl7value.Split(new[] { componentSeparator });
            if (hl7components.Length > 0)
            {
                VersionID = new ID();
                if (!string.IsNullOrEmpty(hl7components[0]))
                {
                    string hl7component = hl7components[0];
                    VersionID.SetFieldValue(message, hl7component);
                }
            }
            if (hl7components.Length > 1)
            {
                InternationalizationCode = new CE();
                if (!string.IsNullOrEmpty(hl7components[1]))
                {
                    // This reverses the write step: sub-component separators become component
                    // separators again before the CE parses its own parts. The text is not
                    // unescaped here.
                    string hl7component = hl7components[1].Replace(subcomponentSeparator, componentSeparator);
                    InternationalizationCode.SetFieldValue(message, hl7component);
                }
            }
            // Parts beyond the third are ignored.
            if (hl7components.Length > 2)
            {
                InternationalVersionID = new CE();
                if (!string.IsNullOrEmpty(hl7components[2]))
                {
                    string hl7component = hl7components[2].Replace(subcomponentSeparator, componentSeparator);
                    InternationalVersionID.SetFieldValue(message, hl7component);
                }
            }
        } //end SetFieldValue
    }; //end class VID
} //end namespace
