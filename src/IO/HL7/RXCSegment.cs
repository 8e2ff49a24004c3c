namespace BRARETIA.IO.HL7
{
	/// <summary>
	/// A class that represents pharmacy/treatment component order segment.
	/// </summary>
	public class RXCSegment : HL7Segment
	{
		/// <summary>
		/// Gets or sets a value that represents rx component type.
		/// </summary>
		public string RXComponentType
		{
			get
			{
				HL7Field myField = this[1];
				return myField != null ? myField.Value : null;
			}
			set
			{
				// Component type keeps only its first character.
				string value1 = HL7Field.CutString(value, 1);
				AppendField(new HL7Field(this, 1, value1));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents component code.
		/// </summary>
		public string ComponentCode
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
		/// Gets or sets a value that represents component amount.
		/// </summary>
		public string ComponentAmount
		{
			get
			{
				HL7Field myField = this[3];
				return myField != null ? myField.Value : null;
			}
			set
			{
				string value1 = HL7Field.CutString(value, 20);
				AppendField(new HL7Field(this, 3, value1));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents component units.
		/// </summary>
		public string ComponentUnits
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
		/// Gets or sets a value that represents component strength.
		/// </summary>
		public string ComponentStrength
		{
			get
			{
				HL7Field myField = this[5];
				return myField != null ? myField.Value : null;
			}
			set
			{
				string value1 = HL7Field.CutString(value, 20);
				AppendField(new HL7Field(this, 5, value1));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents component strength units.
		/// </summary>
		public string ComponentStrengthUnits
		{
			get
			{
				HL7Field myField = this[6];
				return myField != null ? myField.Value : null;
			}
			set
			{
				string value1 = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 6, value1));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents supplementary code.
		/// </summary>
		public string SupplementaryCode
		{
			get
			{
				HL7Field myField = this[7];
				return myField != null ? myField.Value : null;
			}
			set
			{
				string value1 = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 7, value1));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents component drug strength volume.
		/// </summary>
		public string ComponentDrugStrengthVolume
		{
			get
			{
				HL7Field myField = this[8];
				return myField != null ? myField.Value : null;
			}
			set
			{
				// Volume text is cut to five characters; longer values lose their tail.
				string value1 = HL7Field.CutString(value, 5);
				AppendField(new HL7Field(this, 8, value1));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents component drug strength volume units.
		/// </summary>
		public string ComponentDrugStrengthVolumeUnits
		{
			get
			{
				HL7Field myField = this[9];
				return myField != null ? myField.Value : null;
			}
			set
			{
				string value1 = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 9, value1));
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RXCSegment"/> class.
		/// </summary>
		/// <param name="message"></param>
		public RXCSegment(HL7Message message)
			: base(message)
		{
			AppendField(new HL7Field(this, 0, "RXC"));
		}

		public RXCSegment(HL7Segment segment)
			: base(segment.Message)
		{
			this._FieldDictionary = segment._FieldDictionary;
		}
	}
}
