using System;

namespace BRARETIA.IO.HL7
{
	/// <summary>
	/// Patient Allergy Information Segment
	/// </summary>
	public class AL1Segment : HL7Segment
	{
		/// <summary>
		/// Get/Set [AL1.1] Set ID - AL1
		/// </summary>
		public ushort SetID
		{
			get
			{
				// A missing field 1 reads as 0.
				HL7Field fld = this[1];
				if (fld == null) return 0;
				return fld.UShortValue;
			}
			set
			{
				ushort intValue = value;
				// Values above 9999 are stored as "9999".
				if (intValue > 9999)
					intValue = 9999;
				AppendField(new HL7Field(this, 1, intValue.ToString()));
			}
		}

		/// <summary>
		/// Get/Set [AL1.2] Allergen Type Code
		/// </summary>
		public string AllergenTypeCode
		{
			get
			{
				HL7Field fld = this[2];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				string value2 = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 2, value2));
			}
		}

		/// <summary>
		/// Get/Set [AL1.3] Allergen Code/Mnemonic/Description
		/// </summary>
		public string AllergenCodeMnemonicDescription
		{
			get
			{
				HL7Field fld = this[3];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				string value2 = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 3, value2));
			}
		}

		/// <summary>
		/// Get/Set [AL1.4] Allergy Severity Code
		/// </summary>
		public string AllergySeverityCode
		{
			get
			{
				HL7Field fld = this[4];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				string value2 = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 4, value2));
			}
		}

		/// <summary>
		/// Get/Set [AL1.5] Allergy Reaction Code
		/// </summary>
		public string AllergyReactionCode
		{
			get
			{
				HL7Field fld = this[5];
				if (fld == null) return null;
				return fld.Value;
			}
			set
			{
				// The reaction code is cut to 15 characters, much shorter than the other fields
				// here.
				string value2 = HL7Field.CutString(value, 15);
				AppendField(new HL7Field(this, 5, value2));
			}
		}

		/// <summary>
		/// Get/Set [AL1.6] Identification Date
		/// </summary>
		public DateTime IdentificationDate
		{
			get
			{
				// A missing date reads as DateTime.MinValue.
				HL7Field fld = this[6];
				if (fld == null) return DateTime.MinValue;
				return fld.DateTimeValue;
			}
			set
			{
				DateTime value2 = value;
				// Only the date part is written as yyyyMMdd, so any time of day is lost.
				// DateTime.MinValue clears the field with null.
				if (value2 != DateTime.MinValue)
					AppendField(new HL7Field(this, 6, value2.ToString("yyyyMMdd")));
				else
					AppendField(new HL7Field(this, 6, null));
			}
		}

		#region Constructors
		/// <summary>
		/// Patient Allergy Information Segment
		/// </summary>
		public AL1Segment(HL7Message message) : base(message)
		{
			// Field 0 carries the segment name "AL1".
			AppendField(new HL7Field(this, 0, "AL1"));
		}

		/// <summary>
		/// Patient Allergy Information Segment
		/// </summary>
		public AL1Segment(HL7Segment segment) : base(segment.Message)
		{
			// The source segment's fields are reused as given, and no name field is added.
			_FieldDictionary = segment._FieldDictionary;
		}
		#endregion

	}
}
