namespace BRARETIA.IO.HL7.DataStructures
{
    /// <summary>
    /// Subclasses implement access through a message. The overloads here take a field or a segment
    /// and forward its Message.
    /// </summary>
    public abstract class Base
    {

        #region Methods

        #region public abstract

        /// <summary>
        /// Get the field's value.
        /// </summary>
        /// <param name="message">The HL7Message to get the field value from.</param>
        /// <returns>The field's value in HL7 encoding.</returns>
        public abstract string GetFieldValue(HL7Message message);

        /// <summary>
        /// Set the field's value.
        /// </summary>
        /// <param name="message">The HL7Message.</param>
        /// <param name="hl7value">The field's value in HL7 encoding.</param>
        public abstract void SetFieldValue(HL7Message message, string hl7value);

        #endregion

        /// <summary>
        /// Get the field's value.
        /// </summary>
        /// <param name="field">The HL7Field to get the field value from.</param>
        /// <returns>The field's value in HL7 encoding.</returns>
        public string GetFieldValue(HL7Field field)
        {
            // A missing field or one without a message returns null, and the abstract getter is
            // never called.
            if (field == null || field.Message == null)
            {
                return null;
            }

            return this.GetFieldValue(field.Message);
        }

        /// <summary>
        /// Get the field's value.
        /// </summary>
        /// <param name="segment">The HL7Segment to get the field value from.</param>
        /// <returns>The field's value in HL7 encoding.</returns>
        public string GetFieldValue(HL7Segment segment)
        {
            // As with fields: a null segment or one without a message gives null.
            if (segment == null || segment.Message == null)
            {
                return null;
            }

            return this.GetFieldValue(segment.Message);
        }

        /// <summary>
        /// Set the field's value.
        /// </summary>
        /// <param name="field">The HL7Field.</param>
        /// <param name="hl7value">The field's value in HL7 encoding.</param>
        public void SetFieldValue(HL7Field field, string hl7value)
        {
            // Unlike the getters, setting still calls the abstract setter, passing a null message,
            // so implementations must accept a null message.
            if (field == null || field.Message == null)
            {
                // The cast selects the HL7Message overload. A bare null would match the field,
                // segment and message overloads alike and would not compile.
                this.SetFieldValue((HL7Message)null, hl7value);
            }
            else
            {
                this.SetFieldValue(field.Message, hl7value);
            }
        }

        /// <summary>
        /// Set the field's value.
        /// </summary>
        /// <param name="segment">The HL7Segment.</param>
        /// <param name="hl7value">The field's value in HL7 encoding.</param>
        public void SetFieldValue(HL7Segment segment, string hl7value)
        {
            // A null segment or one without a message still reaches the abstract setter, with a
            // null message.
            if (segment == null || segment.Message == null)
            {
                // The cast picks the abstract overload; without it the call is ambiguous between
                // the overloads.
                this.SetFieldValue((HL7Message)null, hl7value);
            }
            else
            {
                this.SetFieldValue(segment.Message, hl7value);
            }
        }

        #endregion
    }
}
