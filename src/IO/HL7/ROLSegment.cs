using System;

namespace BRARETIA.IO.HL7
{
	/// <summary>
	/// A class that represents role segment.
	/// </summary>
	public class ROLSegment : HL7Segment
	{
		/// <summary>
		/// Gets or sets a value that represents role instance id.
		/// </summary>
		public string RoleInstanceID
		{
			get
			{
				HL7Field myField = this[1];
				return myField != null ? myField.Value : null;
			}
			set
			{
				string value1 = HL7Field.CutString(value, 60);
				AppendField(new HL7Field(this, 1, value1));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents action code.
		/// </summary>
		public string ActionCode
		{
			get
			{
				HL7Field myField = this[2];
				return myField != null ? myField.Value : null;
			}
			set
			{
				string value1 = HL7Field.CutString(value, 2);
				// Action code is cut to two characters.
				AppendField(new HL7Field(this, 2, value1));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents role.
		/// </summary>
		public string RoleROL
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
		/// Gets or sets a value that represents role person.
		/// </summary>
		public string RolePerson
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
		/// Gets or sets a value that represents role begin date/time.
		/// </summary>
		public DateTime RoleBeginDateTime
		{
			get
			{
				HL7Field myField = this[5];
				return myField != null ? myField.DateTimeValue : DateTime.MinValue;
			}
			set
			{
				DateTime value1 = value;
				// DateTime.MinValue is the "unset" marker: it clears the field instead of
				// formatting a year-one date.
				if (value1 != DateTime.MinValue)
					AppendField(new HL7Field(this, 5, value1.ToString("yyyyMMddHHmmss")));
				else
					AppendField(new HL7Field(this, 5, (string)null));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents role end date/time.
		/// </summary>
		public DateTime RoleEndDateTime
		{
			get
			{
				HL7Field myField = this[6];
				return myField != null ? myField.DateTimeValue : DateTime.MinValue;
			}
			set
			{
				DateTime value1 = value;
				// The end time follows the same rule, so an open-ended role is expressed by
				// leaving it at DateTime.MinValue.
				if (value1 != DateTime.MinValue)
					AppendField(new HL7Field(this, 6, value1.ToString("yyyyMMddHHmmss")));
				else
					AppendField(new HL7Field(this, 6, (string)null));
			}
		}
			
		/// <summary>
		/// Gets or sets a value that represents role duration.
		/// </summary>
		public string RoleDuration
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
		/// Gets or sets a value that represents role action reason.
		/// </summary>
		public string RoleActionReason
		{
			get
			{
				HL7Field myField = this[8];
				return myField != null ? myField.Value : null;
			}
			set
			{
				string value1 = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 8, value1));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents provider type.
		/// </summary>
		public string ProviderType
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
		/// Gets or sets a value that represents organization unit type.
		/// </summary>
		public string OrganizationUnitType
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
		/// Gets or sets a value that represents office/home address Birthplace.
		/// </summary>
		public string OfficeHomeAddressBirthplace
		{
			get
			{
				HL7Field myField = this[11];
				return myField != null ? myField.Value : null;
			}
			set
			{
				// Unlike the other string fields here, this value is stored without truncation.
				string value1 = value;
				AppendField(new HL7Field(this, 11, value1));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents phone.
		/// </summary>
		public string Phone
		{
			get
			{
				HL7Field myField = this[12];
				return myField != null ? myField.Value : null;
			}
			set
			{
				string value1 = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 12, value1));
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ROLSegment"/> class.
		/// </summary>
		/// <param name="message"></param>
		public ROLSegment(HL7Message message)
			: base(message)
		{
			AppendField(new HL7Field(this, 0, "ROL"));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="ROLSegment"/> class.
		/// </summary>
		/// <param name="segment"></param>
		public ROLSegment(HL7Segment segment)
			: base(segment.Message)
		{
			// The dictionary is shared, not copied, so both segment objects see each other's
			// edits.
			_FieldDictionary = segment._FieldDictionary;
		}
	}
}
