/*
 * Maps positions 1 to 30 of an ORC segment onto typed properties backed by the HL7Segment field
 * store. String properties return the raw field text, or null when the position is empty. Dates
 * come back through DateTimeValue, or as DateTime.MinValue when the position is empty. Every write
 * builds a fresh HL7Field and passes it to AppendField. String writes go through
 * HL7Field.CutString with a per-property limit first. Date writes use fourteen-digit text, with
 * MinValue mapped to a null value. Segments are built either from a message, which writes the
 * "ORC" tag at position 0, or by taking over another segment's fields.
 */
using System;

namespace BRARETIA.IO.HL7
{
	/// <summary>
	/// The class holds no state of its own beyond what HL7Segment keeps; every property is a view
	/// onto one numbered field of the inherited store.
	/// </summary>
	public class ORCSegment : HL7Segment
	{
		/// <summary>
		/// OrderControl
		/// </summary>
		public string OrderControl
		{
			// A missing position 1 returns null rather than an empty string, so callers must check
			// for null before comparing the control code.
			get
			{
				HL7Field field = this[1];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				// OrderControl gets a CutString limit of 2, the same as OrderStatus at position 5;
				// longer codes are not rejected here but are passed on to CutString.
				string orderControl = HL7Field.CutString(value, 2);
				AppendField(new HL7Field(this, 1, orderControl));
			}
		}

		/// <summary>
		/// PlacerOrderNumber
		/// </summary>
		public string PlacerOrderNumber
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
				// Placer order, filler order and placer group numbers at positions 2 to 4 share a
				// limit of 22, which is narrower than the 250 used by most text properties in this
				// class.
				string placerOrderNumber = HL7Field.CutString(value, 22);
				AppendField(new HL7Field(this, 2, placerOrderNumber));
			}
		}

		/// <summary>
		/// FillerOrderNumber
		/// </summary>
		public string FillerOrderNumber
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
				string fillerOrderNumber = HL7Field.CutString(value, 22);
				AppendField(new HL7Field(this, 3, fillerOrderNumber));
			}
		}

		/// <summary>
		/// PlacerGroupNumber
		/// </summary>
		public string PlacerGroupNumber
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
				string placerGroupNumber = HL7Field.CutString(value, 22);
				AppendField(new HL7Field(this, 4, placerGroupNumber));
			}
		}

		/// <summary>
		/// OrderStatus
		/// </summary>
		public string OrderStatus
		{
			get
			{
				HL7Field field = this[5];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				string orderStatus = HL7Field.CutString(value, 2);
				AppendField(new HL7Field(this, 5, orderStatus));
			}
		}

		/// <summary>
		/// ResponseFlag
		/// </summary>
		public string ResponseFlag
		{
			get
			{
				HL7Field field = this[6];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				string responseFlag = HL7Field.CutString(value, 1);
				// A limit of 1 is the smallest in this class; ResponseFlag is the only property
				// that uses it.
				AppendField(new HL7Field(this, 6, responseFlag));
			}
		}

		/// <summary>
		/// QuantityTiming
		/// </summary>
		public string QuantityTiming
		{
			get
			{
				HL7Field field = this[7];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				string quantityTiming = HL7Field.CutString(value, 200);
				AppendField(new HL7Field(this, 7, quantityTiming));
			}
		}

		/// <summary>
		/// Parent
		/// </summary>
		public string Parent
		{
			get
			{
				HL7Field field = this[8];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				string parent = HL7Field.CutString(value, 200);
				AppendField(new HL7Field(this, 8, parent));
			}
		}

		/// <summary>
		/// DateTimeOfTransaction
		/// </summary>
		public DateTime DateTimeOfTransaction
		{
			// Position 9 follows the common date pattern: an empty position reads as
			// DateTime.MinValue, and DateTimeValue decides how stored text is parsed back.
			get
			{
				HL7Field field = this[9];
				if (field == null)
					return DateTime.MinValue;
				return field.DateTimeValue;
			}
			set
			{
				// A set value is written as year, month, day, hour on the 24-hour clock, minute
				// and second with no separators. Fractions of a second and the DateTime's Kind are
				// lost, so a value read back can differ from the one set.
				DateTime dateTime = value;
				if (dateTime != DateTime.MinValue)
					AppendField(new HL7Field(this, 9, dateTime.ToString("yyyyMMddHHmmss")));
				else
					AppendField(new HL7Field(this, 9, null));
			}
		}

		/// <summary>
		/// EnteredBy
		/// </summary>
		public string EnteredBy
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
				string enteredBy = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 10, enteredBy));
			}
		}

		/// <summary>
		/// VerifiedBy
		/// </summary>
		public string VerifiedBy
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
				string verifiedBy = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 11, verifiedBy));
			}
		}

		/// <summary>
		/// OrderingProvider
		/// </summary>
		public string OrderingProvider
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
				string orderingProvider = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 12, orderingProvider));
			}
		}

		/// <summary>
		/// EnterersLocation
		/// </summary>
		public string EnterersLocation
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
				// EnterersLocation uses a limit of 80, a size not used by any other property here,
				// so it may truncate where the neighbouring 250-limit fields would not.
				string enterersLocation = HL7Field.CutString(value, 80);
				AppendField(new HL7Field(this, 13, enterersLocation));
			}
		}

		/// <summary>
		/// CallBackPhoneNumber
		/// </summary>
		public string CallBackPhoneNumber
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
				string callBackPhoneNumber = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 14, callBackPhoneNumber));
			}
		}

		/// <summary>
		/// OrderEffectiveDateTime
		/// </summary>
		public DateTime OrderEffectiveDateTime
		{
			get
			{
				HL7Field field = this[15];
				if (field == null)
					return DateTime.MinValue;
				return field.DateTimeValue;
			}
			set
			{
				DateTime dateTime = value;
				// Setting DateTime.MinValue stores a field with a null value at position 15, which
				// is the way to blank the order's effective date through this property.
				if (dateTime != DateTime.MinValue)
					AppendField(new HL7Field(this, 15, dateTime.ToString("yyyyMMddHHmmss")));
				else
					AppendField(new HL7Field(this, 15, null));
			}
		}

		/// <summary>
		/// OrderControlCodeReason
		/// </summary>
		public string OrderControlCodeReason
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
				string orderControlCodeReason = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 16, orderControlCodeReason));
			}
		}

		/// <summary>
		/// EnteringOrganization
		/// </summary>
		public string EnteringOrganization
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
				string enteringOrganization = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 17, enteringOrganization));
			}
		}

		/// <summary>
		/// EnteringDevice
		/// </summary>
		public string EnteringDevice
		{
			get
			{
				HL7Field field = this[18];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				string enteringDevice = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 18, enteringDevice));
			}
		}

		/// <summary>
		/// ActionBy
		/// </summary>
		public string ActionBy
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
				string actionBy = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 19, actionBy));
			}
		}

		/// <summary>
		/// AdvancedBeneficiaryNoticeCode
		/// ST 250
		/// </summary>
		public string AdvancedBeneficiaryNoticeCode
		{
			// From position 20 on, each property's doc comment gives a size, such as ST 250, that
			// matches the limit passed to CutString in its setter; keep both in step when editing.
			get
			{
				HL7Field field = this[20];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				string advancedBeneficiaryNoticeCode = HL7Field.CutString(value, 250 );
				AppendField(new HL7Field(this, 20, advancedBeneficiaryNoticeCode));
			}
		}

		/// <summary>
		/// OrderingFacilityName
		/// ST 250
		/// </summary>
		public string OrderingFacilityName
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
				string orderingFacilityName = HL7Field.CutString(value, 250 );
				AppendField(new HL7Field(this, 21, orderingFacilityName));
			}
		}

		/// <summary>
		/// OrderingFacilityAddress
		/// ST 250
		/// </summary>
		public string OrderingFacilityAddress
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
				string orderingFacilityAddress = HL7Field.CutString(value, 250 );
				AppendField(new HL7Field(this, 22, orderingFacilityAddress));
			}
		}

		/// <summary>
		/// OrderingFacilityPhoneNumber
		/// ST 250
		/// </summary>
		public string OrderingFacilityPhoneNumber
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
				string orderingFacilityPhoneNumber = HL7Field.CutString(value, 250 );
				AppendField(new HL7Field(this, 23, orderingFacilityPhoneNumber));
			}
		}

		/// <summary>
		/// OrderingProviderAddress
		/// ST 250
		/// </summary>
		public string OrderingProviderAddress
		{
			get
			{
				HL7Field field = this[24];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				string orderingProviderAddress = HL7Field.CutString(value, 250 );
				AppendField(new HL7Field(this, 24, orderingProviderAddress));
			}
		}

		/// <summary>
		/// OrderStatusModifier
		/// ST 250
		/// </summary>
		public string OrderStatusModifier
		{
			get
			{
				HL7Field field = this[25];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				string orderStatusModifier = HL7Field.CutString(value, 250 );
				AppendField(new HL7Field(this, 25, orderStatusModifier));
			}
		}

		/// <summary>
		/// AdvancedBeneficiaryNoticeOverrideReason
		/// ST 60
		/// </summary>
		public string AdvancedBeneficiaryNoticeOverrideReason
		{
			get
			{
				HL7Field field = this[26];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				// The override reason gets a limit of 60, unlike the 250 used by the other ST
				// properties from position 20 onward.
				string advancedBeneficiaryNoticeOverrideReason = HL7Field.CutString(value, 60 );
				AppendField(new HL7Field(this, 26, advancedBeneficiaryNoticeOverrideReason));
			}
		}

		/// <summary>
		/// FillersExpectedAvailabilityDateTime
		/// </summary>
		public DateTime FillersExpectedAvailabilityDateTime
		{
			get
			{
				HL7Field field = this[27];
				if (field == null)
					return DateTime.MinValue;
				return field.DateTimeValue;
			}
			set
			{
				DateTime dateTime = value;
				// Position 27 is the last date in this class; like positions 9 and 15, it turns
				// MinValue into a null value and not into a formatted minimum date.
				if (dateTime != DateTime.MinValue)
					AppendField(new HL7Field(this, 27, dateTime.ToString("yyyyMMddHHmmss")));
				else
					AppendField(new HL7Field(this, 27, null));
			}
		}

		/// <summary>
		/// ConfidentialityCode
		/// ST 250
		/// </summary>
		public string ConfidentialityCode
		{
			get
			{
				HL7Field field = this[28];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				string confidentialityCode = HL7Field.CutString(value, 250 );
				AppendField(new HL7Field(this, 28, confidentialityCode));
			}
		}

		/// <summary>
		/// OrderType
		/// ST 250
		/// </summary>
		public string OrderType
		{
			get
			{
				HL7Field field = this[29];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				string orderType = HL7Field.CutString(value, 250 );
				AppendField(new HL7Field(this, 29, orderType));
			}
		}

		/// <summary>
		/// EntererAuthorizationMode
		/// ST 250
		/// </summary>
		public string EntererAuthorizationMode
		{
			get
			{
				HL7Field field = this[30];
				if (field == null)
					return null;
				return field.Value;
			}
			set
			{
				string entererAuthorizationMode = HL7Field.CutString(value, 250 );
				AppendField(new HL7Field(this, 30, entererAuthorizationMode));
			}
		}

		/// <summary>
		/// Builds an ORC segment tied to the given message; the "ORC" tag goes in at position 0 so
		/// the segment is labelled before any field is set.
		/// </summary>
		public ORCSegment(HL7Message message)
			: base(message)
		{
			AppendField(new HL7Field(this, 0, "ORC"));
		}

		/// <summary>
		/// Re-types an already parsed segment as ORC without writing a tag or checking position 0;
		/// the typed getters then read the source's stored text directly.
		/// </summary>
		public ORCSegment(HL7Segment segment)
			: base(segment.Message)
		{
			// The dictionary is taken by assignment, so no field passes through the setters and
			// their CutString limits.
			this._FieldDictionary = segment._FieldDictionary;
		}
	}
}
