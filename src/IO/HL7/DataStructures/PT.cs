using System;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures
{
	/// <summary>
	///  The Processing Type (PT) data type
	/// is formally represented as follows:
	/// 
	/// <processingID (ID)> ^ 
	/// <processingMode (ID)>
	/// 
	/// </summary>
	public class PT : Base, IComplex
	{
		/// <summary>
		/// Item # 103
		/// </summary>
		public ID ProcessingID { get; set; }

		/// <summary>
		/// Item # 207
		/// </summary>
		public ID ProcessingMode { get; set; }

		/// <summary>
		/// Delegates with a null processing ID, so a default instance has a non-null ProcessingID.
		/// </summary>
		public PT() : this((string)null)
		{
		}

		public PT(string processingID)
		{
			this.ProcessingID = new ID(processingID);
		}

		/// <summary>
		/// Both components are simple IDs, so each one is escaped and joined with the component
		/// separator.
		/// </summary>
		public override string GetFieldValue(HL7Message message)
		{
			if (message == null)
			{
				return(null);
			}

			// don't perform further tests if already null
			if (this.ProcessingID == null
				&& this.ProcessingMode == null
				)
			{
				return(null);
			}

			char componentSeparator = message.BinaryComponentSeparator;

			StringBuilder buffer = new StringBuilder();

			string processingType = null;
			if (this.ProcessingID != null)
			{
				processingType = this.ProcessingID.GetFieldValue(message);
			}
			buffer.Append(processingType);
			buffer.Append(componentSeparator);

			string processingMode = null;
			if (this.ProcessingMode != null)
			{
				processingMode = this.ProcessingMode.GetFieldValue(message);
			}
			buffer.Append(processingMode);

			// Drops a trailing empty mode. For example, "P^" becomes "P".
			string value = buffer.ToString();
			while (value.EndsWith(componentSeparator.ToString(), StringComparison.Ordinal))
			{
				value = value.Substring(0, value.Length - componentSeparator.ToString().Length);
			}
			return(value);
		}

		/// <summary>
		/// Clears both components first. Only the first two split parts are read.
		/// </summary>
		public override void SetFieldValue(HL7Message message,
			string hl7value)
		{
			// fields and components can be null
			this.ProcessingID = null;
			this.ProcessingMode = null;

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
			string[] list = hl7value.Split(componentSeparator);
			// first component: ProcessingID
			if (list.Length > 0)
			{
				this.ProcessingID = new ID();
				if (!string.IsNullOrEmpty(list[0]))
				{
					string unescapedValue = list[0];
					this.ProcessingID.SetFieldValue(message, unescapedValue);
				}//if (!string.IsNullOrEmpty(list[0]))
			}//if(list.Length > 0)

			// 2nd component: ProcessingMode
			if (list.Length > 1)
			{
				this.ProcessingMode = new ID();
				if (!string.IsNullOrEmpty(list[1]))
				{
					string unescapedValue = list[1];
					this.ProcessingMode.SetFieldValue(message, unescapedValue);
				}//if (!string.IsNullOrEmpty(list[1]))
			}//if(list.Length > 1)
		}
	}
}
