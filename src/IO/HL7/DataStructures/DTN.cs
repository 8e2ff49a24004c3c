/*
 * Pairs a day type with a number of days and converts them to and from a two-component HL7 value
 * using the HL7Message's component separator. Neither part is nested. Output joins the two texts
 * and trims an empty trailing position; input splits the text and gives each present part to a new
 * property object.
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
   #region DTN

   public class DTN : Base, IComplex
   {
      #region Properties

      public IS      DayType        {get; set;}
      public NM      NumberOfDays   {get; set;}

      #endregion
      #region Init

      /// <summary>
      /// The literal 0 selects the int overload, so a default instance has both properties set and
      /// a null day type.
      /// </summary>
      public DTN()
         : this((string)null, 0)
      { }

      public DTN(string dayType)
         : this(dayType, 0)
      { }

      /// <summary>
      /// The short and int overloads differ only in the number type passed on, and both always
      /// create both properties.
      /// </summary>
      public DTN(string dayType, short numberOfDays)
      {
         DayType        = new IS(dayType);
         NumberOfDays   = new NM(numberOfDays);
      }

      public DTN(string dayType, int numberOfDays)
      {
         DayType        = new IS(dayType);
         NumberOfDays   = new NM(numberOfDays);
      }

      #endregion
      #region GetFieldValue

      public override string GetFieldValue(HL7Message message)
      {
         if(message == null)
            return null;

         // Null comes back only when both properties are null, as after a SetFieldValue call with
         // a null message or empty input.
         if(DayType == null && NumberOfDays == null)
            return null;

         char    binaryComponentSeparator      = message.BinaryComponentSeparator;
         char    binarySubComponentSeparator   = message.BinarySubComponentSeparator;      //not used in this function

         StringBuilder buffer = new StringBuilder();

         //Field 1 - DayType
         string v = null;
         if(DayType != null)
            v = DayType.GetFieldValue(message);
            
         // Both components come escaped from their own types, so separators in a value become escape
         // sequences, not component breaks.
         buffer.Append(v);
         buffer.Append(binaryComponentSeparator);

         //Field 2 NumberOfDays
         v = null;
         if(NumberOfDays != null)
            v = NumberOfDays.GetFieldValue(message);

         buffer.Append(v);

         string result = buffer.ToString();

         // If NumberOfDays gives empty text, the separator after the day type is removed. An empty
         // day type followed by a number keeps the leading separator, so the number stays second.
         while(result.EndsWith(binaryComponentSeparator.ToString(), StringComparison.Ordinal))
            result = result.Substring(0, result.Length - binaryComponentSeparator.ToString().Length);

         return result;
      }

      #endregion
      #region SetFieldValue

      public override void SetFieldValue(HL7Message message, string hl7value)
      {
         // Cleared before the early returns so that they leave both properties null.
         DayType        = null;
         NumberOfDays   = null;

         if(message == null)
            return;

         if(string.IsNullOrEmpty(hl7value))
            return;

         char binaryComponentSeparator    = message.BinaryComponentSeparator;
         char binarySubComponentSeparator = message.BinarySubComponentSeparator;   //not used in this function

         // Text without the separator gives one part, setting DayType and leaving NumberOfDays
         // null. Parts after the second are ignored.
         string[] fields = hl7value.Split(binaryComponentSeparator);

         //Field 1 - DayType
         if(fields.Length > 0)
         {
            DayType = new IS();
            if(!(string.IsNullOrEmpty(fields[0])))
            {
               string field1 = fields[0];
               DayType.SetFieldValue(message,field1);
            }
         }

         //Field 2 - NumberOfDays
         if(fields.Length > 1)
         {
            NumberOfDays = new NM();
            if(!(string.IsNullOrEmpty(fields[1])))
            {
               string field2 = fields[1];
               NumberOfDays.SetFieldValue(message,field2);
            }
         }
      }

      #endregion
   }

   #endregion
}
