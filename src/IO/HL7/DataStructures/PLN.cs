using System;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures
{
    /// <summary>
    /// The Practitioner License or Other ID Number (PLN) data type
    /// is formally represented as follows:
    /// 
    /// <ID number (ST)> ^ 
    /// <type of ID number (IS)> ^ 
    /// <state/other qualifying information (ST)> ^ 
    /// <expiration date (DT)>
    /// 
    /// </summary>
    public class PLN : Base, IComplex
    {
        /// <summary>
        /// Item # 851
        /// </summary>
        public ST IDNumber { get; set; }

        /// <summary>
        /// Item # 852
        /// </summary>
        public IS TypeOfIDNumber { get; set; }

        /// <summary>
        /// Item # 853
        /// </summary>
		public ST State { get; set; }

        /// <summary>
        /// Item # 854
        /// </summary>
        public DT ExpirationDate { get; set; }

        /// <summary>
        /// Delegates with a null ID number, so a default instance has a non-null IDNumber.
        /// </summary>
        public PLN() : this((string)null)
        {
        }

        public PLN(string idNumber)
        {
            this.IDNumber = new ST(idNumber);
        }

        /// <summary>
        /// Serializes the four components in order and returns null when there is no message or
        /// when all four are null.
        /// </summary>
        public override string GetFieldValue(HL7Message message)
        {
            if (message == null)
            {
                return(null);
            }

            // don't perform further tests if already null
            if (this.IDNumber == null
                && this.TypeOfIDNumber == null
                && this.State == null
                && this.ExpirationDate == null
                )
            {
                return(null);
            }

            // Every PLN component is treated as a simple value, so each is appended as its own type escaped it and
            // no sub-component separator is needed.
            char componentSeparator = message.BinaryComponentSeparator;

            StringBuilder buffer = new StringBuilder();

            string idNumber = null;
            if (this.IDNumber != null)
            {
                idNumber = this.IDNumber.GetFieldValue(message);
            }
            buffer.Append(idNumber);
            buffer.Append(componentSeparator);

            string typeOfIDNumber = null;
            if (this.TypeOfIDNumber != null)
            {
                typeOfIDNumber = this.TypeOfIDNumber.GetFieldValue(message);
            }
            buffer.Append(typeOfIDNumber);
            buffer.Append(componentSeparator);

            string state = null;
            if (this.State != null)
            {
                state = this.State.GetFieldValue(message);
            }
            buffer.Append(state);
            buffer.Append(componentSeparator);

            string expirationDate = null;
            if (this.ExpirationDate != null)
            {
                expirationDate = this.ExpirationDate.GetFieldValue(message);
            }
            buffer.Append(expirationDate);

            // Removes trailing empty components. For example, "A123^^^" becomes "A123".
            string value = buffer.ToString();
            while (value.EndsWith(componentSeparator.ToString(), StringComparison.Ordinal))
            {
                value = value.Substring(0, value.Length - componentSeparator.ToString().Length);
            }
            return(value);
        }


        /// <summary>
        /// Clears all four components first, so an early return always leaves them null.
        /// </summary>
        public override void SetFieldValue(HL7Message message,
            string hl7value)
        {
            // fields and components can be null
			this.IDNumber = null;
            this.TypeOfIDNumber = null;
            this.State = null;
            this.ExpirationDate = null;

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
            // Only indices 0 to 3 are read, so any extra components in the text are dropped. An
            // empty component yields an object with no value.
            string[] list = hl7value.Split(componentSeparator);
            // first component: IDNumber
            if (list.Length > 0)
            {
				this.IDNumber = new ST();
                if (!string.IsNullOrEmpty(list[0]))
                {
                    string unescapedValue = list[0];
                    this.IDNumber.SetFieldValue(message, unescapedValue);
                }//if (!string.IsNullOrEmpty(list[0]))
            }//if(list.Length > 0)

            // second component: TypeOfIDNumber
            if (list.Length > 1)
            {
                this.TypeOfIDNumber = new IS();
                if (!string.IsNullOrEmpty(list[1]))
                {
                    string unescapedValue = list[1];
                    this.TypeOfIDNumber.SetFieldValue(message, unescapedValue);
                }//if (!string.IsNullOrEmpty(list[1]))
            }//if(list.Length > 1)

            // 3rd component: State
            if (list.Length > 2)
            {
				this.State = new ST();
                if (!string.IsNullOrEmpty(list[2]))
                {
                    string unescapedValue = list[2];
                    this.State.SetFieldValue(message, unescapedValue);
                }//if (!string.IsNullOrEmpty(list[2]))
            }//if(list.Length > 2)

            // 4th component: ExpirationDate
            if (list.Length > 3)
            {
                this.ExpirationDate = new DT();
                if (!string.IsNullOrEmpty(list[3]))
                {
                    string unescapedValue = list[3];
                    this.ExpirationDate.SetFieldValue(message, unescapedValue);
                }//if (!string.IsNullOrEmpty(list[3]))
            }//if(list.Length > 3)

        }
    }
}
