using System;

namespace BRARETIA.IO.HL7
{
	/// <summary>
	/// A class that represents referral header segment.
	/// </summary>
	public class RF1Segment : HL7Segment
	{
		/// <summary>
		/// Gets or sets a value that represents referral status.
		/// </summary>
		public string ReferralStatus
		{
			get
			{
				HL7Field myField = this[1];
				return myField != null ? myField.Value : null;
			}
			set
			{
				string value1 = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 1, value1));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents referral priority.
		/// </summary>
		public string ReferralPriority
		{
			get
			{
				HL7Field myField = this[2];
				return myField != null ? myField.Value : null;
			}
			set
			{
				string value1 = HL7Field.CutString(value, 1);
				// Priority keeps only its first character.
				AppendField(new HL7Field(this, 2, value1));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents referral type.
		/// </summary>
		public string ReferralType
		{
			get
			{
				HL7Field myField = this[3];
				return myField != null ? myField.Value : null;
			}
			set
			{
				string value1 = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 3, value1));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents referral disposition.
		/// </summary>
		public string ReferralDisposition
		{
			get
			{
				HL7Field myField = this[4];
				return myField != null ? myField.Value : null;
			}
			set
			{
				string value1 = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 4, value1));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents referral category.
		/// </summary>
		public string ReferralCategory
		{
			get
			{
				HL7Field myField = this[5];
				return myField != null ? myField.Value : null;
			}
			set
			{
				string value1 = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 5, value1));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents originating referral identifier.
		/// </summary>
		public string OriginatingReferralIdentifier
		{
			get
			{
				HL7Field myField = this[6];
				return myField != null ? myField.Value : null;
			}
			set
			{
				string value1 = HL7Field.CutString(value, 30);
				AppendField(new HL7Field(this, 6, value1));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents effective date.
		/// </summary>
		public DateTime EffectiveDate
		{
			get
			{
				HL7Field myField = this[7];
				// An absent field reads as DateTime.MinValue, the same value the setter treats as
				// "no date".
				return myField != null ? myField.DateTimeValue : DateTime.MinValue;
			}
			set
			{
				DateTime value1 = value;
				// DateTime.MinValue clears the field; any other value is written to the second,
				// e.g. 2024-03-05 14:07:09 becomes "20240305140709". Fractions of a second are
				// dropped.
				if (value1 != DateTime.MinValue)
					AppendField(new HL7Field(this, 7, value1.ToString("yyyyMMddHHmmss")));
				else
					AppendField(new HL7Field(this, 7, (string)null));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents expiration date.
		/// </summary>
		public DateTime ExpirationDate
		{
			get
			{
				HL7Field myField = this[8];
				return myField != null ? myField.DateTimeValue : DateTime.MinValue;
			}
			set
			{
				DateTime value1 = value;
				if (value1 != DateTime.MinValue)
					AppendField(new HL7Field(this, 8, value1.ToString("yyyyMMddHHmmss")));
				else
					AppendField(new HL7Field(this, 8, (string)null));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents process date.
		/// </summary>
		public DateTime ProcessDate
		{
			get
			{
				HL7Field myField = this[9];
				return myField != null ? myField.DateTimeValue : DateTime.MinValue;
			}
			set
			{
				DateTime value1 = value;
				if (value1 != DateTime.MinValue)
					AppendField(new HL7Field(this, 9, value1.ToString("yyyyMMddHHmmss")));
				else
					AppendField(new HL7Field(this, 9, (string)null));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents referral reason.
		/// </summary>
		public string ReferralReason
		{
			get
			{
				HL7Field myField = this[10];
				return myField != null ? myField.Value : null;
			}
			set
			{
				string value1 = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 10, value1));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents external referral identifier.
		/// </summary>
		public string ExternalReferralIdentifier
		{
			get
			{
				HL7Field myField = this[11];
				return myField != null ? myField.Value : null;
			}
			set
			{
				string value1 = HL7Field.CutString(value, 30);
				AppendField(new HL7Field(this, 11, value1));
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RF1Segment"/> class.
		/// </summary>
		/// <param name="message"></param>
		public RF1Segment(HL7Message message)
			: base(message)
		{
			AppendField(new HL7Field(this, 0, "RF1"));
		}

		public RF1Segment(HL7Segment segment)
			: base(segment.Message)
		{
			this._FieldDictionary = segment._FieldDictionary;
		}
	}
}
