using System;

namespace BRARETIA.IO.HL7
{
  /// <summary>
  /// HL7 2.3 QueryDefinition virtual class that represents a Query Definition HL7 segment.
  /// </summary>
  public class QRDSegment : HL7Segment
  {
    #region Public Properties

    /// <summary>
    /// Gets or sets Query Date/Time.
    /// </summary>
    /// <value>a TS data type value based on the constraints of that type.</value>
    public DateTime QueryDateTime
    {
      // When the field is absent the getter returns DateTime.MinValue, the same value the setter
      // reads as "clear".
      get
      {
        HL7Field field = this[1];

        if (field == null)
          return DateTime.MinValue;

        return field.DateTimeValue;
      }
      set
      {
        DateTime realValue = value;

        // MinValue clears the field by storing null instead of writing "00010101000000".
        if (realValue == DateTime.MinValue)
        {
          this.AppendField(new HL7Field(this, 1, null));
        }
        else
        {
          // The query time is formatted to whole seconds; sub-second precision is dropped.
          this.AppendField(new HL7Field(this, 1, realValue.ToString("yyyyMMddHHmmss")));
        }
      }
    }

    /// <summary>
    /// Gets or sets Query Format Code.
    /// </summary>
    /// <value>a ID data type value based on the constraints of that type.</value>
    public string QueryFormatCode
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
        // This one-character code field keeps only the first character of a longer value.
        string realValue = HL7Field.CutString(value, 1);
        this.AppendField(new HL7Field(this, 2, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Query Priority.
    /// </summary>
    /// <value>a ID data type value based on the constraints of that type.</value>
    public string QueryPriority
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
        string realValue = HL7Field.CutString(value, 1);
        this.AppendField(new HL7Field(this, 3, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Query ID.
    /// </summary>
    /// <value>a ST data type value based on the constraints of that type.</value>
    public string QueryID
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
        // The query ID is limited to 10 characters.
        string realValue = HL7Field.CutString(value, 10);
        this.AppendField(new HL7Field(this, 4, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Deferred Response Type.
    /// </summary>
    /// <value>a ID data type value based on the constraints of that type.</value>
    public string DeferredResponseType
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
    /// Gets or sets Deferred Response Date/Time.
    /// </summary>
    /// <value>a TS data type value based on the constraints of that type.</value>
    public DateTime DeferredResponseDateTime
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
        // DeferredResponseDateTime follows the same MinValue-means-empty rule as QueryDateTime.
        DateTime realValue = value;

        if (realValue == DateTime.MinValue)
        {
          this.AppendField(new HL7Field(this, 6, null));
        }
        else
        {
          this.AppendField(new HL7Field(this, 6, realValue.ToString("yyyyMMddHHmmss")));
        }
      }
    }

    /// <summary>
    /// Gets or sets Quantity Limited Request.
    /// </summary>
    /// <remarks>
    /// This field requires a complex data type which has not been implemented yet.
    /// String values may be assigned, but will not be parsed.
    /// </remarks>
    /// <value>a varies data type value based on the constraints of that type.</value>
    public string QuantityLimitedRequest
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
        // The filter text is stored raw up to 250 characters, with no component parsing.
        string realValue = HL7Field.CutString(value, 250);
        this.AppendField(new HL7Field(this, 7, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Who Subject Filter.
    /// </summary>
    /// <remarks>
    /// This field requires a complex data type which has not been implemented yet.
    /// String values may be assigned, but will not be parsed.
    /// </remarks>
    /// <value>a varies data type value based on the constraints of that type.</value>
    public string WhoSubjectFilter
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
        // Text longer than 250 characters is truncated.
        string realValue = HL7Field.CutString(value, 250);
        this.AppendField(new HL7Field(this, 8, realValue));
      }
    }

    /// <summary>
    /// Gets or sets What Subject Filter.
    /// </summary>
    /// <remarks>
    /// This field requires a complex data type which has not been implemented yet.
    /// String values may be assigned, but will not be parsed.
    /// </remarks>
    /// <value>a varies data type value based on the constraints of that type.</value>
    public string WhatSubjectFilter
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
        string realValue = HL7Field.CutString(value, 250);
        this.AppendField(new HL7Field(this, 9, realValue));
      }
    }

    /// <summary>
    /// Gets or sets What Department Data Code.
    /// </summary>
    /// <remarks>
    /// This field requires a complex data type which has not been implemented yet.
    /// String values may be assigned, but will not be parsed.
    /// </remarks>
    /// <value>a varies data type value based on the constraints of that type.</value>
    public string WhatDepartmentDataCode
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
        string realValue = HL7Field.CutString(value, 250);
        this.AppendField(new HL7Field(this, 10, realValue));
      }
    }

    /// <summary>
    /// Gets or sets What Data Code Value Qual.
    /// </summary>
    /// <value>a ST data type value based on the constraints of that type.</value>
    public string WhatDataCodeValueQual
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
        // This qualifier is capped at 20 characters.
        string realValue = HL7Field.CutString(value, 20);
        this.AppendField(new HL7Field(this, 11, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Query Results Level.
    /// </summary>
    /// <value>a ID data type value based on the constraints of that type.</value>
    public string QueryResultsLevel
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
        string realValue = HL7Field.CutString(value, 1);
        this.AppendField(new HL7Field(this, 12, realValue));
      }
    }

    #endregion

    #region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="QRDSegment"/> class.
    /// </summary>
    /// <param name="message">The message.</param>
    public QRDSegment(HL7Message message)
      : base(message)
    {
      AppendField(new HL7Field(this, 0, "QRD"));
    }

    public QRDSegment(HL7Segment segment)
      : base(segment.Message)
    {
      this._FieldDictionary = segment._FieldDictionary;
    }
    #endregion
  }
}
