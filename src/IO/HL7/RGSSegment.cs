namespace BRARETIA.IO.HL7
{
	/// <summary>
	/// A class that represents resource group segment.
	/// </summary>
	public class RGSSegment : HL7Segment
	{
		/// <summary>
		/// Gets or sets a value that represents set id.
		/// </summary>
		public ushort SetID
		{
			get
			{
				HL7Field myField = this[1];
				// A missing field reads as 0, which cannot be told apart from an explicit set ID
				// of 0.
				return myField != null ? myField.UShortValue : (ushort)0;
			}
			set
			{
				ushort num = value;
				// Values above 9999 are clamped rather than rejected, so 12000 is written as
				// "9999".
				if (num > (ushort)9999)
					num = (ushort)9999;
				AppendField(new HL7Field(this, 1, num.ToString()));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents segment action code.
		/// </summary>
		public string SegmentActionCode
		{
			get
			{
				HL7Field myField = this[2];
				return myField != null ? myField.Value : null;
			}
			set
			{
				string value1 = HL7Field.CutString(value, 3);
				AppendField(new HL7Field(this, 2, value1));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents resource group id.
		/// </summary>
		public string ResourceGroupID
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
		/// Initializes a new instance of the <see cref="RGSSegment"/> class.
		/// </summary>
		/// <param name="message"></param>
		public RGSSegment(HL7Message message)
			: base(message)
		{
			AppendField(new HL7Field(this, 0, "RGS"));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RGSSegment"/> class.
		/// </summary>
		/// <param name="segment"></param>
		public RGSSegment(HL7Segment segment)
			: base(segment.Message)
		{
			// The field dictionary is shared by reference with the wrapped segment.
			_FieldDictionary = segment._FieldDictionary;
		}
	}
}
