namespace BRARETIA.IO.HL7
{
	/// <summary>
	/// A class that represents table column definition.
	/// </summary>
	public class RDFSegment : HL7Segment
	{
		/// <summary>
		/// Gets or sets a value that represents number of columns per row.
		/// </summary>
		public string NumberOfColumnsPerRow
		{
			get
			{
				// Field 0 holds the segment name, so data fields start at index 1; a missing field
				// reads as null rather than an empty string.
				HL7Field myField = this[1];
				return myField != null ? myField.Value : null;
			}
			set
			{
				// Values longer than three characters are truncated, not rejected.
				string value1 = HL7Field.CutString(value, 3);
				AppendField(new HL7Field(this, 1, value1));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents column description.
		/// </summary>
		public string ColumnDescription
		{
			get
			{
				HL7Field myField = this[2];
				return myField != null ? myField.Value : null;
			}
			set
			{
				string value1 = HL7Field.CutString(value, 40);
				AppendField(new HL7Field(this, 2, value1));
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RDFSegment"/> class.
		/// </summary>
		/// <param name="message"></param>
		public RDFSegment(HL7Message message)
			: base(message)
		{
			// Field 0 is written first so the segment carries its "RDF" identifier before any data
			// field is set.
			AppendField(new HL7Field(this, 0, "RDF"));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RDFSegment"/> class.
		/// </summary>
		/// <param name="segment"></param>
		public RDFSegment(HL7Segment segment)
			: base(segment.Message)
		{
			// The field dictionary is shared with the source segment, not copied, so edits through
			// either object affect both.
			_FieldDictionary = segment._FieldDictionary;
		}
	}
}
