using System;

namespace BRARETIA.IO.HL7
{
	/// <summary>
	/// A class that represents requisition detail segment.
	/// </summary>
	public class RQDSegment : HL7Segment
	{
		/// <summary>
		/// Gets or sets a value that represents requisition line number.
		/// </summary>
		public ushort RequisitionLineNumber
		{
			get
			{
				HL7Field myField = this[1];
				// A missing line number reads as 0.
				return myField != null ? myField.UShortValue : (ushort)0;
			}
			set
			{
				ushort num = value;
				// Line numbers above 9999 are clamped to 9999, so distinct large values collapse
				// onto the same number.
				if (num > (ushort)9999)
					num = (ushort)9999;
				AppendField(new HL7Field(this, 1, num.ToString()));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents item code internal.
		/// </summary>
		public string ItemCodeInternal
		{
			get
			{
				HL7Field myField = this[2];
				return myField != null ? myField.Value : null;
			}
			set
			{
				string value1 = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 2, value1));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents item code external.
		/// </summary>
		public string ItemCodeExternal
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
		/// Gets or sets a value that represents hospital item code.
		/// </summary>
		public string HospitalItemCode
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
		/// Gets or sets a value that represents requisition quantity.
		/// </summary>
		public string RequisitionQuantity
		{
			get
			{
				HL7Field myField = this[5];
				return myField != null ? myField.Value : null;
			}
			set
			{
				// Quantity is kept as text and cut to six characters, so a longer value loses its
				// trailing digits, e.g. "1234567" becomes "123456".
				string value1 = HL7Field.CutString(value, 6);
				AppendField(new HL7Field(this, 5, value1));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents requisition unit of measure.
		/// </summary>
		public string RequisitionUnitOfMeasure
		{
			get
			{
				HL7Field myField = this[6];
				return myField != null ? myField.Value : null;
			}
			set
			{
				string value1 = HL7Field.CutString(value, 250);
				AppendField(new HL7Field(this, 6, value1));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents dept / cost center.
		/// </summary>
		public string DeptCostCenter
		{
			get
			{
				HL7Field myField = this[7];
				return myField != null ? myField.Value : null;
			}
			set
			{
				string value1 = HL7Field.CutString(value, 30);
				AppendField(new HL7Field(this, 7, value1));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents item natural account code.
		/// </summary>
		public string ItemNaturalAccountCode
		{
			get
			{
				HL7Field myField = this[8];
				return myField != null ? myField.Value : null;
			}
			set
			{
				string value1 = HL7Field.CutString(value, 30);
				AppendField(new HL7Field(this, 8, value1));
			}
		}

		/// <summary>
		/// Gets or sets a value that represents deliver to id.
		/// </summary>
		public string DeliverToID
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
		/// Gets or sets a value that represents date needed.
		/// </summary>
		public DateTime DateNeeded
		{
			get
			{
				HL7Field myField = this[10];
				return myField != null ? myField.DateTimeValue : DateTime.MinValue;
			}
			set
			{
				DateTime value1 = value;
				// Only the date is written, e.g. "20240305"; the time of day is discarded, and
				// DateTime.MinValue clears the field.
				if (value1 != DateTime.MinValue)
					AppendField(new HL7Field(this, 10, value1.ToString("yyyyMMdd")));
				else
					AppendField(new HL7Field(this, 10, (string)null));
			}
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RQDSegment"/> class.
		/// </summary>
		/// <param name="message"></param>
		public RQDSegment(HL7Message message)
			: base(message)
		{
			AppendField(new HL7Field(this, 0, "RQD"));
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="RQDSegment"/> class.
		/// </summary>
		/// <param name="segment"></param>
		public RQDSegment(HL7Segment segment)
			: base(segment.Message)
		{
			// The wrapped segment's field dictionary is reused by reference.
			_FieldDictionary = segment._FieldDictionary;
		}
	}
}
