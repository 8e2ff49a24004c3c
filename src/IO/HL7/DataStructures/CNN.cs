/*
 * Reads and writes an eleven-part person identifier as one HL7 field string, using the separators
 * of the given HL7Message. GetFieldValue collects each part's text in a fixed order, joins the
 * texts with the component separator and drops trailing empty slots. SetFieldValue clears every
 * part, splits the incoming text on the same separator and rebuilds a part of the matching type
 * for each piece present. FamilyName is the one part whose text is altered on the way out.
 */
using System;
using System.Linq;
using System.Text;

namespace BRARETIA.IO.HL7.DataStructures
{
	/// <summary>
	/// Parts are ST, IS or ID objects; a null part is written as an empty slot, and after reading
	/// it stays null when the text has too few pieces to reach it.
	/// </summary>
	public class CNN : Base, IComplex
	{
		public ST IDNumber { get; set; }
		public ST FamilyName { get; set; }
		public ST GivenName { get; set; }
		public ST SecondAndFurtherGivenNames { get; set; }
		public ST Suffix { get; set; }
		public ST Prefix { get; set; }
		public IS Degree { get; set; }
		public IS SourceTable { get; set; }
		public IS AssigningAuthorityNamespaceID { get; set; }
		public ST AssigningAuthorityUniversalID { get; set; }
		public ID AssigningAuthorityUniversalIDType { get; set; }

		/// <summary>
		/// The chained constructors always create IDNumber, FamilyName and GivenName, even from
		/// null strings, and leave the remaining eight parts null.
		/// </summary>
		public CNN() : this(null, null, null) { }
		public CNN(string idNumber) : this(idNumber, null, null) { }
		public CNN(string idNumber, string familyName) : this(idNumber, familyName, null) { }
		public CNN(string idNumber, string familyName, string givenName)
		{
			IDNumber = new ST(idNumber);
			FamilyName = new ST(familyName);
			GivenName = new ST(givenName);
		}

		public override string GetFieldValue(HL7Message message)
		{
			// No message means no separators, so the method returns null rather than guessing
			// delimiters.
			if (message == null)
			{
				return null;
			}
			
			// Null is returned only when all eleven parts are null; existing parts with empty text
			// still produce a string, possibly empty.
			if (IDNumber == null && FamilyName == null && GivenName == null && SecondAndFurtherGivenNames == null
			 && Suffix == null && Prefix == null && Degree == null && SourceTable == null && AssigningAuthorityNamespaceID == null
			 && AssigningAuthorityUniversalID == null && AssigningAuthorityUniversalIDType == null)
			{ return null; }

			// subComponentSeparator is used below in the FamilyName swap.
			char componentSeparator = message.BinaryComponentSeparator;
			char subComponentSeparator = message.BinarySubComponentSeparator;

			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			
			string str0 = null;
			if (IDNumber != null)
			{
				str0 = IDNumber.GetFieldValue(message);
			}
			// Every slot, filled or empty, is followed by a separator except the last, so each
			// part keeps its fixed position.
			sb.Append(str0);
			sb.Append(componentSeparator); 

			string str1 = null;
			if (FamilyName != null)
			{
				// FamilyName is not escaped here; its inner component separators are swapped for
				// subcomponent separators so it fits in one component. A null return from the
				// part's GetFieldValue appends nothing.
				str1 = FamilyName.GetFieldValue(message)?.Replace(componentSeparator, subComponentSeparator);
			}
			sb.Append(str1);
			sb.Append(componentSeparator); 

			string str2 = null;
			if (GivenName != null)
			{
				str2 = GivenName.GetFieldValue(message);
			}
			sb.Append(str2);
			sb.Append(componentSeparator); 

			string str3 = null;
			if (SecondAndFurtherGivenNames != null)
			{
				str3 = SecondAndFurtherGivenNames.GetFieldValue(message);
			}
			sb.Append(str3);
			sb.Append(componentSeparator); 

			string str4 = null;
			if (Suffix != null)
			{
				str4 = Suffix.GetFieldValue(message);
			}
			sb.Append(str4);
			sb.Append(componentSeparator); 

			string str5 = null;
			if (Prefix != null)
			{
				str5 = Prefix.GetFieldValue(message);
			}
			sb.Append(str5);
			sb.Append(componentSeparator); 

			string str6 = null;
			if (Degree != null)
			{
				str6 = Degree.GetFieldValue(message);
			}
			sb.Append(str6);
			sb.Append(componentSeparator); 

			string str7 = null;
			if (SourceTable != null)
			{
				str7 = SourceTable.GetFieldValue(message);
			}
			sb.Append(str7);
			sb.Append(componentSeparator); 

			string str8 = null;
			if (AssigningAuthorityNamespaceID != null)
			{
				str8 = AssigningAuthorityNamespaceID.GetFieldValue(message);
			}
			sb.Append(str8);
			sb.Append(componentSeparator); 

			string str9 = null;
			if (AssigningAuthorityUniversalID != null)
			{
				str9 = AssigningAuthorityUniversalID.GetFieldValue(message);
			}
			sb.Append(str9);
			sb.Append(componentSeparator); 

			string str10 = null;
			if (AssigningAuthorityUniversalIDType != null)
			{
				str10 = AssigningAuthorityUniversalIDType.GetFieldValue(message);
			}
			// AssigningAuthorityUniversalIDType is the eleventh and last part, so no separator
			// follows it.
			sb.Append(str10);

			// Only trailing separators are removed; with '^', IDNumber "123", FamilyName "Doe" and
			// nothing else builds "123^Doe^^^^^^^^^" and returns "123^Doe".
			string resultStr = sb.ToString();
			while(resultStr.EndsWith(componentSeparator.ToString(), StringComparison.Ordinal))
			{
				resultStr = resultStr.Substring(0, resultStr.Length-componentSeparator.ToString().Length)   ;
			}
			return resultStr;
		}

		public override void SetFieldValue(HL7Message message, string hl7value)
		{
			// Clearing first means a null message or empty text always leaves all eleven parts
			// null, never a mix of old and new values.
			IDNumber = null;
			FamilyName = null;
			GivenName = null;
			SecondAndFurtherGivenNames = null;
			Suffix = null;
			Prefix = null;
			Degree = null;
			SourceTable = null;
			AssigningAuthorityNamespaceID = null;
			AssigningAuthorityUniversalID = null;
			AssigningAuthorityUniversalIDType = null;
			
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

			// Only component separators split the text; subcomponent separators inside a piece
			// remain in that piece's text.
			string[] items = hl7value.Split(componentSeparator);
			if (items.Length >= 1)
			{
				IDNumber = new ST();
				// An empty piece still creates an empty part, so "123^^Ann" gives an empty
				// FamilyName object instead of null, and GivenName "Ann".
				if (false == string.IsNullOrEmpty(items[0]))
				{
					string str0 = items[0];
				 	IDNumber.SetFieldValue(message, str0);
				}
			}
			if (items.Length >= 2)
			{
				FamilyName = new ST();
				if (false == string.IsNullOrEmpty(items[1]))
				{
					// FamilyName is handed to its ST as it is, without turning subcomponent
					// separators back into component separators, so this does not mirror how it is
					// written.
					string str1 = items[1];
				 	FamilyName.SetFieldValue(message, str1);
				}
			}
			if (items.Length >= 3)
			{
				GivenName = new ST();
				if (false == string.IsNullOrEmpty(items[2]))
				{
					string str2 = items[2];
				 	GivenName.SetFieldValue(message, str2);
				}
			}
			if (items.Length >= 4)
			{
				SecondAndFurtherGivenNames = new ST();
				if (false == string.IsNullOrEmpty(items[3]))
				{
					string str3 = items[3];
				 	SecondAndFurtherGivenNames.SetFieldValue(message, str3);
				}
			}
			if (items.Length >= 5)
			{
				Suffix = new ST();
				if (false == string.IsNullOrEmpty(items[4]))
				{
					string str4 = items[4];
				 	Suffix.SetFieldValue(message, str4);
				}
			}
			if (items.Length >= 6)
			{
				Prefix = new ST();
				if (false == string.IsNullOrEmpty(items[5]))
				{
					string str5 = items[5];
				 	Prefix.SetFieldValue(message, str5);
				}
			}
			if (items.Length >= 7)
			{
				// Degree, SourceTable and AssigningAuthorityNamespaceID are read as IS and the
				// eleventh piece as ID; pieces past the eleventh are dropped.
				Degree = new IS();
				if (false == string.IsNullOrEmpty(items[6]))
				{
					string str6 = items[6];
				 	Degree.SetFieldValue(message, str6);
				}
			}
			if (items.Length >= 8)
			{
				SourceTable = new IS();
				if (false == string.IsNullOrEmpty(items[7]))
				{
					string str7 = items[7];
				 	SourceTable.SetFieldValue(message, str7);
				}
			}
			if (items.Length >= 9)
			{
				AssigningAuthorityNamespaceID = new IS();
				if (false == string.IsNullOrEmpty(items[8]))
				{
					string str8 = items[8];
				 	AssigningAuthorityNamespaceID.SetFieldValue(message, str8);
				}
			}
			if (items.Length >= 10)
			{
				AssigningAuthorityUniversalID = new ST();
				if (false == string.IsNullOrEmpty(items[9]))
				{
					string str9 = items[9];
				 	AssigningAuthorityUniversalID.SetFieldValue(message, str9);
				}
			}
			if (items.Length >= 11)
			{
				AssigningAuthorityUniversalIDType = new ID();
				if (false == string.IsNullOrEmpty(items[10]))
				{
					string str10 = items[10];
				 	AssigningAuthorityUniversalIDType.SetFieldValue(message, str10);
				}
			}
		}
	}
}
