/*
 * Joins a discharge location and an effective date into one two-component HL7 value and splits
 * such a value back, with separators taken from the HL7Message. The location is written and read
 * as is. The date is nested: its component separators are lowered to subcomponent separators on
 * output and raised back on input. GetFieldValue trims empty trailing positions, and SetFieldValue
 * leaves positions missing from the input null.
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
   #region DLD

   public class DLD : Base, IComplex
   {
      #region Properties

      public IS      DischargeLocation    {get; set;}
      public TS      EffectiveDate        {get; set;}

      #endregion
      #region Init

      /// <summary>
      /// Both chained constructors end in the two-argument one, which always creates both
      /// properties and passes DateTime.MinValue when no date is given.
      /// </summary>
      public DLD()
         : this((string)null , DateTime.MinValue)
      { }

      public DLD(string dischargeLocation)
         : this(dischargeLocation, DateTime.MinValue)
      { }

      public DLD(string dischargeLocation, DateTime effectiveDate)
      {
         DischargeLocation    = new IS(dischargeLocation);
         EffectiveDate        = new TS(effectiveDate);
      }

      #endregion
      #region GetFieldValue

      public override string GetFieldValue(HL7Message message)
      {
         if(message == null)
            return null;

         // Null comes back only when both properties are null, as after a SetFieldValue call with
         // a null message or empty input, or after clearing them by hand.
         if(DischargeLocation == null && EffectiveDate == null)
            return null;

         char    binaryComponentSeparator      = message.BinaryComponentSeparator;
         char    binarySubComponentSeparator   = message.BinarySubComponentSeparator;

         StringBuilder buffer = new StringBuilder();

         //Field 1 - DischargeLocation
         string v = null;
         if(DischargeLocation != null)
            v = DischargeLocation.GetFieldValue(message);
            
         buffer.Append(v);
         buffer.Append(binaryComponentSeparator);

         //Field 2 - EffectiveDate
         v = null;
         // Only the date is demoted; the location's text is appended unchanged.
         if(EffectiveDate != null)
            v = EffectiveDate.GetFieldValue(message).Replace(binaryComponentSeparator, binarySubComponentSeparator);
         
         buffer.Append(v);

         string result = buffer.ToString();

         // If the location gives W and the date gives empty text, W followed by one separator is
         // trimmed to W.
         while(result.EndsWith(binaryComponentSeparator.ToString(), StringComparison.Ordinal))
            result = result.Substring(0, result.Length - binaryComponentSeparator.ToString().Length);

         return result;
      }

      #endregion
      #region SetFieldValue

      public override void SetFieldValue(HL7Message message, string hl7value)
      {
         DischargeLocation  = null;
         EffectiveDate      = null;

         if(message == null)
            return;

         if(string.IsNullOrEmpty(hl7value))
            return;

         char binaryComponentSeparator    = message.BinaryComponentSeparator;
         char binarySubComponentSeparator = message.BinarySubComponentSeparator;

         // A value with no component separator gives one part, so only DischargeLocation is set
         // and EffectiveDate stays null.
         string[] fields = hl7value.Split(binaryComponentSeparator);

         //Field 1 - DischargeLocation
         if(fields.Length > 0)
         {
            DischargeLocation = new IS();
            if(!(string.IsNullOrEmpty(fields[0])))
            {
               string field1 = fields[0];
               DischargeLocation.SetFieldValue(message,field1);
            }
         }

         //Field 2 - EffectiveDate
         if(fields.Length > 1)
         {
            EffectiveDate = new TS();
            if(!(string.IsNullOrEmpty(fields[1])))
            {
               // Turns subcomponent separators back into component separators before the date
               // parses its own parts.
               string field2 = fields[1].Replace(binarySubComponentSeparator,binaryComponentSeparator);
               EffectiveDate.SetFieldValue(message,field2);
            }
         }
      }

      #endregion
   }

   #endregion
}
