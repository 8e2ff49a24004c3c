/*
 * Pairs a date with an institution name and converts the pair to and from a two-component HL7
 * value, taking separators from the HL7Message. Both components are nested. GetFieldValue turns
 * their component separators into subcomponent separators before joining them with the component
 * separator, and SetFieldValue undoes that swap after splitting. Empty trailing positions are
 * trimmed on output, and positions absent from the input stay null.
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
   #region DIN
   
   public class DIN : Base, IComplex
   {
      #region Properties

      public TS     Date              {get; set;}
      public CE     InstitutionName   {get; set;}

      #endregion
      #region Init

      /// <summary>
      /// Default construction passes DateTime.MinValue and a null name, so both properties exist.
      /// The all-null check in GetFieldValue therefore never applies to a freshly constructed
      /// instance.
      /// </summary>
      public DIN()
         : this(DateTime.MinValue, (string)null)
      { }

      public DIN(DateTime date)
         : this(date, (string)null)
      { }

      public DIN(DateTime date, string institutionName)
      {
         Date              = new TS(date);
         InstitutionName   = new CE(institutionName);
      }

      #endregion
      #region GetFieldValue

      public override string GetFieldValue(HL7Message message)
      {
         if(message == null)
            return null;

         if(Date == null  && InstitutionName == null)
            return null;

         char    binaryComponentSeparator      = message.BinaryComponentSeparator;
         char    binarySubComponentSeparator   = message.BinarySubComponentSeparator;

         StringBuilder buffer = new StringBuilder();

         //Field 1 - Date
         string v = null;
         // The date's component separators are demoted so they stay inside the first position.
         if(Date != null)
            v = Date.GetFieldValue(message).Replace(binaryComponentSeparator,binarySubComponentSeparator);

         buffer.Append(v);
         buffer.Append(binaryComponentSeparator);

         //Field 2 - InstitutionName
         v = null;
         if(InstitutionName != null)
            v = InstitutionName.GetFieldValue(message).Replace(binaryComponentSeparator,binarySubComponentSeparator);

         buffer.Append(v);

         string result = buffer.ToString();

         // If the institution name is null or gives empty text, the separator after the date is
         // removed. If both give empty text the result is an empty string, not null.
         while(result.EndsWith(binaryComponentSeparator.ToString(), StringComparison.Ordinal))
            result = result.Substring(0, result.Length - binaryComponentSeparator.ToString().Length);

         return result;
      }

      #endregion
      #region SetFieldValue

      public override void SetFieldValue(HL7Message message, string hl7value)
      {
         // Cleared before the null and empty checks so those early returns leave both properties
         // null.
         Date              = null;
         InstitutionName   = null;

         if(message == null)
            return;

         if(string.IsNullOrEmpty(hl7value))
            return;

         char    binaryComponentSeparator      = message.BinaryComponentSeparator;
         char    binarySubComponentSeparator   = message.BinarySubComponentSeparator;

         string[] fields = hl7value.Split(binaryComponentSeparator);

         //Field 1 - Date
         if(fields.Length > 0)
         {
            Date = new TS();
            if(!(string.IsNullOrEmpty(fields[0])))
            {
               // Restores the date's own component separators from the subcomponent separators
               // written by GetFieldValue before the date parses them.
               string field1 = fields[0].Replace(binarySubComponentSeparator,binaryComponentSeparator);
               Date.SetFieldValue(message,field1);
            }
         }

         //Field 2 - InstitutionName
         if(fields.Length > 1)
         {
            InstitutionName = new CE();
            if(!(string.IsNullOrEmpty(fields[1])))
            {
               string field2 = fields[1].Replace(binarySubComponentSeparator,binaryComponentSeparator);
               InstitutionName.SetFieldValue(message,field2);
            }
         }
      }

      #endregion
   }
   
   #endregion
}
