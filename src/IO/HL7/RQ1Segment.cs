namespace BRARETIA.IO.HL7
{
	/// <summary>
	/// A class that represents requisition detail-1 segment.
	/// </summary>
	public class RQ1Segment : HL7Segment
	{
		/// <summary>
		/// Gets or sets a value that represents anticipated price.
		/// </summary>
		public string AnticipatedPrice
		{
			get
			{
				HL7Field myField = this[1];
				return myField != null ? myField.Value : null;
			}
			set
			{
				// The price is stored as text cut to ten characters; nothing checks that it is
				// numeric.
				string value1 = HL7Field.CutString(value, 10);
				AppendField(new HL7Field(this, 1, value1));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents manufacturer identifier.
		/// </summary>
		public string ManufacturerIdentifier
		{
			get
			{
				HL7Field myField = this[2];
				return myField != null ? myField.Value : null;
			}
			set
			{
				string value1 = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 2, value1));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents manufacturers catalog.
		/// </summary>
		public string ManufacturersCatalog
		{
			get
			{
				HL7Field myField = this[3];
				return myField != null ? myField.Value : null;
			}
			set
			{
				string value1 = HL7Field.CutString(value, 16);
				AppendField(new HL7Field(this, 3, value1));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents vendor id.
		/// </summary>
		public string VendorID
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
		/// Gets or sets a value that represents vendor catalog.
		/// </summary>
		public string VendorCatalog
		{
			get
			{
				HL7Field myField = this[5];
				return myField != null ? myField.Value : null;
			}
			set
			{
				string value1 = HL7Field.CutString(value, 16);
				AppendField(new HL7Field(this, 5, value1));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents taxable.
		/// </summary>
		public string Taxable
		{
			get
			{
				HL7Field myField = this[6];
				return myField != null ? myField.Value : null;
			}
			set
			{
				// Single-character flag; any longer input keeps only its first character.
				string value1 = HL7Field.CutString(value, 1);
				AppendField(new HL7Field(this, 6, value1));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents substitute allowed.
		/// </summary>
		public string SubstituteAllowed
		{
			get
			{
				HL7Field myField = this[7];
				return myField != null ? myField.Value : null;
			}
			set
			{
				string value1 = HL7Field.CutString(value, 1);
				AppendField(new HL7Field(this, 7, value1));
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RQ1Segment"/> class.
		/// </summary>
		/// <param name="message"></param>
		public RQ1Segment(HL7Message message)
			: base(message)
		{
			AppendField(new HL7Field(this, 0, "RQ1"));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RQ1Segment"/> class.
		/// </summary>
		/// <param name="segment"></param>
		public RQ1Segment(HL7Segment segment)
			: base(segment.Message)
		{
			// Fields are shared with the source segment rather than copied.
			_FieldDictionary = segment._FieldDictionary;
		}
	}
}
