using System;

namespace BRARETIA.IO.HL7
{
  /// <summary>
  /// HL7 2.3 QueryFilter virtual class that represents a Query Filter HL7 segment.
  /// </summary>
  public class QRFSegment : HL7Segment
  {
    #region Public Properties

    /// <summary>
    /// Gets or sets Where Subject Filter.
    /// </summary>
    /// <value>a ST data type value based on the constraints of that type.</value>
    public string WhereSubjectFilter
    {
      get
      {
        // A filter that was never set reads back as null.
        HL7Field field = this[1];

        if (field == null)
          return null;

        return field.Value;
      }
      set
      {
        // Only the first 20 characters are kept.
        string realValue = HL7Field.CutString(value, 20);
        this.AppendField(new HL7Field(this, 1, realValue));
      }
    }

    /// <summary>
    /// Gets or sets When Data Start Date/Time.
    /// </summary>
    /// <value>a TS data type value based on the constraints of that type.</value>
    public DateTime WhenDataStartDateTime
    {
      get
      {
        HL7Field field = this[2];

        if (field == null)
          return DateTime.MinValue;

        return field.DateTimeValue;
      }
      set
      {
        DateTime realValue = value;

        // A start time of MinValue is written as an empty field, meaning no lower bound is sent.
        if (realValue == DateTime.MinValue)
        {
          this.AppendField(new HL7Field(this, 2, null));
        }
        else
        {
          // Start and end times share the yyyyMMddHHmmss format, so they compare correctly as
          // text.
          this.AppendField(new HL7Field(this, 2, realValue.ToString("yyyyMMddHHmmss")));
        }
      }
    }

    /// <summary>
    /// Gets or sets When Data End Date/Time.
    /// </summary>
    /// <value>a TS data type value based on the constraints of that type.</value>
    public DateTime WhenDataEndDateTime
    {
      get
      {
        HL7Field field = this[3];

        if (field == null)
          return DateTime.MinValue;

        return field.DateTimeValue;
      }
      set
      {
        DateTime realValue = value;

        if (realValue == DateTime.MinValue)
        {
          this.AppendField(new HL7Field(this, 3, null));
        }
        else
        {
          this.AppendField(new HL7Field(this, 3, realValue.ToString("yyyyMMddHHmmss")));
        }
      }
    }

    /// <summary>
    /// Gets or sets What User Qualifier.
    /// </summary>
    /// <remarks>
    /// This field requires a complex data type which has not been implemented yet.
    /// String values may be assigned, but will not be parsed.
    /// </remarks>
    /// <value>a varies data type value based on the constraints of that type.</value>
    public string WhatUserQualifier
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
        // This raw qualifier text is limited to 60 characters.
        string realValue = HL7Field.CutString(value, 60);
        this.AppendField(new HL7Field(this, 4, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Other QRY Subject Filter.
    /// </summary>
    /// <remarks>
    /// This field requires a complex data type which has not been implemented yet.
    /// String values may be assigned, but will not be parsed.
    /// </remarks>
    /// <value>a varies data type value based on the constraints of that type.</value>
    public string OtherQRYSubjectFilter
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
        string realValue = HL7Field.CutString(value, 60);
        this.AppendField(new HL7Field(this, 5, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Which Date/Time Qualifier.
    /// </summary>
    /// <remarks>
    /// This field requires a complex data type which has not been implemented yet.
    /// String values may be assigned, but will not be parsed.
    /// </remarks>
    /// <value>a varies data type value based on the constraints of that type.</value>
    public string WhichDateTimeQualifier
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
        // The date/time qualifiers in fields 6 to 8 are each limited to 12 characters.
        string realValue = HL7Field.CutString(value, 12);
        this.AppendField(new HL7Field(this, 6, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Which Date/Time Status Qualifier.
    /// </summary>
    /// <remarks>
    /// This field requires a complex data type which has not been implemented yet.
    /// String values may be assigned, but will not be parsed.
    /// </remarks>
    /// <value>a varies data type value based on the constraints of that type.</value>
    public string WhichDateTimeStatusQualifier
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
        string realValue = HL7Field.CutString(value, 12);
        this.AppendField(new HL7Field(this, 7, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Date/Time Selection Qualifier.
    /// </summary>
    /// <remarks>
    /// This field requires a complex data type which has not been implemented yet.
    /// String values may be assigned, but will not be parsed.
    /// </remarks>
    /// <value>a varies data type value based on the constraints of that type.</value>
    public string DateTimeSelectionQualifier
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
        string realValue = HL7Field.CutString(value, 12);
        this.AppendField(new HL7Field(this, 8, realValue));
      }
    }

    /// <summary>
    /// Gets or sets When Quantity/Timing Qualifier.
    /// </summary>
    /// <remarks>
    /// This field requires a complex data type which has not been implemented yet.
    /// String values may be assigned, but will not be parsed.
    /// </remarks>
    /// <value>a varies data type value based on the constraints of that type.</value>
    public string WhenQuantityTimingQualifier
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
        string realValue = HL7Field.CutString(value, 60);
        this.AppendField(new HL7Field(this, 9, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Search Confidence Threshold.
    /// </summary>
    /// <value>a ST data type value based on the constraints of that type.</value>
    public string SearchConfidenceThreshold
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
        // The threshold is held as text of at most 10 characters and is not converted to a number.
        string realValue = HL7Field.CutString(value, 10);
        this.AppendField(new HL7Field(this, 10, realValue));
      }
    }

    #endregion

    #region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="QRFSegment"/> class.
    /// </summary>
    /// <param name="message">The message.</param>
    public QRFSegment(HL7Message message)
      : base(message)
    {
      // Field 0 is always set to "QRF".
      AppendField(new HL7Field(this, 0, "QRF"));
    }

    public QRFSegment(HL7Segment segment)
      : base(segment.Message)
    {
      this._FieldDictionary = segment._FieldDictionary;
    }
    #endregion
  }
}
