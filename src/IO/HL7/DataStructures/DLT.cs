/*
 * Holds four settings (a normal range, a numeric threshold, a change computation code and the days
 * retained) and converts them to and from a four-component HL7 value using the HL7Message's
 * separators. Only the normal range is nested, so its component separators are lowered to
 * subcomponent separators when written and raised back when read. There is no constructor, so all
 * four properties start null, and SetFieldValue rebuilds only the positions present in its input.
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
   #region DLT

   public class DLT : Base, IComplex
	{
      #region Properties

      public NR      NormalRange          {get; set;}  //Used in hospital delta checking
      public NM      NumericThreshold     {get; set;}
      public ID      ChangeComputation    {get; set;}  //describes the computation of the reference data from numeric lab observations for the purpose of delta checking (can be at both the facility level and the individual laboratory level)
      public NM      DaysRetained         {get; set;}

      #endregion
      #region GetFieldValue

      public override string GetFieldValue(HL7Message message)
		{
         if(message == null)
            return null;

         // A newly created instance has every property null, so GetFieldValue returns null until
         // at least one property is assigned.
         if(NormalRange == null && NumericThreshold == null && ChangeComputation == null && DaysRetained == null)
            return null;

         char    binaryComponentSeparator      = message.BinaryComponentSeparator;
         char    binarySubComponentSeparator   = message.BinarySubComponentSeparator;

         StringBuilder buffer = new StringBuilder();

         // v starts null so a missing NormalRange leaves the first position empty. The range's own
         // separators are demoted so they stay inside that position.
         string v = null;

         //Field 1 - NormalRange
         if(NormalRange != null)
            v = NormalRange.GetFieldValue(message).Replace(binaryComponentSeparator, binarySubComponentSeparator);

         buffer.Append(v);
         buffer.Append(binaryComponentSeparator);


         //Field 2 - NumericThreshold
         v = null;
         if(NumericThreshold != null)
            v = NumericThreshold.GetFieldValue(message);

         buffer.Append(v);
         buffer.Append(binaryComponentSeparator);

         //Field 3 - ChangeComputation
         v = null;
         if(ChangeComputation != null)
            v = ChangeComputation.GetFieldValue(message);

         buffer.Append(v);
         buffer.Append(binaryComponentSeparator);

         //Field 4 - DaysRetained
         v = null;
         if(DaysRetained != null)
            v = DaysRetained.GetFieldValue(message);
            
         buffer.Append(v);

         string result = buffer.ToString();

         // If NumericThreshold gives 5 and the rest are null, the buffer ^5^^ (with '^' as
         // separator) trims to ^5. The leading empty position is kept so the threshold stays
         // second.
         while(result.EndsWith(binaryComponentSeparator.ToString(), StringComparison.Ordinal))
            result = result.Substring(0, result.Length - binaryComponentSeparator.ToString().Length);

         return result;
      }

      #endregion
      #region SetFieldValue

      public override void SetFieldValue(HL7Message message, string hl7value)
		{
         // Cleared first so that the early returns leave every setting null.
         NormalRange       = null; 
         NumericThreshold  = null;
         ChangeComputation = null; 
         DaysRetained      = null;

         if(message == null)
            return;

         if(string.IsNullOrEmpty(hl7value))
            return;

         char binaryComponentSeparator    = message.BinaryComponentSeparator;
         char binarySubComponentSeparator = message.BinarySubComponentSeparator;   

         // Fewer than four parts leave the later settings null, and parts after the fourth are
         // ignored.
         string[] fields = hl7value.Split(binaryComponentSeparator);

         //Field 1 - NormalRange
         if(fields.Length > 0)
         {
            NormalRange = new NR();
            if(!(string.IsNullOrEmpty(fields[0])))
            {
               // Reverses the separator swap done in GetFieldValue before the range parses its own
               // parts.
               string field1 = fields[0].Replace(binarySubComponentSeparator,binaryComponentSeparator);
               NormalRange.SetFieldValue(message,field1);
            }
         }

         //Field 2 - NumericThreshold
         if(fields.Length > 1)
         {
            NumericThreshold = new NM();
            if(!(string.IsNullOrEmpty(fields[1])))
            {
               string field2 = fields[1];
               NumericThreshold.SetFieldValue(message,field2);
            }
         }
         //Field 3 - ChangeComputation
         if(fields.Length > 2)
         {
            ChangeComputation = new ID();
            if(!(string.IsNullOrEmpty(fields[2])))
            {
               string field3 = fields[2];
               ChangeComputation.SetFieldValue(message,field3);
            }
         }
         //Field 4 - DaysRetained
         if(fields.Length > 3)
         {
            DaysRetained = new NM();
            if(!(string.IsNullOrEmpty(fields[3])))
            {
               string field4 = fields[3];
               DaysRetained.SetFieldValue(message,field4);
            }
         }
      }

      #endregion
	}

   #endregion
}
