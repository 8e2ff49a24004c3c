/*
 * Maps the fields of an HL7 RXE segment to named properties. Field 0 holds the ID "RXE", and
 * properties cover positions 1 through 44 with no gaps, each reading through the indexer inherited
 * from HL7Segment and writing through AppendField. String setters pass every value through
 * HL7Field.CutString with a per-field limit first. The two DateTime properties store 14-digit text
 * and treat DateTime.MinValue as empty. Instances come either from a message, which adds the ID
 * field, or from an existing HL7Segment whose field set they take over.
 */
using System;

namespace BRARETIA.IO.HL7
{
	#region RXESegment

	public class RXESegment : HL7Segment
	{
		#region Properties

		/// <summary>
		/// Every string getter here returns null when the position has no field, so a property
		/// never assigned reads as null.
		/// </summary>
		public string QuantityTiming
		{
			get
			{
				HL7Field Field = this[1];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				// The limit of 200 goes to HL7Field.CutString together with the value. Every
				// string setter in this class repeats this step with its own number before calling
				// AppendField.
				value = HL7Field.CutString(value, 200);
				this.AppendField(new HL7Field(this, 1, value));
			}
		}

		public string GiveCode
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

		public string GiveAmountMinimum
		{
			get
			{
				HL7Field Field = this[3];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 20);
				this.AppendField(new HL7Field(this, 3, value));
			}
		}

        /// <summary>
        /// Minimum and maximum amounts sit at 3 and 4 as separate strings; nothing here compares
        /// them or requires the minimum to be lower.
        /// </summary>
        public string GiveAmountMaximum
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

        public string GiveUnits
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

		public string ProvidersAdministrationInstructions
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

		public string DeliverToLocation
		{
			get
			{
				HL7Field Field = this[8];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 200);
				this.AppendField(new HL7Field(this, 8, value));
			}
		}

		/// <summary>
		/// Position 9 here, while RXDSegment uses 11 and RXGSegment uses 10 for a property of the
		/// same name. The other one-character fields in this class are NeedsHumanReview at 20,
		/// FormularyStatus at 36 and PharmacyOrderType at 44.
		/// </summary>
		public string SubstitutionStatus
		{
			get
			{
				HL7Field Field = this[9];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 1);
				this.AppendField(new HL7Field(this, 9, value));
			}
		}

		/// <summary>
		/// Stays a string; no numeric parsing or range check happens, only the 20-character limit.
		/// </summary>
		public string DispenseAmount
		{
			get
			{
				HL7Field Field = this[10];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 20);
				this.AppendField(new HL7Field(this, 10, value));
			}
		}

		public string DispenseUnits
		{
			get
			{
				HL7Field Field = this[11];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 250);
				this.AppendField(new HL7Field(this, 11, value));
			}
		}

		/// <summary>
		/// Limited to 3 characters, while NumberOfRefillsRemaining at 16 and
		/// NumberOfRefillsDosesDispensed at 17 allow 20.
		/// </summary>
		public string NumberOfRefills
		{
			get
			{
				HL7Field Field = this[12];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 3);
				this.AppendField(new HL7Field(this, 12, value));
			}
		}

		public string OrderingProvidersDEANumber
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

		public string PharmacistTreatmentSuppliersVerifierID
		{
			get
			{
				HL7Field Field = this[14];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 250);
				this.AppendField(new HL7Field(this, 14, value));
			}
		}

		/// <summary>
		/// Position 15 here versus 7 in RXDSegment; each class keeps its own field numbering.
		/// </summary>
		public string PrescriptionNumber
		{
			get
			{
				HL7Field Field = this[15];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 20);
				this.AppendField(new HL7Field(this, 15, value));
			}
		}

		public string NumberOfRefillsRemaining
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

		public string NumberOfRefillsDosesDispensed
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

		/// <summary>
		/// The getter returns DateTime.MinValue only when field 18 is absent. Otherwise the result
		/// comes from the field's DateTimeValue.
		/// </summary>
		public DateTime DTOfMostRecentRefillOrDoseDispensed
		{
			get
			{
				HL7Field Field = this[18];
				return Field != null ? Field.DateTimeValue : DateTime.MinValue;
			}
			set 
			{
				DateTime date = value;
				// MinValue is written as a null-valued field, not omitted. Any other value becomes
				// four year digits followed by two each for month, day, 24-hour hour, minute and
				// second, with milliseconds and offset discarded. With no provider given, the
				// current culture's calendar applies.
				if ( date != DateTime.MinValue )
					this.AppendField(new HL7Field(this, 18, date.ToString("yyyyMMddHHmmss")));
				else
					this.AppendField(new HL7Field(this, 18, null));
			}
		}

		public string TotalDailyDose
		{
			get
			{
				HL7Field Field = this[19];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 10);
				this.AppendField(new HL7Field(this, 19, value));
			}
		}

		public string NeedsHumanReview
		{
			get
			{
				HL7Field Field = this[20];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 1);
				this.AppendField(new HL7Field(this, 20, value));
			}
		}

		public string PharmacyTreatmentSuppliersSpecialDispensingInstructions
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

		public string GivePerTimeUnit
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

        /// <summary>
        /// Limited to 6 characters, shorter than the 20 that GivePerTimeUnit at 22 and GiveStrength
        /// at 25 allow.
        /// </summary>
        public string GiveRateAmount
		{
			get
			{
				HL7Field Field = this[23];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 6);
				this.AppendField(new HL7Field(this, 23, value));
			}
		}

        public string GiveRateUnits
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

        public string GiveStrength
		{
			get
			{
				HL7Field Field = this[25];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 20);
				this.AppendField(new HL7Field(this, 25, value));
			}
		}

        public string GiveStrengthUnits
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

        public string GiveIndication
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

		public string DispensePackageSize
		{
			get
			{
				HL7Field Field = this[28];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 20);
				this.AppendField(new HL7Field(this, 28, value));
			}
		}

		public string DispensePackageSizeUnit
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

		public string DispensePackageMethod
		{
			get
			{
				HL7Field Field = this[30];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 2);
				this.AppendField(new HL7Field(this, 30, value));
			}
		}

		public string SupplementaryCode
		{
			get
			{
				HL7Field Field = this[31];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 250);
				this.AppendField(new HL7Field(this, 31, value));
			}
		}

		/// <summary>
		/// Uses the same DateTime handling as the property at 18, at position 32.
		/// </summary>
		public DateTime OriginalOrderDateTime
		{
			get
			{
				HL7Field Field = this[32];
				return Field != null ? Field.DateTimeValue : DateTime.MinValue;
			}
			set 
			{
				DateTime date = value;
				if ( date != DateTime.MinValue )
					this.AppendField(new HL7Field(this, 32, date.ToString("yyyyMMddHHmmss")));
				else
					this.AppendField(new HL7Field(this, 32, null));
			}
		}

        /// <summary>
        /// Limited to 5 characters; the matching units field at 34 allows 250.
        /// </summary>
        public string GiveDrugStrengthVolume
		{
			get
			{
				HL7Field Field = this[33];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 5);
				this.AppendField(new HL7Field(this, 33, value));
			}
		}

        public string GiveDrugStrengthVolumeUnits
		{
			get
			{
				HL7Field Field = this[34];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 250);
				this.AppendField(new HL7Field(this, 34, value));
			}
		}

		public string ControlledSubstanceSchedule
		{
			get
			{
				HL7Field Field = this[35];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 60);
				this.AppendField(new HL7Field(this, 35, value));
			}
		}

		public string FormularyStatus
		{
			get
			{
				HL7Field Field = this[36];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 1);
				this.AppendField(new HL7Field(this, 36, value));
			}
		}

		public string PharmaceuticalSubstanceAlternative
		{
			get
			{
				HL7Field Field = this[37];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 60);
				this.AppendField(new HL7Field(this, 37, value));
			}
		}

		public string PharmacyOfMostRecentFill
		{
			get
			{
				HL7Field Field = this[38];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 250);
				this.AppendField(new HL7Field(this, 38, value));
			}
		}

		public string InitialDispenseAmount
		{
			get
			{
				HL7Field Field = this[39];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 250);
				this.AppendField(new HL7Field(this, 39, value));
			}
		}

		public string DispensingPharmacy
		{
			get
			{
				HL7Field Field = this[40];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 250);
				this.AppendField(new HL7Field(this, 40, value));
			}
		}

		public string DispensingPharmacyAddress
		{
			get
			{
				HL7Field Field = this[41];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 250);
				this.AppendField(new HL7Field(this, 41, value));
			}
		}

		public string DeliverToPatientLocation
		{
			get
			{
				HL7Field Field = this[42];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 80);
				this.AppendField(new HL7Field(this, 42, value));
			}
		}

		public string DeliverToAddress
		{
			get
			{
				HL7Field Field = this[43];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 250);
				this.AppendField(new HL7Field(this, 43, value));
			}
		}

		/// <summary>
		/// Position 44 is the highest this class maps.
		/// </summary>
		public string PharmacyOrderType
		{
			get
			{
				HL7Field Field = this[44];
				return Field != null ? Field.Value : null;
			}
			set 
			{
				value = HL7Field.CutString(value, 1);
				this.AppendField(new HL7Field(this, 44, value));
			}
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Puts "RXE" at position 0 right away, so a segment built this way carries its ID before
		/// any other field.
		/// </summary>
		public RXESegment(HL7Message message) : base(message)
		{
			this.AppendField(new HL7Field(this, 0, "RXE"));
		}

		/// <summary>
		/// Takes the source's Message and reuses its _FieldDictionary instead of adding an ID, so
		/// field 0 keeps whatever the source had, with no check that it is "RXE". A null argument
		/// throws NullReferenceException on segment.Message.
		/// </summary>
		public RXESegment(HL7Segment segment) : base(segment.Message)
		{
			this._FieldDictionary = segment._FieldDictionary;
		}

		#endregion
	}

	#endregion
}
