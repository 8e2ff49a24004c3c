/*
 * Wraps a BSNR string and checks its format: the value must be non-blank, exactly nine characters
 * long and made only of numeric characters. KVCode takes the first two characters of a
 * nine-character value, and KVCodeSchluessel matches them against the shared KVSchluessel.List.
 * Both IstGueltig overloads route to Validate, which reports the first failing check through an
 * IValidation and then stops.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ACL;
using ACL.Data;

namespace BRARETIA.KBV
{
   public class BSNR
   {
      public readonly string Nr;

      /// <summary>
      /// The value is stored unchecked; use Gueltig or Validate to test it.
      /// </summary>
      public BSNR(string bsnr)
      {
         Nr = bsnr;
      }

      public override string ToString() => Nr;

      /// <summary>
      /// <see cref="IstGueltig(string)"/> als Prop
      /// </summary>
      public bool Gueltig => IstGueltig(Nr);

      /// <summary>
      /// aus der Nr extrahierter KV-Code
      /// </summary>
      public string KVCode
      {
         get
         {
            var text = Nr;
            // Only the length is checked here, so "AB1234567" still yields "AB".
            if (string.IsNullOrEmpty(text) || (text.Length != 9))
               return null;
            return text[..2];
         }
      }

      public List<KVSchluessel> KVCodeSchluessel
      {
         get
         {
            var kvCode = KVCode;
            if (string.IsNullOrEmpty(kvCode))
               return null;
            // The comparison ignores case. A prefix with no table entry, such as "04", gives an
            // empty list rather than null.
            return KVSchluessel.List.Where(kvs => string.Equals(kvs.Code, kvCode, StringComparison.OrdinalIgnoreCase)).ToList();
         }
      }

      /// <summary>
      /// KBV-Format?
      /// </summary>
      /// <param name="bsnr"></param>
      /// <returns></returns>
      // vereinfacht auf Implementierung Validate
      public static bool IstGueltig(string bsnr)
      {
         // A fresh Validation collects the outcome, and its Ok flag is returned.
         IValidation validation = new Validation();
         IstGueltig(bsnr, validation);
         return validation.Ok;
      }

      /// <summary>
      /// KBV-Format?
      /// </summary>
      /// <param name="bsnr"></param>
      /// <param name="validation"></param>
      // vereinfacht auf Implementierung Validate
      public static void IstGueltig(string bsnr, IValidation validation) => Validate(validation, bsnr, bsnr, null, null);

      public static void Validate(IValidation validation, string bsnr, object validateObject, string validatePreText, string validateTag)
      {
         // auf KBV website nur Doku und keine Validierungsprogramme vorhanden z.B.
         // http://www.gkv-datenaustausch.de/mm/BSNRs_KBV.pdf
         // http://de.wikipedia.org/wiki/Betriebsst%C3%A4ttennummer
         // http://www.kbv.de/institutionen/9529.html

         if (string.IsNullOrWhiteSpace(bsnr))
         {
            // With a null validation the failure is reported nowhere. A null validatePreText
            // concatenates as empty, so only the message text is passed.
            validation?.Fail(validateObject, validatePreText + "BSNR ist leer", validateTag);
            return;
         }

         var length = bsnr.Length;

         if (length != 9)
         {
            validation?.Fail(validateObject, validatePreText + "BSNR ist nicht 9stellig", validateTag);
            return;
         }

         // char.IsNumber accepts any Unicode numeric character, not just '0' to '9'.
         if (!bsnr.All(char.IsNumber))
         {
            validation?.Fail(validateObject, validatePreText + "BSNR darf nur Ziffern enthalten", validateTag);
            return;
         }
      }
   }
}
