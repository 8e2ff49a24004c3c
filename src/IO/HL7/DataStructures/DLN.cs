/*
 * Carries a license number, an issuing state, province or country code and an expiration date as
 * one three-component HL7 value, using the HL7Message's component separator. No component is
 * nested, so output simply joins the three texts with that separator and trims empty trailing
 * positions. Input splits on the separator and hands each part to a new property object. The
 * expiration date is a DT, whose GetFieldValue returns null for DateTime.MinValue, which is how
 * the constructors mark a missing date.
 */
#region using

using System;
using System.Text;
using BRARETIA;
using BRARETIA.IO;
using BRARETIA.IO.HL7;
using System.Linq;

#endregion
#region NameSpace Definition

namespace BRARETIA.IO.HL7.DataStructures
{
   #endregion
   #region DLN

   public class DLN : Base, IComplex
   {
      #region Properties

      public ST      LicenseNumber              {get; set;}
      public IS      IssuingStateProvinceCountry   {get; set;}
      public DT      ExpirationDate             {get; set;}

      #endregion
      #region Init

      /// <summary>
      /// Every overload chains into the three-argument constructor. All three properties therefore
      /// exist after construction, and a missing date becomes DateTime.MinValue.
      /// </summary>
      public DLN()
         : this((string)null, (string)null, DateTime.MinValue)
      { }

      public DLN(string licenseNumber)
         : this(licenseNumber, (string)null, DateTime.MinValue)
      { }

      public DLN(string licenseNumber, string issuingStateProvinceCountry)
         : this(licenseNumber, issuingStateProvinceCountry, DateTime.MinValue)
      { }

      public DLN(string licenseNumber, string issuingStateProvinceCountry, DateTime expirationDate)
      {
         LicenseNumber              = new ST(licenseNumber);
         IssuingStateProvinceCountry   = new IS(issuingStateProvinceCountry);
         ExpirationDate             = new DT(expirationDate);
      }

      #endregion
      #region GetFieldValue

      public override string GetFieldValue(HL7Message message)
      {
         if(message == null)
            return null;

         // Null comes back only when all three properties are null, as after a SetFieldValue call
         // with a null message or empty input.
         if(LicenseNumber == null && IssuingStateProvinceCountry == null && ExpirationDate == null)
            return null;

         char    binaryComponentSeparator      = message.BinaryComponentSeparator;
         char    binarySubComponentSeparator   = message.BinarySubComponentSeparator;  //not used in this function

         StringBuilder buffer = new StringBuilder();

         //Field 1 - LicenseNumber
         string v = null;
         if(LicenseNumber != null)
            v = LicenseNumber.GetFieldValue(message);
            
         buffer.Append(v);
         buffer.Append(binaryComponentSeparator);

         //Field 2 - IssuingStateProvinceCountry
         v = null;
         if(IssuingStateProvinceCountry != null)
            v = IssuingStateProvinceCountry.GetFieldValue(message);
         
         buffer.Append(v);
         buffer.Append(binaryComponentSeparator);

         //Field 3 - ExpirationDate
         v = null;
         // ExpirationDate writes yyyyMMdd, so 2030-06-01 gives 20300601. A MinValue date adds
         // nothing, and its empty position is trimmed below.
         if(ExpirationDate != null)
            v = ExpirationDate.GetFieldValue(message);

         buffer.Append(v);

         string result = buffer.ToString();

         // If the license gives L123, the issuer gives empty text and the date is MinValue, the
         // buffer L123^^ (with '^' as separator) trims to L123.
         while(result.EndsWith(binaryComponentSeparator.ToString(), StringComparison.Ordinal))
            result = result.Substring(0, result.Length - binaryComponentSeparator.ToString().Length);

         return result;
      }

      #endregion
      #region SetFieldValue

      public override void SetFieldValue(HL7Message message, string hl7value)
      {
         // Clears all three properties so that the early returns and input with few parts leave no
         // stale values.
         LicenseNumber                 = null;
         IssuingStateProvinceCountry      = null;
         ExpirationDate                = null;

         if(message == null)
            return;
         
            if(string.IsNullOrEmpty(hl7value))
            return;

         char binaryComponentSeparator    = message.BinaryComponentSeparator;
         char binarySubComponentSeparator = message.BinarySubComponentSeparator;  //not used in this function

         // Each part is handed to its simple type, which unescapes it; parts past the third are
         // ignored.
         string[] fields = hl7value.Split(binaryComponentSeparator);

         //Field 1 - LicenseNumber
         if(fields.Length > 0)
         {
            LicenseNumber = new ST();
            if(!(string.IsNullOrEmpty(fields[0])))
            {
               string field1 = fields[0];
               LicenseNumber.SetFieldValue(message,field1);
            }
         }

         //Field 2 - IssuingStateProvinceCountry
         if(fields.Length > 1)
         {
            IssuingStateProvinceCountry = new IS();
            if(!(string.IsNullOrEmpty(fields[1])))
            {
               string field2 = fields[1];
               IssuingStateProvinceCountry.SetFieldValue(message,field2);
            }
         }

         //Field 3 - ExpirationDate
         if(fields.Length > 2)
         {
            // The date part goes to DT.SetFieldValue, which accepts 8, 6 or 4 characters. Any
            // other length leaves the date at DateTime.MinValue.
            ExpirationDate = new DT();
            if(!(string.IsNullOrEmpty(fields[2])))
            {
               string field3 = fields[2];
               ExpirationDate.SetFieldValue(message,field3);
            }
         }
      }

      #endregion
   }

   #endregion
}
