using System;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures
{
	/// <summary>
	/// The Policy Type and Amount (PTA) data type
	/// is formally represented as follows:
	/// 
	/// <policyType (IS> ^ 
	/// <amountClass (IS)> ^ 
	/// <moneyOrPercentageQuantity (NM)> ^
	/// <moneyOrPercentage (MOP)>
	/// 
	/// </summary>
	public class PTA : Base, IComplex
	{
		/// <summary>
		/// Item # 1205
		/// </summary>
		public IS PolicyType { get; set; }

		/// <summary>
		/// Item # 1206
		/// </summary>
		public IS AmountClass { get; set; }

		/// <summary>
		/// Item # 1207
		/// </summary>
		public NM MoneyOrPercentageQuantity { get; set; }

		/// <summary>
		/// Item # 480
		/// </summary>
		public MOP MoneyOrPercentage { get; set; }

		/// <summary>
		/// Delegates with a null policy type, so a default instance has a non-null PolicyType.
		/// </summary>
		public PTA() : this((string)null)
		{
		}

		public PTA(string policyType)
		{
			this.PolicyType = new IS(policyType);
		}

		/// <summary>
		/// Serializes the four PTA components. Only MOP is composite and is handled by demoting its
		/// separators.
		/// </summary>
		public override string GetFieldValue(HL7Message message)
		{
			if (message == null)
			{
				return(null);
			}

			// don't perform further tests if already null
			if (this.PolicyType == null
				&& this.AmountClass == null
				&& this.MoneyOrPercentageQuantity == null
				&& this.MoneyOrPercentage == null
				)
			{
				return(null);
			}

			char componentSeparator = message.BinaryComponentSeparator;
			char subComponentSeparator = message.BinarySubComponentSeparator;

			StringBuilder buffer = new StringBuilder();

			string policyType = null;
			if (this.PolicyType != null)
			{
				policyType = this.PolicyType.GetFieldValue(message);       
			}
			buffer.Append(policyType);
			buffer.Append(componentSeparator);

			string amountClass = null;
			if (this.AmountClass != null)
			{
				amountClass = this.AmountClass.GetFieldValue(message);       
			}
			buffer.Append(amountClass);
			buffer.Append(componentSeparator);

			string moneyOrPercentageQuantity = null;
			if (this.MoneyOrPercentageQuantity != null)
			{
				moneyOrPercentageQuantity = this.MoneyOrPercentageQuantity.GetFieldValue(message);       
			}
			buffer.Append(moneyOrPercentageQuantity);
			buffer.Append(componentSeparator);

			string moneyOrPercentage = null;
			if (this.MoneyOrPercentage != null)
			{
				// MOP is composite, so its component separators become sub-component separators
				// and the value is not escaped.
				moneyOrPercentage = this.MoneyOrPercentage.GetFieldValue(message).Replace(componentSeparator, subComponentSeparator);
			}
			buffer.Append(moneyOrPercentage);

			// Trailing empty components are trimmed. For example, "A^B^^" becomes "A^B".
			string value = buffer.ToString();
			while (value.EndsWith(componentSeparator.ToString(), StringComparison.Ordinal))
			{
				value = value.Substring(0, value.Length - componentSeparator.ToString().Length);
			}
			return(value);
		}

		/// <summary>
		/// Clears all components first, so an early return leaves every component null.
		/// </summary>
		public override void SetFieldValue(HL7Message message,
			string hl7value)
		{
			// fields and components can be null
			this.PolicyType = null;
			this.AmountClass = null;
			this.MoneyOrPercentageQuantity = null;
			this.MoneyOrPercentage = null;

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
			string[] list = hl7value.Split(componentSeparator);
			// first component: PolicyType
			if (list.Length > 0)
			{
				this.PolicyType = new IS();
				if (!string.IsNullOrEmpty(list[0]))
				{
					string unescapedValue = list[0];
					this.PolicyType.SetFieldValue(message, unescapedValue);
				}//if (!string.IsNullOrEmpty(list[0]))
			}//if(list.Length > 0)

			// 2nd component: AmountClass
			if (list.Length > 1)
			{
				this.AmountClass = new IS();
				if (!string.IsNullOrEmpty(list[1]))
				{
					string unescapedValue = list[1];
					this.AmountClass.SetFieldValue(message, unescapedValue);
				}//if (!string.IsNullOrEmpty(list[1]))
			}//if(list.Length > 1)

			// 3rd component: MoneyOrPercentageQuantity
			if (list.Length > 2)
			{
				this.MoneyOrPercentageQuantity = new NM();
				if (!string.IsNullOrEmpty(list[2]))
				{
					string unescapedValue = list[2];
					this.MoneyOrPercentageQuantity.SetFieldValue(message, unescapedValue);
				}//if (!string.IsNullOrEmpty(list[2]))
			}//if(list.Length > 2)

			// 4th component: MoneyOrPercentage
			if (list.Length > 3)
			{
				this.MoneyOrPercentage = new MOP();
				if (!string.IsNullOrEmpty(list[3]))
				{
					// This reverses the MOP demotion before MOP parses the text.
					string modifiedValue = list[3].Replace(subComponentSeparator, componentSeparator);
					this.MoneyOrPercentage.SetFieldValue(message, modifiedValue);
				}//if (!string.IsNullOrEmpty(list[3]))
			}//if(list.Length > 3)
		}
	}
}
