/*
 * Represents a start and end pair of time stamps, written as a two-component HL7 value and read
 * back from one, with separators taken from the HL7Message. Both stamps are nested, so their
 * component separators are swapped for subcomponent separators on output and swapped back on
 * input. Two read-only properties expose the stamps as DateTime values, falling back to
 * DateTime.MinValue when a stamp or its Time is null.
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
   #region DR

   public class DR : Base, IComplex
   {
      #region Properties

      public TS         Start          {get; set;}
      public TS         End            {get; set;}

      /// <summary>
      /// The null-conditional chain means a missing Start, End or Time never throws here. The
      /// caller gets DateTime.MinValue instead, the same value DT and DTM treat as empty.
      /// </summary>
      public DateTime   StartDateTime  {get { return Start?.Time?.DateTime ?? DateTime.MinValue; }}
      public DateTime   EndDateTime    {get { return End?.Time?.DateTime ?? DateTime.MinValue;   }}
      
      #endregion
      #region Init

      /// <summary>
      /// Chains to the two-argument form, so both stamps always exist after construction and hold
      /// DateTime.MinValue when not given.
      /// </summary>
      public DR()
         : this(DateTime.MinValue, DateTime.MinValue)
      { }

      public DR(DateTime startDateTime)
         : this(startDateTime, DateTime.MinValue)
      { }

      public DR(DateTime startDateTime, DateTime endDateTime)
      {
         Start = new TS(startDateTime);
         End   = new TS(endDateTime);
      }

      #endregion
      #region GetFieldValue

      public override string GetFieldValue(HL7Message message)
      {
         if(message == null)
            return null;

         if(Start == null && End == null)
            return null;

         char    binaryComponentSeparator      = message.BinaryComponentSeparator;
         char    binarySubComponentSeparator   = message.BinarySubComponentSeparator;

         StringBuilder buffer = new StringBuilder();

         //Field 1 - Start
         string v = null;
         // Each stamp's component separators are demoted so the stamp stays inside its own
         // position.
         if(Start != null)
            v = Start.GetFieldValue(message).Replace(binaryComponentSeparator,binarySubComponentSeparator);

         buffer.Append(v);
         buffer.Append(binaryComponentSeparator);

         //Field 2 - End
         v = null;
         if(End != null)
            v = End.GetFieldValue(message).Replace(binaryComponentSeparator,binarySubComponentSeparator);

         buffer.Append(v);

         string result = buffer.ToString();

         // If only Start gives text, the one trailing separator is trimmed. If only End does, the
         // leading separator stays so End remains second.
         while(result.EndsWith(binaryComponentSeparator.ToString(), StringComparison.Ordinal))
            result = result.Substring(0, result.Length - binaryComponentSeparator.ToString().Length);

         return result;
      }

      #endregion
      #region SetFieldValue

      public override void SetFieldValue(HL7Message message, string hl7value)
      {
         // Cleared first, so a null message or empty input leaves both stamps null, and a single
         // part leaves End null.
         Start = null;
         End   = null;

         if(message == null)
            return;

         if(string.IsNullOrEmpty(hl7value))
            return;

         char binaryComponentSeparator    = message.BinaryComponentSeparator;
         char binarySubComponentSeparator = message.BinarySubComponentSeparator;   

         string[] fields = hl7value.Split(binaryComponentSeparator);

         //Field 1 - Start
         if(fields.Length > 0)
         {
            Start = new TS();
            if(!(string.IsNullOrEmpty(fields[0])))
            {
               // Undoes the demotion from GetFieldValue before the stamp parses its own parts.
               string field1 = fields[0].Replace(binarySubComponentSeparator, binaryComponentSeparator);
               Start.SetFieldValue(message,field1);
            }
         }

         //Field 2 - End
         if(fields.Length > 1)
         {
            End = new TS();
            if(!(string.IsNullOrEmpty(fields[1])))
            {
               string field2 = fields[1].Replace(binarySubComponentSeparator,binaryComponentSeparator);
               End.SetFieldValue(message,field2);
            }
         }
      }

      #endregion
   }

   #endregion
}
