using System;

namespace BRARETIA.IO.HL7
{
  /// <summary>
  /// HL7 2.3 ResponseControlParameter virtual class that represents a Response Control Parameter HL7 segment.
  /// </summary>
  public class RCPSegment : HL7Segment
  {
    #region Public Properties

    /// <summary>
    /// Gets or sets Query Priority.
    /// </summary>
    /// <value>a ID data type value based on the constraints of that type.</value>
    public string QueryPriority
    {
      get
      {
        HL7Field field = this[1];

        if (field == null)
          return null;

        return field.Value;
      }
      set
      {
        // The priority is cut to a single character.
        string realValue = HL7Field.CutString(value, 1);
        this.AppendField(new HL7Field(this, 1, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Quantity Limited Request.
    /// </summary>
    /// <value>a CQ data type value based on the constraints of that type.</value>
    public string QuantityLimitedRequest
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
        // The quantity is held as text of at most 10 characters, with no split into quantity and
        // units.
        string realValue = HL7Field.CutString(value, 10);
        this.AppendField(new HL7Field(this, 2, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Response Modality.
    /// </summary>
    /// <remarks>
    /// This field requires a complex data type which has not been implemented yet.
    /// String values may be assigned, but will not be parsed.
    /// </remarks>
    /// <value>a varies data type value based on the constraints of that type.</value>
    public string ResponseModality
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
        string realValue = HL7Field.CutString(value, 250);
        this.AppendField(new HL7Field(this, 3, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Execution and Delivery Time.
    /// </summary>
    /// <value>a TS data type value based on the constraints of that type.</value>
    public DateTime ExecutionAndDeliveryTime
    {
      get
      {
        HL7Field field = this[4];

        if (field == null)
          return DateTime.MinValue;

        return field.DateTimeValue;
      }
      set
      {
        DateTime realValue = value;

        // MinValue writes a null field instead of a formatted date.
        if (realValue == DateTime.MinValue)
        {
          this.AppendField(new HL7Field(this, 4, null));
        }
        else
        {
          this.AppendField(new HL7Field(this, 4, realValue.ToString("yyyyMMddHHmmss")));
        }
      }
    }

    /// <summary>
    /// Gets or sets Modify Indicator.
    /// </summary>
    /// <value>a ID data type value based on the constraints of that type.</value>
    public string ModifyIndicator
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
        string realValue = HL7Field.CutString(value, 1);
        this.AppendField(new HL7Field(this, 5, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Sort-by Field.
    /// </summary>
    /// <remarks>
    /// This field requires a complex data type which has not been implemented yet.
    /// String values may be assigned, but will not be parsed.
    /// </remarks>
    /// <value>a varies data type value based on the constraints of that type.</value>
    public string SortByField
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
        // Sort criteria are stored raw up to 512 characters, the largest limit among these
        // segments.
        string realValue = HL7Field.CutString(value, 512);
        this.AppendField(new HL7Field(this, 6, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Segment group inclusion.
    /// </summary>
    /// <remarks>
    /// This field requires a complex data type which has not been implemented yet.
    /// String values may be assigned, but will not be parsed.
    /// </remarks>
    /// <value>a varies data type value based on the constraints of that type.</value>
    public string SegmentGroupInclusion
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
        string realValue = HL7Field.CutString(value, 256);
        this.AppendField(new HL7Field(this, 7, realValue));
      }
    }

    #endregion

    #region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="RCPSegment"/> class.
    /// </summary>
    /// <param name="message">The message.</param>
    public RCPSegment(HL7Message message)
      : base(message)
    {
      // "RCP" goes in field 0 so that data fields start at index 1.
      AppendField(new HL7Field(this, 0, "RCP"));
    }

    public RCPSegment(HL7Segment segment)
      : base(segment.Message)
    {
      this._FieldDictionary = segment._FieldDictionary;
    }

    #endregion
  }
}
