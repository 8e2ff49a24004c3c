/*
 * Converts a nine-part coded value to and from a single HL7 field string, using the component
 * separator that the given HL7Message supplies. GetFieldValue asks each part for its own text in a
 * fixed order, joins the texts with that separator and trims trailing empty slots. SetFieldValue
 * splits the text on the same separator and hands each piece to a new part of the matching type.
 * Position alone identifies a part, so both methods must keep the same part order.
 */
using System;
using System.Linq;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures
{
	/// <summary>
	/// Each part is either null, meaning absent, or an ST or ID object that produces and parses its
	/// own text; both methods below treat a null part as an empty slot.
	/// </summary>
	public class CNE : Base, IComplex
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
		/// The shorter constructors chain to the three-argument one, so a new CNE always has
		/// non-null Identifier, Text and CodingSystem objects, even when given null strings, while
		/// the other six parts stay null.
		/// </summary>
		public CNE() : this(null, null, null) { }
		public CNE(string identifier) : this(identifier, null, null) { }
		public CNE(string identifier, string text) : this(identifier, text, null) { }
		public CNE(string identifier, string text, string codingSystem)
		{
			Identifier = new ST(identifier);
			Text = new ST(text);
			CodingSystem = new ID(codingSystem);
		}

		public override string GetFieldValue(HL7Message message)
		{
			// Without a message there are no separators to join with, so nothing is written.
			if (message == null)
			{
				return null;
			}
			
			// The field counts as absent only when every part is null; a part that exists but
			// yields empty text still takes its slot below.
			if (Identifier == null && Text == null && CodingSystem == null && AlternateIdentifier == null && AlternateText == null && AlternateCodingSystem == null && CodingSystemVersionID == null && AlternateCodingSystemVersionID == null && OriginalText == null)
			{ return null; }

			// Separators are read from the message on each call, so the output depends on the
			// delimiter characters of the message passed in.
			char componentSeparator = message.BinaryComponentSeparator;
			char subComponentSeparator = message.BinarySubComponentSeparator;

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			
			string str0 = null;
			// A null part leaves str0 null, and appending a null string adds nothing, so the slot
			// stays empty while the separator after it keeps later parts at their positions.
			if (Identifier != null)
			{
				str0 = Identifier.GetFieldValue(message);
			}
			// Each part comes escaped from its own type so a separator character inside the text cannot be
			// mistaken for a component boundary.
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
			// The last part gets no separator after it, so nine parts give at most eight
			// separators.
			sb.Append(str8);

			// Trailing separators from empty final parts are stripped one at a time; with '^' as
			// separator, Identifier "A", Text "B" and all else null builds "A^B^^^^^^^" and
			// returns "A^B". Empty slots in the middle stay, so positions are kept.
			string resultStr = sb.ToString();
			while(resultStr.EndsWith(componentSeparator.ToString(), StringComparison.Ordinal))
			{
				resultStr = resultStr.Substring(0, resultStr.Length-componentSeparator.ToString().Length)   ;
			}
			return resultStr;
		}

		public override void SetFieldValue(HL7Message message, string hl7value)
		{
			// All parts are cleared first, so no value from an earlier call survives, and a null
			// message or empty text leaves every part null.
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

			// Split always yields at least one item; a missing trailing piece leaves its part
			// null, and pieces past the ninth are ignored.
			string[] items = hl7value.Split(componentSeparator);
			if (items.Length >= 1)
			{
				Identifier = new ST();
				// A present but empty piece still creates the part without calling its
				// SetFieldValue, so "A^^C" gives Identifier "A", an empty Text object rather than
				// null, and CodingSystem "C".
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
