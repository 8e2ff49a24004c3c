/*
 * Holds up to three components (delay days, a monetary amount and a number of days) and converts
 * them to and from one delimited HL7 value whose separators come from the HL7Message. Output joins
 * the components with the component separator and trims empty trailing positions; input splits on
 * it and builds a new object for each position present. Only the monetary amount is nested, so its
 * separators are moved one level down on output and back up on input.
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
   #region DDI

   public class DDI : Base, IComplex
   {
      #region Properties

      public NM           DelayDays         {get; set;}
      public MO           MonetaryAmount    {get; set;}
      public NM           NumberOfDays      {get; set;}

      #endregion
      #region Init

      /// <summary>
      /// The literal 0 binds to the int overload, so a default instance has DelayDays set and the
      /// other two properties null.
      /// </summary>
      public DDI()
         : this (0)
      { }

      /// <summary>
      /// The four numeric overloads differ only in the number type passed on to DelayDays; none of
      /// them sets MonetaryAmount or NumberOfDays.
      /// </summary>
      public DDI(short delayDays)
      {
         DelayDays = new NM(delayDays);
      }

      public DDI (int delayDays)
      {
         DelayDays = new NM(delayDays);
      }

      public DDI (float delayDays)
      {
         DelayDays = new NM(delayDays);
      }

      public DDI (decimal delayDays)
      {
         DelayDays = new NM(delayDays);
      }

      #endregion
      #region GetFieldValue

      public override string GetFieldValue(HL7Message message)
      {
         if(message == null)
            return null;

         // Null comes back only when all three properties are null, which no constructor produces
         // because each one sets DelayDays.
         if
         (
            DelayDays         == null &&
            MonetaryAmount    == null &&
            NumberOfDays      == null 
         )
            return null;

         char    binaryComponentSeparator      = message.BinaryComponentSeparator;
         char    binarySubComponentSeparator   = message.BinarySubComponentSeparator;

         StringBuilder buffer = new StringBuilder();

         //Field 1 - DelayDays
         string v = null;
         if(DelayDays != null)
            v = DelayDays.GetFieldValue(message);
            
         buffer.Append(v);
         buffer.Append(binaryComponentSeparator);

         //Field 2 - MonetaryAmount
         v = null;
         // Component separators in the amount's text become subcomponent separators, so its parts
         // stay inside this second position.
         if(MonetaryAmount != null)
            v = MonetaryAmount.GetFieldValue(message).Replace(binaryComponentSeparator, binarySubComponentSeparator);
         
         buffer.Append(v);
         buffer.Append(binaryComponentSeparator);

         //Field 3 - NumberOfDays
         v = null;
         if(NumberOfDays != null)
            v = NumberOfDays.GetFieldValue(message);

         buffer.Append(v);

         string result = buffer.ToString();

         // If DelayDays gives 5 and the others are null, the buffer 5^^ (with '^' as separator)
         // trims to 5. If only NumberOfDays is set, the two leading separators stay so it remains
         // third.
         while(result.EndsWith(binaryComponentSeparator.ToString(), StringComparison.Ordinal))
            result = result.Substring(0, result.Length - binaryComponentSeparator.ToString().Length);

         return result;
      }

      #endregion
      #region SetFieldValue

      public override void SetFieldValue(HL7Message message, string hl7value)
      {
         // Cleared first so that the early returns, and positions missing from the input, leave
         // properties null instead of keeping older values.
         DelayDays         = null;
         MonetaryAmount    = null;
         NumberOfDays      = null;

         if(message == null)
            return;

         if(string.IsNullOrEmpty(hl7value))
            return;

         char binaryComponentSeparator    = message.BinaryComponentSeparator;
         char binarySubComponentSeparator = message.BinarySubComponentSeparator;

         string[] fields = hl7value.Split(binaryComponentSeparator);

         //Field 1 - DelayDays
         if(fields.Length > 0)
         {
            DelayDays = new NM();
            if(!(string.IsNullOrEmpty(fields[0])))
            {
               string field1 = fields[0];
               DelayDays.SetFieldValue(message,field1);
            }
         }

         //Field 2 - MonetaryAmount
         if(fields.Length > 1)
         {
            MonetaryAmount = new MO();
            if(!(string.IsNullOrEmpty(fields[1])))
            {
               // Reverses the demotion done in GetFieldValue before the amount parses its own
               // positions.
               string field2 = fields[1].Replace(binarySubComponentSeparator,binaryComponentSeparator);
               MonetaryAmount.SetFieldValue(message,field2);
            }


         }
         //Field 3 - NumberOfDays
         if(fields.Length > 2)
         {
            NumberOfDays = new NM();
            if(!(string.IsNullOrEmpty(fields[2])))
            {
               string field3 = fields[2];
               NumberOfDays.SetFieldValue(message,field3);
            }
         }
      }

      #endregion
   }

   #endregion
}
