using System;

namespace BRARETIA.IO.HL7
{
  /// <summary>
  /// HL7 2.3 Optional PV2 virtual class that represents a Patient Visit - Additional Information HL7 segment.
  /// </summary>
  public class PV2Segment : HL7Segment
  {
    #region Public Properties

    /// <summary>
    /// Gets or sets Prior Pending Location.
    /// </summary>
    /// <value>a PL data type value based on the constraints of that type.</value>
    public string PriorPendingLocation
    {
      // Every getter returns null when the field at its index is absent, so an unset field reads
      // as null and is never an empty string.
      get
      {
        // Index 1 is the first data field, because index 0 holds the segment identifier added by
        // the constructor.
        HL7Field field = this[1];

        if (field == null)
          return null;

        return field.Value;
      }
      set
      {
        // Values longer than 80 characters are truncated before storing, so a longer location is
        // silently shortened rather than rejected.
        string realValue = HL7Field.CutString(value, 80);
        // Setting appends a new field object for index 1, and what that does to an earlier value
        // at the same index depends on AppendField.
        this.AppendField(new HL7Field(this, 1, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Accommodation Code.
    /// </summary>
    /// <value>a CWE data type value based on the constraints of that type.</value>
    public string AccommodationCode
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
        // CWE values are capped at 250 characters here; the same limit is used for every CWE field
        // in this segment.
        string realValue = HL7Field.CutString(value, 250);
        this.AppendField(new HL7Field(this, 2, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Admit Reason.
    /// </summary>
    /// <value>a CWE data type value based on the constraints of that type.</value>
    public string AdmitReason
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
    /// Gets or sets Transfer Reason.
    /// </summary>
    /// <value>a CWE data type value based on the constraints of that type.</value>
    public string TransferReason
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
        string realValue = HL7Field.CutString(value, 250);
        this.AppendField(new HL7Field(this, 4, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Patient Valuables.
    /// </summary>
    /// <value>a ST data type value based on the constraints of that type.</value>
    public string PatientValuables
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
        // ST values here are capped at 25 characters, so a 30-character description keeps only its
        // first 25.
        string realValue = HL7Field.CutString(value, 25);
        this.AppendField(new HL7Field(this, 5, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Patient Valuables Location.
    /// </summary>
    /// <value>a ST data type value based on the constraints of that type.</value>
    public string PatientValuablesLocation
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
        string realValue = HL7Field.CutString(value, 25);
        this.AppendField(new HL7Field(this, 6, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Visit User Code.
    /// </summary>
    /// <value>a ID data type value based on the constraints of that type.</value>
    public string VisitUserCode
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
        // ID values are cut to their fixed code length, here 2 characters, so a longer code is
        // shortened instead of raising an error.
        string realValue = HL7Field.CutString(value, 2);
        this.AppendField(new HL7Field(this, 7, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Expected Admit Date/Time.
    /// </summary>
    /// <value>a TS data type value based on the constraints of that type.</value>
    public DateTime ExpectedAdmitDateTime
    {
      // Date getters return DateTime.MinValue for an absent field, and the setter treats the same
      // value as "clear", so the two directions agree.
      get
      {
        HL7Field field = this[8];

        if (field == null)
          return DateTime.MinValue;

        // Parsing the stored text into a DateTime is left to HL7Field.DateTimeValue.
        return field.DateTimeValue;
      }
      set
      {
        DateTime realValue = value;

        // DateTime.MinValue is the sentinel for "no value": it writes a null field instead of
        // formatting year 0001.
        if (realValue == DateTime.MinValue)
        {
          this.AppendField(new HL7Field(this, 8, null));
        }
        else
        {
          // TS fields are written to the second with no fraction or zone, so 5 March 2024 14:07:09
          // becomes "20240305140709".
          this.AppendField(new HL7Field(this, 8, realValue.ToString("yyyyMMddHHmmss")));
        }
      }
    }

    /// <summary>
    /// Gets or sets Expected Discharge Date/Time.
    /// </summary>
    /// <value>a TS data type value based on the constraints of that type.</value>
    public DateTime ExpectedDischargeDateTime
    {
      get
      {
        HL7Field field = this[9];

        if (field == null)
          return DateTime.MinValue;

        return field.DateTimeValue;
      }
      set
      {
        DateTime realValue = value;

        if (realValue == DateTime.MinValue)
        {
          this.AppendField(new HL7Field(this, 9, null));
        }
        else
        {
          this.AppendField(new HL7Field(this, 9, realValue.ToString("yyyyMMddHHmmss")));
        }
      }
    }

    /// <summary>
    /// Gets or sets Estimated Length of Inpatient Stay.
    /// </summary>
    /// <value>a NM data type value based on the constraints of that type.</value>
    public string EstimatedLengthOfInpatientStay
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
        string realValue = HL7Field.CutString(value, 3);
        // Numeric fields are held as strings and cut to 3 characters, so "1234" is stored as "123"
        // with no numeric check.
        this.AppendField(new HL7Field(this, 10, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Actual Length of Inpatient Stay.
    /// </summary>
    /// <value>a NM data type value based on the constraints of that type.</value>
    public string ActualLengthOfInpatientStay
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
        string realValue = HL7Field.CutString(value, 3);
        this.AppendField(new HL7Field(this, 11, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Visit Description.
    /// </summary>
    /// <value>a ST data type value based on the constraints of that type.</value>
    public string VisitDescription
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
        string realValue = HL7Field.CutString(value, 50);
        this.AppendField(new HL7Field(this, 12, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Referral Source Code.
    /// </summary>
    /// <value>a CWE data type value based on the constraints of that type.</value>
    public string ReferralSourceCode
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
        string realValue = HL7Field.CutString(value, 250);
        this.AppendField(new HL7Field(this, 13, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Previous Service Date.
    /// </summary>
    /// <value>a DT data type value based on the constraints of that type.</value>
    public DateTime PreviousServiceDate
    {
      get
      {
        HL7Field field = this[14];

        if (field == null)
          return DateTime.MinValue;

        return field.DateTimeValue;
      }
      set
      {
        DateTime realValue = value;

        if (realValue == DateTime.MinValue)
        {
          this.AppendField(new HL7Field(this, 14, null));
        }
        else
        {
          // DT fields drop the time part, so 5 March 2024 14:07 is written as "20240305".
          this.AppendField(new HL7Field(this, 14, realValue.ToString("yyyyMMdd")));
        }
      }
    }

    /// <summary>
    /// Gets or sets Employment Illness Related Indicator.
    /// </summary>
    /// <value>a ID data type value based on the constraints of that type.</value>
    public string EmploymentIllnessRelatedIndicator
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
        string realValue = HL7Field.CutString(value, 1);
        this.AppendField(new HL7Field(this, 15, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Purge Status Code.
    /// </summary>
    /// <value>a ID data type value based on the constraints of that type.</value>
    public string PurgeStatusCode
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
        string realValue = HL7Field.CutString(value, 1);
        this.AppendField(new HL7Field(this, 16, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Purge Status Date.
    /// </summary>
    /// <value>a DT data type value based on the constraints of that type.</value>
    public DateTime PurgeStatusDate
    {
      get
      {
        HL7Field field = this[17];

        if (field == null)
          return DateTime.MinValue;

        return field.DateTimeValue;
      }
      set
      {
        DateTime realValue = value;

        if (realValue == DateTime.MinValue)
        {
          this.AppendField(new HL7Field(this, 17, null));
        }
        else
        {
          this.AppendField(new HL7Field(this, 17, realValue.ToString("yyyyMMdd")));
        }
      }
    }

    /// <summary>
    /// Gets or sets Special Program Code.
    /// </summary>
    /// <value>a IS data type value based on the constraints of that type.</value>
    public string SpecialProgramCode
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
        string realValue = HL7Field.CutString(value, 2);
        this.AppendField(new HL7Field(this, 18, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Retention Indicator.
    /// </summary>
    /// <value>a ID data type value based on the constraints of that type.</value>
    public string RetentionIndicator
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
        string realValue = HL7Field.CutString(value, 1);
        this.AppendField(new HL7Field(this, 19, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Expected Number of Insurance Plans.
    /// </summary>
    /// <value>a NM data type value based on the constraints of that type.</value>
    public string ExpectedNumberOfInsurancePlans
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
        string realValue = HL7Field.CutString(value, 1);
        // Only one character is kept, so a count of 12 would be stored as "1".
        this.AppendField(new HL7Field(this, 20, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Visit Publicity Code.
    /// </summary>
    /// <value>a ID data type value based on the constraints of that type.</value>
    public string VisitPublicityCode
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
        string realValue = HL7Field.CutString(value, 2);
        this.AppendField(new HL7Field(this, 21, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Visit Protection Indicator.
    /// </summary>
    /// <value>a ID data type value based on the constraints of that type.</value>
    public string VisitProtectionIndicator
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
        string realValue = HL7Field.CutString(value, 1);
        this.AppendField(new HL7Field(this, 22, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Clinic Organization Name.
    /// </summary>
    /// <value>a XON data type value based on the constraints of that type.</value>
    public string ClinicOrganizationName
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
        string realValue = HL7Field.CutString(value, 250);
        this.AppendField(new HL7Field(this, 23, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Patient Status Code.
    /// </summary>
    /// <value>a IS data type value based on the constraints of that type.</value>
    public string PatientStatusCode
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
        string realValue = HL7Field.CutString(value, 2);
        this.AppendField(new HL7Field(this, 24, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Visit Priority Code.
    /// </summary>
    /// <value>a ID data type value based on the constraints of that type.</value>
    public string VisitPriorityCode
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
        string realValue = HL7Field.CutString(value, 1);
        this.AppendField(new HL7Field(this, 25, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Previous Treatment Date.
    /// </summary>
    /// <value>a DT data type value based on the constraints of that type.</value>
    public DateTime PreviousTreatmentDate
    {
      get
      {
        HL7Field field = this[26];

        if (field == null)
          return DateTime.MinValue;

        return field.DateTimeValue;
      }
      set
      {
        DateTime realValue = value;

        if (realValue == DateTime.MinValue)
        {
          this.AppendField(new HL7Field(this, 26, null));
        }
        else
        {
          this.AppendField(new HL7Field(this, 26, realValue.ToString("yyyyMMdd")));
        }
      }
    }

    /// <summary>
    /// Gets or sets Expected Discharge Disposition.
    /// </summary>
    /// <value>a IS data type value based on the constraints of that type.</value>
    public string ExpectedDischargeDisposition
    {
      get
      {
        HL7Field field = this[27];

        if (field == null)
          return null;

        return field.Value;
      }
      set
      {
        string realValue = HL7Field.CutString(value, 2);
        this.AppendField(new HL7Field(this, 27, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Signature on File Date.
    /// </summary>
    /// <value>a DT data type value based on the constraints of that type.</value>
    public DateTime SignatureOnFileDate
    {
      get
      {
        HL7Field field = this[28];

        if (field == null)
          return DateTime.MinValue;

        return field.DateTimeValue;
      }
      set
      {
        DateTime realValue = value;

        if (realValue == DateTime.MinValue)
        {
          this.AppendField(new HL7Field(this, 28, null));
        }
        else
        {
          this.AppendField(new HL7Field(this, 28, realValue.ToString("yyyyMMdd")));
        }
      }
    }

    /// <summary>
    /// Gets or sets First Similar Illness Date.
    /// </summary>
    /// <value>a DT data type value based on the constraints of that type.</value>
    public DateTime FirstSimilarIllnessDate
    {
      get
      {
        HL7Field field = this[29];

        if (field == null)
          return DateTime.MinValue;

        return field.DateTimeValue;
      }
      set
      {
        DateTime realValue = value;

        if (realValue == DateTime.MinValue)
        {
          this.AppendField(new HL7Field(this, 29, null));
        }
        else
        {
          this.AppendField(new HL7Field(this, 29, realValue.ToString("yyyyMMdd")));
        }
      }
    }

    /// <summary>
    /// Gets or sets Patient Charge Adjustment Code.
    /// </summary>
    /// <value>a CWE data type value based on the constraints of that type.</value>
    public string PatientChargeAdjustmentCode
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
        string realValue = HL7Field.CutString(value, 250);
        this.AppendField(new HL7Field(this, 30, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Recurring Service Code.
    /// </summary>
    /// <value>a IS data type value based on the constraints of that type.</value>
    public string RecurringServiceCode
    {
      get
      {
        HL7Field field = this[31];

        if (field == null)
          return null;

        return field.Value;
      }
      set
      {
        string realValue = HL7Field.CutString(value, 2);
        this.AppendField(new HL7Field(this, 31, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Billing Media Code.
    /// </summary>
    /// <value>a ID data type value based on the constraints of that type.</value>
    public string BillingMediaCode
    {
      get
      {
        HL7Field field = this[32];

        if (field == null)
          return null;

        return field.Value;
      }
      set
      {
        string realValue = HL7Field.CutString(value, 1);
        this.AppendField(new HL7Field(this, 32, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Expected Surgery Date and Time.
    /// </summary>
    /// <value>a TS data type value based on the constraints of that type.</value>
    public DateTime ExpectedSurgeryDateTime
    {
      get
      {
        HL7Field field = this[33];

        if (field == null)
          return DateTime.MinValue;

        return field.DateTimeValue;
      }
      set
      {
        DateTime realValue = value;

        if (realValue == DateTime.MinValue)
        {
          this.AppendField(new HL7Field(this, 33, null));
        }
        else
        {
          this.AppendField(new HL7Field(this, 33, realValue.ToString("yyyyMMddHHmmss")));
        }
      }
    }

    /// <summary>
    /// Gets or sets Military Partnership Code.
    /// </summary>
    /// <value>a ID data type value based on the constraints of that type.</value>
    public string MilitaryPartnershipCode
    {
      get
      {
        HL7Field field = this[34];

        if (field == null)
          return null;

        return field.Value;
      }
      set
      {
        string realValue = HL7Field.CutString(value, 1);
        this.AppendField(new HL7Field(this, 34, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Military Non-Availability Code.
    /// </summary>
    /// <value>a ID data type value based on the constraints of that type.</value>
    public string MilitaryNonAvailabilityCode
    {
      get
      {
        HL7Field field = this[35];

        if (field == null)
          return null;

        return field.Value;
      }
      set
      {
        string realValue = HL7Field.CutString(value, 1);
        this.AppendField(new HL7Field(this, 35, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Newborn Baby Indicator.
    /// </summary>
    /// <value>a ID data type value based on the constraints of that type.</value>
    public string NewbornBabyIndicator
    {
      get
      {
        HL7Field field = this[36];

        if (field == null)
          return null;

        return field.Value;
      }
      set
      {
        string realValue = HL7Field.CutString(value, 1);
        this.AppendField(new HL7Field(this, 36, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Baby Detained Indicator.
    /// </summary>
    /// <value>a ID data type value based on the constraints of that type.</value>
    public string BabyDetainedIndicator
    {
      get
      {
        HL7Field field = this[37];

        if (field == null)
          return null;

        return field.Value;
      }
      set
      {
        string realValue = HL7Field.CutString(value, 1);
        this.AppendField(new HL7Field(this, 37, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Mode of Arrival Code.
    /// </summary>
    /// <value>a CWE data type value based on the constraints of that type.</value>
    public string ModeOfArrivalCode
    {
      get
      {
        HL7Field field = this[38];

        if (field == null)
          return null;

        return field.Value;
      }
      set
      {
        string realValue = HL7Field.CutString(value, 250);
        this.AppendField(new HL7Field(this, 38, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Recreational Drug Use Code.
    /// </summary>
    /// <value>a CWE data type value based on the constraints of that type.</value>
    public string RecreationalDrugUseCode
    {
      get
      {
        HL7Field field = this[39];

        if (field == null)
          return null;

        return field.Value;
      }
      set
      {
        string realValue = HL7Field.CutString(value, 250);
        this.AppendField(new HL7Field(this, 39, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Admission Level Of Care Code.
    /// </summary>
    /// <value>a CWE data type value based on the constraints of that type.</value>
    public string AdmissionLevelOfCareCode
    {
      get
      {
        HL7Field field = this[40];

        if (field == null)
          return null;

        return field.Value;
      }
      set
      {
        string realValue = HL7Field.CutString(value, 250);
        this.AppendField(new HL7Field(this, 40, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Precaution Code.
    /// </summary>
    /// <value>a CWE data type value based on the constraints of that type.</value>
    public string PrecautionCode
    {
      get
      {
        HL7Field field = this[41];

        if (field == null)
          return null;

        return field.Value;
      }
      set
      {
        string realValue = HL7Field.CutString(value, 250);
        this.AppendField(new HL7Field(this, 41, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Patient Condition Code.
    /// </summary>
    /// <value>a CWE data type value based on the constraints of that type.</value>
    public string PatientConditionCode
    {
      get
      {
        HL7Field field = this[42];

        if (field == null)
          return null;

        return field.Value;
      }
      set
      {
        string realValue = HL7Field.CutString(value, 250);
        this.AppendField(new HL7Field(this, 42, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Living Will Code.
    /// </summary>
    /// <value>a IS data type value based on the constraints of that type.</value>
    public string LivingWillCode
    {
      get
      {
        HL7Field field = this[43];

        if (field == null)
          return null;

        return field.Value;
      }
      set
      {
        string realValue = HL7Field.CutString(value, 2);
        this.AppendField(new HL7Field(this, 43, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Organ Donor Code.
    /// </summary>
    /// <value>a IS data type value based on the constraints of that type.</value>
    public string OrganDonorCode
    {
      get
      {
        HL7Field field = this[44];

        if (field == null)
          return null;

        return field.Value;
      }
      set
      {
        string realValue = HL7Field.CutString(value, 2);
        this.AppendField(new HL7Field(this, 44, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Advance Directive Code.
    /// </summary>
    /// <value>a CWE data type value based on the constraints of that type.</value>
    public string AdvanceDirectiveCode
    {
      get
      {
        HL7Field field = this[45];

        if (field == null)
          return null;

        return field.Value;
      }
      set
      {
        string realValue = HL7Field.CutString(value, 250);
        this.AppendField(new HL7Field(this, 45, realValue));
      }
    }

    /// <summary>
    /// Gets or sets Patient Status Effective Date.
    /// </summary>
    /// <value>a DT data type value based on the constraints of that type.</value>
    public DateTime PatientStatusEffectiveDate
    {
      get
      {
        HL7Field field = this[46];

        if (field == null)
          return DateTime.MinValue;

        return field.DateTimeValue;
      }
      set
      {
        DateTime realValue = value;

        if (realValue == DateTime.MinValue)
        {
          this.AppendField(new HL7Field(this, 46, null));
        }
        else
        {
          this.AppendField(new HL7Field(this, 46, realValue.ToString("yyyyMMdd")));
        }
      }
    }

    /// <summary>
    /// Gets or sets Expected LOA Return Date and Time.
    /// </summary>
    /// <value>a TS data type value based on the constraints of that type.</value>
    public DateTime ExpectedLOAReturnDateTime
    {
      get
      {
        HL7Field field = this[47];

        if (field == null)
          return DateTime.MinValue;

        return field.DateTimeValue;
      }
      set
      {
        DateTime realValue = value;

        if (realValue == DateTime.MinValue)
        {
          this.AppendField(new HL7Field(this, 47, null));
        }
        else
        {
          this.AppendField(new HL7Field(this, 47, realValue.ToString("yyyyMMddHHmmss")));
        }
      }
    }

    /// <summary>
    /// Gets or sets Expected Pre-Admission Testing Date and Time.
    /// </summary>
    /// <value>a TS data type value based on the constraints of that type.</value>
    public DateTime ExpectedPreAdmissionTestingDateTime
    {
      get
      {
        HL7Field field = this[48];

        if (field == null)
          return DateTime.MinValue;

        return field.DateTimeValue;
      }
      set
      {
        DateTime realValue = value;

        if (realValue == DateTime.MinValue)
        {
          this.AppendField(new HL7Field(this, 48, null));
        }
        else
        {
          this.AppendField(new HL7Field(this, 48, realValue.ToString("yyyyMMddHHmmss")));
        }
      }
    }

    /// <summary>
    /// Gets or sets Notify Clergy Code.
    /// </summary>
    /// <value>a IS data type value based on the constraints of that type.</value>
    public string NotifyClergyCode
    {
      get
      {
        HL7Field field = this[49];

        if (field == null)
          return null;

        return field.Value;
      }
      set
      {
        // This IS field is capped at 20 characters, more than the 2 used for the other IS codes in
        // this segment.
        string realValue = HL7Field.CutString(value, 20);
        this.AppendField(new HL7Field(this, 49, realValue));
      }
    }

    #endregion

    #region Constructor

    /// <summary>
    /// Initializes a new instance of the <see cref="PV2Segment"/> class.
    /// </summary>
    /// <param name="message">The message.</param>
    public PV2Segment(HL7Message message)
      : base(message)
    {
      // Field 0 carries the segment name "PV2", and it is written first so that data fields start
      // at index 1.
      AppendField(new HL7Field(this, 0, "PV2"));
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="PV2Segment"/> class and initialize properties for existing parameter.
    /// </summary>
    /// <param name="segment">The original segment.</param>
    public PV2Segment(HL7Segment segment)
      : base(segment.Message)
    {
      // This constructor takes over the source segment's field dictionary instead of copying it,
      // so later changes through either object show in both.
      _FieldDictionary = segment._FieldDictionary;
    }

    #endregion
  }
}
