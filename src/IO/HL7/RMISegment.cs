using System;

namespace BRARETIA.IO.HL7
{
	/// <summary>
	/// A class that represents risk management incident segment.
	/// </summary>
	public class RMISegment : HL7Segment
	{
		/// <summary>
		/// Gets or sets a value that represents risk management incident code.
		/// </summary>
		public string RiskManagementIncidentCode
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
		/// Gets or sets a value that represents date/time of incident.
		/// </summary>
		public DateTime DateTimeIncident
		{
			get
			{
				HL7Field myField = this[2];
				// An absent incident time reads as DateTime.MinValue.
				return myField != null ? myField.DateTimeValue : DateTime.MinValue;
			}
			set
			{
				DateTime value1 = value;
				// Passing DateTime.MinValue writes a null field; other times are formatted to the
				// second in the compact form.
				if (value1 != DateTime.MinValue)
					AppendField(new HL7Field(this, 2, value1.ToString("yyyyMMddHHmmss")));
				else
					AppendField(new HL7Field(this, 2, (string)null));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents incident type code.
		/// </summary>
		public string IncidentTypeCode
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
		/// Initializes a new instance of the <see cref="RMISegment"/> class.
		/// </summary>
		/// <param name="message"></param>
		public RMISegment(HL7Message message)
			: base(message)
		{
			AppendField(new HL7Field(this, 0, "RMI"));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RMISegment"/> class.
		/// </summary>
		/// <param name="segment"></param>
		public RMISegment(HL7Segment segment)
			: base(segment.Message)
		{
			// Shares the wrapped segment's fields; changes made here alter the source segment too.
			_FieldDictionary = segment._FieldDictionary;
		}
	}
}
