/*
 * Converts a parent-result-link value between HL7 text and three typed components: a CE
 * identifier, an ST sub-identifier and a TX descriptor. GetFieldValue joins them with the
 * message's component separator, turning the CE's own component separators into sub-component
 * separators, and trims trailing separators. SetFieldValue splits on the component separator and
 * turns the first slot's sub-component separators back into component separators before the CE
 * parses it.
 */
using System;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures
{
    /// <summary>
    /// The Parent Result Link (PRL) data type
    /// is formally represented as follows:
    /// 
    /// <identifier (CE> ^ 
    /// <subIdentifier (ST)> ^ 
    /// <valueDescriptor (TX)>
    /// 
    /// </summary>
    public class PRL : Base, IComplex
    {
        /// <summary>
        /// Item # 909
        /// </summary>
        public CE Identifier { get; set; }

        /// <summary>
        /// Item # 910
        /// </summary>
        public ST SubIdentifier { get; set; }

        /// <summary>
        /// Item # 911
        /// </summary>
        public TX ValueDescriptor { get; set; }

        /// <summary>
        /// Chains with null, so a default PRL has a non-null Identifier and null SubIdentifier and
        /// ValueDescriptor.
        /// </summary>
        public PRL() : this((string)null)
        {
        }

        public PRL(string identifier)
        {
            this.Identifier = new CE(identifier);
        }

        public override string GetFieldValue(HL7Message message)
        {
            if (message == null)
            {
                return(null);
            }

            // don't perform further tests if already null
            if (this.Identifier == null
                && this.SubIdentifier == null
                && this.ValueDescriptor == null
                )
            {
                return(null);
            }

            char componentSeparator = message.BinaryComponentSeparator;
            char subComponentSeparator = message.BinarySubComponentSeparator;

            StringBuilder buffer = new StringBuilder();

            string identifier = null;
            if (this.Identifier != null)
            {
                // CE is a composite; with '^' and '&', its text "C^T" is written as "C&T" so it
                // stays in the first slot.
                identifier = this.Identifier.GetFieldValue(message).Replace(componentSeparator, subComponentSeparator);
            }
            buffer.Append(identifier);
            buffer.Append(componentSeparator);

            string subIdentifier = null;
            if (this.SubIdentifier != null)
            {
                subIdentifier = this.SubIdentifier.GetFieldValue(message);
            }
            buffer.Append(subIdentifier);
            buffer.Append(componentSeparator);

            string valueDescriptor = null;
            if (this.ValueDescriptor != null)
            {
                valueDescriptor = this.ValueDescriptor.GetFieldValue(message);
            }
            buffer.Append(valueDescriptor);
            // A separator also follows ValueDescriptor, but the trimming loop removes it together
            // with any others at the end. Identifier "C" alone gives "C^^^" and returns "C".
            buffer.Append(componentSeparator);

            string value = buffer.ToString();
            while (value.EndsWith(componentSeparator.ToString(), StringComparison.Ordinal))
            {
                value = value.Substring(0, value.Length - componentSeparator.ToString().Length);
            }
            return(value);
        }

        public override void SetFieldValue(HL7Message message,
            string hl7value)
        {
            // fields and components can be null
            this.Identifier = null;
            this.SubIdentifier = null;
            this.ValueDescriptor = null;

            // a message must be present
            if (message == null)
            {
                return;
            }//if(message == null)

            // no data to parse
            if (string.IsNullOrEmpty(hl7value))
            {
                return;
            }//if (string.IsNullOrEmpty(hl7value))

            char componentSeparator = message.BinaryComponentSeparator;
            char subComponentSeparator = message.BinarySubComponentSeparator;
            // Empty entries are kept, so index 0 is always Identifier, 1 SubIdentifier and 2
            // ValueDescriptor; entries beyond index 2 are ignored.
            string[] list = hl7value.Split(componentSeparator);
            // first component: Identifier
            if (list.Length > 0)
            {
                this.Identifier = new CE();
                if (!string.IsNullOrEmpty(list[0]))
                {
                    // Turns "C&T" back into "C^T" so the CE receives its components in its own
                    // separator form.
                    string modifiedValue = list[0].Replace(subComponentSeparator, componentSeparator);
                    this.Identifier.SetFieldValue(message, modifiedValue);
                }//if (!string.IsNullOrEmpty(list[0]))
            }//if(list.Length > 0)

            // second component: SubIdentifier
            if (list.Length > 1)
            {
                this.SubIdentifier = new ST();
                if (!string.IsNullOrEmpty(list[1]))
                {
                    string unescapedValue = list[1];
                    this.SubIdentifier.SetFieldValue(message, unescapedValue);
                }//if (!string.IsNullOrEmpty(list[1]))
            }//if(list.Length > 1)

            // 3rd component: ValueDescriptor
            if (list.Length > 2)
            {
                // TX text is passed through unchanged, like the ST sub-identifier.
                this.ValueDescriptor = new TX();
                if (!string.IsNullOrEmpty(list[2]))
                {
                    string unescapedValue = list[2];
                    this.ValueDescriptor.SetFieldValue(message, unescapedValue);
                }//if (!string.IsNullOrEmpty(list[2]))
            }//if(list.Length > 2)
        }
    }
}
