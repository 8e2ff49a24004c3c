/*
 * Wraps a health insurance number and separates the letter-led form (EGK) from the purely numeric
 * form (KVK): after trimming, upper-casing and removing spaces, any non-numeric character makes it
 * EGK. Validate sends the number to KrankenversichertennummerEGK or KrankenversichertennummerKVK
 * based on that test. The class is also an NUnit fixture, built through its constructor with an
 * empty string, and its tests run sample numbers through the two validators directly.
 */
using NUnit.Framework;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;

namespace BRARETIA.KBV
{
    /// <summary>
    /// Krankenversichertennummer (umfasst EGK und KVK) (Alt und Neu)
    /// </summary>
    [TestFixture("")]
    public class Krankenversichertennummer
    {
        public readonly string Nummer;

        public override string ToString()
        {
            return Nummer;
        }

        public bool EGK
        {
            get { return IstEGK(Nummer); }
        }

        private static bool IstEGK(string kvnr)
        {
            if (string.IsNullOrEmpty(kvnr))
                return false;
            kvnr = kvnr.Trim().ToUpperInvariant().Replace(" ", "");
            // Spaces anywhere are removed before the test, so "123 567" counts as numeric. A
            // single letter, such as the leading "V" in "V583485263", makes the number EGK.
            return !kvnr.All(char.IsNumber);
        }

        public bool KVK
        {
            get
            {
                // Null or empty is neither EGK nor KVK; any other value is exactly one of the two.
                if (string.IsNullOrEmpty(this.Nummer))
                    return false;
                return !this.EGK;
            }
        }

        public Krankenversichertennummer(string nummer)
        {
            // Trims and upper-cases but keeps inner spaces; null stays null.
            this.Nummer = nummer?.Trim()?.ToUpperInvariant();
        }

        public bool Gueltig
        {
            get { return IstGueltig(Nummer); }
        }

        public static bool IstGueltig(string krankenversichertennummer)
        {
            ACL.Data.IValidation validation = new ACL.Data.Validation();
            IstGueltig(krankenversichertennummer, validation);
            return validation.Ok;
        }

        public static void IstGueltig(string krankenversichertennummer, ACL.Data.IValidation validation)
        {
            Validate(validation, krankenversichertennummer, krankenversichertennummer, null, null);
        }

        public static void Validate(ACL.Data.IValidation validation, string krankenversichertennummer, object validateObject, string validatePreText, string validateTag)
        {
            if (string.IsNullOrEmpty(krankenversichertennummer))
            {
                // The empty case is reported against the number itself with a fixed message,
                // without validatePreText or validateTag.
                validation?.Fail(krankenversichertennummer, "Versichertennummer ist leer.");
                return;
            }

            // Uses the same test as the EGK property, so the validator chosen depends only on
            // whether a non-numeric character is present.
            if (IstEGK(krankenversichertennummer))
            {
                KrankenversichertennummerEGK.Validate(validation, krankenversichertennummer, validateObject, validatePreText, validateTag);
            }
            else
            {
                KrankenversichertennummerKVK.Validate(validation, krankenversichertennummer, validateObject, validatePreText, validateTag);
            }
        }

        /// <summary>
        /// Calls the EGK validator directly. The samples expect ten- and twenty-character numbers
        /// with a leading letter to pass. Other lengths, a leading digit, a letter in second place
        /// and letters inside the tail must fail.
        /// </summary>
        [Test]
        public void TestEGK()
        {
            List<string> good = new List<string>();
            good.Add("V583485263");
            good.Add("V5834852631015671437");
            good.Add("K588031123");
            good.Add("K5880311231049400054");
            foreach (var g in good)
            {
                ACL.Data.Validation v = new ACL.Data.Validation();
                KrankenversichertennummerEGK.IstGueltig(g, v);
                if (v.Error) Assert.Fail(g + ": " + v.FailText);
            }

            List<string> bad = new List<string>
            {
          "V",
          "V5",
          "V58",
          "V583",
          "V5834",
          "V58348",
          "V583485",
          "V5834852",
          "V58348526",
          "V5834852630",
          "V58348526310156714",
          "V583485263101567143",
          "V5834852631015671437A",
          "1583485263",
          "15834852631015671437",
          "VA83485263",
          "VA834852631015671437",
          "V583485263IK15671437"
            };
            foreach (var b in bad)
            {
                ACL.Data.Validation v = new ACL.Data.Validation();
                KrankenversichertennummerEGK.IstGueltig(b, v);
                if (v.Ok) Assert.Fail(b + ": " + v.FailText);
            }
        }

        /// <summary>
        /// Calls the KVK validator directly, so spaces are not removed first. Six to twelve digits
        /// must pass; shorter or longer numbers, letters, symbols and an inner space must fail.
        /// </summary>
        [Test]
        public void TestKVK()
        {
            List<string> good = new List<string>();
            good.Add("123456");
            good.Add("1234567");
            good.Add("12345678");
            good.Add("123456789");
            good.Add("1234567890");
            good.Add("12345678901");
            good.Add("123456789012");
            foreach (var g in good)
            {
                var v = new ACL.Data.Validation();
                KrankenversichertennummerKVK.IstGueltig(g, v);
                if (v.Error) Assert.Fail(g + ": " + v.FailText);
            }

            var bad = new List<string>
            {
          "1",
          "12",
          "123",
          "1234",
          "12345",
          "1234567890123",
          "12345678901234",
          "123456789012345",
          "1234567890123456",
          "A23456",
          "1B34567",
          "12C45678",
          "123DEF789",
          "123!56",
          "123 567"
            };
            foreach (var b in bad)
            {
                var v = new ACL.Data.Validation();
                KrankenversichertennummerKVK.IstGueltig(b, v);
                if (v.Ok) Assert.Fail(b + ": " + v.FailText);
            }
        }

    }
}
