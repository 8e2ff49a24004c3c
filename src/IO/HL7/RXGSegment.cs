/*
 * Maps the fields of an HL7 RXG segment to named properties. Field 0 holds "RXG", and each
 * property reads one position from 1 to 26 through the base indexer and writes it with
 * AppendField. Before storing, string setters hand the value to HL7Field.CutString with a limit
 * for that field. The one DateTime property stores 14-digit text and treats DateTime.MinValue as
 * no value.
 */
using System;

namespace BRARETIA.IO.HL7
{
	#region RXGSegment

	public class RXGSegment : HL7Segment
	{
		#region Properties

		/// <summary>
		/// As in the other segment classes, a missing field reads as null. The limit of 4 matches
		/// RXDSegment's property of the same name, which also sits at position 1.
		/// </summary>
		public string GiveSubIDCounter
		{
			get
			{
				HL7Field Field = this[1];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 4);
				this.AppendField(new HL7Field(this, 1, value));
			}
		}

		/// <summary>
		/// Shares the 4-character limit with position 1; the two counters are independent strings,
		/// and nothing checks their contents.
		/// </summary>
		public string DispenseSubIDCounter
		{
			get
			{
				HL7Field Field = this[2];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 4);
				this.AppendField(new HL7Field(this, 2, value));
			}
		}

		public string QuantityTiming
		{
			get
			{
				HL7Field Field = this[3];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 200);
				this.AppendField(new HL7Field(this, 3, value));
			}
		}

		public string GiveCode
		{
			get
			{
				HL7Field Field = this[4];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 250);
				this.AppendField(new HL7Field(this, 4, value));
			}
		}

		public string GiveAmountMinimum
		{
			get
			{
				HL7Field Field = this[5];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 20);
				this.AppendField(new HL7Field(this, 5, value));
			}
		}

        public string GiveAmountMaximum
		{
			get
			{
				HL7Field Field = this[6];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 20);
				this.AppendField(new HL7Field(this, 6, value));
			}
		}

        public string GiveUnits
		{
			get
			{
				HL7Field Field = this[7];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 250);
				this.AppendField(new HL7Field(this, 7, value));
			}
		}

		public string GiveDosageForm
		{
			get
			{
				HL7Field Field = this[8];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 250);
				this.AppendField(new HL7Field(this, 8, value));
			}
		}

		public string AdministrationNotes
		{
			get
			{
				HL7Field Field = this[9];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 250);
				this.AppendField(new HL7Field(this, 9, value));
			}
		}

		/// <summary>
		/// One-character limit, as for NeedsHumanReview at 12 and PharmacyOrderType at 26. In
		/// RXDSegment and RXESegment this property sits at other positions.
		/// </summary>
		public string SubstitutionStatus
		{
			get
			{
				HL7Field Field = this[10];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 1);
				this.AppendField(new HL7Field(this, 10, value));
			}
		}

		public string DispenseToLocation
		{
			get
			{
				HL7Field Field = this[11];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 200);
				this.AppendField(new HL7Field(this, 11, value));
			}
		}

		public string NeedsHumanReview
		{
			get
			{
				HL7Field Field = this[12];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 1);
				this.AppendField(new HL7Field(this, 12, value));
			}
		}

		public string PharmacyTreatmentSuppliersSpecialAdministrationInstructions
		{
			get
			{
				HL7Field Field = this[13];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 250);
				this.AppendField(new HL7Field(this, 13, value));
			}
		}

		public string GivePerTimeUnit
		{
			get
			{
				HL7Field Field = this[14];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 20);
				this.AppendField(new HL7Field(this, 14, value));
			}
		}

        public string GiveRateAmount
		{
			get
			{
				HL7Field Field = this[15];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 6);
				this.AppendField(new HL7Field(this, 15, value));
			}
		}

        public string GiveRateUnits
		{
			get
			{
				HL7Field Field = this[16];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 250);
				this.AppendField(new HL7Field(this, 16, value));
			}
		}

        public string GiveStrength
		{
			get
			{
				HL7Field Field = this[17];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 20);
				this.AppendField(new HL7Field(this, 17, value));
			}
		}

        public string GiveStrengthUnits
		{
			get
			{
				HL7Field Field = this[18];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 250);
				this.AppendField(new HL7Field(this, 18, value));
			}
		}

		/// <summary>
		/// Position 19 here and 18 in RXDSegment, so code shared between the classes must use each
		/// class's own property.
		/// </summary>
		public string SubstanceLotNumber
		{
			get
			{
				HL7Field Field = this[19];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 20);
				this.AppendField(new HL7Field(this, 19, value));
			}
		}

		/// <summary>
		/// The getter yields DateTime.MinValue only when field 20 is missing. The setter writes a
		/// null-valued field for MinValue.
		/// </summary>
		public DateTime SubstanceExpirationDate
		{
			get
			{
				HL7Field Field = this[20];
				return Field != null ? Field.DateTimeValue : DateTime.MinValue;
			}
			set 
			{
				DateTime date = value;
				// A non-MinValue date becomes four year digits and then two digits each for month,
				// day, 24-hour hour, minute and second. Sub-second parts and offsets are lost, and
				// the current culture's calendar is used.
				if ( date != DateTime.MinValue )
					this.AppendField(new HL7Field(this, 20, date.ToString("yyyyMMddHHmmss")));
				else
					this.AppendField(new HL7Field(this, 20, null));
			}
		}

		public string SubstanceManufacturerName
		{
			get
			{
				HL7Field Field = this[21];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 250);
				this.AppendField(new HL7Field(this, 21, value));
			}
		}

		public string Indication
		{
			get
			{
				HL7Field Field = this[22];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 250);
				this.AppendField(new HL7Field(this, 22, value));
			}
		}

        public string GiveDrugStrengthVolume
		{
			get
			{
				HL7Field Field = this[23];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 5);
				this.AppendField(new HL7Field(this, 23, value));
			}
		}

        public string GiveDrugStrengthVolumeUnits
		{
			get
			{
				HL7Field Field = this[24];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 250);
				this.AppendField(new HL7Field(this, 24, value));
			}
		}

		/// <summary>
		/// Limited to 60 characters.
		/// </summary>
		public string GiveBarcodeIdentifier
		{
			get
			{
				HL7Field Field = this[25];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 60);
				this.AppendField(new HL7Field(this, 25, value));
			}
		}

		/// <summary>
		/// Position 26 is the last this class maps.
		/// </summary>
		public string PharmacyOrderType
		{
			get
			{
				HL7Field Field = this[26];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 1);
				this.AppendField(new HL7Field(this, 26, value));
			}
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Adds "RXG" at position 0 when the segment is built for a message.
		/// </summary>
		public RXGSegment(HL7Message message) : base(message)
		{
			this.AppendField(new HL7Field(this, 0, "RXG"));
		}

		/// <summary>
		/// Reuses the source segment's _FieldDictionary and Message without adding an ID field or
		/// checking that field 0 holds "RXG". A null segment throws NullReferenceException at
		/// segment.Message.
		/// </summary>
		public RXGSegment(HL7Segment segment) : base(segment.Message)
		{
			this._FieldDictionary = segment._FieldDictionary;
		}

		#endregion
	}

	#endregion
}
