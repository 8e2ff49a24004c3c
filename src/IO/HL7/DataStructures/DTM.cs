/*
 * Stores a date and time and converts it to and from HL7 text. It accepts several precisions on
 * input but always writes whole seconds as yyyyMMddHHmmss. DateTime.MinValue marks an empty value:
 * GetFieldValue returns null for it, and SetFieldValue resets to it before parsing and keeps it
 * when the text is null, has an unlisted length or does not parse. Unlike DT, the time of day is
 * kept.
 */
#region using

using System;
using BRARETIA;
using BRARETIA.IO;
using BRARETIA.IO.HL7;

#endregion
#region NameSpace Definition

namespace BRARETIA.IO.HL7.DataStructures
{
   #endregion
   #region DTM

   public class DTM : Base, ISimple
   { 
      #region Properties

      private DateTime _DateTime = DateTime.MinValue;

      public DateTime DateTime
      {
         get
         {
            return _DateTime;
         }

         set
         {
            _DateTime = value;
         }
      }

      #endregion
      #region Init

      public DTM()
         : this(DateTime.MinValue)
      { }

      public DTM(DateTime datetime)
      {
         // Writes the field directly. The public setter does the same, with no normalising of the
         // value.
         _DateTime = datetime;
      }

      #endregion
      #region GetFieldValue

      public override string GetFieldValue(HL7Message message)
      {
         if(message == null)
            return null;

         if(DateTime == DateTime.MinValue)
            return null;
            
         // Fractional seconds are dropped on output, so a value parsed from 20240315123045.25 is
         // written back as 20240315123045.
         return DateTime.ToString("yyyyMMddHHmmss");
      }

      #endregion
      #region SetHL7Value

      public override void SetFieldValue(HL7Message message, string hl7value)
      {
         _DateTime = DateTime.MinValue;

         if(message == null)
            return;

         if(hl7value == null)
            return;

         // Text longer than 14 characters is tried against the patterns in dateFormat. These cover
         // one to four fraction digits and an offset suffix, alone or together.
         if(hl7value.Length > 14) 
         {
            string[] dateFormat = new string[] {   "yyyyMMddHHmmss.ffffzzzz",
                                                   "yyyyMMddHHmmss.ffffzzzz",
                                                   "yyyyMMddHHmmss.fffzzzz",
                                                   "yyyyMMddHHmmss.fffzzzz",
                                                   "yyyyMMddHHmmss.ffzzzz",
                                                   "yyyyMMddHHmmss.ffzzzz",
                                                   "yyyyMMddHHmmss.fzzzz",
                                                   "yyyyMMddHHmmss.fzzzz",
                                                   "yyyyMMddHHmmsszzzz",
                                                   "yyyyMMddHHmmsszzzz",
                                                   "yyyyMMddHHmmss.ffff",
                                                   "yyyyMMddHHmmss.ffff",
                                                   "yyyyMMddHHmmss.fff",
                                                   "yyyyMMddHHmmss.fff",
                                                   "yyyyMMddHHmmss.ff",
                                                   "yyyyMMddHHmmss.ff",
                                                   "yyyyMMddHHmmss.f",
                                                   "yyyyMMddHHmmss.f"  };

            // TryParseExact writes straight into _DateTime and sets it to DateTime.MinValue on
            // failure, and the return stops the length checks below from running.
            DateTime.TryParseExact(hl7value, dateFormat, null, System.Globalization.DateTimeStyles.None, out _DateTime); //culture, styles, out dateTime 
            return;
         }

         // Shorter values are matched by exact length, each with its own pattern, and missing
         // parts take defaults: 202403151230 gives 2024-03-15 12:30:00, and 2024 gives 2024-01-01
         // 00:00:00. Lengths 13, 11, 9, 7, 5 and anything below 4 match no branch and leave
         // MinValue.
         if(hl7value.Length == 14) //yyyyMMddHHmmss
         {
            DateTime.TryParseExact(hl7value, "yyyyMMddHHmmss", null, System.Globalization.DateTimeStyles.None, out _DateTime); //culture, styles, out dateTime 
            return;
         }

         if(hl7value.Length == 12) //yyyyMMddHHmm
         {
            DateTime.TryParseExact(hl7value, "yyyyMMddHHmm", null, System.Globalization.DateTimeStyles.None, out _DateTime); //culture, styles, out dateTime
            return;
         }

         if(hl7value.Length == 10) //yyyyMMddHH
         {
            DateTime.TryParseExact(hl7value, "yyyyMMddHH", null, System.Globalization.DateTimeStyles.None, out _DateTime); //culture, styles, out dateTime
            return;
         }

         if(hl7value.Length == 8) //yyyyMMdd
         {
            DateTime.TryParseExact(hl7value, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out _DateTime); //culture, styles, out dateTime
            return;
         }

         if(hl7value.Length == 6) //yyyyMM
         {
            DateTime.TryParseExact(hl7value, "yyyyMM", null, System.Globalization.DateTimeStyles.None, out _DateTime); //culture, styles, out dateTime
            return;
         }

         if(hl7value.Length == 4) //yyyy
         {
            DateTime.TryParseExact(hl7value, "yyyy", null, System.Globalization.DateTimeStyles.None, out _DateTime); //culture, styles, out dateTime
         }
      }

      #endregion   
   }

   #endregion
}
