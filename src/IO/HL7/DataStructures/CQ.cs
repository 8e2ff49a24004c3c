/*
 * Reads and writes a quantity with optional units as one HL7 field string, using the given
 * HL7Message's separators. The quantity is written as it is. The units are a multi-part type, so
 * their component separators become subcomponent separators when written and are changed back when
 * read, which lets them fit in the second slot. A trailing empty units slot is trimmed away.
 */
using System;
using System.Linq;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures
{
	public class CQ : Base, IComplex
	{
		public NM Quantity { get; set; }
		public CE Units { get; set; }

		/// <summary>
		/// CQ() chains to the int overload with 0, and no constructor sets Units.
		/// </summary>
		public CQ() : this(0) { }
		public CQ(short quantity)
		{
			Quantity = new NM(quantity);
		}
		public CQ(int quantity)
		{
			Quantity = new NM(quantity);
		}
		public CQ(float quantity)
		{
			Quantity = new NM(quantity);
		}
		public CQ(decimal quantity)
		{
			Quantity = new NM(quantity);
		}

		public override string GetFieldValue(HL7Message message)
		{
			if (message == null)
			{
				return null;
			}
			
			if (Quantity == null && Units == null)
			{ return null; }

			char componentSeparator = message.BinaryComponentSeparator;
			char subComponentSeparator = message.BinarySubComponentSeparator;

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			
			string str0 = null;
			if (Quantity != null)
			{
				str0 = Quantity.GetFieldValue(message);
			}
			sb.Append(str0);
			sb.Append(componentSeparator); 

			string str1 = null;
			if (Units != null)
			{
				// With '^' and '&', a Quantity text of "5" and a Units text of "mg^milligram" give
				// "5^mg&milligram".
				str1 = Units.GetFieldValue(message).Replace(componentSeparator, subComponentSeparator);
			}
			sb.Append(str1);

			string resultStr = sb.ToString();
			while(resultStr.EndsWith(componentSeparator.ToString(), StringComparison.Ordinal))
			{
				resultStr = resultStr.Substring(0, resultStr.Length-componentSeparator.ToString().Length)   ;
			}
			return resultStr;
		}

		public override void SetFieldValue(HL7Message message, string hl7value)
		{
			Quantity = null;
			Units = null;
			
			if (message == null)
			{
				return;
			}
			
			if (string.IsNullOrEmpty(hl7value))
			{
				return;
			}

			char componentSeparator = message.BinaryComponentSeparator;
			char subComponentSeparator = message.BinarySubComponentSeparator;

			// Only the first two pieces are read; for "5" alone, Units stays null.
			string[] items = hl7value.Split(componentSeparator);
			if (items.Length >= 1)
			{
				Quantity = new NM();
				if (false == string.IsNullOrEmpty(items[0]))
				{
					string str0 = items[0];
				 	Quantity.SetFieldValue(message, str0);
				}
			}
			if (items.Length >= 2)
			{
				Units = new CE();
				if (false == string.IsNullOrEmpty(items[1]))
				{
					// This reverses the write-side swap before the CE parses the piece.
					string str1 = items[1].Replace(subComponentSeparator, componentSeparator);
				 	Units.SetFieldValue(message, str1);
				}
			}
		}
	}
}
