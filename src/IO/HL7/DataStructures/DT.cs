/*
 * Stores a calendar date with no time part and converts it to and from HL7 text in yyyyMMdd form.
 * DateTime.MinValue marks an empty date: GetFieldValue returns null for it, and SetFieldValue
 * falls back to it whenever parsing fails.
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
   #region DT

   public class DT : Base, ISimple
   { 
      #region Properties

      private DateTime _Date = DateTime.MinValue;

      public DateTime Date
      {
         get
         {
            return _Date;
         }

         set
         {
            // The setter drops any time of day, so 2024-03-15 14:30 is stored as 2024-03-15.
            _Date = value.Date;
         }
      }

      #endregion
      #region Init

      public DT()
         : this(DateTime.MinValue)
      { }

      public DT(DateTime date)
      {
         Date = date.Date;
      }

      #endregion
      #region GetFieldValue

      public override string GetFieldValue(HL7Message message)
      {
         if(message == null)
            return null;

         if(Date == DateTime.MinValue)
            return null;

         return Date.ToString("yyyyMMdd");
      }

      #endregion
      #region SetFieldValue

      public override void SetFieldValue(HL7Message message, string hl7value)
      {
         Date = DateTime.MinValue;

         if(message == null)
            return;

         if(hl7value == null)
            return;

         // Only lengths 8, 6 and 4 are parsed, and missing parts take defaults, so 202403 becomes
         // 2024-03-01 and 2024 becomes 2024-01-01. Any other length, including empty text, keeps
         // MinValue, and a failed TryParseExact also sets _Date to MinValue.
         if(hl7value.Length == 8) //yyyymmdd
            DateTime.TryParseExact(hl7value, "yyyyMMdd", null, System.Globalization.DateTimeStyles.None, out _Date);  //culture, styles, out dateTime
         
         else if(hl7value.Length == 6) //yyyymm
            DateTime.TryParseExact(hl7value, "yyyyMM", null, System.Globalization.DateTimeStyles.None, out _Date);  //culture, styles, out dateTime 

         else if(hl7value.Length == 4) //yyyy
            DateTime.TryParseExact(hl7value, "yyyy", null, System.Globalization.DateTimeStyles.None, out _Date);  //culture, styles, out dateTime 

         // TryParseExact writes _Date directly and bypasses the setter, so the value is passed
         // through the setter once more to keep the no-time rule.
         Date = Date.Date;
      }

      #endregion   
   }

   #endregion
}
