/*
 * Reads and writes a seven-part value as one HL7 field string, using the separators of the given
 * HL7Message. The parts are a numeric channel sensitivity followed by two sets of unit identifier,
 * description and coding system. GetFieldValue joins each part's text in that order with the
 * component separator and trims trailing empty slots. SetFieldValue clears everything, splits on
 * the same separator and rebuilds each part from its piece. No separator swapping happens in
 * either direction.
 */
using System;
using System.Linq;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures
{
	public class CSU : Base, IComplex
	{
		/// <summary>
		/// ChannelSensitivity is private, so outside code can set it only through the constructors
		/// or SetFieldValue, and sees it only in the text that GetFieldValue produces.
		/// </summary>
		private NM ChannelSensitivity { get; set; }
		public ST UnitOfMeasureIdentifier { get; set; }
		public ST UnitOfMeasureDescription { get; set; }
		public ID UnitOfMeasureCodingSystem { get; set; }
		public ST AlternateUnitOfMeasureIdentifier { get; set; }
		public ST AlternateUnitOfMeasureDescription { get; set; }
		public ID AlternateUnitOfMeasureCodingSystem { get; set; }

		/// <summary>
		/// CSU() chains to the int overload with 0; each constructor sets only ChannelSensitivity,
		/// leaving the six unit parts null.
		/// </summary>
		public CSU() : this(0) { }
		public CSU(short channelSensitivity)
		{
			ChannelSensitivity = new NM(channelSensitivity);
		}
		public CSU(int channelSensitivity)
		{
			ChannelSensitivity = new NM(channelSensitivity);
		}
		public CSU(float channelSensitivity)
		{
			ChannelSensitivity = new NM(channelSensitivity);
		}
		public CSU(decimal channelSensitivity)
		{
			ChannelSensitivity = new NM(channelSensitivity);
		}

		public override string GetFieldValue(HL7Message message)
		{
			// A null message gives null, as does an object whose seven parts are all null.
			if (message == null)
			{
				return null;
			}
			
			if (ChannelSensitivity == null && UnitOfMeasureIdentifier == null && UnitOfMeasureDescription == null && UnitOfMeasureCodingSystem == null
			 && AlternateUnitOfMeasureIdentifier == null && AlternateUnitOfMeasureDescription == null && AlternateUnitOfMeasureCodingSystem == null)
			{ return null; }

			char componentSeparator = message.BinaryComponentSeparator;
			char subComponentSeparator = message.BinarySubComponentSeparator;

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			
			string str0 = null;
			if (ChannelSensitivity != null)
			{
				str0 = ChannelSensitivity.GetFieldValue(message);
			}
			// Each part comes escaped from its own type so separator characters in values do not shift later
			// positions.
			sb.Append(str0);
			sb.Append(componentSeparator); 

			string str1 = null;
			if (UnitOfMeasureIdentifier != null)
			{
				str1 = UnitOfMeasureIdentifier.GetFieldValue(message);
			}
			sb.Append(str1);
			sb.Append(componentSeparator); 

			string str2 = null;
			if (UnitOfMeasureDescription != null)
			{
				str2 = UnitOfMeasureDescription.GetFieldValue(message);
			}
			sb.Append(str2);
			sb.Append(componentSeparator); 

			string str3 = null;
			if (UnitOfMeasureCodingSystem != null)
			{
				str3 = UnitOfMeasureCodingSystem.GetFieldValue(message);
			}
			sb.Append(str3);
			sb.Append(componentSeparator); 

			string str4 = null;
			if (AlternateUnitOfMeasureIdentifier != null)
			{
				str4 = AlternateUnitOfMeasureIdentifier.GetFieldValue(message);
			}
			sb.Append(str4);
			sb.Append(componentSeparator); 

			string str5 = null;
			if (AlternateUnitOfMeasureDescription != null)
			{
				str5 = AlternateUnitOfMeasureDescription.GetFieldValue(message);
			}
			sb.Append(str5);
			sb.Append(componentSeparator); 

			string str6 = null;
			if (AlternateUnitOfMeasureCodingSystem != null)
			{
				str6 = AlternateUnitOfMeasureCodingSystem.GetFieldValue(message);
			}
			// The seventh part gets no trailing separator; each earlier slot, even an empty one,
			// still adds one.
			sb.Append(str6);

			// With '^', ChannelSensitivity "2" and UnitOfMeasureIdentifier "mV" alone build
			// "2^mV^^^^^" and return "2^mV".
			string resultStr = sb.ToString();
			while(resultStr.EndsWith(componentSeparator.ToString(), StringComparison.Ordinal))
			{
				resultStr = resultStr.Substring(0, resultStr.Length-componentSeparator.ToString().Length)   ;
			}
			return resultStr;
		}

		public override void SetFieldValue(HL7Message message, string hl7value)
		{
			// Resetting first means a null message or empty text leaves all seven parts null.
			ChannelSensitivity = null;
			UnitOfMeasureIdentifier = null;
			UnitOfMeasureDescription = null;
			UnitOfMeasureCodingSystem = null;
			AlternateUnitOfMeasureIdentifier = null;
			AlternateUnitOfMeasureDescription = null;
			AlternateUnitOfMeasureCodingSystem = null;
			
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

			// Pieces past the seventh are ignored, and missing trailing pieces leave their parts
			// null.
			string[] items = hl7value.Split(componentSeparator);
			if (items.Length >= 1)
			{
				ChannelSensitivity = new NM();
				// An empty piece still yields a new NM, on which SetFieldValue is not called,
				// rather than null.
				if (false == string.IsNullOrEmpty(items[0]))
				{
					string str0 = items[0];
				 	ChannelSensitivity.SetFieldValue(message, str0);
				}
			}
			if (items.Length >= 2)
			{
				UnitOfMeasureIdentifier = new ST();
				if (false == string.IsNullOrEmpty(items[1]))
				{
					string str1 = items[1];
				 	UnitOfMeasureIdentifier.SetFieldValue(message, str1);
				}
			}
			if (items.Length >= 3)
			{
				UnitOfMeasureDescription = new ST();
				if (false == string.IsNullOrEmpty(items[2]))
				{
					string str2 = items[2];
				 	UnitOfMeasureDescription.SetFieldValue(message, str2);
				}
			}
			if (items.Length >= 4)
			{
				UnitOfMeasureCodingSystem = new ID();
				if (false == string.IsNullOrEmpty(items[3]))
				{
					string str3 = items[3];
				 	UnitOfMeasureCodingSystem.SetFieldValue(message, str3);
				}
			}
			if (items.Length >= 5)
			{
				AlternateUnitOfMeasureIdentifier = new ST();
				if (false == string.IsNullOrEmpty(items[4]))
				{
					string str4 = items[4];
				 	AlternateUnitOfMeasureIdentifier.SetFieldValue(message, str4);
				}
			}
			if (items.Length >= 6)
			{
				AlternateUnitOfMeasureDescription = new ST();
				if (false == string.IsNullOrEmpty(items[5]))
				{
					string str5 = items[5];
				 	AlternateUnitOfMeasureDescription.SetFieldValue(message, str5);
				}
			}
			if (items.Length >= 7)
			{
				AlternateUnitOfMeasureCodingSystem = new ID();
				if (false == string.IsNullOrEmpty(items[6]))
				{
					string str6 = items[6];
				 	AlternateUnitOfMeasureCodingSystem.SetFieldValue(message, str6);
				}
			}
		}
	}
}
