/*
 * Gives typed access to positions 1 to 23 of a PCR segment through the HL7Segment field store.
 * Text properties read the raw field value and write it through HL7Field.CutString with a
 * per-property limit. Date properties at positions 5 to 8 and 18 read through DateTimeValue and
 * write fourteen-digit text. DateTime.MinValue stands for "no date" in both directions. Every
 * write creates a new HL7Field for its position and passes it to AppendField. A segment is either
 * created for a message with the "PCR" tag at position 0, or built from an existing segment's
 * fields.
 */
using System;

namespace BRARETIA.IO.HL7
{
	public class PCRSegment : HL7Segment
	{
		/// <summary>
		/// ImplicatedProduct
		/// </summary>
		public string ImplicatedProduct
		{
			// An empty position 1 reads as null; the stored text is returned without applying the
			// 250 limit the setter uses.
			get
			{
				HL7Field field = this[1];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				string implicatedProduct = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 1, implicatedProduct));
			}
		}

		/// <summary>
		/// GenericProduct
		/// </summary>
		public string GenericProduct
		{
			get
			{
				HL7Field field = this[2];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				// GenericProduct takes a limit of 1, unlike ImplicatedProduct beside it, which
				// takes 250.
				string genericProduct = HL7Field.CutString(value, 1);
				AppendField(new HL7Field(this, 2, genericProduct));
			}
		}

		/// <summary>
		/// ProductClass
		/// ST 250
		/// </summary>
		public string ProductClass
		{
			get
			{
				HL7Field field = this[3];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				string productClass = HL7Field.CutString(value, 250 );
				AppendField(new HL7Field(this, 3, productClass));
			}
		}

		/// <summary>
		/// TotalDurationOfTherapy
		/// ST 8
		/// </summary>
		public string TotalDurationOfTherapy
		{
			get
			{
				HL7Field field = this[4];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				// The therapy duration is kept as text with a limit of 8; no unit or number
				// parsing happens in this class.
				string totalDurationOfTherapy = HL7Field.CutString(value, 8 );
				AppendField(new HL7Field(this, 4, totalDurationOfTherapy));
			}
		}

		/// <summary>
		/// ProductManufactureDate
		/// </summary>
		public DateTime ProductManufactureDate
		{
			// The four product dates at positions 5 to 8 read an absent field as
			// DateTime.MinValue, which the matching setters also treat as empty.
			get
			{
				HL7Field field = this[5];
				if (field == null)
					return DateTime.MinValue;
				return field.DateTimeValue;
			}
			set
			{
				DateTime dateTime = value;
				// A date stored here keeps only whole seconds, in the order year, month, day, hour
				// (24-hour clock), minute, second. The time of day is written even for dates that
				// are whole days, so an unset time appears as six zeros.
				if (dateTime != DateTime.MinValue)
					AppendField(new HL7Field(this, 5, dateTime.ToString("yyyyMMddHHmmss")));
				else
					AppendField(new HL7Field(this, 5, null));
			}
		}
	
		/// <summary>
		/// ProductExpirationDate
		/// </summary>
		public DateTime ProductExpirationDate
		{
			get
			{
				HL7Field field = this[6];
				if (field == null)
					return DateTime.MinValue;
				return field.DateTimeValue;
			}
			set
			{
				DateTime dateTime = value;
				// Passing DateTime.MinValue writes a null-valued field at position 6 instead of a
				// formatted date, which is how the expiration date is cleared.
				if (dateTime != DateTime.MinValue)
					AppendField(new HL7Field(this, 6, dateTime.ToString("yyyyMMddHHmmss")));
				else
					AppendField(new HL7Field(this, 6, null));
			}
		}

		/// <summary>
		/// ProductImplantationDate
		/// </summary>
		public DateTime ProductImplantationDate
		{
			get
			{
				HL7Field field = this[7];
				if (field == null)
					return DateTime.MinValue;
				return field.DateTimeValue;
			}
			set
			{
				DateTime dateTime = value;
				if (dateTime != DateTime.MinValue)
					AppendField(new HL7Field(this, 7, dateTime.ToString("yyyyMMddHHmmss")));
				else
					AppendField(new HL7Field(this, 7, null));
			}
		}

		/// <summary>
		/// ProductExplantationDate
		/// </summary>
		public DateTime ProductExplantationDate
		{
			get
			{
				HL7Field field = this[8];
				if (field == null)
					return DateTime.MinValue;
				return field.DateTimeValue;
			}
			set
			{
				DateTime dateTime = value;
				if (dateTime != DateTime.MinValue)
					AppendField(new HL7Field(this, 8, dateTime.ToString("yyyyMMddHHmmss")));
				else
					AppendField(new HL7Field(this, 8, null));
			}
		}

		/// <summary>
		/// SingleUseDevice
		/// ST 8
		/// </summary>
		public string SingleUseDevice
		{
			get
			{
				HL7Field field = this[9];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				string singleUseDevice = HL7Field.CutString(value, 8 );
				AppendField(new HL7Field(this, 9, singleUseDevice));
			}
		}

		/// <summary>
		/// IndicationForProductUse
		/// ST 250
		/// </summary>
		public string IndicationForProductUse
		{
			get
			{
				HL7Field field = this[10];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				string indicationForProductUse = HL7Field.CutString(value, 250 );
				AppendField(new HL7Field(this, 10, indicationForProductUse));
			}
		}

		/// <summary>
		/// ProductProblem
		/// ST 8
		/// </summary>
		public string ProductProblem
		{
			get
			{
				HL7Field field = this[11];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				string productProblem = HL7Field.CutString(value, 8 );
				AppendField(new HL7Field(this, 11, productProblem));
			}
		}

		/// <summary>
		/// ProductSerialLotNumber
		/// ST 30
		/// </summary>
		public string ProductSerialLotNumber
		{
			get
			{
				HL7Field field = this[12];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				// The serial or lot number gets a limit of 30, which no other property in this
				// class uses.
				string productSerialLotNumber = HL7Field.CutString(value, 30 );
				AppendField(new HL7Field(this, 12, productSerialLotNumber));
			}
		}

		/// <summary>
		/// ProductAvailableForInspection
		/// ST 1
		/// </summary>
		public string ProductAvailableForInspection
		{
			get
			{
				HL7Field field = this[13];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				string productAvailableForInspection = HL7Field.CutString(value, 1 );
				AppendField(new HL7Field(this, 13, productAvailableForInspection));
			}
		}

		/// <summary>
		/// ProductEvaluationPerformed
		/// ST 250
		/// </summary>
		public string ProductEvaluationPerformed
		{
			get
			{
				HL7Field field = this[14];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				string productEvaluationPerformed = HL7Field.CutString(value, 250 );
				AppendField(new HL7Field(this, 14, productEvaluationPerformed));
			}
		}

		/// <summary>
		/// ProductEvaluationStatus
		/// ST 250
		/// </summary>
		public string ProductEvaluationStatus
		{
			get
			{
				HL7Field field = this[15];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				string productEvaluationStatus = HL7Field.CutString(value, 250 );
				AppendField(new HL7Field(this, 15, productEvaluationStatus));
			}
		}

		/// <summary>
		/// ProductEvaluationResults
		/// ST 250
		/// </summary>
		public string ProductEvaluationResults
		{
			get
			{
				HL7Field field = this[16];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				string productEvaluationResults = HL7Field.CutString(value, 250 );
				AppendField(new HL7Field(this, 16, productEvaluationResults));
			}
		}

		/// <summary>
		/// EvaluatedProductSource
		/// ST 8
		/// </summary>
		public string EvaluatedProductSource
		{
			get
			{
				HL7Field field = this[17];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				string evaluatedProductSource = HL7Field.CutString(value, 8 );
				AppendField(new HL7Field(this, 17, evaluatedProductSource));
			}
		}

		/// <summary>
		/// DateProductReturnedToManufacturer
		/// </summary>
		public DateTime DateProductReturnedToManufacturer
		{
			get
			{
				HL7Field field = this[18];
				if (field == null)
					return DateTime.MinValue;
				return field.DateTimeValue;
			}
			set
			{
				DateTime dateTime = value;
				// Position 18 follows the same rule as the other product dates: DateTime.MinValue
				// becomes a null value, and any other date becomes fourteen digits.
				if (dateTime != DateTime.MinValue)
					AppendField(new HL7Field(this, 18, dateTime.ToString("yyyyMMddHHmmss")));
				else
					AppendField(new HL7Field(this, 18, null));
			}
		}

		/// <summary>
		/// DeviceOperatorQualifications
		/// ST 1
		/// </summary>
		public string DeviceOperatorQualifications
		{
			get
			{
				HL7Field field = this[19];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				string deviceOperatorQualifications = HL7Field.CutString(value, 1 );
				AppendField(new HL7Field(this, 19, deviceOperatorQualifications));
			}
		}

		/// <summary>
		/// RelatednessAssessment
		/// ST 1
		/// </summary>
		public string RelatednessAssessment
		{
			get
			{
				HL7Field field = this[20];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				string relatednessAssessment = HL7Field.CutString(value, 1 );
				AppendField(new HL7Field(this, 20, relatednessAssessment));
			}
		}

		/// <summary>
		/// ActionTakenInResponseToTheEvent
		/// ST 2
		/// </summary>
		public string ActionTakenInResponseToTheEvent
		{
			get
			{
				HL7Field field = this[21];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				// Positions 21 and 22 both take a limit of 2.
				string actionTakenInResponseToTheEvent = HL7Field.CutString(value, 2 );
				AppendField(new HL7Field(this, 21, actionTakenInResponseToTheEvent));
			}
		}

		/// <summary>
		/// EventCausalityObservations
		/// ST 2
		/// </summary>
		public string EventCausalityObservations
		{
			get
			{
				HL7Field field = this[22];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				string eventCausalityObservations = HL7Field.CutString(value, 2 );
				AppendField(new HL7Field(this, 22, eventCausalityObservations));
			}
		}

		/// <summary>
		/// IndirectExposureMechanism
		/// ST 1
		/// </summary>
		public string IndirectExposureMechanism
		{
			get
			{
				HL7Field field = this[23];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				string indirectExposureMechanism = HL7Field.CutString(value, 1 );
				AppendField(new HL7Field(this, 23, indirectExposureMechanism));
			}
		}

		/// <summary>
		/// Creates a PCR segment for the given message and labels it by writing "PCR" at position
		/// 0.
		/// </summary>
		public PCRSegment(HL7Message message)
			: base(message)
		{
			AppendField(new HL7Field(this, 0, "PCR"));
		}

		/// <summary>
		/// Re-types an existing segment as PCR by taking its Message and _FieldDictionary. The tag
		/// at position 0 is neither written nor checked, and stored values skip the setters'
		/// CutString limits.
		/// </summary>
		public PCRSegment(HL7Segment segment)
			: base(segment.Message)
		{
			this._FieldDictionary = segment._FieldDictionary;
		}
	}
}
