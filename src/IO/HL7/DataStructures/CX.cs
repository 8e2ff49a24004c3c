/*
 * Turns an identifier made of ten ordered components into one delimited text value and back, using
 * the component and subcomponent separators of the HL7Message passed in. GetFieldValue asks each
 * non-null property for its own text, joins the ten results with the component separator and trims
 * empty trailing positions. SetFieldValue splits on the same separator and builds a fresh property
 * object for each position present. The four nested positions (authority, facility, jurisdiction,
 * agency) are pushed one level down by turning component separators into subcomponent separators
 * on output, and turned back on input, so the two methods mirror each other.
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
   #region CX

   /// <summary>
   /// Any property may be null. A null property writes an empty position, and SetFieldValue leaves
   /// a property null when its position is absent from the parsed text.
   /// </summary>
   public class CX : Base, IComplex
   {
      #region Properties

      public ST       IDNumber                      {get; set;}
      public ST       CheckDigit                    {get; set;}
      public ID       CheckDigitScheme              {get; set;}
      public HD       AssigningAuthority            {get; set;}
      public ID       IdentifierTypeCode            {get; set;}
      public HD       AssigningFacility             {get; set;}
      public DT       EffectiveDate                 {get; set;}
      public DT       ExpirationDate                {get; set;}
      public CWE      AssigningJurisdiction         {get; set;}
      public CWE      AssigningAgencyOrDepartment   {get; set;}

      #endregion
      #region Init

      /// <summary>
      /// The one-argument and default constructors chain into the three-argument one. After
      /// construction IDNumber, CheckDigit and CheckDigitScheme are therefore non-null objects even
      /// when their strings are null, while the other seven properties start null.
      /// </summary>
      public CX()
         : this((string)null, (string)null, (string)null)
      { }

      public CX(string idNumber)
         : this(idNumber, (string)null, (string)null)
      { }

      public CX(string idNumber, string checkDigit, string checkDigitScheme)
      {
         IDNumber    = new ST(idNumber);
         CheckDigit  = new ST(checkDigit);
         CheckDigitScheme = new ID(checkDigitScheme);
      }

      #endregion
      #region GetFieldValue

      public override string GetFieldValue(HL7Message message)
      {
         // The separators are read from the message, so without one there is nothing to build with
         // and null is returned.
         if(message == null)
            return null;

         // Null comes back only when all ten properties are null. A freshly constructed instance
         // never takes this path, because its first three properties are always set.
         if
         (
            IDNumber                      == null &&
            CheckDigit                    == null &&
            CheckDigitScheme              == null &&
            AssigningAuthority            == null &&
            IdentifierTypeCode            == null &&
            AssigningFacility             == null &&
            EffectiveDate                 == null &&
            ExpirationDate                == null &&
            AssigningJurisdiction         == null &&
            AssigningAgencyOrDepartment   == null
         )
            return null;

         char    binaryComponentSeparator      = message.BinaryComponentSeparator;
         char    binarySubComponentSeparator   = message.BinarySubComponentSeparator;

         StringBuilder buffer = new StringBuilder();

         // v is reset to null before each position so that a null property leaves its position
         // empty instead of repeating the previous text; StringBuilder.Append with a null string
         // adds nothing.
         string v = null;

         //Field 1 - IDNumber
         if(IDNumber != null)
            v = IDNumber.GetFieldValue(message);
            
         // Simple components are appended as they are, because their own
         // GetFieldValue output already holds escaped text.
         buffer.Append(v);
         // A separator follows every position except the tenth, so the buffer always holds nine
         // separators before trimming.
         buffer.Append(binaryComponentSeparator);


         //Field 2 - CheckDigit
         v = null;
         if(CheckDigit != null)
            v = CheckDigit.GetFieldValue(message);

         buffer.Append(v);
         buffer.Append(binaryComponentSeparator);

         //Field 3 - CheckDigitScheme
         v = null;
         if(CheckDigitScheme != null)
            v = CheckDigitScheme.GetFieldValue(message);

         buffer.Append(v);
         buffer.Append(binaryComponentSeparator);

         //Field 4 - AssigningAuthority
         v = null;
         // The authority's own component separators are turned into subcomponent separators so
         // they cannot split this value's positions. For example, A<c>B from the authority is
         // written as A<s>B here.
         if(AssigningAuthority != null)
            v = AssigningAuthority.GetFieldValue(message).Replace(binaryComponentSeparator, binarySubComponentSeparator);
         
         buffer.Append(v);
         buffer.Append(binaryComponentSeparator);

         //Field 5 - IdentifierTypeCode
         v = null;
         if(IdentifierTypeCode != null)
            v = IdentifierTypeCode.GetFieldValue(message);

         buffer.Append(v);
         buffer.Append(binaryComponentSeparator);

         //Field 6 - AssigningFacility
         v = null;
         // Same demotion as for the authority; SetFieldValue reverses it for the sixth part.
         if(AssigningFacility != null)
            v = AssigningFacility.GetFieldValue(message).Replace(binaryComponentSeparator, binarySubComponentSeparator);

         buffer.Append(v);
         buffer.Append(binaryComponentSeparator);

         //Field 7 - EffectiveDate
         v = null;
         if(EffectiveDate != null)
            v = EffectiveDate.GetFieldValue(message);

         buffer.Append(v);
         buffer.Append(binaryComponentSeparator);

         //Field 8 - ExpirationDate
         v = null;
         if(ExpirationDate != null)
            v = ExpirationDate.GetFieldValue(message);

         buffer.Append(v);
         buffer.Append(binaryComponentSeparator);

         //Field 9 - AssigningJurisdiction
         v = null;
         // Jurisdiction and agency are nested too, so they get the same separator swap before
         // being appended.
         if(AssigningJurisdiction != null)
            v = AssigningJurisdiction.GetFieldValue(message).Replace(binaryComponentSeparator, binarySubComponentSeparator);

         buffer.Append(v);
         buffer.Append(binaryComponentSeparator);

         //Field 10 - AssigningAgencyOrDepartment
         v = null;
         if(AssigningAgencyOrDepartment != null)
            v = AssigningAgencyOrDepartment.GetFieldValue(message).Replace(binaryComponentSeparator, binarySubComponentSeparator);

         buffer.Append(v);

         string result = buffer.ToString();

         // Empty trailing positions are cut one separator at a time. With '^' as separator and
         // only IDNumber giving 123, the buffer 123^^^^^^^^^ becomes 123. Empty positions before a
         // filled one stay, so the positions keep their places. If every position gives empty text
         // the result is an empty string, not null.
         while(result.EndsWith(binaryComponentSeparator.ToString(), StringComparison.Ordinal))
            result = result.Substring(0, result.Length - binaryComponentSeparator.ToString().Length);

         return result;
      }

      #endregion
      #region SetFieldValue

      public override void SetFieldValue(HL7Message message, string hl7value)
      {
         // All ten properties are cleared first, so a null message, empty input or input with few
         // parts never leaves values from an earlier call behind.
         IDNumber                      = null;
         CheckDigit                    = null;
         CheckDigitScheme              = null;
         AssigningAuthority            = null;
         IdentifierTypeCode            = null;
         AssigningFacility             = null;
         EffectiveDate                 = null;
         ExpirationDate                = null;
         AssigningJurisdiction         = null;
         AssigningAgencyOrDepartment   = null;
         
         if(message == null)
            return;

         if(string.IsNullOrEmpty(hl7value))
            return;

         char binaryComponentSeparator    = message.BinaryComponentSeparator;
         char binarySubComponentSeparator = message.BinarySubComponentSeparator;

         // Splitting a non-empty string always gives at least one part, and parts after the tenth
         // are ignored. With '^' as separator, 123^^X gives the parts 123, an empty string and X.
         string[] fields = hl7value.Split(binaryComponentSeparator);

         //Field 1 - IDNumber
         if(fields.Length > 0)
         {
            IDNumber = new ST();
            // The property object is created even for an empty part; only the parsing step is
            // skipped for it.
            if(!(string.IsNullOrEmpty(fields[0])))
            {
               string field1 = fields[0];
               IDNumber.SetFieldValue(message,field1);
            }
         }

         //Field 2 - CheckDigit
         if(fields.Length > 1)
         {
            // A present but empty part still gives a non-null object, so 123^ yields an empty
            // CheckDigit while 123 leaves it null. GetFieldValue trims that difference away again
            // on output.
            CheckDigit = new ST();
            if(!(string.IsNullOrEmpty(fields[1])))
            {
               string field2 = fields[1];
               CheckDigit.SetFieldValue(message,field2);
            }


         }
         //Field 3 - CheckDigitScheme
         if(fields.Length > 2)
         {
            CheckDigitScheme = new ID();
            if(!(string.IsNullOrEmpty(fields[2])))
            {
               string field3 = fields[2];
               CheckDigitScheme.SetFieldValue(message,field3);
            }
         }
         //Field 4 - AssigningAuthority
         if(fields.Length > 3)
         {
            AssigningAuthority = new HD();
            if(!(string.IsNullOrEmpty(fields[3])))
            {
               // Subcomponent separators are turned back into component separators so the nested
               // authority sees its own positions, undoing the swap done in GetFieldValue.
               string field4 = fields[3].Replace(binarySubComponentSeparator,binaryComponentSeparator);
               AssigningAuthority.SetFieldValue(message,field4);
            }
         }
         //Field 5 - IdentifierTypeCode
         if(fields.Length > 4)
         {
            IdentifierTypeCode = new ID();
            if(!(string.IsNullOrEmpty(fields[4])))
            {
               string field5 = fields[4];
               IdentifierTypeCode.SetFieldValue(message,field5);
            }
         }
         //Field 6 - AssigningFacility
         if(fields.Length > 5)
         {
            AssigningFacility = new HD();
            if(!(string.IsNullOrEmpty(fields[5])))
            {
               // Same restoring swap as for the authority, applied to the sixth part.
               string field6 = fields[5].Replace(binarySubComponentSeparator,binaryComponentSeparator);
               AssigningFacility.SetFieldValue(message,field6);
            }
         }

         //Field 7 - EffectiveDate
         if(fields.Length > 6)
         {
            EffectiveDate = new DT();
            if(!(string.IsNullOrEmpty(fields[6])))
            {
               string field7 = fields[6];
               EffectiveDate.SetFieldValue(message,field7);
            }
         }
         //Field 8 - ExpirationDate
         if(fields.Length > 7)
         {
            ExpirationDate = new DT();
            if(!(string.IsNullOrEmpty(fields[7])))
            {
               string field8 = fields[7];
               ExpirationDate.SetFieldValue(message,field8);
            }
         }
         //Field 9 - AssigningJurisdiction
         if(fields.Length > 8)
         {
            AssigningJurisdiction = new CWE();
            if(!(string.IsNullOrEmpty(fields[8])))
            {
               // The jurisdiction and agency parts get the same restoring swap before they are
               // parsed.
               string field9 = fields[8].Replace(binarySubComponentSeparator,binaryComponentSeparator);
               AssigningJurisdiction.SetFieldValue(message,field9);
            }
         }
         //Field 10 - AssigningAgencyOrDepartment
         if(fields.Length > 9)
         {
            AssigningAgencyOrDepartment = new CWE();
            if(!(string.IsNullOrEmpty(fields[9])))
            {
               string field10 = fields[9].Replace(binarySubComponentSeparator,binaryComponentSeparator);
               AssigningAgencyOrDepartment.SetFieldValue(message,field10);
            }
         }
      }

      #endregion
   }

   #endregion
}
