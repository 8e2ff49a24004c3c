/*
 * Reads and writes a nine-part coded value as one HL7 field string with the separators of the
 * given HL7Message, using the same part order and types as CNE. GetFieldValue collects each part's
 * text in that order, puts a component separator after each part but the last and trims trailing
 * separators. SetFieldValue clears every part and rebuilds the parts from the pieces of the text
 * split on that separator. Position alone tells the parts apart, so both methods must keep the
 * same order.
 */
using System;
using System.Linq;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures
{
	public class CWE : Base, IComplex
	{
		public ST Identifier { get; set; }
		public ST Text { get; set; }
		public ID CodingSystem { get; set; }
		public ST AlternateIdentifier { get; set; }
		public ST AlternateText { get; set; }
		public ID AlternateCodingSystem { get; set; }
		public ST CodingSystemVersionID { get; set; }
		public ST AlternateCodingSystemVersionID { get; set; }
		public ST OriginalText { get; set; }

		/// <summary>
		/// Every constructor ends in the three-argument one, so Identifier, Text and CodingSystem
		/// always exist after construction, even for null strings.
		/// </summary>
		public CWE() : this(null, null, null) { }
		public CWE(string identifier) : this(identifier, null, null) { }
		public CWE(string identifier, string text) : this(identifier, text, null) { }
		public CWE(string identifier, string text, string codingSystem)
		{
			Identifier = new ST(identifier);
			Text = new ST(text);
			CodingSystem = new ID(codingSystem);
		}

		public override string GetFieldValue(HL7Message message)
		{
			// Without a message the separators are unknown, so null is returned.
			if (message == null)
			{
				return null;
			}
			
			// Null means all nine parts are null; any existing part, even one with empty text,
			// leads to a string result.
			if (Identifier == null && Text == null && CodingSystem == null && AlternateIdentifier == null && AlternateText == null && AlternateCodingSystem == null && CodingSystemVersionID == null && AlternateCodingSystemVersionID == null && OriginalText == null)
			{ return null; }

			char componentSeparator = message.BinaryComponentSeparator;
			char subComponentSeparator = message.BinarySubComponentSeparator;

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			
			string str0 = null;
			if (Identifier != null)
			{
				str0 = Identifier.GetFieldValue(message);
			}
			// Parts come escaped from their own types; the separator that follows marks the boundary.
			sb.Append(str0);
			sb.Append(componentSeparator); 

			string str1 = null;
			if (Text != null)
			{
				str1 = Text.GetFieldValue(message);
			}
			sb.Append(str1);
			sb.Append(componentSeparator); 

			string str2 = null;
			if (CodingSystem != null)
			{
				str2 = CodingSystem.GetFieldValue(message);
			}
			sb.Append(str2);
			sb.Append(componentSeparator); 

			string str3 = null;
			if (AlternateIdentifier != null)
			{
				str3 = AlternateIdentifier.GetFieldValue(message);
			}
			sb.Append(str3);
			sb.Append(componentSeparator); 

			string str4 = null;
			if (AlternateText != null)
			{
				str4 = AlternateText.GetFieldValue(message);
			}
			sb.Append(str4);
			sb.Append(componentSeparator); 

			string str5 = null;
			if (AlternateCodingSystem != null)
			{
				str5 = AlternateCodingSystem.GetFieldValue(message);
			}
			sb.Append(str5);
			sb.Append(componentSeparator); 

			string str6 = null;
			if (CodingSystemVersionID != null)
			{
				str6 = CodingSystemVersionID.GetFieldValue(message);
			}
			sb.Append(str6);
			sb.Append(componentSeparator); 

			string str7 = null;
			if (AlternateCodingSystemVersionID != null)
			{
				str7 = AlternateCodingSystemVersionID.GetFieldValue(message);
			}
			sb.Append(str7);
			sb.Append(componentSeparator); 

			string str8 = null;
			if (OriginalText != null)
			{
				str8 = OriginalText.GetFieldValue(message);
			}
			// OriginalText closes the list, so no separator follows it.
			sb.Append(str8);

			// Example with '^': CodingSystemVersionID "X1" with all other parts null gives
			// "^^^^^^X1^^" and returns "^^^^^^X1"; leading empty slots stay because only the end
			// is trimmed.
			string resultStr = sb.ToString();
			while(resultStr.EndsWith(componentSeparator.ToString(), StringComparison.Ordinal))
			{
				resultStr = resultStr.Substring(0, resultStr.Length-componentSeparator.ToString().Length)   ;
			}
			return resultStr;
		}

		public override void SetFieldValue(HL7Message message, string hl7value)
		{
			// Clearing all nine parts first keeps stale values out and leaves every part null for
			// a null message or empty text.
			Identifier = null;
			Text = null;
			CodingSystem = null;
			AlternateIdentifier = null;
			AlternateText = null;
			AlternateCodingSystem = null;
			CodingSystemVersionID = null;
			AlternateCodingSystemVersionID = null;
			OriginalText = null;
			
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

			// Split always returns at least one piece, so any non-empty text creates Identifier;
			// pieces past the ninth are ignored.
			string[] items = hl7value.Split(componentSeparator);
			if (items.Length >= 1)
			{
				Identifier = new ST();
				// An empty piece creates the part without calling its SetFieldValue, so "A^^C"
				// yields an empty Text object, not null.
				if (false == string.IsNullOrEmpty(items[0]))
				{
					string str0 = items[0];
				 	Identifier.SetFieldValue(message, str0);
				}
			}
			if (items.Length >= 2)
			{
				Text = new ST();
				if (false == string.IsNullOrEmpty(items[1]))
				{
					string str1 = items[1];
				 	Text.SetFieldValue(message, str1);
				}
			}
			if (items.Length >= 3)
			{
				CodingSystem = new ID();
				if (false == string.IsNullOrEmpty(items[2]))
				{
					string str2 = items[2];
				 	CodingSystem.SetFieldValue(message, str2);
				}
			}
			if (items.Length >= 4)
			{
				AlternateIdentifier = new ST();
				if (false == string.IsNullOrEmpty(items[3]))
				{
					string str3 = items[3];
				 	AlternateIdentifier.SetFieldValue(message, str3);
				}
			}
			if (items.Length >= 5)
			{
				AlternateText = new ST();
				if (false == string.IsNullOrEmpty(items[4]))
				{
					string str4 = items[4];
				 	AlternateText.SetFieldValue(message, str4);
				}
			}
			if (items.Length >= 6)
			{
				AlternateCodingSystem = new ID();
				if (false == string.IsNullOrEmpty(items[5]))
				{
					string str5 = items[5];
				 	AlternateCodingSystem.SetFieldValue(message, str5);
				}
			}
			if (items.Length >= 7)
			{
				CodingSystemVersionID = new ST();
				if (false == string.IsNullOrEmpty(items[6]))
				{
					string str6 = items[6];
				 	CodingSystemVersionID.SetFieldValue(message, str6);
				}
			}
			if (items.Length >= 8)
			{
				AlternateCodingSystemVersionID = new ST();
				if (false == string.IsNullOrEmpty(items[7]))
				{
					string str7 = items[7];
				 	AlternateCodingSystemVersionID.SetFieldValue(message, str7);
				}
			}
			if (items.Length >= 9)
			{
				OriginalText = new ST();
				if (false == string.IsNullOrEmpty(items[8]))
				{
					string str8 = items[8];
				 	OriginalText.SetFieldValue(message, str8);
				}
			}
		}
	}
}
