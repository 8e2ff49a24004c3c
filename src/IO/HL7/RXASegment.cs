using System;

namespace BRARETIA.IO.HL7
{
	/// <summary>
	/// A class that represents pharmacy/treatment administration segment.
	/// </summary>
	public class RXASegment : HL7Segment
	{
		/// <summary>
		/// Gets or sets a value that represents give subid counter.
		/// </summary>
		public string GiveSubIDCounter
		{
			get
			{
				HL7Field myField = this[1];
				return myField != null ? myField.Value : null;
			}
			set
			{
				// The counter is kept as text and cut to four characters; it is not parsed as a
				// number.
				string value1 = HL7Field.CutString(value, 4);
				AppendField(new HL7Field(this, 1, value1));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents administration subid counter.
		/// </summary>
		public string AdministrationSubIDCounter
		{
			get
			{
				HL7Field myField = this[2];
				return myField != null ? myField.Value : null;
			}
			set
			{
				string value1 = HL7Field.CutString(value, 4);
				AppendField(new HL7Field(this, 2, value1));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents date/time start of administration.
		/// </summary>
		public DateTime DateTimeStartOfAdministration
		{
			get
			{
				HL7Field myField = this[3];
				// An absent start time reads as DateTime.MinValue, indistinguishable from a
				// cleared one.
				return myField != null ? myField.DateTimeValue : DateTime.MinValue;
			}
			set
			{
				DateTime value1 = value;
				// DateTime.MinValue clears the field; other values are formatted to the second,
				// losing any milliseconds.
				if (value1 != DateTime.MinValue)
					AppendField(new HL7Field(this, 3, value1.ToString("yyyyMMddHHmmss")));
				else
					AppendField(new HL7Field(this, 3, (string)null));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents date/time end of administration.
		/// </summary>
		public DateTime DateTimeEndOfAdministration
		{
			get
			{
				HL7Field myField = this[4];
				return myField != null ? myField.DateTimeValue : DateTime.MinValue;
			}
			set
			{
				DateTime value1 = value;
				if (value1 != DateTime.MinValue)
					AppendField(new HL7Field(this, 4, value1.ToString("yyyyMMddHHmmss")));
				else
					AppendField(new HL7Field(this, 4, (string)null));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents administered code.
		/// </summary>
		public string AdministeredCode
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
		/// Gets or sets a value that represents administered amount.
		/// </summary>
		public string AdministeredAmount
		{
			get
			{
				HL7Field myField = this[6];
				return myField != null ? myField.Value : null;
			}
			set
			{
				// The amount is stored as text limited to twenty characters; excess characters are
				// dropped, not rounded.
				string value1 = HL7Field.CutString(value, 20);
				AppendField(new HL7Field(this, 6, value1));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents administered units.
		/// </summary>
		public string AdministeredUnits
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
		/// Gets or sets a value that represents administered dosage form.
		/// </summary>
		public string AdministeredDosageForm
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
		/// Gets or sets a value that represents administration notes.
		/// </summary>
		public string AdministrationNotes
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
		/// Gets or sets a value that represents administering provider.
		/// </summary>
		public string AdministeringProvider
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
		/// Gets or sets a value that represents administered at location.
		/// </summary>
		public string AdministeredAtLocation
		{
			get
			{
				HL7Field myField = this[11];
				return myField != null ? myField.Value : null;
			}
			set
			{
				// This field has a 200-character limit, unlike the 250 used by most coded fields
				// here.
				string value1 = HL7Field.CutString(value, 200);
				AppendField(new HL7Field(this, 11, value1));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents administered per (time unit).
		/// </summary>
		public string AdministeredPerTimeUnit
		{
			get
			{
				HL7Field myField = this[12];
				return myField != null ? myField.Value : null;
			}
			set
			{
				string value1 = HL7Field.CutString(value, 20);
				AppendField(new HL7Field(this, 12, value1));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents administered strength.
		/// </summary>
		public string AdministeredStrength
		{
			get
			{
				HL7Field myField = this[13];
				return myField != null ? myField.Value : null;
			}
			set
			{
				string value1 = HL7Field.CutString(value, 20);
				AppendField(new HL7Field(this, 13, value1));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents administered strength units.
		/// </summary>
		public string AdministeredStrengthUnits
		{
			get
			{
				HL7Field myField = this[14];
				return myField != null ? myField.Value : null;
			}
			set
			{
				string value1 = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 14, value1));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents substance lot number.
		/// </summary>
		public string SubstanceLotNumber
		{
			get
			{
				HL7Field myField = this[15];
				return myField != null ? myField.Value : null;
			}
			set
			{
				string value1 = HL7Field.CutString(value, 20);
				AppendField(new HL7Field(this, 15, value1));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents substance expiration date.
		/// </summary>
		public DateTime SubstanceExpirationDate
		{
			get
			{
				HL7Field myField = this[16];
				return myField != null ? myField.DateTimeValue : DateTime.MinValue;
			}
			set
			{
				DateTime value1 = value;
				// The expiration date is written with a time part as well, to the second, not as a
				// date only.
				if (value1 != DateTime.MinValue)
					AppendField(new HL7Field(this, 16, value1.ToString("yyyyMMddHHmmss")));
				else
					AppendField(new HL7Field(this, 16, (string)null));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents substance manufacturer name.
		/// </summary>
		public string SubstanceManufacturerName
		{
			get
			{
				HL7Field myField = this[17];
				return myField != null ? myField.Value : null;
			}
			set
			{
				string value1 = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 17, value1));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents substance treatment refusal reason.
		/// </summary>
		public string SubstanceTreatmentRefusalReason
		{
			get
			{
				HL7Field myField = this[18];
				return myField != null ? myField.Value : null;
			}
			set
			{
				string value1 = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 18, value1));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents indication.
		/// </summary>
		public string Indication
		{
			get
			{
				HL7Field myField = this[19];
				return myField != null ? myField.Value : null;
			}
			set
			{
				string value1 = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 19, value1));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents completion status.
		/// </summary>
		public string CompletionStatus
		{
			get
			{
				HL7Field myField = this[20];
				return myField != null ? myField.Value : null;
			}
			set
			{
				// Completion status keeps only its first two characters.
				string value1 = HL7Field.CutString(value, 2);
				AppendField(new HL7Field(this, 20, value1));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents action code.
		/// </summary>
		public string ActionCodeRXA
		{
			get
			{
				HL7Field myField = this[21];
				return myField != null ? myField.Value : null;
			}
			set
			{
				string value1 = HL7Field.CutString(value, 2);
				AppendField(new HL7Field(this, 21, value1));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents system entry date/time.
		/// </summary>
		public DateTime SystemEntryDateTime
		{
			get
			{
				HL7Field myField = this[22];
				return myField != null ? myField.DateTimeValue : DateTime.MinValue;
			}
			set
			{
				DateTime value1 = value;
				// Entry time uses the same "MinValue means empty" rule as the other date fields.
				if (value1 != DateTime.MinValue)
					AppendField(new HL7Field(this, 22, value1.ToString("yyyyMMddHHmmss")));
				else
					AppendField(new HL7Field(this, 22, (string)null));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents administered drug strength volume.
		/// </summary>
		public string AdministeredDrugStrengthVolume
		{
			get
			{
				HL7Field myField = this[23];
				return myField != null ? myField.Value : null;
			}
			set
			{
				// The volume is cut to five characters, so "123.456" becomes "123.4".
				string value1 = HL7Field.CutString(value, 5);
				AppendField(new HL7Field(this, 23, value1));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents administered drug strength volume units.
		/// </summary>
		public string AdministeredDrugStrengthVolumeUnits
		{
			get
			{
				HL7Field myField = this[24];
				return myField != null ? myField.Value : null;
			}
			set
			{
				string value1 = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 24, value1));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents administered barcode identifier.
		/// </summary>
		public string AdministeredBarcodeIdentifier
		{
			get
			{
				HL7Field myField = this[25];
				return myField != null ? myField.Value : null;
			}
			set
			{
				string value1 = HL7Field.CutString(value, 60);
				AppendField(new HL7Field(this, 25, value1));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents pharmacy order type.
		/// </summary>
		public string PharmacyOrderType
		{
			get
			{
				HL7Field myField = this[26];
				return myField != null ? myField.Value : null;
			}
			set
			{
				// Order type is limited to one character.
				string value1 = HL7Field.CutString(value, 1);
				AppendField(new HL7Field(this, 26, value1));
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RXASegment"/> class.
		/// </summary>
		/// <param name="message"></param>
		public RXASegment(HL7Message message)
			: base(message)
		{
			// "RXA" is placed in field 0 before any property is assigned.
			AppendField(new HL7Field(this, 0, "RXA"));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RXASegment"/> class.
		/// </summary>
		/// <param name="segment"></param>
		public RXASegment(HL7Segment segment)
			: base(segment.Message)
		{
			// The wrapped segment's field dictionary is shared, so edits made here change the
			// source segment as well.
			_FieldDictionary = segment._FieldDictionary;
		}
	}
}
