/*
 * Maps the fields of an HL7 RXD segment to named properties. Field 0 holds the segment ID, and
 * each property reads or writes one fixed position from 1 through 33, using the indexer and
 * AppendField that this class gets from HL7Segment. Every string setter passes its value to
 * HL7Field.CutString with a limit for that field before storing it. The two date properties
 * convert between DateTime and 14-digit text, with DateTime.MinValue standing for no value. A
 * segment is either built empty for a message, in which case it gets its ID field, or built over
 * the field set of an existing HL7Segment.
 */
using System;

namespace BRARETIA.IO.HL7
{
	#region RXDSegment

	/// <summary>
	/// Each property hard-codes its position twice: once in the getter's this[n] and once in the
	/// setter's HL7Field. Both numbers must change together, or a value written through the
	/// property will not be the one read back.
	/// </summary>
	public class RXDSegment : HL7Segment
	{
		#region Properties

		/// <summary>
		/// Every string getter in this class follows this pattern. When the segment has no field at
		/// the position, the getter returns null instead of throwing, so callers must expect null
		/// for anything never set.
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
				// Every string setter makes this CutString call, each with its own limit: 4 here,
				// 250 for codes and units, 1 for the single-character flags. Whatever CutString
				// returns for that limit is what gets stored.
				value = HL7Field.CutString(value, 4);
				// The new HL7Field carries this segment as owner and position 1. Setting the
				// property again builds another HL7Field for the same position.
				this.AppendField(new HL7Field(this, 1, value));
			}
		}

		public string DispenseGiveCode
		{
			get
			{
				HL7Field Field = this[2];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 250);
				this.AppendField(new HL7Field(this, 2, value));
			}
		}

		/// <summary>
		/// DateTime.MinValue means no value in both directions. The getter returns it only when
		/// field 3 is missing, and the setter turns it into a null-valued field. Any other value is
		/// stored as text.
		/// </summary>
		public DateTime DateTimeDispensed
		{
			get
			{
				HL7Field Field = this[3];
				return Field != null ? Field.DateTimeValue : DateTime.MinValue;
			}
			set 
			{
				DateTime date = value;
				// The format always yields four year digits, then two digits each for month, day,
				// hour, minute and second. HH is 24-hour, so 2:05:09 PM ends in "140509".
				// Milliseconds and any time-zone offset are dropped. No format provider is passed,
				// so the current culture's calendar decides the year digits.
				if ( date != DateTime.MinValue )
					this.AppendField(new HL7Field(this, 3, date.ToString("yyyyMMddHHmmss")));
				else
					this.AppendField(new HL7Field(this, 3, null));
			}
		}

		/// <summary>
		/// Amounts and counts in this class stay strings. Nothing parses them or checks that they
		/// are numeric; only the 20-character limit applies.
		/// </summary>
		public string ActualDispenseAmount
		{
			get
			{
				HL7Field Field = this[4];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 20);
				this.AppendField(new HL7Field(this, 4, value));
			}
		}

		public string ActualDispenseUnits
		{
			get
			{
				HL7Field Field = this[5];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 250);
				this.AppendField(new HL7Field(this, 5, value));
			}
		}

		public string ActualDosageForm
		{
			get
			{
				HL7Field Field = this[6];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 250);
				this.AppendField(new HL7Field(this, 6, value));
			}
		}

		public string PrescriptionNumber
		{
			get
			{
				HL7Field Field = this[7];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 20);
				this.AppendField(new HL7Field(this, 7, value));
			}
		}

		/// <summary>
		/// Position 8 here; RXESegment keeps a property of the same name at 16. Each segment class
		/// has its own numbering, so positions cannot be copied between them.
		/// </summary>
		public string NumberOfRefillsRemaining
		{
			get
			{
				HL7Field Field = this[8];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 20);
				this.AppendField(new HL7Field(this, 8, value));
			}
		}

		public string DispenseNotes
		{
			get
			{
				HL7Field Field = this[9];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 200);
				this.AppendField(new HL7Field(this, 9, value));
			}
		}

		public string DispensingProvider
		{
			get
			{
				HL7Field Field = this[10];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 200);
				this.AppendField(new HL7Field(this, 10, value));
			}
		}

		/// <summary>
		/// Limited to one character, like NeedsHumanReview at 14 and PharmacyOrderType at 32.
		/// </summary>
		public string SubstitutionStatus
		{
			get
			{
				HL7Field Field = this[11];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 1);
				this.AppendField(new HL7Field(this, 11, value));
			}
		}

		public string TotalDailyDose
		{
			get
			{
				HL7Field Field = this[12];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 10);
				this.AppendField(new HL7Field(this, 12, value));
			}
		}

		public string DispenseToLocation
		{
			get
			{
				HL7Field Field = this[13];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 200);
				this.AppendField(new HL7Field(this, 13, value));
			}
		}

		public string NeedsHumanReview
		{
			get
			{
				HL7Field Field = this[14];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 1);
				this.AppendField(new HL7Field(this, 14, value));
			}
		}

		public string PharmacyTreatmentSuppliersSpecialDispensingInstructions
		{
			get
			{
				HL7Field Field = this[15];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 250);
				this.AppendField(new HL7Field(this, 15, value));
			}
		}

		public string ActualStrength
		{
			get
			{
				HL7Field Field = this[16];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 20);
				this.AppendField(new HL7Field(this, 16, value));
			}
		}

		public string ActualStrengthUnit
		{
			get
			{
				HL7Field Field = this[17];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 250);
				this.AppendField(new HL7Field(this, 17, value));
			}
		}

		public string SubstanceLotNumber
		{
			get
			{
				HL7Field Field = this[18];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 20);
				this.AppendField(new HL7Field(this, 18, value));
			}
		}

		/// <summary>
		/// Follows the same MinValue-as-empty rule and yyyyMMddHHmmss text form as
		/// DateTimeDispensed, at position 19.
		/// </summary>
		public DateTime SubstanceExpirationDate
		{
			get
			{
				HL7Field Field = this[19];
				return Field != null ? Field.DateTimeValue : DateTime.MinValue;
			}
			set 
			{
				DateTime date = value;
				if ( date != DateTime.MinValue )
					this.AppendField(new HL7Field(this, 19, date.ToString("yyyyMMddHHmmss")));
				else
					this.AppendField(new HL7Field(this, 19, null));
			}
		}

		public string SubstanceManufacturerName
		{
			get
			{
				HL7Field Field = this[20];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 250);
				this.AppendField(new HL7Field(this, 20, value));
			}
		}

		public string Indication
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

		public string DispensePackageSize
		{
			get
			{
				HL7Field Field = this[22];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 20);
				this.AppendField(new HL7Field(this, 22, value));
			}
		}

		public string DispensePackageSizeUnit
		{
			get
			{
				HL7Field Field = this[23];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 250);
				this.AppendField(new HL7Field(this, 23, value));
			}
		}

		public string DispensePackageMethod
		{
			get
			{
				HL7Field Field = this[24];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 2);
				this.AppendField(new HL7Field(this, 24, value));
			}
		}

		public string SupplementaryCode
		{
			get
			{
				HL7Field Field = this[25];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 250);
				this.AppendField(new HL7Field(this, 25, value));
			}
		}

		public string InitiatingLocation
		{
			get
			{
				HL7Field Field = this[26];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 250);
				this.AppendField(new HL7Field(this, 26, value));
			}
		}

		public string PackagingAssemblyLocation
		{
			get
			{
				HL7Field Field = this[27];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 250);
				this.AppendField(new HL7Field(this, 27, value));
			}
		}

		public string ActualDrugStrengthVolume
		{
			get
			{
				HL7Field Field = this[28];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 250);
				this.AppendField(new HL7Field(this, 28, value));
			}
		}

		public string ActualDrugStrengthVolumeUnits
		{
			get
			{
				HL7Field Field = this[29];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 250);
				this.AppendField(new HL7Field(this, 29, value));
			}
		}

		public string DispenseToPharmacy
		{
			get
			{
				HL7Field Field = this[30];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 180);
				this.AppendField(new HL7Field(this, 30, value));
			}
		}

		public string DispenseToPharmacyAddress
		{
			get
			{
				HL7Field Field = this[31];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 106);
				this.AppendField(new HL7Field(this, 31, value));
			}
		}

		public string PharmacyOrderType
		{
			get
			{
				HL7Field Field = this[32];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 1);
				this.AppendField(new HL7Field(this, 32, value));
			}
		}

		/// <summary>
		/// Position 33 is the highest this class maps.
		/// </summary>
		public string DispenseType
		{
			get
			{
				HL7Field Field = this[33];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 250);
				this.AppendField(new HL7Field(this, 33, value));
			}
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Stores "RXD" at position 0 as soon as the segment exists, so the ID is present before
		/// any property is set.
		/// </summary>
		public RXDSegment(HL7Message message) : base(message)
		{
			this.AppendField(new HL7Field(this, 0, "RXD"));
		}

		/// <summary>
		/// Passes the source's Message to the base constructor and takes over the source's
		/// _FieldDictionary instead of appending an ID field. Field 0 is therefore whatever the
		/// source held, and nothing checks that it is "RXD". A null segment throws
		/// NullReferenceException when segment.Message is read.
		/// </summary>
		public RXDSegment(HL7Segment segment) : base(segment.Message)
		{
			this._FieldDictionary = segment._FieldDictionary;
		}

		#endregion
	}

	#endregion
}
