namespace BRARETIA.IO.HL7
{
	/// <summary>
	/// A class that represents table row data.
	/// </summary>
	public class RDTSegment : HL7Segment
	{
		/// <summary>
		/// Gets or sets a value that represents column value.
		/// </summary>
		public string ColumnValue
		{
			get
			{
				HL7Field myField = this[1];
				return myField != null ? myField.Value : null;
			}
			set
			{
				// This setter applies no length limit, so the value is stored whatever its length.
				AppendField(new HL7Field(this, 1, value));
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RDTSegment"/> class.
		/// </summary>
		/// <param name="message"></param>
		public RDTSegment(HL7Message message)
			: base(message)
		{
			// The "RDT" identifier occupies field 0 ahead of the column value.
			AppendField(new HL7Field(this, 0, "RDT"));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RDTSegment"/> class.
		/// </summary>
		/// <param name="segment"></param>
		public RDTSegment(HL7Segment segment)
			: base(segment.Message)
		{
			// Shares the source segment's field dictionary, so later changes show in both
			// wrappers.
			_FieldDictionary = segment._FieldDictionary;
		}
	}
}
