/*
 * Reads and writes a six-part price value as one HL7 field string, using the separators of the
 * given HL7Message. Price and RangeUnits are multi-part types themselves, so their text is pushed
 * down a level. On writing, their component separators become subcomponent separators; on reading,
 * the reverse swap restores them before the inner type parses its piece. The other four parts pass
 * through unchanged between the joined or split string and their own types.
 */
using System;
using System.Linq;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures
{
	public class CP : Base, IComplex
	{
		public MO Price { get; set; }
		public ID PriceType { get; set; }
		public NM FromValue { get; set; }
		public NM ToValue { get; set; }
		public CE RangeUnits { get; set; }
		public ID RangeType { get; set; }

		/// <summary>
		/// CP() calls the int overload with 0; every constructor sets only Price, leaving the other
		/// five parts null.
		/// </summary>
		public CP() : this(0) { }
		public CP(short price)
		{
			Price = new MO(price);
		}
		public CP(int price)
		{
			Price = new MO(price);
		}
		public CP(float price)
		{
			Price = new MO(price);
		}
		public CP(decimal price)
		{
			Price = new MO(price);
		}

		public override string GetFieldValue(HL7Message message)
		{
			if (message == null)
			{
				return null;
			}
			
			if (Price == null && PriceType == null && FromValue == null && ToValue == null && RangeUnits == null && RangeType == null)
			{ return null; }

			char componentSeparator = message.BinaryComponentSeparator;
			char subComponentSeparator = message.BinarySubComponentSeparator;

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			
			string str0 = null;
			if (Price != null)
			{
				// Example with '^' and '&': a Price text of "10^USD" is written as "10&USD", so
				// the outer split cannot cut it into two parts.
				str0 = Price.GetFieldValue(message).Replace(componentSeparator, subComponentSeparator);
			}
			sb.Append(str0);
			sb.Append(componentSeparator); 

			string str1 = null;
			if (PriceType != null)
			{
				str1 = PriceType.GetFieldValue(message);
			}
			sb.Append(str1);
			sb.Append(componentSeparator); 

			string str2 = null;
			if (FromValue != null)
			{
				str2 = FromValue.GetFieldValue(message);
			}
			sb.Append(str2);
			sb.Append(componentSeparator); 

			string str3 = null;
			if (ToValue != null)
			{
				str3 = ToValue.GetFieldValue(message);
			}
			sb.Append(str3);
			sb.Append(componentSeparator); 

			string str4 = null;
			if (RangeUnits != null)
			{
				str4 = RangeUnits.GetFieldValue(message).Replace(componentSeparator, subComponentSeparator);
			}
			sb.Append(str4);
			sb.Append(componentSeparator); 

			string str5 = null;
			if (RangeType != null)
			{
				str5 = RangeType.GetFieldValue(message);
			}
			sb.Append(str5);

			// Trailing separators left by null or empty final parts are trimmed, so a CP holding
			// only Price returns just the swapped Price text.
			string resultStr = sb.ToString();
			while(resultStr.EndsWith(componentSeparator.ToString(), StringComparison.Ordinal))
			{
				resultStr = resultStr.Substring(0, resultStr.Length-componentSeparator.ToString().Length)   ;
			}
			return resultStr;
		}

		public override void SetFieldValue(HL7Message message, string hl7value)
		{
			// All parts are reset first, so a null message or empty text leaves every part null.
			Price = null;
			PriceType = null;
			FromValue = null;
			ToValue = null;
			RangeUnits = null;
			RangeType = null;
			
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

			string[] items = hl7value.Split(componentSeparator);
			if (items.Length >= 1)
			{
				Price = new MO();
				if (false == string.IsNullOrEmpty(items[0]))
				{
					// The subcomponent separators written above are turned back into component
					// separators, so "10&USD" reaches the MO as "10^USD".
					string str0 = items[0].Replace(subComponentSeparator, componentSeparator);
				 	Price.SetFieldValue(message, str0);
				}
			}
			if (items.Length >= 2)
			{
				PriceType = new ID();
				if (false == string.IsNullOrEmpty(items[1]))
				{
					string str1 = items[1];
				 	PriceType.SetFieldValue(message, str1);
				}
			}
			if (items.Length >= 3)
			{
				FromValue = new NM();
				if (false == string.IsNullOrEmpty(items[2]))
				{
					string str2 = items[2];
				 	FromValue.SetFieldValue(message, str2);
				}
			}
			if (items.Length >= 4)
			{
				ToValue = new NM();
				if (false == string.IsNullOrEmpty(items[3]))
				{
					string str3 = items[3];
				 	ToValue.SetFieldValue(message, str3);
				}
			}
			if (items.Length >= 5)
			{
				RangeUnits = new CE();
				if (false == string.IsNullOrEmpty(items[4]))
				{
					// This is the same reverse swap as for Price, letting the CE parse its own
					// components.
					string str4 = items[4].Replace(subComponentSeparator, componentSeparator);
				 	RangeUnits.SetFieldValue(message, str4);
				}
			}
			if (items.Length >= 6)
			{
				RangeType = new ID();
				if (false == string.IsNullOrEmpty(items[5]))
				{
					string str5 = items[5];
				 	RangeType.SetFieldValue(message, str5);
				}
			}
		}
	}
}
