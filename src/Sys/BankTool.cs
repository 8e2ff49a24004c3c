/*
 * Static helpers that clean up, split, format and check German bank codes (8-digit BLZ, 10-digit
 * account numbers), BICs, IBANs, ISINs, WKNs and common codes. Small wrapper classes expose the
 * same helpers as properties of one stored string. Every Validate method takes an IValidation,
 * checks its input in a fixed order and reports at most one message through Fail before it
 * returns; a null validation makes the checks silent. The Blanko helpers remove spaces and pad or
 * cut a code to a fixed width, and the extractors and formatters start from that form so they can
 * take fixed slices. IBAN checks use the per-country IBANObject table, which turns each structure
 * string into a regex and computes mod-97 check digits; BIC and ISIN country parts are looked up
 * in the ISO3166 table.
 */
using System;
using System.IO;
using System.Linq;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using BRARETIA.IO.Log;
using ACL;
using ACL.Data;
using ACL.Sys;
namespace BRARETIA.Sys
{
    /// <summary>
    /// Has no instance state: every member is static or a nested type, so callers use
    /// BankTool.Method directly. The nested wrappers (BLZ, Kontonummer, ISIN) store one string and
    /// forward each property to the matching static helper on every read, so nothing derived is
    /// cached.
    /// </summary>
    public abstract class BankTool
    {
        #region Bankleitzahl

        #region Validate BLZ

        /// <summary>
        /// Checks a BLZ in this order: present, exactly 8 characters, all numeric, first digit 1 to
        /// 8. The first rule that fails is reported and the method returns. The input is not
        /// trimmed and spaces are not removed, so "370 400 44" fails the length rule; callers that
        /// want tolerant input pass the result of BLZBlanko instead.
        /// </summary>
        public static void ValidateBLZ(IValidation validation, string blzcode, object validateObject, string validatePreText, string validateTag)
        {
            if (string.IsNullOrEmpty(blzcode))
            {
                validation?.Fail(validateObject, validatePreText + "Bankleitzahl fehlt", validateTag);
                return;
            }

            if (blzcode.Length < 8)
            {
                validation?.Fail(validateObject, validatePreText + "Bankleitzahl ist zu kurz", validateTag);
                return;
            }

            if (blzcode.Length > 8)
            {
                validation?.Fail(validateObject, validatePreText + "Bankleitzahl ist zu lang", validateTag);
                return;
            }

            // char.IsNumber accepts any Unicode numeric character, not only ASCII 0 to 9, so this
            // loop is looser than a pure digit test.
            foreach (char digit in blzcode)
            {
                if (!char.IsNumber(digit))
                {
                    validation?.Fail(validateObject, validatePreText + "Bankleitzahl darf nur Ziffern enthalten", validateTag);
                    return;
                }
            }

            // Only the first character is parsed. A leading 0 or 9 is rejected, so "01234567"
            // fails here even though it passed every earlier check.
            int clearinggebiet = int.Parse(blzcode.Substring(0, 1));
            if (clearinggebiet < 1 || clearinggebiet > 8)
            {
                validation?.Fail(validateObject, validatePreText + "Die erste Ziffer der Bankleitzahl muss zwischen 1 und 8 liegen", validateTag);
                return;
            }
        }

        #endregion Validate BLZ

        #region Validate BLZ Pruefziffer

        /// <summary>
        /// Accepts a check-method code only if its lowercased form is one of the 150 entries of
        /// BLZPruefziffern, for example "09", "A3" or "e0". Inputs such as "F1", "100" or "1" are
        /// rejected, because single digits only appear zero-padded. Null or empty input is reported
        /// as missing instead.
        /// </summary>
        public static void ValidateBLZPruefziffer(IValidation validation, string pruefziffer, object validateObject, string validatePreText, string validateTag)
        {
            if (string.IsNullOrEmpty(pruefziffer))
            {
                validation?.Fail(validateObject, validatePreText + "Prüfziffer fehlt", validateTag);
                return;
            }

            // Lowercasing makes letter codes case-insensitive, because the list is built with
            // lowercase letters only.
            string pp = pruefziffer.ToLower();

            if (BLZPruefziffern.Contains(pp) == false)
            {
                validation?.Fail(validateObject, validatePreText + "Ungültiges Prüfziffernverfahren '" + pruefziffer + "' (Quelle: DEUTSCHE BUNDESBANK Z 10-8 Prüfzifferberechnungsmethoden zur Prüfung von Kontonummern auf ihre Richtigkeit; Stand: Dezember 2013)", validateTag);
            }
        }

        #endregion Validate BLZ Pruefziffer

        /// <summary>
        /// Built on first access and then cached: the first loop adds 00 to 99, and the later loops
        /// add a0 to a9, b0 to b9, c0 to c9, d0 to d9 and e0 to e9, 150 codes in all. The getter
        /// returns the cached list itself, so a caller that adds or removes items changes what
        /// ValidateBLZPruefziffer accepts from then on.
        /// </summary>
        public static List<string> BLZPruefziffern
        {
            get
            {
                if (_BLZPruefziffern == null)
                {
                    List<string> ls = new List<string>();
                    for (int i = 0; i < 100; i++)
                    {
                        // The 00 format keeps two digits, so i = 7 becomes "07" and a bare "7" is
                        // never in the list.
                        ls.Add($"{i:00}");
                    }
                    for (int i = 0; i < 10; i++)
                    {
                        ls.Add($"a{i}");
                    }
                    for (int i = 0; i < 10; i++)
                    {
                        ls.Add($"b{i}");
                    }
                    for (int i = 0; i < 10; i++)
                    {
                        ls.Add($"c{i}");
                    }
                    for (int i = 0; i < 10; i++)
                    {
                        ls.Add($"d{i}");
                    }
                    for (int i = 0; i < 10; i++)
                    {
                        ls.Add($"e{i}");
                    }

                    _BLZPruefziffern = ls;
                }
                return _BLZPruefziffern;
            }
        }
        /// <summary>
        /// Null until the first read of BLZPruefziffern; the getter treats null as "not built yet".
        /// </summary>
        private static List<string> _BLZPruefziffern;

        /// <summary>
        /// Formats a BLZ in groups of 3, 3 and 2 from its BLZBlanko form: "37040044" becomes "370
        /// 400 44", and "1234" becomes "000 012 34" because of the left padding. Returns null for
        /// null or empty input. Otherwise the blank form is always exactly 8 characters, which the
        /// fixed Substring offsets rely on.
        /// </summary>
        public static string BLZFormatiert(string bankleitzahl)
        {
            string bbeingabe = BLZBlanko(bankleitzahl);
            if (string.IsNullOrEmpty(bbeingabe)) { return null; }

            StringBuilder sb = new StringBuilder();
            sb.Append(bbeingabe.Substring(0, 3));
            sb.Append(" ");
            sb.Append(bbeingabe.Substring(3, 3));
            sb.Append(" ");
            sb.Append(bbeingabe.Substring(6, 2));
            return sb.ToString();
        }

        /// <summary>
        /// Brings a BLZ to exactly 8 characters. It removes spaces, pads on the left with zeros,
        /// and keeps the first 8 if the result is longer. Examples: "370 400 44" gives "37040044",
        /// "4711" gives "00004711", and "1234567890" gives "12345678". Only spaces are removed and
        /// nothing is checked for digits, so letters pass through. Null or empty returns null, and
        /// a string of only spaces becomes "00000000".
        /// </summary>
        public static string BLZBlanko(string bankleitzahl)
        {
            if (string.IsNullOrEmpty(bankleitzahl)) { return null; }
            string bankblanko = bankleitzahl;
            bankblanko = bankblanko.Replace(" ", "");
            bankblanko = bankblanko.PadLeft(8, '0');
            if (bankblanko.Length > 8)
            {
                bankblanko = bankblanko.Substring(0, 8);
            }
            return bankblanko;
        }

        /// <summary>
        /// Negative numbers return null. Other values go through the string overload as decimal
        /// text, so 4711 becomes "00004711".
        /// </summary>
        public static string BLZBlanko(int bankleitzahl)
        {
            if (bankleitzahl < 0) { return null; }
            return BLZBlanko(bankleitzahl.ToString());
        }

        /// <summary>
        /// Maps the first digit of the padded BLZ to a region label. A first character of 0, 9 or a
        /// non-digit falls to default and returns null. Because the padded form is used, a short
        /// input like "1234" starts with 0 and yields null.
        /// </summary>
        public static string BLZClearingGebiet(string bankleitzahl)
        {
            string blz = BLZBlanko(bankleitzahl);
            if (string.IsNullOrEmpty(blz)) { return null; }
            string oi = blz.Substring(0, 1);
            switch (oi)
            {
                //http://de.wikipedia.org/wiki/Bankleitzahl
                case "1": return "Berlin, Brandenburg, Mecklenburg-Vorpommern";
                case "2": return "Bremen, Hamburg, Niedersachsen, Schleswig-Holstein";
                case "3": return "Rheinland (Regierungsbezirke Düsseldorf, Köln)";
                case "4": return "Westfalen";
                case "5": return "Hessen, Rheinland-Pfalz, Saarland";
                case "6": return "Baden-Württemberg";
                case "7": return "Bayern";
                case "8": return "Sachsen, Sachsen-Anhalt, Thüringen";
                default: return null;
            }
        }

        /// <summary>
        /// Returns the first three characters of the padded BLZ, for example "370" for "37040044".
        /// </summary>
        public static string BLZOrtsnummer(string bankleitzahl)
        {
            string bb = BLZBlanko(bankleitzahl);
            if (string.IsNullOrEmpty(bb)) { return null; }
            string oi = bb.Substring(0, 3);
            return oi;
        }

        /// <summary>
        /// Maps the fourth character of the padded BLZ to an institution-group label. Every digit 0
        /// to 9 has a label: 1 to 3 share one, and 6 and 9 share one. Any other character returns
        /// null. For "37040044" the fourth character is "4".
        /// </summary>
        public static string BLZBankgruppe(string bankleitzahl)
        {
            string bb = BLZBlanko(bankleitzahl);
            if (string.IsNullOrEmpty(bb)) { return null; }
            string ba = bb.Substring(3, 1);
            switch (ba)
            {
                //http://de.wikipedia.org/wiki/Bankleitzahl
                case "0": return "Deutsche Bundesbank";
                case "1":
                case "2":
                case "3": return "Kreditinstitute, soweit nicht in einer der anderen Gruppen erfasst";
                case "4": return "Commerzbank";
                case "5": return "Girozentralen und Sparkassen";
                case "6":
                case "9": return "Genossenschaftliche Zentralbanken, Kreditgenossenschaften sowie ehemalige Genossenschaften";
                case "7": return "Deutsche Bank";
                case "8": return "Dresdner Bank";
                default: return null;
            }
        }

        /// <summary>
        /// Returns characters 5 to 8 of the padded BLZ, for example "0044" for "37040044".
        /// </summary>
        public static string BLZNiederlassungsNr(string bankleitzahl)
        {
            string bb = BLZBlanko(bankleitzahl);
            if (string.IsNullOrEmpty(bb)) { return null; }
            string ni = bb.Substring(4, 4);
            return ni;
        }

        /// <summary>
        /// Wraps one BLZ string and exposes the static helpers as properties, each recomputed from
        /// Value on every read.
        /// </summary>
        public class BLZ
        {
            public BLZ(string value)
            {
                Value = value;
            }

            public string Value
            {
                get { return _Value; }
                // Every assignment, including the one in the constructor, passes through
                // TextMapper.Map before it is stored.
                set { _Value = TextMapper.Map(value); }
            }
            private string _Value;

            public string BLZFormatiert
            {
                get { return BankTool.BLZFormatiert(Value); }
                // Setting the formatted form stores its BLZBlanko result, so "370 400 44" is kept
                // as "37040044", after going through the Value setter like any other assignment.
                set { Value = BankTool.BLZBlanko(value); }
            }

            private string BLZBlanko { get { return BankTool.BLZBlanko(Value); } }

            public string BLZClearingGebiet { get { return BankTool.BLZClearingGebiet(Value); } }

            public string BLZOrtsnummer { get { return BankTool.BLZOrtsnummer(Value); } }

            public string BLZBankgruppe { get { return BankTool.BLZBankgruppe(Value); } }

            public string BLZNiederlassungsNr { get { return BankTool.BLZNiederlassungsNr(Value); } }
        }

        #endregion Bankleitzahl

        #region Kontonummer

        #region Validate Kontonummer

        /// <summary>
        /// Checks an account number: present, exactly 10 characters, all numeric by char.IsNumber,
        /// reporting the first failure. No padding is applied here, so a number like "532013000"
        /// fails as too short; KontonummerBlanko gives the 10-digit form.
        /// </summary>
        public static void ValidateKontonummer(IValidation validation, string kontonr, object validateObject, string validatePreText, string validateTag)
        {
            if (string.IsNullOrEmpty(kontonr))
            {
                validation?.Fail(validateObject, validatePreText + "Kontonummer fehlt", validateTag);
                return;
            }

            if (kontonr.Length < 10)
            {
                validation?.Fail(validateObject, validatePreText + "Kontonummer ist zu kurz", validateTag);
                return;
            }

            if (kontonr.Length > 10)
            {
                validation?.Fail(validateObject, validatePreText + "Kontonummer ist zu lang", validateTag);
                return;
            }

            foreach (char digit in kontonr)
            {
                if (!char.IsNumber(digit))
                {
                    validation?.Fail(validateObject, validatePreText + "Kontonummer darf nur Ziffern enthalten", validateTag);
                    return;
                }
            }
        }

        #endregion Validate Kontonummer

        /// <summary>
        /// Formats the padded account number in five pairs: "532013000" is padded to "0532013000"
        /// and becomes "05 32 01 30 00". Returns null for null or empty input.
        /// </summary>
        public static string KontonummerFormatiert(string kontonummer)
        {
            string konto = KontonummerBlanko(kontonummer);
            if (string.IsNullOrEmpty(konto)) { return null; }
            StringBuilder sb = new StringBuilder();
            sb.Append(konto.Substring(0, 2));
            sb.Append(" ");
            sb.Append(konto.Substring(2, 2));
            sb.Append(" ");
            sb.Append(konto.Substring(4, 2));
            sb.Append(" ");
            sb.Append(konto.Substring(6, 2));
            sb.Append(" ");
            sb.Append(konto.Substring(8, 2));
            return sb.ToString();
        }

        /// <summary>
        /// Brings an account number to exactly 10 characters, in the same way as BLZBlanko: spaces
        /// are removed, zeros are added on the left, and characters beyond 10 are cut from the
        /// right end. For example "12345678901" keeps "1234567890", and "4711" becomes
        /// "0000004711".
        /// </summary>
        public static string KontonummerBlanko(string kontonummer)
        {
            if (string.IsNullOrEmpty(kontonummer)) { return null; }
            string kontoblanko = kontonummer;
            kontoblanko = kontoblanko.Replace(" ", "");
            kontoblanko = kontoblanko.PadLeft(10, '0');
            if (kontoblanko.Length > 10)
            {
                kontoblanko = kontoblanko.Substring(0, 10);
            }
            return kontoblanko;
        }

        /// <summary>
        /// Negative numbers return null. Other values go through the string overload, so 4711
        /// becomes "0000004711".
        /// </summary>
        public static string KontonummerBlanko(int kontonummer)
        {
            if (kontonummer < 0) { return null; }
            return KontonummerBlanko(kontonummer.ToString());
        }

        /// <summary>
        /// Wraps one account-number string in the same way as BLZ. Its BLZFormatiert property
        /// formats and parses account numbers in pairs, not bank codes.
        /// </summary>
        public class Kontonummer
        {
            public Kontonummer(string value)
            {
                Value = value;
            }

            public string Value
            {
                get { return _Value; }
                set { _Value = TextMapper.Map(value); }
            }
            private string _Value;

            public string BLZFormatiert
            {
                get { return BankTool.KontonummerFormatiert(Value); }
                // Stores the 10-character blank form of the assigned text, so "05 32 01 30 00" is
                // kept as "0532013000".
                set { Value = BankTool.KontonummerBlanko(value); }
            }

            private string KontonummerBlanko { get { return BankTool.KontonummerBlanko(Value); } }
        }

        #endregion Kontonummer

        #region BIC

        #region Validate BIC

        /// <summary>
        /// Checks a BIC in this order: present, length 8 or 11, first six characters letters, the
        /// remaining characters letters or digits, and characters 5 and 6 a country code from the
        /// ISO3166 table. The letter tests use char.IsLetter, which also accepts lowercase and
        /// non-Latin letters. The country lookup uppercases its input, so "ABCDDEFF" and "abcddeff"
        /// both pass it.
        /// </summary>
        public static void ValidateBIC(IValidation validation, string bic, object validateObject, string validatePreText, string validateTag)
        {
            if (string.IsNullOrEmpty(bic))
            {
                validation?.Fail(validateObject, validatePreText + "BIC fehlt", validateTag);
                return;
            }

            if (bic.Length != 8 && bic.Length != 11)
            {
                validation?.Fail(validateObject, validatePreText + "BIC hat eine ungültige Länge. Entweder 8 oder 11 Zeichen lang.", validateTag);
                return;
            }

            // Indexes 0 to 5 must be letters, and index 6 onward letters or digits. The loop stops
            // at the first bad character, so the message names the first rule broken.
            for (int i = 0; i < bic.Length; i++)
            {
                if (i < 6)
                {
                    if (!Char.IsLetter(bic, i))
                    {
                        validation?.Fail(validateObject, validatePreText + "Die ersten sechs Zeichen der BIC müssen aus Buchstaben bestehen", validateTag);
                        return;
                    }
                }
                else
                {
                    if (!Char.IsLetterOrDigit(bic, i))
                    {
                        validation?.Fail(validateObject, validatePreText + "Alle Zeichen nach dem sechsten der BIC müssen aus Buchstaben oder Zahlen bestehen", validateTag);
                        return;
                    }
                }
            }

            // Zero-based indexes 4 and 5 hold the country part. The ISO3166 table also contains
            // entries such as EU, UK and EA, so those pass this check too.
            string ls = bic.Substring(4, 2);
            if (!IsISO3166Alpha2(ls))
            {
                validation?.Fail(validateObject, validatePreText + "BIC Stelle 5-6 '" + ls + "' hat einen ungültigen ISO3166-Ländercode", validateTag);
                return;
            }
        }

        #endregion Validate BIC

        /// <summary>
        /// Cleans up a BIC: spaces are removed, the result is padded on the right with '0' to at
        /// least 8 characters and cut to at most 11. So "ABCDDEF" becomes "ABCDDEF0", while inputs
        /// of 8 to 11 characters keep their length. Null or empty returns null. The minimum of 8
        /// lets the extractors below take fixed slices without bounds checks.
        /// </summary>
        public static string BICBlanko(string bic)
        {
            if (string.IsNullOrEmpty(bic)) { return null; }
            string bicblanko = bic;
            bicblanko = bicblanko.Replace(" ", "");
            bicblanko = bicblanko.PadRight(8, '0');
            if (bicblanko.Length > 11)
            {
                bicblanko = bicblanko.Substring(0, 11);
            }
            return bicblanko;
        }

        /// <summary>
        /// First four characters of the blank form.
        /// </summary>
        public static string BICBankcode(string bic)
        {
            string bicblanko = BICBlanko(bic);
            if (string.IsNullOrEmpty(bicblanko)) { return null; }
            string banki = bicblanko.Substring(0, 4);
            return banki;
        }

        /// <summary>
        /// Characters 5 and 6 of the blank form, returned without any check against ISO3166.
        /// </summary>
        public static string BICLandcode(string bic)
        {
            string bicblanko = BICBlanko(bic);
            if (string.IsNullOrEmpty(bicblanko)) { return null; }
            string ctry = bicblanko.Substring(4, 2);
            return ctry;
        }

        /// <summary>
        /// Characters 7 and 8 of the blank form; for a 7-character input the second one is the
        /// padding '0'.
        /// </summary>
        public static string BICOrtscode(string bic)
        {
            string bicblanko = BICBlanko(bic);
            if (string.IsNullOrEmpty(bicblanko)) { return null; }
            string ortscode = bicblanko.Substring(6, 2);
            return ortscode;
        }

        /// <summary>
        /// Characters 9 to 11 of the blank form, or "XXX" when the blank form is shorter than 11.
        /// That covers 9- and 10-character inputs as well as 8-character ones.
        /// </summary>
        public static string BICBranchcode(string bic)
        {
            string bicblanko = BICBlanko(bic);
            if (string.IsNullOrEmpty(bicblanko)) { return null; }
            // Below 11 characters there is no full three-character slice to take, so the fixed
            // "XXX" is returned instead.
            if (bicblanko.Length < 11) { return "XXX"; }
            string brch = bicblanko.Substring(8, 3);
            return brch;
        }

        #endregion BIC

        //Ref: IBAN Guideline Ver 46
        #region IBAN

        #region Validate IBAN

        public static void ValidateIBAN(IValidation validation, string iban, object validateObject, string validatePreText, string validateTag)
        {
            // Checks an IBAN in stages: present, at least 4 characters, known country (the first
            // two characters uppercased and looked up in IBANObject.Dictionary), exact country
            // length, structure regex, and finally check digits. Spaces are not removed, so the
            // printed form "DE89 3704 ..." fails at the length stage; IBANBlanko gives the compact
            // form. Each stage returns after its message, so a wrong length is reported as a
            // length error and not as a format error.
            if (string.IsNullOrEmpty(iban))
            {
                validation?.Fail(validateObject, validatePreText + "IBAN fehlt", validateTag);
                return;
            }

            // Guards the Substring(0, 2) below: a 2- or 3-character input ends here.
            if (iban.Length < 4)
            {
                validation?.Fail(validateObject, validatePreText + "IBAN ist zu kurz", validateTag);
                return;
            }

            // Only the country part is uppercased, and only for this lookup; the rest of the
            // method uses the IBAN exactly as given.
            string lc = iban.Substring(0, 2).ToUpperInvariant();
            // Dictionary is a public, writable field, so it is tested for null before the lookup.
            if (IBANObject.Dictionary == null || !IBANObject.Dictionary.ContainsKey(lc))
            {
                validation?.Fail(validateObject, validatePreText + "IBAN mit unbekanntem Ländecode '" + lc + "'", validateTag);
                return;
            }

            IBANObject ibanObject = IBANObject.Dictionary[lc];

            // Too short and too long get separate messages. IBANIsMatch also tests the length, but
            // because these checks run first, a failure there can only come from wrong characters
            // or layout.
            if (iban.Length < ibanObject.IBANLength)
            {
                validation?.Fail(validateObject, validatePreText + "IBAN ist zu kurz", validateTag);
                return;
            }

            if (iban.Length > ibanObject.IBANLength)
            {
                validation?.Fail(validateObject, validatePreText + "IBAN ist zu lang", validateTag);
                return;
            }

            // The derived pattern spells the country letters in uppercase and matching is
            // case-sensitive, so a lowercase prefix that passed the lookup above fails here. The
            // message shows the expected length and the registry structure string.
            if (!ibanObject.IBANIsMatch(iban))
            {
                validation?.Fail(validateObject, $"{validatePreText}Format der IBAN stimmt nicht.{Environment.NewLine}Länge: {ibanObject.IBANLength}. Format: {ibanObject.IBANStructure}.", validateTag);
                return;
            }

            // By this point the layout is known to be right, so the expected check digits can be
            // recomputed from the BBAN (everything after the first four characters) for the
            // message. For example, DE00370400440532013000 reports "Aktuell: 00. Erwartet: 89."
            if (!ibanObject.IBANIsValid(iban))
            {
                string pzAktuell = iban.Substring(2, 2);
                string bban = iban.Substring(4);
                string pzErwartet = ibanObject.CheckSumString(bban);

                validation?.Fail(validateObject, $"{validatePreText}Prüfziffer der IBAN stimmt nicht.{Environment.NewLine}Aktuell: {pzAktuell}. Erwartet: {pzErwartet}.", validateTag);
                return;
            }

        }

        #endregion Validate IBAN

        /// <summary>
        /// Builds a German IBAN from BLZ and account number. Each is padded on the left to 8 and 10
        /// characters, with empty input becoming all zeros; they are joined into the 18-character
        /// BBAN and prefixed with DE and the check digits. For example, "37040044" and "532013000"
        /// give BBAN 370400440532013000 and the result "DE89370400440532013000".
        /// </summary>
        public static string IBANBerechnetDE(string blz, string kontonr)
        {
            if (string.IsNullOrEmpty(blz)) { blz = "00000000"; }
            blz = BLZBlanko(blz);
            if (string.IsNullOrEmpty(kontonr)) { kontonr = "0000000000"; }
            kontonr = KontonummerBlanko(kontonr);

            string bban = blz + kontonr;
            // CheckSumString returns null when the BBAN doesn't match the DE pattern, for example
            // when an input contains letters. The string concatenation below then gives DE
            // followed directly by the BBAN.
            string pruefziffer = IBANObject.DE.CheckSumString(bban);

            return "DE" + pruefziffer + bban;
        }

        /// <summary>
        /// Splits the compact IBAN into blocks of four separated by single spaces. 22 characters
        /// give 5 full blocks and a rest of 2, so "DE89370400440532013000" becomes "DE89 3704 0044
        /// 0532 0130 00". Trim removes the trailing space. Null or empty input returns null.
        /// </summary>
        public static string IBANFormatiert(string iban)
        {
            string iblanko = IBANBlanko(iban);
            if (string.IsNullOrEmpty(iban)) { return null; }
            StringBuilder sb = new StringBuilder();
            // Integer division counts the full blocks; the remainder of 0 to 3 characters is then
            // appended from the end of the string.
            int block = iblanko.Length / 4;
            for (int i = 0; i < block; i++)
            {
                sb.Append(iblanko.Substring(4 * i, 4));
                sb.Append(" ");
            }
            int rest = iblanko.Length % 4;
            if (rest > 0)
            {
                sb.Append(iblanko.Substring(iblanko.Length - rest));
                sb.Append(" ");
            }
            return sb.ToString().Trim();
        }

        /// <summary>
        /// Cleans up an IBAN: spaces are removed, the result is padded on the right with '0' to at
        /// least 5 characters and cut to at most 34. The minimum of 5 keeps Substring(4) in
        /// IBANBBAN valid and leaves at least one BBAN character, so "DE" becomes "DE000". Case is
        /// not changed and nothing is validated.
        /// </summary>
        public static string IBANBlanko(string iban)
        {
            if (string.IsNullOrEmpty(iban)) { return null; }

            string ibanblanko = iban;
            ibanblanko = ibanblanko.Replace(" ", "");
            ibanblanko = ibanblanko.PadRight(5, '0');
            if (ibanblanko.Length > 34)
            {
                ibanblanko = ibanblanko.Substring(0, 34);
            }
            return ibanblanko;
        }

        /// <summary>
        /// First two characters of the blank form, not uppercased.
        /// </summary>
        public static string IBANLandcode(string iban)
        {
            string ibanblanko = IBANBlanko(iban);
            if (string.IsNullOrEmpty(ibanblanko)) { return null; }
            string landcode = ibanblanko.Substring(0, 2);
            return landcode;
        }

        /// <summary>
        /// Characters 3 and 4 of the blank form; for very short inputs these can be padding zeros.
        /// </summary>
        public static string IBANPruefziffer(string iban)
        {
            string ibanblanko = IBANBlanko(iban);
            if (string.IsNullOrEmpty(ibanblanko)) { return null; }
            string pruefziffer = ibanblanko.Substring(2, 2);
            return pruefziffer;
        }

        /// <summary>
        /// Everything after the first four characters of the blank form, which is always at least
        /// one character.
        /// </summary>
        public static string IBANBBAN(string iban)
        {
            string ibanblanko = IBANBlanko(iban);
            if (string.IsNullOrEmpty(ibanblanko)) { return null; }
            string bban = ibanblanko.Substring(4);
            return bban;
        }

        /// <summary>
        /// Checks whether string composed of two upper case letters are ISO 3166-1 Alpha-2 country code or not.
        /// https://ru.wikipedia.org/wiki/Alpha-2
        /// </summary>
        public static bool IsISO3166Alpha2(string str)
        {
            if (string.IsNullOrEmpty(str)) { return false; }

            // Compares the uppercased input with the Alpha2 value of every ISO3166 entry in a
            // linear scan; entries whose Alpha2 is null never match. Reading ISO3166.List triggers
            // the creation of all ISO3166 static entries if that hasn't happened yet.
            return ISO3166.List.Where(item => item.Alpha2 == str.ToUpperInvariant()).FirstOrDefault() != null;
        }

        #region IBANObject
        /// <summary>
        /// IBAN Ländercode & Länge.
        /// </summary>
        public class IBANObject
        {
            #region List

            /// <summary>
            /// Maps a country code to its IBANObject and is filled by the IBANObject constructor.
            /// It must exist before the first constructor call, which is why the static constructor
            /// creates it before building any country. It is public and writable; ValidateIBAN
            /// tests it for null before use.
            /// </summary>
            public static Dictionary<string, IBANObject> Dictionary;

            /// <summary>
            /// Albania 
            /// </summary>
            public static IBANObject AL;
            /// <summary>
            /// Andorra 
            /// </summary>
            public static IBANObject AD;
            /// <summary>
            /// Austria 
            /// </summary>
            public static IBANObject AT;
            /// <summary>
            /// Republic of Azerbaijan 
            /// </summary>
            public static IBANObject AZ;
            /// <summary>
            /// Bahrain (Kingdom of) 
            /// </summary>
            public static IBANObject BH;
            /// <summary>
            /// Belgium 
            /// </summary>
            public static IBANObject BE;
            /// <summary>
            /// Bosnia and Herzegovina 
            /// </summary>
            public static IBANObject BA;
            /// <summary>
            /// Brazil 
            /// </summary>
            public static IBANObject BR;
            /// <summary>
            /// Bulgaria 
            /// </summary>
            public static IBANObject BG;
            /// <summary>
            /// Costa Rica 
            /// </summary>
            public static IBANObject CR;
            /// <summary>
            /// Croatia 
            /// </summary>
            public static IBANObject HR;
            /// <summary>
            /// Cyprus 
            /// </summary>
            public static IBANObject CY;
            /// <summary>
            /// Czech Republic 
            /// </summary>
            public static IBANObject CZ;
            /// <summary>
            /// Denmark 
            /// </summary>
            public static IBANObject DK;
            /// <summary>
            /// Faroe Islands 
            /// </summary>
            public static IBANObject FO;
            /// <summary>
            /// Greenland 
            /// </summary>
            public static IBANObject GL;
            /// <summary>
            /// Dominican Republic 
            /// </summary>
            public static IBANObject DO;
            /// <summary>
            /// Estonia 
            /// </summary>
            public static IBANObject EE;
            /// <summary>
            /// Finland 
            /// </summary>
            public static IBANObject FI;
            /// <summary>
            /// France 
            /// </summary>
            public static IBANObject FR;
            /// <summary>
            /// French Guyana 
            /// </summary>
            public static IBANObject GF;
            /// <summary>
            /// Guadeloupe 
            /// </summary>
            public static IBANObject GP;
            /// <summary>
            /// Martinique 
            /// </summary>
            public static IBANObject MQ;
            /// <summary>
            /// Reunion 
            /// </summary>
            public static IBANObject RE;
            /// <summary>
            /// French Polynesia 
            /// </summary>
            public static IBANObject PF;
            /// <summary>
            /// French Southern Territories 
            /// </summary>
            public static IBANObject TF;
            /// <summary>
            /// Mayotte 
            /// </summary>
            public static IBANObject YT;
            /// <summary>
            /// New Caledonia 
            /// </summary>
            public static IBANObject NC;
            /// <summary>
            /// Saint Barthelemy 
            /// </summary>
            public static IBANObject BL;
            /// <summary>
            /// Saint Martin (French part) 
            /// </summary>
            public static IBANObject MF;
            /// <summary>
            /// Saint Pierre et Miquelon 
            /// </summary>
            public static IBANObject PM;
            /// <summary>
            /// Wallis and Futuna Islands 
            /// </summary>
            public static IBANObject WF;
            /// <summary>
            /// Georgia 
            /// </summary>
            public static IBANObject GE;
            /// <summary>
            /// Germany 
            /// </summary>
            public static IBANObject DE;
            /// <summary>
            /// Gibraltar 
            /// </summary>
            public static IBANObject GI;
            /// <summary>
            /// Greece 
            /// </summary>
            public static IBANObject GR;
            /// <summary>
            /// Guatemala 
            /// </summary>
            public static IBANObject GT;
            /// <summary>
            /// Hungary 
            /// </summary>
            public static IBANObject HU;
            /// <summary>
            /// Iceland 
            /// </summary>
            public static IBANObject IS;
            /// <summary>
            /// Ireland 
            /// </summary>
            public static IBANObject IE;
            /// <summary>
            /// Israel 
            /// </summary>
            public static IBANObject IL;
            /// <summary>
            /// Italy 
            /// </summary>
            public static IBANObject IT;
            /// <summary>
            /// Kazakhstan 
            /// </summary>
            public static IBANObject KZ;
            /// <summary>
            /// Kuwait 
            /// </summary>
            public static IBANObject KW;
            /// <summary>
            /// Latvia 
            /// </summary>
            public static IBANObject LV;
            /// <summary>
            /// Lebanon 
            /// </summary>
            public static IBANObject LB;
            /// <summary>
            /// Liechtenstein (Principality of) 
            /// </summary>
            public static IBANObject LI;
            /// <summary>
            /// Lithuania 
            /// </summary>
            public static IBANObject LT;
            /// <summary>
            /// Luxembourg 
            /// </summary>
            public static IBANObject LU;
            /// <summary>
            /// Macedonia, Former Yugoslav Republic of 
            /// </summary>
            public static IBANObject MK;
            /// <summary>
            /// Malta 
            /// </summary>
            public static IBANObject MT;
            /// <summary>
            /// Mauritania 
            /// </summary>
            public static IBANObject MR;
            /// <summary>
            /// Mauritius 
            /// </summary>
            public static IBANObject MU;
            /// <summary>
            /// Moldova, Republic of
            /// </summary>
            public static IBANObject MD;
            /// <summary>
            /// Monaco 
            /// </summary>
            public static IBANObject MC;
            /// <summary>
            /// Montenegro 
            /// </summary>
            public static IBANObject ME;
            /// <summary>
            /// The Netherlands 
            /// </summary>
            public static IBANObject NL;
            /// <summary>
            /// Norway 
            /// </summary>
            public static IBANObject NO;
            /// <summary>
            /// Pakistan 
            /// </summary>
            public static IBANObject PK;
            /// <summary>
            /// Palestinian territory, occupied 
            /// </summary>
            public static IBANObject PS;
            /// <summary>
            /// Poland 
            /// </summary>
            public static IBANObject PL;
            /// <summary>
            /// Portugal 
            /// </summary>
            public static IBANObject PT;
            /// <summary>
            /// Romania 
            /// </summary>
            public static IBANObject RO;
            /// <summary>
            /// Qatar 
            /// </summary>
            public static IBANObject QA;
            /// <summary>
            /// San Marino 
            /// </summary>
            public static IBANObject SM;
            /// <summary>
            /// Saudi Arabia 
            /// </summary>
            public static IBANObject SA;
            /// <summary>
            /// Serbia 
            /// </summary>
            public static IBANObject RS;
            /// <summary>
            /// Slovak Republic 
            /// </summary>
            public static IBANObject SK;
            /// <summary>
            /// Slovenia 
            /// </summary>
            public static IBANObject SI;
            /// <summary>
            /// Spain 
            /// </summary>
            public static IBANObject ES;
            /// <summary>
            /// Sweden 
            /// </summary>
            public static IBANObject SE;
            /// <summary>
            /// Switzerland 
            /// </summary>
            public static IBANObject CH;
            /// <summary>
            /// Tunisia 
            /// </summary>
            public static IBANObject TN;
            /// <summary>
            /// Turkey 
            /// </summary>
            public static IBANObject TR;
            /// <summary>
            /// United Arab Emirates 
            /// </summary>
            public static IBANObject AE;
            /// <summary>
            /// United Kingdom 
            /// </summary>
            public static IBANObject GB;
            /// <summary>
            /// Virgin Islands, British 
            /// </summary>
            public static IBANObject VG;

            //===

            /// <summary>
            /// Release version of the IBAN registry document
            /// </summary>
            public const int Version = 46;

            /// <summary>
            /// Liste aller IBAN-Länder
            /// </summary>
            public static List<IBANObject> List { get { return Dictionary?.Values?.ToList() ?? null; } }

            #endregion List

            /// <summary>
            /// CountryCode is the key under which the object is registered and is what ToString
            /// returns; the two names are plain text.
            /// </summary>
            public string CountryCode { get; }
            public string CountryName { get; }
            public string GermanName { get; }

            /// <summary>
            /// BBAN data as passed to the constructor: the registry structure string (for example
            /// "8!n10!n"), the fixed length, an example, and the regex derived from the structure.
            /// </summary>
            public string BBANStructure { get; }
            public int BBANLength { get; }
            public string BBANExample { get; }
            /// <summary>
            /// Derived by ParseStructure. It is null if the structure string doesn't parse, and
            /// then BBANIsMatch, and therefore CheckSum, reject every input.
            /// </summary>
            public string BBANRegexPattern { get; }

            /// <summary>
            /// The same data for the full IBAN. The IBAN structure starts with the country letters,
            /// so the derived regex requires them literally: "DE2!n8!n10!n" means DE, then 2
            /// digits, 8 digits and 10 digits.
            /// </summary>
            public string IBANStructure { get; }
            public int IBANLength { get; }
            public string IBANExample { get; }
            public string IBANRegexPattern { get; }

            /// <summary>
            /// Taken from the constructor argument; CheckDataSet compares it with the SEPA column
            /// of a registry export.
            /// </summary>
            public bool IsSEPACountry { get; }

            /// <summary>
            /// Creates the dictionary first and then the country objects; each constructor
            /// registers itself under its code. Because the constructor skips codes that are
            /// already present, the first object created for a code is the one kept. As a static
            /// constructor, this runs once, before the first use of any static member of
            /// IBANObject.
            /// </summary>
            static IBANObject()
            {
                Dictionary = new Dictionary<string, IBANObject>();
                // Arguments in order: code, English name, German name, BBAN structure, BBAN
                // length, BBAN example, IBAN structure, IBAN length, IBAN example, SEPA flag. For
                // DE the IBAN length of 22 is the BBAN length of 18 plus two letters and two check
                // digits.
                AL = new IBANObject("AL", "Albania",                                                       "Albanien", "8!n16!c", 24, "212110090000000235698741", "AL2!n8!n16!c", 28, "AL47212110090000000235698741", false);
                AD = new IBANObject("AD", "Andorra",                                                       "Andorra", "4!n4!n12!c", 20, "00012030200359100100", "AD2!n4!n4!n12!c", 24, "AD1200012030200359100100", false);
                AT = new IBANObject("AT", "Austria",                                                       "Österreich", "5!n11!n", 16, "1904300234573201", "AT2!n5!n11!n", 20, "AT611904300234573201", true);
                AZ = new IBANObject("AZ", "Republic of Azerbaijan",                                        "Aserbaidschan", "4!a20!c", 24, "NABZ00000000137010001944", "AZ2!n4!a20!c", 28, "AZ21NABZ00000000137010001944", false);
                BH = new IBANObject("BH", "Bahrain (Kingdom of)",                                          "Bahrain", "4!a14!c", 18, "BMAG00001299123456", "BH2!n4!a14!c", 22, "BH67BMAG00001299123456", false);
                BE = new IBANObject("BE", "Belgium",                                                       "Belgien", "3!n7!n2!n", 12, "539007547034", "BE2!n3!n7!n2!n", 16, "BE68539007547034", true);
                BA = new IBANObject("BA", "Bosnia and Herzegovina",                                        "Bosnien und Herzegowina", "3!n3!n8!n2!n", 16, "1990440001200279", "BA2!n3!n3!n8!n2!n", 20, "BA391290079401028494", false);
                BR = new IBANObject("BR", "Brazil",                                                        "Brasilien", "8!n5!n10!n1!a1!c", 25, "00360305000010009795493P1", "BR2!n8!n5!n10!n1!a1!c", 29, "BR9700360305000010009795493P1", false);
                BG = new IBANObject("BG", "Bulgaria",                                                      "Bulgarien", "4!a4!n2!n8!c", 18, "BNBG96611020345678", "BG2!n4!a4!n2!n8!c", 22, "BG80BNBG96611020345678", true);
                CR = new IBANObject("CR", "Costa Rica",                                                     "Costa Rica", "3!n14!n", 17, "15202001026284066", "CR2!n3!n14!n", 21, "CR0515202001026284066", false);
                HR = new IBANObject("HR", "Croatia",                                                        "Kroatien", "7!n10!n", 17, "10010051863000160", "HR2!n7!n10!n", 21, "HR1210010051863000160", false);
                CY = new IBANObject("CY", "Cyprus",                                                         "Zypern", "3!n5!n16!c", 24, "002001280000001200527600", "CY2!n3!n5!n16!c", 28, "CY17002001280000001200527600", true);
                CZ = new IBANObject("CZ", "Czech Republic",                                                 "Tschechische Republik", "4!n6!n10!n", 20, "08000000192000145399", "CZ2!n4!n6!n10!n", 24, "CZ6508000000192000145399", true);
                DK = new IBANObject("DK", "Denmark",                                                        "Dänemark", "4!n9!n1!n", 14, "00400440116243", "DK2!n4!n9!n1!n", 18, "DK5000400440116243", true);
                FO = new IBANObject("FO", "Faroe Islands",                                                  "Färöer", "4!n9!n1!n", 14, "00400440116243", "FO2!n4!n9!n1!n", 18, "FO2000400440116243", true);
                GL = new IBANObject("GL", "Greenland",                                                      "Grönland", "4!n9!n1!n", 14, "00400440116243", "GL2!n4!n9!n1!n", 18, "GL2000400440116243", true);
                DO = new IBANObject("DO", "Dominican Republic",                                             "Dominikanischen Republik", "4!c20!n", 24, "BAGR00000001212453611324", "DO2!n4!c20!n", 28, "DO28BAGR00000001212453611324", false);
                EE = new IBANObject("EE", "Estonia",                                                        "Estland", "2!n2!n11!n1!n", 16, "2200221020145685", "EE2!n2!n2!n11!n1!n", 20, "EE382200221020145685", true);
                FI = new IBANObject("FI", "Finland",                                                        "Finnland", "6!n7!n1!n", 14, "12345600000785", "FI2!n6!n7!n1!n", 18, "FI2112345600000785", true);
                FR = new IBANObject("FR", "France",                                                         "Frankreich", "5!n5!n11!c2!n", 23, "20041010050500013M02606", "FR2!n5!n5!n11!c2!n", 27, "FR1420041010050500013M02606", true);
                GF = new IBANObject("GF", "French Guyana",                                                  "Französisch-Guayana", "5!n5!n11!c2!n", 23, "20041010050500013M02606", "GF2!n5!n5!n11!c2!n", 27, "GF4120041010050500013M02606", true);
                GP = new IBANObject("GP", "Guadeloupe",                                                     "Guadeloupe", "5!n5!n11!c2!n", 23, "20041010050500013M02606", "GP2!n5!n5!n11!c2!n", 27, "GP1120041010050500013M02606", true);
                MQ = new IBANObject("MQ", "Martinique",                                                     "Martinique", "5!n5!n11!c2!n", 23, "20041010050500013M02606", "MQ2!n5!n5!n11!c2!n", 27, "MQ5120041010050500013M02606", true);
                RE = new IBANObject("RE", "Reunion",                                                        "Réunion", "5!n5!n11!c2!n", 23, "20041010050500013M02606", "RE2!n5!n5!n11!c2!n", 27, "RE4220041010050500013M02606", true);
                PF = new IBANObject("PF", "French Polynesia",                                               "Französisch-Polynesien", "5!n5!n11!c2!n", 23, "20041010050500013M02606", "PF2!n5!n5!n11!c2!n", 27, "PF5720041010050500013M02606", true);
                TF = new IBANObject("TF", "French Southern Territories",                                    "Französische Süd- und Antarktisgebiete", "5!n5!n11!c2!n", 23, "20041010050500013M02606", "TF2!n5!n5!n11!c2!n", 27, "TF2120041010050500013M02606", true);
                YT = new IBANObject("YT", "Mayotte",                                                        "Mayotte", "5!n5!n11!c2!n", 23, "20041010050500013M02606", "YT2!n5!n5!n11!c2!n", 27, "YT3120041010050500013M02606", true);
                NC = new IBANObject("NC", "New Caledonia",                                                  "Neukaledonien", "5!n5!n11!c2!n", 23, "20041010050500013M02606", "NC2!n5!n5!n11!c2!n", 27, "NC8420041010050500013M02606", true);
                BL = new IBANObject("BL", "Saint Barthelemy",                                               "Saint-Barthélemy", "5!n5!n11!c2!n", 23, "20041010050500013M02606", "BL2!n5!n5!n11!c2!n", 27, "BL6820041010050500013M02606", true);
                MF = new IBANObject("MF", "Saint Martin (French part)",                                     "Saint-Martin", "5!n5!n11!c2!n", 23, "20041010050500013M02606", "MF2!n5!n5!n11!c2!n", 27, "MF8420041010050500013M02606", true);
                PM = new IBANObject("PM", "Saint Pierre et Miquelon",                                       "St. Pierre und Miquelon", "5!n5!n11!c2!n", 23, "20041010050500013M02606", "PM2!n5!n5!n11!c2!n", 27, "PM3620041010050500013M02606", true);
                WF = new IBANObject("WF", "Wallis and Futuna Islands",                                      "Wallis und Futuna", "5!n5!n11!c2!n", 23, "20041010050500013M02606", "WF2!n5!n5!n11!c2!n", 27, "WF9120041010050500013M02606", true);
                GE = new IBANObject("GE", "Georgia",                                                        "Georgien", "2!a16!n", 18, "NB0000000101904917", "GE2!n2!a16!n", 22, "GE29NB0000000101904917", false);
                DE = new IBANObject("DE", "Germany",                                                        "Deutschland", "8!n10!n", 18, "370400440532013000", "DE2!n8!n10!n", 22, "DE89370400440532013000", true);
                GI = new IBANObject("GI", "Gibraltar",                                                      "Gibraltar", "4!a15!c", 19, "NWBK000000007099453", "GI2!n4!a15!c", 23, "GI75NWBK000000007099453", true);
                GR = new IBANObject("GR", "Greece",                                                         "Griechenland", "3!n4!n16!c", 23, "01101250000000012300695", "GR2!n3!n4!n16!c", 27, "GR1601101250000000012300695", true);
                GT = new IBANObject("GT", "Guatemala",                                                      "Guatemala", "4!c20!c", 24, "TRAJ01020000001210029690", "GT2!n4!c20!c", 28, "GT82TRAJ01020000001210029690", false);
                HU = new IBANObject("HU", "Hungary",                                                        "Ungarn", "3!n4!n1!n15!n1!n", 24, "117730161111101800000000", "HU2!n3!n4!n1!n15!n1!n", 28, "HU42117730161111101800000000", true);
                IS = new IBANObject("IS", "Iceland",                                                        "Island", "4!n2!n6!n10!n", 22, "0159260076545510730339", "IS2!n4!n2!n6!n10!n", 26, "IS140159260076545510730339", true);
                IE = new IBANObject("IE", "Ireland",                                                        "Irland", "4!a6!n8!n", 18, "AIBK93115212345678", "IE2!n4!a6!n8!n", 22, "IE29AIBK93115212345678", true);
                IL = new IBANObject("IL", "Israel",                                                         "Israel", "3!n3!n13!n", 19, "0100800000099999999", "IL2!n3!n3!n13!n", 23, "IL620108000000099999999", false);
                IT = new IBANObject("IT", "Italy",                                                          "Italien", "1!a5!n5!n12!c", 23, "X0542811101000000123456", "IT2!n1!a5!n5!n12!c", 27, "IT60X0542811101000000123456", true);
                KZ = new IBANObject("KZ", "Kazakhstan",                                                     "Kasachstan", "3!n13!c", 16, "125KZT5004100100", "KZ2!n3!n13!c", 20, "KZ86125KZT5004100100", false);
                KW = new IBANObject("KW", "Kuwait",                                                         "Kuwait", "4!a22!c", 26, "CBKU0000000000001234560101", "KW2!n4!a22!c", 30, "KW81CBKU0000000000001234560101", false);
                LV = new IBANObject("LV", "Latvia",                                                         "Lettland", "4!a13!c", 17, "BANK0000435195001", "LV2!n4!a13!c", 21, "LV80BANK0000435195001", true);
                LB = new IBANObject("LB", "Lebanon",                                                        "Libanon", "4!n20!c", 24, "099900000001001901229114", "LB2!n4!n20!c", 28, "LB62099900000001001901229114", false);
                LI = new IBANObject("LI", "Liechtenstein (Principality of)",                                "Liechtenstein", "5!n12!c", 17, "088100002324013AA", "LI2!n5!n12!c", 21, "LI21088100002324013AA", true);
                LT = new IBANObject("LT", "Lithuania",                                                      "Litauen", "5!n11!n", 16, "1000011101001000", "LT2!n5!n11!n", 20, "LT121000011101001000", true);
                LU = new IBANObject("LU", "Luxembourg",                                                     "Luxemburg", "3!n13!c", 16, "0019400644750000", "LU2!n3!n13!c", 20, "LU280019400644750000", true);
                MK = new IBANObject("MK", "Macedonia, Former Yugoslav Republic of",                         "Ehemalige jugoslawische Republik Mazedonien", "3!n10!c2!n", 15, "250120000058984", "MK2!n3!n10!c2!n", 19, "MK07250120000058984", false);
                MT = new IBANObject("MT", "Malta",                                                          "Malta", "4!a5!n18!c", 27, "MALT011000012345MTLCAST001S", "MT2!n4!a5!n18!c", 31, "MT84MALT011000012345MTLCAST001S", true);
                MR = new IBANObject("MR", "Mauritania",                                                     "Mauretanien", "5!n5!n11!n2!n", 23, "00020001010000123456753", "MR2!n5!n5!n11!n2!n", 27, "MR1300020001010000123456753", false);
                MU = new IBANObject("MU", "Mauritius",                                                      "Mauritius", "4!a2!n2!n12!n3!n3!a", 26, "BOMM0101101030300200000MUR", "MU2!n4!a2!n2!n12!n3!n3!a", 30, "MU17BOMM0101101030300200000MUR", false);
                MD = new IBANObject("MD", "Republic of Moldova",                                            "Moldawien", "2!c!18!c", 20, "AG000225100013104168", "MD2!n20!c", 24, "MD24AG000225100013104168", false);
                MC = new IBANObject("MC", "Monaco",                                                         "Fürstentum Monaco", "5!n5!n11!c2!n", 23, "11222000010123456789030", "MC2!n5!n5!n11!c2!n", 27, "MC5811222000010123456789030", true);
                ME = new IBANObject("ME", "Montenegro",                                                     "Montenegro", "3!n13!n2!n", 18, "505000012345678951", "ME2!n3!n13!n2!n", 22, "ME25505000012345678951", false);
                NL = new IBANObject("NL", "The Netherlands",                                                "Niederlande", "4!a10!n", 14, "ABNA0417164300", "NL2!n4!a10!n", 18, "NL91ABNA0417164300", true);
                NO = new IBANObject("NO", "Norway",                                                         "Norwegen", "4!n6!n1!n", 11, "86011117947", "NO2!n4!n6!n1!n", 15, "NO9386011117947", true);
                PK = new IBANObject("PK", "Pakistan",                                                       "Islamische Republik Pakistan", "4!a16!c", 20, "SCBL0000001123456702", "PK2!n4!a16!c", 24, "PK36SCBL0000001123456702", false);
                PS = new IBANObject("PS", "Palestine, State of",                                            "Palästina", "4!a21!c", 25, "PALS000000000400123456702", "PS2!n4!a21!c", 29, "PS92PALS000000000400123456702", false);
                PL = new IBANObject("PL", "Poland",                                                         "Polen", "8!n16!n", 24, "109010140000071219812874", "PL2!n8!n16!n", 28, "PL61109010140000071219812874", true);
                PT = new IBANObject("PT", "Portugal",                                                       "Portugal", "4!n4!n11!n2!n", 21, "000201231234567890154", "PT2!n4!n4!n11!n2!n", 25, "PT50000201231234567890154", true);
                RO = new IBANObject("RO", "Romania",                                                        "Rumänien", "4!a16!c", 20, "AAAA1B31007593840000", "RO2!n4!a16!c", 24, "RO49AAAA1B31007593840000", true);
                QA = new IBANObject("QA", "Qatar",                                                          "Katar", "4!a21!c", 25, "DOHB00001234567890ABCDEFG", "QA2!n4!a21!c", 29, "QA58DOHB00001234567890ABCDEFG", false);
                SM = new IBANObject("SM", "San Marino",                                                     "San Marino", "1!a5!n5!n12!c", 23, "U0322509800000000270100", "SM2!n1!a5!n5!n12!c", 27, "SM86U0322509800000000270100", false);
                SA = new IBANObject("SA", "Saudi Arabia",                                                   "Saudi-Arabien", "2!n18!c", 20, "80000000608010167519", "SA2!n2!n18!c", 24, "SA0380000000608010167519", false);
                RS = new IBANObject("RS", "Serbia",                                                         "Serbien", "3!n13!n2!n", 18, "260005601001611379", "RS2!n3!n13!n2!n", 22, "RS35260005601001611379", false);
                SK = new IBANObject("SK", "Slovak Republic",                                                "Slowakische Republik", "4!n6!n10!n", 20, "12000000198742637541", "SK2!n4!n6!n10!n", 24, "SK3112000000198742637541", true);
                SI = new IBANObject("SI", "Slovenia",                                                       "Slowenien", "5!n8!n2!n", 15, "191000000123438", "SI2!n5!n8!n2!n", 19, "SI56191000000123438", true);
                ES = new IBANObject("ES", "Spain",                                                          "Spanien", "4!n4!n1!n1!n10!n", 20, "21000418450200051332", "ES2!n4!n4!n1!n1!n10!n", 24, "ES9121000418450200051332", true);
                SE = new IBANObject("SE", "Sweden",                                                         "Schweden", "3!n16!n1!n", 20, "50000000058398257466", "SE2!n3!n16!n1!n", 24, "SE4550000000058398257466", true);
                CH = new IBANObject("CH", "Switzerland",                                                    "Schweiz", "5!n12!c", 17, "00762011623852957", "CH2!n5!n12!c", 21, "CH9300762011623852957", true);
                TN = new IBANObject("TN", "Tunisia",                                                        "Tunesien", "2!n3!n13!n2!n", 20, "10006035183598478831", "TN592!n3!n13!n2!n", 24, "TN5910006035183598478831", false);
                TR = new IBANObject("TR", "Turkey",                                                         "Türkei", "5!n1!c16!c", 22, "0006100519786457841326", "TR2!n5!n1!c16!c", 26, "TR330006100519786457841326", false);
                AE = new IBANObject("AE", "United Arab Emirates",                                           "Vereinigte Arabische Emirate", "3!n16!n", 19, "0331234567890123456", "AE2!n3!n16!n", 23, "AE070331234567890123456", false);
                GB = new IBANObject("GB", "United Kingdom",                                                 "Großbritannien", "4!a6!n8!n", 18, "NWBK60161331926819", "GB2!n4!a6!n8!n", 22, "GB29NWBK60161331926819", true);
                VG = new IBANObject("VG", "Virgin Islands, British",                                        "Britische Jungferninseln", "4!a16!n", 20, "VPVG0000012345678901", "VG2!n4!a16!n", 24, "VG96VPVG0000012345678901", false);
           }
            /// <summary>
            /// Copies the table values, derives both regex patterns with ParseStructure, and
            /// registers the object in Dictionary under its code unless that code is already there.
            /// Dictionary must be non-null before any instance is built; for the built-in table the
            /// static constructor makes sure of that.
            /// </summary>
            public IBANObject(string countrycode, 
                              string countryname,
                              string german,
                              string bbanstruct,
                              int bbanlength,
                              string bbanexample,

                              string ibanstruct,
                              int ibanlength,
                              string ibanexample,
                              bool isSepaCountry
                            )
            {
                this.CountryCode = countrycode;
                this.CountryName = countryname;
                this.GermanName = german;

                this.BBANStructure = bbanstruct;
                this.BBANLength = bbanlength;
                this.BBANRegexPattern = IBANObject.ParseStructure(bbanstruct);
                this.BBANExample = bbanexample;

                this.IBANStructure = ibanstruct;
                this.IBANLength = ibanlength;
                this.IBANRegexPattern = IBANObject.ParseStructure(ibanstruct);
                this.IBANExample = ibanexample;

                this.IsSEPACountry = isSepaCountry;

                // If the code is already registered, the new object is still built and returned to
                // the caller but not stored, so the dictionary keeps the first one.
                if (!IBANObject.Dictionary.ContainsKey(countrycode))
                {
                    IBANObject.Dictionary.Add(countrycode, this);
                }
            }

            /// <summary>
            /// Pruefziffer zur BBAN (ohne IBAN Countryabbreviation und dem 'checksum placeholder value' 00).
            /// </summary>
            public int CheckSum(string bban)
            {
                // Only a BBAN that fully matches this country's pattern and length gets a
                // checksum. Anything else returns Int32.MinValue, which CheckSumString turns into
                // null.
                if (!BBANIsMatch(bban))
                {
                    return Int32.MinValue;
                }

                // Builds the text the mod-97 rule works on: the BBAN, then the country letters,
                // then 00 in place of the check digits. Uppercasing lets the letter conversion
                // below treat 'a' and 'A' alike.
                bban = bban.ToUpperInvariant() + CountryCode.ToUpperInvariant() + "00";

                StringBuilder sb = new StringBuilder();
                //Errechnungsschritt: Die Buchstaben in der ersten Zeile werden in Ziffern ersetzt
                int from_A_to = Char.Parse("A") - 10;
                // Each digit is copied and each letter is replaced by its value, A = 10 up to Z =
                // 35: from_A_to is 'A' - 10, which is 55, so 'D' (68) gives 13 and 'E' (69) gives
                // 14. For DE with BBAN 370400440532013000 the digit string is
                // 370400440532013000131400; its remainder mod 97 is 9, and 98 - 9 gives the check
                // digits 89.
                foreach (char c in bban)
                {
                    if (Char.IsDigit(c))
                    {
                        sb.Append(c);
                    }
                    else
                    {
                        // c - from_A_to is an int, so Append writes its decimal text: two digits
                        // for every letter.
                        sb.Append(c - from_A_to);
                    }
                }

                //Errechnungsschritt: Die Zifferfolge wird Modulo 97 errechnet
                int mod = Modulo97(sb.ToString());

                //Errechnungsschritt: Der Rest wird von 98 subtrahiert
                return 98 - mod;
            }
            /// <summary>
            /// Formats CheckSum as two digits, so 5 becomes "05", or returns null when CheckSum
            /// signalled a non-matching BBAN. A real result is 98 minus a remainder between 0 and
            /// 96, so it lies between 2 and 98; the range test only filters out Int32.MinValue.
            /// </summary>
            public string CheckSumString(string bban)
            {
                int cs = CheckSum(bban);

                if (cs < 0 || cs > 99)
                {
                    return null;
                }
                else
                {
                    return cs.ToString("00");
                }
            }
            /// <summary>
            /// Computes a remainder mod 97 for a digit string of any length without big integers.
            /// While more than 9 digits remain, the first 9 (which fit in an int) are reduced, and
            /// their remainder is put in front of the rest. Example: for "1234567890", 123456789
            /// mod 97 is 39, so "390" is next, and 390 mod 97 is 2. An empty string or a non-digit
            /// character would make int.Parse throw; CheckSum only passes digit strings.
            /// </summary>
            private static int Modulo97(string number)
            {
                if (number.Length > 9)
                {
                    // Each round removes 9 digits and adds back at most 2. A 24-digit string
                    // shrinks to 17, then 10, then 3, which is parsed directly.
                    return Modulo97(Modulo97(number.Substring(0, 9)).ToString() + number.Substring(9));
                }

                return int.Parse(number) % 97;
            }

            /// <summary>
            /// True only if the BBAN is non-empty, a pattern exists, the length equals BBANLength,
            /// and the first regex match covers the whole string. The pattern has no anchors, so
            /// comparing Match.Value with the input is what rejects extra leading or trailing
            /// characters.
            /// </summary>
            public bool BBANIsMatch(string bban)
            {
                if (string.IsNullOrEmpty(bban)) { return false; }

                if (string.IsNullOrEmpty(BBANRegexPattern))
                {
                    return false;
                }

                if(bban.Length != BBANLength)
                {
                    return false;
                }

                return Regex.Match(bban, BBANRegexPattern, RegexOptions.Compiled).Value == bban;
            }
            /// <summary>
            /// Same test for the full IBAN against IBANLength and IBANRegexPattern, including the
            /// literal uppercase country letters.
            /// </summary>
            public bool IBANIsMatch(string iban)
            {
                if (string.IsNullOrEmpty(iban)) { return false; }

                if (string.IsNullOrEmpty(IBANRegexPattern))
                {
                    return false;
                }

                if (iban.Length != IBANLength)
                {
                    return false;
                }

                return Regex.Match(iban, IBANRegexPattern, RegexOptions.Compiled).Value == iban;
            }
            /// <summary>
            /// Valid means the layout matches and the two characters after the country equal the
            /// check digits recomputed from the BBAN. For DE89370400440532013000 the BBAN
            /// 370400440532013000 gives "89", which equals "89". The comparison is between strings;
            /// a null from CheckSumString never equals the two characters.
            /// </summary>
            public bool IBANIsValid(string iban)
            {
                if (!IBANIsMatch(iban)) { return false; }

                string l = iban.Substring(0, 2);
                string pz = iban.Substring(2, 2);
                // The BBAN is everything after the four-character prefix. Its length already fits
                // BBANLength because IBANIsMatch passed.
                string bban = iban.Substring(4);

                string ps = CheckSumString(bban);

                return pz == ps;
            }

            /// <summary>
            /// Turns a registry structure string into regex text, piece by piece. Each piece is an
            /// optional two-letter country prefix, an optional literal "59", a count, an optional
            /// marker character and a kind letter. For example, "DE2!n8!n10!n" becomes
            /// "(DE{1}){1}([0-9]{2}){1}([0-9]{8}){1}([0-9]{10}){1}". Returns null for null, empty
            /// or unparseable input; characters between matched pieces are skipped.
            /// </summary>
            public static string ParseStructure(string structure)
            {
                if (string.IsNullOrEmpty(structure))
                {
                    return null;
                }

                // Named groups: Country takes two letters, Tunisia a literal "59" directly after
                // them, Count the digits, Mark one character other than '?' (such as '!'), and
                // Kind the type letter n, a, c or e.
                string bban = @"(?<Country>[a-zA-Z]{2}){0,1}(?<Tunisia>59{1}){0,1}(?<Count>[0-9]{1,}){1}(?<Mark>[^?]{1}){0,1}(?<Kind>[n|a|c|e]{1}){1}";

                // IsMatch finds a piece anywhere in the text, so this only rejects strings that
                // contain no piece at all.
                if (!Regex.IsMatch(structure, bban))
                {
                    return null;
                }
                StringBuilder sb = new StringBuilder();
                foreach (Match m in Regex.Matches(structure, bban, RegexOptions.Compiled))
                {
                    // In a structure like "DE2!n8!n10!n" only the first piece has a Country value,
                    // so the country appears once, as a literal prefix.
                    Group gcOne = m.Groups["Country"];
                    if (!string.IsNullOrEmpty(gcOne?.Value))
                    {
                        string country = gcOne.Value.ToUpperInvariant();
                        sb.Append("(" + country + "{1}){1}");
                    }

                    // For "TN592!n3!n13!n2!n" the first piece gives Country TN, Tunisia 59 and
                    // Count 2. The pattern therefore starts with
                    // "(TN{1}){1}(59{1}){1}([0-9]{2}){1}", and a matching IBAN must begin with
                    // TN59.
                    Group gcTwo = m.Groups["Tunisia"];
                    if (!string.IsNullOrEmpty(gcTwo?.Value))
                    {
                        string tunesia = gcTwo.Value.ToUpperInvariant();
                        sb.Append("(" + tunesia + "{1}){1}");
                    }

                    // The piece regex requires a Count, so this branch runs for every match. The
                    // kind chooses the character class, and Count becomes its repeat count.
                    Group gcThree = m.Groups["Count"];
                    if (!string.IsNullOrEmpty(gcThree?.Value))
                    {
                        string count = gcThree.Value;
                        Group gcFour = m.Groups["Mark"];
                        string mark = "";
                        if (!string.IsNullOrEmpty(gcFour?.Value))
                        {
                            mark = gcFour.Value;
                        }
                        Group gcFive = m.Groups["Kind"];
                        if (!string.IsNullOrEmpty(gcFive?.Value))
                        {
                            switch (gcFive?.Value?.ToLower())
                            {
                                case "n":

                                    // Only numeric pieces look at the marker. With '!' the count
                                    // is exact, as in {8}; without it, the emitted quantifier text
                                    // is "{," followed by the count.
                                    if (mark == "!")
                                    {
                                        sb.Append("([0-9]{" + count + "}){1}");
                                    }
                                    else
                                    {
                                        sb.Append("([0-9]{," + count + "}){1}");
                                    }
                                    break;
                                // Kind a: letters of either case, exactly count of them. The
                                // marker is ignored.
                                case "a":

                                    sb.Append("([a-zA-Z]{" + count + "}){1}");
                                    break;
                                // Kind c: letters or digits of either case, exactly count of them.
                                case "c":

                                    sb.Append("([a-zA-Z0-9]{" + count + "}){1}");
                                    break;
                                // Kind e: spaces, exactly count of them.
                                case "e":

                                    sb.Append("([ ]{" + count + "}){1}");
                                    break;
                                default:
                                    break;
                            }
                        }
                    }
                }

                // The pieces are joined without anchors; callers check that a match covers the
                // whole input.
                return sb.ToString();
            }

            public override string ToString()
            {
                return CountryCode;
            }

            #region Helper

            /// <summary>
            /// Compares a tab-separated registry export with the built-in table. The first line
            /// must hold the 17 column names in oldfields; each following line is one country,
            /// compared with Dictionary and turned into declaration text. Returns true only if the
            /// file exists and is non-empty, the header is unchanged, no row is malformed, no
            /// country is new and none differs. With debugoutput, the generated code and all four
            /// reports go to Log.Debug.
            /// </summary>
            public static bool CheckVersion(string filename, bool debugoutput)
            {
                #region Invalid Args

                // A missing file or an empty file name returns false before anything is logged.
                if (string.IsNullOrEmpty(filename) || !File.Exists(filename))
                {
                    return false;
                }

                // The whole file is read as one string; an empty result also counts as failure.
                string filecontent = ACL.Sys.IO.ReadTextFile(filename);
                if (string.IsNullOrEmpty(filecontent))
                {
                    return false;
                }

                #endregion Invalid Args


                // Each report starts with its title and a newline, and findings are appended after
                // it. The final checks compare Length with the title length ("Header-Info\n" is
                // 12, "Data-Info\n" 10, "New-Info\n" 9, "Changed-Info\n" 13), so any appended text
                // means failure. Changing a title means changing those numbers.
                StringBuilder headerInfo = new StringBuilder("Header-Info\n");
                StringBuilder dataInfo = new StringBuilder("Data-Info\n");
                StringBuilder newInfo = new StringBuilder("New-Info\n");
                StringBuilder changedInfo = new StringBuilder("Changed-Info\n");

                // Declaration texts keyed by country code. SortedDictionary keeps the debug output
                // in code order, and its Add throws if the file lists a code twice.
                SortedDictionary<string, string> codeDict = new SortedDictionary<string, string>();
                string[] newline = new[] { Environment.NewLine };
                string[] delimiter = new[] { "\t" };
                // Expected header names in column order. The index of each name is the index
                // CheckDataSet reads from a row: 1 for the country code, 11 for the IBAN
                // structure, 15 for SEPA.
                string[] oldfields = new[] { "Name of country",
                            "Country code as defined in ISO 3166",
                            "Domestic account number example",
                            "BBAN",
                            "BBAN structure",
                            "BBAN length",
                            "Bank identifier position within the BBAN",
                            "Bank identifier length",
                            "Bank identifier example",
                            "BBAN example",
                            "IBAN",
                            "IBAN structure",
                            "IBAN length",
                            "IBAN electronic format example",
                            "IBAN print format example",
                            "SEPA Country",
                            "Contact details"
                        };

                // Splits only on Environment.NewLine, so the file must use the platform's line
                // breaks or it is read as one line. The split drops empty lines.
                string[] lines = filecontent.Split(newline, StringSplitOptions.RemoveEmptyEntries);
                int lineNumber = 0;

                foreach (string line in lines)
                {
                    if (!string.IsNullOrEmpty(line))
                    {
                        // RemoveEmptyEntries also drops empty cells, so a row with an empty column
                        // has fewer than 17 fields and is reported as malformed below.
                        string[] fields = line.Split(delimiter, StringSplitOptions.RemoveEmptyEntries);

                        #region Filter before check

                        // lineNumber 0 is the header; it goes to CheckHeader instead of the data
                        // comparison.
                        if (lineNumber == 0)
                        {
                            CheckHeader(headerInfo, fields, oldfields);
                        }
                        else
                        {
                            #region Old Header was changes...

                            // A header difference stops the loop at the first data row, because
                            // the column positions no longer fit oldfields. The note goes into
                            // dataInfo, so the data check fails as well.
                            if (headerInfo.Length != 12)
                            {
                                dataInfo.AppendLine("\tNo check possible! Header has Changed!");
                                break;
                            }

                            #endregion Old Header was changes...

                            #region Inkonsistente Daten

                            // A row with the wrong field count is noted with its 1-based line
                            // number and skipped, without being compared or turned into code.
                            if (fields.Length != oldfields.Length)
                            {
                                dataInfo.AppendLine($"\n\tLine ({(lineNumber + 1).ToString("00")}). Error in Lengths of Field! Expected: {oldfields.Length} Actual: {fields.Length}");
                                continue;
                            }
                            if (string.IsNullOrEmpty(fields[1]))
                            {
                                dataInfo.AppendLine($"\n\tLine ({(lineNumber + 1).ToString("00")}). No CountryCode!");
                                continue;
                            }

                            #endregion Inkonsistente Daten

                            #endregion Filter before check

                            // Reached only for rows with 17 fields that follow an unchanged
                            // header.
                            CheckDataSet(changedInfo, newInfo, codeDict, fields, oldfields);
                        }
                        lineNumber++;
                    }
                }


                // Debug output is written before the pass/fail checks, so the reason for a false
                // result can be read in the log.
                if (debugoutput)
                {
                    StringBuilder code = new StringBuilder("Code-Info");
                    code.AppendLine();
                    code.AppendLine("#region IBANObjects");
                    foreach (string s in codeDict.Values)
                    {
                        code.AppendLine(s);
                    }
                    code.AppendLine("#endregion IBANObjects");

                    Log.Debug(code.ToString());
                    Log.Debug(headerInfo.ToString());
                    Log.Debug(dataInfo.ToString());
                    Log.Debug(changedInfo.ToString());
                    Log.Debug(newInfo.ToString());
                }

                #region Check Option


                // All four reports must still have their title lengths; see the StringBuilder
                // setup above.
                if (headerInfo.Length != 12)
                {
                    //Error in Header...
                    return false;
                }

                if (dataInfo.Length != 10)
                {
                    //Error in Data...
                    return false;
                }

                if (newInfo.Length != 9)
                {
                    //Error in New-Data...
                    return false;
                }

                if (changedInfo.Length != 13)
                {
                    //Error in Changed-Data...
                    return false;
                }


                #endregion Check Option

                return true;
            }
            /// <summary>
            /// Adds a line when the column count differs and one line for each position whose
            /// trimmed name differs from oldfields. When the new header has extra columns, they are
            /// compared with null and always reported.
            /// </summary>
            private static void CheckHeader(StringBuilder headerInfo
                                              , string[] fields
                                              , string[] oldfields)
            {
                if (fields.Length != oldfields.Length)
                {
                    headerInfo.AppendLine($"\tLength of Fields are Changed! Old: {oldfields.Length} New: {fields.Length}");
                }

                for (int f = 0; f < fields.Length; f++)
                {
                    string oldfield = null;
                    // Guards the oldfields index when the new header is longer.
                    if (oldfields.Length > f)
                    {
                        oldfield = oldfields[f];
                    }
                    oldfield = oldfield?.Trim();

                    string newfield = fields[f];
                    newfield = newfield?.Trim();

                    if (newfield != oldfield)
                    {
                        headerInfo.AppendLine($"\tName of Field ({(f + 1).ToString("00")}) are Changed! Old: '{oldfield}' New: '{newfield}'");
                    }
                }
            }

            /// <summary>
            /// Cleans one registry row, compares it with the IBANObject of the same code, and
            /// records differences in changedInfo or a "New!" line in newInfo; then it adds
            /// generated declaration text to codeDict. Several clean-ups replace exact cell texts,
            /// so different wording in those cells shows up as a change or a new entry.
            /// </summary>
            private static void CheckDataSet(StringBuilder changedInfo
                                               , StringBuilder newInfo
                                               , SortedDictionary<string, string> codeDict
                                               , string[] fields
                                               , string[] oldfields)
            {
                //"Name of country"
                string countryName = fields[0];//will be changed               
                // Quote characters are removed from the name so it can be compared with
                // CountryName.
                if (!string.IsNullOrEmpty(countryName) && countryName.Contains("\""))
                {
                    countryName = countryName.Replace("\"", "");
                }

                //"Country code as defined in ISO 3166"
                string countryCode = fields[1];//will be changed
                // Code cells that start with a quote followed by FR or DK carry notes after the
                // code; they are cut down to the bare code so the dictionary lookup works.
                if (!string.IsNullOrEmpty(countryCode) && countryCode.StartsWith("\"FR", StringComparison.Ordinal))
                {
                    countryCode = "FR";
                }
                if (!string.IsNullOrEmpty(countryCode) && countryCode.StartsWith("\"DK", StringComparison.Ordinal))
                {
                    countryCode = "DK";
                }


                //"Domestic account number example"
                string domesticAccount = fields[2];

                //"BBAN"
                string bban = fields[3];

                //"BBAN structure"
                string bbanStruct = fields[4].Replace(":", "").Trim();//will be changed

                //"BBAN length"
                string bbanLength = fields[5];

                //"BBAN example"
                string bbanExam = fields[9];
                if (!string.IsNullOrEmpty(bbanExam))
                {
                    // A Finnish BBAN example cell that starts with explanatory text is replaced by
                    // a fixed example, the same one as in the table entry.
                    if (countryCode == "FI" && bbanExam.StartsWith("\"Account number brought", StringComparison.Ordinal))
                    {
                        bbanExam = "12345600000785";
                    }
                    // Spaces are removed so that examples in print format compare equal to the
                    // compact examples in the table.
                    bbanExam = bbanExam.Replace(" ", "");//will be changed
                }

                //"IBAN structure"
                string ibanStruct = fields[11].Replace(":", "").Trim(); //will be changed

                //"IBAN length"
                string ibanLength = fields[12];

                //"IBAN electronic format example"
                string ibanFormatExam = fields[13];
                if (!string.IsNullOrEmpty(ibanFormatExam))
                {

                    // These three replacements keep only the leading example when the cell holds
                    // more text after it.
                    if (countryCode == "FI" && ibanFormatExam.StartsWith("FI2112345600000785 or", StringComparison.Ordinal))
                    {
                        ibanFormatExam = "FI2112345600000785";
                    }
                    if (countryCode == "CZ" && ibanFormatExam.StartsWith("CZ6508000000192000145399 CZ", StringComparison.Ordinal))
                    {
                        ibanFormatExam = "CZ6508000000192000145399";
                    }
                    if (countryCode == "BR" && ibanFormatExam.StartsWith("BR9700360305000010009795493P1", StringComparison.Ordinal))
                    {
                        ibanFormatExam = "BR9700360305000010009795493P1";
                    }

                    ibanFormatExam = ibanFormatExam.Replace(" ", "");//will be changed
                }

                //"SEPA Country"
                bool isSepaCountry = false;
                // Only these four exact texts count as SEPA. Any other value, including a
                // differently worded yes, gives false and then shows as a change for a table entry
                // marked as SEPA.
                if(fields[15] == "Yes" || fields[15] == "\"Yes, Also includes Aland Islands AX\"" || fields[15] == "\"Yes, included GP, RE, MQ, GF, PM and YT\"" || fields[15] == "\"Yes, Also includes Canary Islands, Ceuta and Melilla\"")
                {
                    isSepaCountry = true;
                }

                // Uses the RegionInfo name where one is available, otherwise the English name from
                // the file.
                string idName = GermanNameByCountryCode(countryCode);
                if (string.IsNullOrEmpty(idName))
                {
                    idName = countryName;
                }

                // The lengths from the file are not part of this comparison; they only end up in
                // the generated text.
                if (IBANObject.Dictionary.ContainsKey(countryCode))
                {
                    IBANObject ibanObject = IBANObject.Dictionary[countryCode];

                    // Any differing property produces one "Changed!" line for the code, followed
                    // by one line per differing property with its old and new value.
                    if (ibanObject.CountryCode != countryCode 
                        || ibanObject.CountryName != countryName 
                        || ibanObject.GermanName != idName 
                        || ibanObject.BBANStructure != bbanStruct 
                        || ibanObject.BBANExample != bbanExam 
                        || ibanObject.IBANStructure != ibanStruct 
                        || ibanObject.IBANExample != ibanFormatExam 
                        || ibanObject.IsSEPACountry != isSepaCountry)
                    {
                        changedInfo.Append("\t");
                        changedInfo.Append(countryCode);
                        changedInfo.AppendLine(" Changed!");

                        if (ibanObject.CountryCode != countryCode)
                        {
                            changedInfo.AppendLine($"\t\tCountryCode   OLD: '{ibanObject.CountryCode}' NEW: '{countryCode}'");
                        }
                        if (ibanObject.CountryName != countryName)
                        {
                            changedInfo.AppendLine($"\t\tCountryName   OLD: '{ibanObject.CountryName}' NEW: '{countryName}'");
                        }
                        if (ibanObject.GermanName != idName)
                        {
                            changedInfo.AppendLine($"\t\tGermanName    OLD: '{ibanObject.GermanName}' NEW: '{idName}'");
                        }
                        if (ibanObject.BBANStructure != bbanStruct)
                        {
                            changedInfo.AppendLine($"\t\tBBANStructure OLD: '{ibanObject.BBANStructure}' NEW: '{bbanStruct}'");
                        }
                        if (ibanObject.BBANExample != bbanExam)
                        {
                            changedInfo.AppendLine($"\t\tBBANExample   OLD: '{ibanObject.BBANExample}' NEW: '{bbanExam}'");
                        }
                        if (ibanObject.IBANStructure != ibanStruct)
                        {
                            changedInfo.AppendLine($"\t\tIBANStructure OLD: '{ibanObject.IBANStructure}' NEW: '{ibanStruct}'");
                        }
                        if (ibanObject.IBANExample != ibanFormatExam)
                        {
                            changedInfo.AppendLine($"\t\tIBANExample   OLD: '{ibanObject.IBANExample}' NEW: '{ibanFormatExam}'");
                        }
                        if (ibanObject.IsSEPACountry != isSepaCountry)
                        {
                            changedInfo.AppendLine($"\t\tSepaCountry   OLD: '{ibanObject.IsSEPACountry}' NEW: '{isSepaCountry}'");
                        }
                    }
                }
                else
                {
                    //New Data
                    newInfo.Append("\t");
                    // A code that is not in the table counts as new, which makes CheckVersion
                    // return false.
                    newInfo.Append(countryCode);
                    newInfo.AppendLine(" New!");
                }

                #region Generate Code


                // Builds a summary comment and a static field declaration from the cleaned values,
                // in constructor argument order.
                StringBuilder sbcars = new StringBuilder();
                sbcars.Append("/// <summary>");
                sbcars.AppendLine();
                sbcars.Append("/// ");
                sbcars.Append(countryCode);
                sbcars.Append(" - ");
                sbcars.Append(countryName);
                sbcars.AppendLine();
                sbcars.Append("/// </summary>");
                sbcars.AppendLine();
                sbcars.Append("public static IBANObject ");
                sbcars.Append(countryCode);
                sbcars.Append(" = new IBANObject( \"");
                sbcars.Append(countryCode);
                sbcars.Append("\",\"");
                sbcars.Append(countryName);
                sbcars.Append("\",\"");
                sbcars.Append(idName);
                sbcars.Append("\",\"");
                sbcars.Append(bbanStruct);
                sbcars.Append("\",");

                // The regex removes every run of non-digits, so only the digits of the length cell
                // remain; for example, "22 characters" becomes "22".
                sbcars.Append(Regex.Replace(bbanLength, @"\D{1,}", ""));
                sbcars.Append(",\"");
                sbcars.Append(bbanExam);
                sbcars.Append("\",\"");
                sbcars.Append(ibanStruct);
                sbcars.Append("\",");

                sbcars.Append(Regex.Replace(ibanLength, @"\D{1,}", ""));
                sbcars.Append(",\"");
                sbcars.Append(ibanFormatExam);
                sbcars.Append("\");");
                sbcars.AppendLine();

                // SortedDictionary.Add throws ArgumentException for a code that is already there,
                // so a repeated code in the file ends CheckVersion with an exception.
                codeDict.Add(countryCode, sbcars.ToString());

                #endregion Generate Code
            }

            /// <summary>
            /// Returns the RegionInfo display name for the code. That name is in the framework's
            /// display language, so the comparison with GermanName can differ between machines.
            /// RegionInfo throws for codes it doesn't recognise; the catch then returns a fixed
            /// German name for a few codes and null for the rest, and the caller falls back to the
            /// English name.
            /// </summary>
            private static string GermanNameByCountryCode(string countryCode)
            {
                if (string.IsNullOrEmpty(countryCode)) { return null; }

                try
                {
                    System.Globalization.RegionInfo regionInfo = new System.Globalization.RegionInfo(countryCode);
                    if (regionInfo != null)
                    {
                        return regionInfo.DisplayName;
                    }
                }
                catch (Exception)
                {
                    switch (countryCode.ToUpperInvariant())
                    {
                        case "AD": return "Andorra";
                        case "BA": return "Bosnien und Herzegowina";
                        case "CY": return "Zypern";
                        case "\"DK & FO (Faroe Islands), GL (Greenland)\"": return "Dänemark";
                        case "\"FR. Note that  French Republic regional country codes used for companies identification (BIC) do not contradict the generic FR country code at IBAN level. Regional and administrative French Republic subdivision country codes : French Guyana (GF), Guadeloupe (GP), Martinique (MQ), Reunion (RE), French Polynesia (PF)*, French Southern Territories (TF)*, Mayotte (YT), New Caledonia (NC)*, Saint Barthelemy (BL), Saint Martin (French part) (MF), Saint Pierre et Miquelon (PM), and Wallis and Futuna Islands (WF)*.\"": return "Frankreich";
                        case "GI": return "Gibraltar";
                        case "MD": return "Moldawien";
                        case "MU": return "Mauritius";
                        case "ME": return "Montenegro";
                        case "MR": return "Mauretanien";
                        case "MT": return "Malta";
                        case "SM": return "San Marino";
                        case "RS": return "Serbien";
                        default: return null;
                    }
                }
                return null;
            }
            #endregion Helper
        }
        #endregion IBANObject


        #region ISO3166
        //https://ru.wikipedia.org/wiki/ISO_3166-1
        //http://geolance.de/iso-3166codes-de.php
        //http://www.iso.org/iso/home/search.htm?qt=3166&sort=rel&type=simple&published=on

        /// <summary>
        /// ISO 3166-1 Kennungen der Länder (computerlesbare Codes)
        /// </summary>
        public class ISO3166 : IEquatable<ISO3166>
        {
            /// <summary>
            /// Registry of every ISO3166 instance, keyed by Value without regard to case. It is
            /// declared before the entries because static field initializers run in textual order
            /// and each entry's constructor writes into it; moved below them, the dictionary would
            /// still be null during those writes.
            /// </summary>
            private static readonly Dictionary<string, ISO3166> _ByValue = new Dictionary<string, ISO3166>(StringComparer.OrdinalIgnoreCase);

            /// <summary>
            /// Arguments: Value, German name, Alpha2, Alpha3, numeric code, TLD, IOC code, ISO2
            /// code, UN code. Null marks a code the entry doesn't have.
            /// </summary>
            public static readonly ISO3166 AF = new ISO3166("AF", "Afghanistan", "AF", "AFG", "004", ".af", "AFG", "AF", "AF");
            public static readonly ISO3166 EG = new ISO3166("EG", "Ägypten", "EG", "EGY", "818", ".eg", "EGY", "EG", "EG");
            public static readonly ISO3166 AX = new ISO3166("AX", "Åland", "AX", "ALA", "248", ".ax", null, null, null);
            public static readonly ISO3166 AL = new ISO3166("AL", "Albanien", "AL", "ALB", "008", ".al", "ALB", "AL", "AL");
            public static readonly ISO3166 DZ = new ISO3166("DZ", "Algerien", "DZ", "DZA", "012", ".dz", "ALG", "DZ", "DZ");
            public static readonly ISO3166 AS = new ISO3166("AS", "Amerikanisch-Samoa", "AS", "ASM", "016", ".as", "ASA", "AS", "AS");
            public static readonly ISO3166 VI = new ISO3166("VI", "Amerikanische Jungferninseln", "VI", "VIR", "850", ".vi", "ISV", "VI", "VI");
            public static readonly ISO3166 AD = new ISO3166("AD", "Andorra", "AD", "AND", "020", ".ad", "AND", "AD", "AD");
            public static readonly ISO3166 AO = new ISO3166("AO", "Angola", "AO", "AGO", "024", ".ao", "ANG", "AO", "AO");
            public static readonly ISO3166 AI = new ISO3166("AI", "Anguilla", "AI", "AIA", "660", ".ai", null, "AI", "AI");
            public static readonly ISO3166 AQ = new ISO3166("AQ", "Antarktika (Sonderstatus durch Antarktis-Vertrag)", "AQ", "ATA", "010", ".aq", null, "AQ", "AQ");
            public static readonly ISO3166 AG = new ISO3166("AG", "Antigua und Barbuda", "AG", "ATG", "028", ".ag", "ANT", "AG", "AG");
            public static readonly ISO3166 GQ = new ISO3166("GQ", "Äquatorialguinea", "GQ", "GNQ", "226", ".gq", "GEQ", "GQ", "GQ");
            public static readonly ISO3166 AR = new ISO3166("AR", "Argentinien", "AR", "ARG", "032", ".ar", "ARG", "AR", "AR");
            public static readonly ISO3166 AM = new ISO3166("AM", "Armenien", "AM", "ARM", "051", ".am", "ARM", "AM", "AM");
            public static readonly ISO3166 AW = new ISO3166("AW", "Aruba", "AW", "ABW", "533", ".aw", "ARU", "AW", "AW");
            public static readonly ISO3166 AC = new ISO3166("AC", "Ascension (verwaltet von St. Helena, reserviert für UPU und ITU)", "AC", "ASC", null, ".ac", null, null, null);
            public static readonly ISO3166 AZ = new ISO3166("AZ", "Aserbaidschan", "AZ", "AZE", "031", ".az", "AZE", "AZ", "AZ");
            public static readonly ISO3166 ET = new ISO3166("ET", "Äthiopien", "ET", "ETH", "231", ".et", "ETH", "ET", "ET");
            public static readonly ISO3166 AU = new ISO3166("AU", "Australien", "AU", "AUS", "036", ".au", "AUS", "AU", "AU");
            public static readonly ISO3166 BS = new ISO3166("BS", "Bahamas", "BS", "BHS", "044", ".bs", "BAH", "BS", "BS");
            public static readonly ISO3166 BH = new ISO3166("BH", "Bahrain", "BH", "BHR", "048", ".bh", "BRN", "BH", "BH");
            public static readonly ISO3166 BD = new ISO3166("BD", "Bangladesch", "BD", "BGD", "050", ".bd", "BAN", "BD", "BD");
            public static readonly ISO3166 BB = new ISO3166("BB", "Barbados", "BB", "BRB", "052", ".bb", "BAR", "BB", "BB");
            public static readonly ISO3166 BY = new ISO3166("BY", "Belarus (Weißrussland)", "BY", "BLR", "112", ".by", "BLR", "BY", "BY");
            public static readonly ISO3166 BE = new ISO3166("BE", "Belgien", "BE", "BEL", "056", ".be", "BEL", "BE", "BE");
            public static readonly ISO3166 BZ = new ISO3166("BZ", "Belize", "BZ", "BLZ", "084", ".bz", "BIZ", "BZ", "BZ");
            public static readonly ISO3166 BJ = new ISO3166("BJ", "Benin", "BJ", "BEN", "204", ".bj", "BEN", "BJ", "BJ");
            public static readonly ISO3166 BM = new ISO3166("BM", "Bermuda", "BM", "BMU", "060", ".bm", "BER", "BM", "BM");
            public static readonly ISO3166 BT = new ISO3166("BT", "Bhutan", "BT", "BTN", "064", ".bt", "BHU", "BT", "BT");
            public static readonly ISO3166 BO = new ISO3166("BO", "Bolivien", "BO", "BOL", "068", ".bo", "BOL", "BO", "BO");
            public static readonly ISO3166 BQ = new ISO3166("BQ", "Bonaire, Sint Eustatius und Saba (Niederlande)", "BQ", "BES", "535", null, null, "BQ", null);
            public static readonly ISO3166 BA = new ISO3166("BA", "Bosnien und Herzegowina", "BA", "BIH", "070", ".ba", "BIH", "BA", "BA");
            public static readonly ISO3166 BW = new ISO3166("BW", "Botswana", "BW", "BWA", "072", ".bw", "BOT", "BW", "BW");
            public static readonly ISO3166 BV = new ISO3166("BV", "Bouvetinsel", "BV", "BVT", "074", ".bv", null, "BV", null);
            public static readonly ISO3166 BR = new ISO3166("BR", "Brasilien", "BR", "BRA", "076", ".br", "BRA", "BR", "BR");
            public static readonly ISO3166 VG = new ISO3166("VG", "Britische Jungferninseln", "VG", "VGB", "092", ".vg", "IVB", "VG", "VG");
            public static readonly ISO3166 IO = new ISO3166("IO", "Britisches Territorium im Indischen Ozean", "IO", "IOT", "086", ".io", null, "IO", "IO");
            public static readonly ISO3166 BN = new ISO3166("BN", "Brunei Darussalam", "BN", "BRN", "096", ".bn", "BRU", "BN", "BN");
            public static readonly ISO3166 BG = new ISO3166("BG", "Bulgarien", "BG", "BGR", "100", ".bg", "BUL", "BG", "BG");
            public static readonly ISO3166 BF = new ISO3166("BF", "Burkina Faso", "BF", "BFA", "854", ".bf", "BUR", "BF", "BF");
            public static readonly ISO3166 BU = new ISO3166("BU", "Burma (jetzt Myanmar)", "BU", "BUR", "104", ".mm", null, null, null);
            public static readonly ISO3166 BI = new ISO3166("BI", "Burundi", "BI", "BDI", "108", ".bi", "BDI", "BI", "BI");
            public static readonly ISO3166 EA = new ISO3166("EA", "Ceuta, Melilla", "EA", null, null, null, null, null, null);
            public static readonly ISO3166 CL = new ISO3166("CL", "Chile", "CL", "CHL", "152", ".cl", "CHI", "CL", "CL");
            public static readonly ISO3166 CN = new ISO3166("CN", "China, Volksrepublik", "CN", "CHN", "156", ".cn", "CHN", "CN", "CN");
            public static readonly ISO3166 CP = new ISO3166("CP", "Clipperton (reserviert für ITU)", "CP", "CPT", null, null, null, null, null);
            public static readonly ISO3166 CK = new ISO3166("CK", "Cookinseln", "CK", "COK", "184", ".ck", "COK", "CK", "CK");
            public static readonly ISO3166 CR = new ISO3166("CR", "Costa Rica", "CR", "CRI", "188", ".cr", "CRC", "CR", "CR");
            public static readonly ISO3166 CI = new ISO3166("CI", "Côte d’Ivoire (Elfenbeinküste)", "CI", "CIV", "384", ".ci", "CIV", "CI", "CI");
            public static readonly ISO3166 CW = new ISO3166("CW", "Curaçao", "CW", "CUW", "531", ".cw", null, "CW", null);
            public static readonly ISO3166 DK = new ISO3166("DK", "Dänemark", "DK", "DNK", "208", ".dk", "DEN", "DK", "DK");
            public static readonly ISO3166 DE = new ISO3166("DE", "Deutschland", "DE", "DEU", "276", ".de", "GER", "DE", "DE");
            public static readonly ISO3166 DG = new ISO3166("DG", "Diego Garcia (reserviert für ITU)", "DG", "DGA", null, null, null, null, null);
            public static readonly ISO3166 DM = new ISO3166("DM", "Dominica", "DM", "DMA", "212", ".dm", "DMA", "DM", "DM");
            public static readonly ISO3166 DO = new ISO3166("DO", "Dominikanische Republik", "DO", "DOM", "214", ".do", "DOM", "DO", "DO");
            public static readonly ISO3166 DJ = new ISO3166("DJ", "Dschibuti", "DJ", "DJI", "262", ".dj", "DJI", "DJ", "DJ");
            public static readonly ISO3166 EC = new ISO3166("EC", "Ecuador", "EC", "ECU", "218", ".ec", "ECU", "EC", "EC");
            public static readonly ISO3166 SV = new ISO3166("SV", "El Salvador", "SV", "SLV", "222", ".sv", "ESA", "SV", "SV");
            public static readonly ISO3166 ER = new ISO3166("ER", "Eritrea", "ER", "ERI", "232", ".er", "ERI", "ER", "ER");
            public static readonly ISO3166 EE = new ISO3166("EE", "Estland", "EE", "EST", "233", ".ee", "EST", "EE", "EE");
            public static readonly ISO3166 CE = new ISO3166("CE", "Europäische Gemeinschaft", "CE", "CEE", null, null, null, null, null);
            public static readonly ISO3166 EU = new ISO3166("EU", "Europäische Union", "EU", null, null, ".eu", null, null, null);
            public static readonly ISO3166 FK = new ISO3166("FK", "Falklandinseln", "FK", "FLK", "238", ".fk", null, "FK", "FK");
            public static readonly ISO3166 FO = new ISO3166("FO", "Färöer", "FO", "FRO", "234", ".fo", "FRO", "FO", "FO");
            public static readonly ISO3166 FJ = new ISO3166("FJ", "Fidschi", "FJ", "FJI", "242", ".fj", "FIJ", "FJ", "FJ");
            public static readonly ISO3166 FI = new ISO3166("FI", "Finnland", "FI", "FIN", "246", ".fi", "FIN", "FI", "FI");
            public static readonly ISO3166 FR = new ISO3166("FR", "Frankreich", "FR", "FRA", "250", ".fr", "FRA", "FR", "FR");
            public static readonly ISO3166 FX = new ISO3166("FX", "Frankreich, France métropolitaine (europ. Frankreich ohne Übersee-Départements)", "FX", "FXX", "249", null, null, null, null);
            public static readonly ISO3166 GF = new ISO3166("GF", "Französisch-Guayana", "GF", "GUF", "254", ".gf", null, "GF", "GF");
            public static readonly ISO3166 PF = new ISO3166("PF", "Französisch-Polynesien", "PF", "PYF", "258", ".pf", null, "PF", "PF");
            public static readonly ISO3166 TF = new ISO3166("TF", "Französische Süd- und Antarktisgebiete", "TF", "ATF", "260", ".tf", null, "TF", null);
            public static readonly ISO3166 GA = new ISO3166("GA", "Gabun", "GA", "GAB", "266", ".ga", "GAB", "GA", "GA");
            public static readonly ISO3166 GM = new ISO3166("GM", "Gambia", "GM", "GMB", "270", ".gm", "GAM", "GM", "GM");
            public static readonly ISO3166 GE = new ISO3166("GE", "Georgien", "GE", "GEO", "268", ".ge", "GEO", "GE", "GE");
            public static readonly ISO3166 GH = new ISO3166("GH", "Ghana", "GH", "GHA", "288", ".gh", "GHA", "GH", "GH");
            public static readonly ISO3166 GI = new ISO3166("GI", "Gibraltar", "GI", "GIB", "292", ".gi", null, "GI", "GI");
            public static readonly ISO3166 GD = new ISO3166("GD", "Grenada", "GD", "GRD", "308", ".gd", "GRN", "GD", "GD");
            public static readonly ISO3166 GR = new ISO3166("GR", "Griechenland", "GR", "GRC", "300", ".gr", "GRE", "GR", "GR");
            public static readonly ISO3166 GL = new ISO3166("GL", "Grönland", "GL", "GRL", "304", ".gl", null, "GL", "GL");
            public static readonly ISO3166 GP = new ISO3166("GP", "Guadeloupe", "GP", "GLP", "312", ".gp", null, "GP", "GP");
            public static readonly ISO3166 GU = new ISO3166("GU", "Guam", "GU", "GUM", "316", ".gu", "GUM", "GU", "GU");
            public static readonly ISO3166 GT = new ISO3166("GT", "Guatemala", "GT", "GTM", "320", ".gt", "GUA", "GT", "GT");
            public static readonly ISO3166 GG = new ISO3166("GG", "Guernsey (Kanalinsel)", "GG", "GGY", "831", ".gg", null, "GG", null);
            public static readonly ISO3166 GN = new ISO3166("GN", "Guinea", "GN", "GIN", "324", ".gn", "GUI", "GN", "GN");
            public static readonly ISO3166 GW = new ISO3166("GW", "Guinea-Bissau", "GW", "GNB", "624", ".gw", "GBS", "GW", "GW");
            public static readonly ISO3166 GY = new ISO3166("GY", "Guyana", "GY", "GUY", "328", ".gy", "GUY", "GY", "GY");
            public static readonly ISO3166 HT = new ISO3166("HT", "Haiti", "HT", "HTI", "332", ".ht", "HAI", "HT", "HT");
            public static readonly ISO3166 HM = new ISO3166("HM", "Heard und McDonaldinseln", "HM", "HMD", "334", ".hm", null, "HM", "HM");
            public static readonly ISO3166 HN = new ISO3166("HN", "Honduras", "HN", "HND", "340", ".hn", "HON", "HN", "HN");
            public static readonly ISO3166 HK = new ISO3166("HK", "Hongkong", "HK", "HKG", "344", ".hk", "HKG", "HK", "HK");
            public static readonly ISO3166 IN = new ISO3166("IN", "Indien", "IN", "IND", "356", ".in", "IND", "IN", "IN");
            public static readonly ISO3166 ID = new ISO3166("ID", "Indonesien", "ID", "IDN", "360", ".id", "INA", "ID", "ID");
            public static readonly ISO3166 IM = new ISO3166("IM", "Insel Man", "IM", "IMN", "833", ".im", null, "IM", null);
            public static readonly ISO3166 IQ = new ISO3166("IQ", "Irak", "IQ", "IRQ", "368", ".iq", "IRQ", "IQ", "IQ");
            public static readonly ISO3166 IR = new ISO3166("IR", "Iran, Islamische Republik", "IR", "IRN", "364", ".ir", "IRI", "IR", "IR");
            public static readonly ISO3166 IE = new ISO3166("IE", "Irland", "IE", "IRL", "372", ".ie", "IRL", "IE", "IE");
            public static readonly ISO3166 IS = new ISO3166("IS", "Island", "IS", "ISL", "352", ".is", "ISL", "IS", "IS");
            public static readonly ISO3166 IL = new ISO3166("IL", "Israel", "IL", "ISR", "376", ".il", "ISR", "IL", "IL");
            public static readonly ISO3166 IT = new ISO3166("IT", "Italien", "IT", "ITA", "380", ".it", "ITA", "IT", "IT");
            public static readonly ISO3166 JM = new ISO3166("JM", "Jamaika", "JM", "JAM", "388", ".jm", "JAM", "JM", "JM");
            public static readonly ISO3166 JP = new ISO3166("JP", "Japan", "JP", "JPN", "392", ".jp", "JPN", "JP", "JP");
            public static readonly ISO3166 YE = new ISO3166("YE", "Jemen", "YE", "YEM", "887", ".ye", "YEM", "YE", "YE");
            public static readonly ISO3166 JE = new ISO3166("JE", "Jersey (Kanalinsel)", "JE", "JEY", "832", ".je", null, "JE", null);
            public static readonly ISO3166 JO = new ISO3166("JO", "Jordanien", "JO", "JOR", "400", ".jo", "JOR", "JO", "JO");
            public static readonly ISO3166 YU = new ISO3166("YU", "Jugoslawien (ehemalig)", "YU", "YUG", "891", ".yu", "YUG", "YU", null);
            public static readonly ISO3166 KY = new ISO3166("KY", "Kaimaninseln", "KY", "CYM", "136", ".ky", "CAY", "KY", "KY");
            public static readonly ISO3166 KH = new ISO3166("KH", "Kambodscha", "KH", "KHM", "116", ".kh", "CAM", "KH", "KH");
            public static readonly ISO3166 CM = new ISO3166("CM", "Kamerun", "CM", "CMR", "120", ".cm", "CMR", "CM", "CM");
            public static readonly ISO3166 CA = new ISO3166("CA", "Kanada", "CA", "CAN", "124", ".ca", "CAN", "CA", "CA");
            public static readonly ISO3166 IC = new ISO3166("IC", "Kanarische Inseln", "IC", null, null, null, null, null, null);
            public static readonly ISO3166 CV = new ISO3166("CV", "Kap Verde", "CV", "CPV", "132", ".cv", "CPV", "CV", "CV");
            public static readonly ISO3166 KZ = new ISO3166("KZ", "Kasachstan", "KZ", "KAZ", "398", ".kz", "KAZ", "KZ", "KZ");
            public static readonly ISO3166 QA = new ISO3166("QA", "Katar", "QA", "QAT", "634", ".qa", "QAT", "QA", "QA");
            public static readonly ISO3166 KE = new ISO3166("KE", "Kenia", "KE", "KEN", "404", ".ke", "KEN", "KE", "KE");
            public static readonly ISO3166 KG = new ISO3166("KG", "Kirgisistan", "KG", "KGZ", "417", ".kg", "KGZ", "KG", "KG");
            public static readonly ISO3166 KI = new ISO3166("KI", "Kiribati", "KI", "KIR", "296", ".ki", "KIR", "KI", "KI");
            public static readonly ISO3166 CC = new ISO3166("CC", "Kokosinseln", "CC", "CCK", "166", ".cc", null, "CC", "CC");
            public static readonly ISO3166 CO = new ISO3166("CO", "Kolumbien", "CO", "COL", "170", ".co", "COL", "CO", "CO");
            public static readonly ISO3166 KM = new ISO3166("KM", "Komoren", "KM", "COM", "174", ".km", "COM", "KM", "KM");
            public static readonly ISO3166 CD = new ISO3166("CD", "Kongo, Demokratische Republik (ehem. Zaire)", "CD", "COD", "180", ".cd", "COD", "CD", "CD");
            public static readonly ISO3166 CG = new ISO3166("CG", "Republik Kongo", "CG", "COG", "178", ".cg", "CGO", "CG", "CG");
            public static readonly ISO3166 KP = new ISO3166("KP", "Korea, Demokratische Volksrepublik (Nordkorea)", "KP", "PRK", "408", ".kp", "PRK", "KP", "KP");
            public static readonly ISO3166 KR = new ISO3166("KR", "Korea, Republik (Südkorea)", "KR", "KOR", "410", ".kr", "KOR", "KR", "KR");
            public static readonly ISO3166 HR = new ISO3166("HR", "Kroatien", "HR", "HRV", "191", ".hr", "CRO", "HR", "HR");
            public static readonly ISO3166 CU = new ISO3166("CU", "Kuba", "CU", "CUB", "192", ".cu", "CUB", "CU", "CU");
            public static readonly ISO3166 KW = new ISO3166("KW", "Kuwait", "KW", "KWT", "414", ".kw", "KUW", "KW", "KW");
            public static readonly ISO3166 LA = new ISO3166("LA", "Laos, Demokratische Volksrepublik", "LA", "LAO", "418", ".la", "LAO", "LA", "LA");
            public static readonly ISO3166 LS = new ISO3166("LS", "Lesotho", "LS", "LSO", "426", ".ls", "LES", "LS", "LS");
            public static readonly ISO3166 LV = new ISO3166("LV", "Lettland", "LV", "LVA", "428", ".lv", "LAT", "LV", "LV");
            public static readonly ISO3166 LB = new ISO3166("LB", "Libanon", "LB", "LBN", "422", ".lb", "LIB", "LB", "LB");
            public static readonly ISO3166 LR = new ISO3166("LR", "Liberia", "LR", "LBR", "430", ".lr", "LBR", "LR", "LR");
            public static readonly ISO3166 LY = new ISO3166("LY", "Libyen", "LY", "LBY", "434", ".ly", "LBA", "LY", "LY");
            public static readonly ISO3166 LI = new ISO3166("LI", "Liechtenstein", "LI", "LIE", "438", ".li", "LIE", "LI", "LI");
            public static readonly ISO3166 LT = new ISO3166("LT", "Litauen", "LT", "LTU", "440", ".lt", "LTU", "LT", "LT");
            public static readonly ISO3166 LU = new ISO3166("LU", "Luxemburg", "LU", "LUX", "442", ".lu", "LUX", "LU", "LU");
            public static readonly ISO3166 MO = new ISO3166("MO", "Macao", "MO", "MAC", "446", ".mo", null, "MO", "MO");
            public static readonly ISO3166 MG = new ISO3166("MG", "Madagaskar", "MG", "MDG", "450", ".mg", "MAD", "MG", "MG");
            public static readonly ISO3166 MW = new ISO3166("MW", "Malawi", "MW", "MWI", "454", ".mw", "MAW", "MW", "MW");
            public static readonly ISO3166 MY = new ISO3166("MY", "Malaysia", "MY", "MYS", "458", ".my", "MAS", "MY", "MY");
            public static readonly ISO3166 MV = new ISO3166("MV", "Malediven", "MV", "MDV", "462", ".mv", "MDV", "MV", "MV");
            public static readonly ISO3166 ML = new ISO3166("ML", "Mali", "ML", "MLI", "466", ".ml", "MLI", "ML", "ML");
            public static readonly ISO3166 MT = new ISO3166("MT", "Malta", "MT", "MLT", "470", ".mt", "MLT", "MT", "MT");
            public static readonly ISO3166 MA = new ISO3166("MA", "Marokko", "MA", "MAR", "504", ".ma", "MAR", "MA", "MA");
            public static readonly ISO3166 MH = new ISO3166("MH", "Marshallinseln", "MH", "MHL", "584", ".mh", "MHL", "MH", "MH");
            public static readonly ISO3166 MQ = new ISO3166("MQ", "Martinique", "MQ", "MTQ", "474", ".mq", null, "MQ", "MQ");
            public static readonly ISO3166 MR = new ISO3166("MR", "Mauretanien", "MR", "MRT", "478", ".mr", "MTN", "MR", "MR");
            public static readonly ISO3166 MU = new ISO3166("MU", "Mauritius", "MU", "MUS", "480", ".mu", "MRI", "MU", "MU");
            public static readonly ISO3166 YT = new ISO3166("YT", "Mayotte", "YT", "MYT", "175", ".yt", null, "YT", "YT");
            public static readonly ISO3166 MK = new ISO3166("MK", "Mazedonien", "MK", "MKD", "807", ".mk", "MKD", "MK", "MK");
            public static readonly ISO3166 MX = new ISO3166("MX", "Mexiko", "MX", "MEX", "484", ".mx", "MEX", "MX", "MX");
            public static readonly ISO3166 FM = new ISO3166("FM", "Mikronesien", "FM", "FSM", "583", ".fm", "FSM", "FM", "FM");
            public static readonly ISO3166 MD = new ISO3166("MD", "Moldawien (Republik Moldau)", "MD", "MDA", "498", ".md", "MDA", "MD", "MD");
            public static readonly ISO3166 MC = new ISO3166("MC", "Monaco", "MC", "MCO", "492", ".mc", "MON", "MC", "MC");
            public static readonly ISO3166 MN = new ISO3166("MN", "Mongolei", "MN", "MNG", "496", ".mn", "MGL", "MN", "MN");
            public static readonly ISO3166 ME = new ISO3166("ME", "Montenegro", "ME", "MNE", "499", ".me", "MNE", "ME", "ME");
            public static readonly ISO3166 MS = new ISO3166("MS", "Montserrat", "MS", "MSR", "500", ".ms", null, "MS", "MS");
            public static readonly ISO3166 MZ = new ISO3166("MZ", "Mosambik", "MZ", "MOZ", "508", ".mz", "MOZ", "MZ", "MZ");
            public static readonly ISO3166 MM = new ISO3166("MM", "Myanmar (Burma)", "MM", "MMR", "104", ".mm", "MYA", "MM", "MM");
            public static readonly ISO3166 NA = new ISO3166("NA", "Namibia", "NA", "NAM", "516", ".na", "NAM", "NA", "NA");
            public static readonly ISO3166 NR = new ISO3166("NR", "Nauru", "NR", "NRU", "520", ".nr", "NRU", "NR", "NR");
            public static readonly ISO3166 NP = new ISO3166("NP", "Nepal", "NP", "NPL", "524", ".np", "NEP", "NP", "NP");
            public static readonly ISO3166 NC = new ISO3166("NC", "Neukaledonien", "NC", "NCL", "540", ".nc", null, "NC", "NC");
            public static readonly ISO3166 NZ = new ISO3166("NZ", "Neuseeland", "NZ", "NZL", "554", ".nz", "NZL", "NZ", "NZ");
            public static readonly ISO3166 NT = new ISO3166("NT", "Neutrale Zone (Saudi-Arabien und Irak bis 1993)", "NT", "NTZ", "536", null, null, null, null);
            public static readonly ISO3166 NI = new ISO3166("NI", "Nicaragua", "NI", "NIC", "558", ".ni", "NCA", "NI", "NI");
            public static readonly ISO3166 NL = new ISO3166("NL", "Niederlande", "NL", "NLD", "528", ".nl", "NED", "NL", "NL");
            public static readonly ISO3166 AN = new ISO3166("AN", "Niederländische Antillen (ehemalig)", "AN", "ANT", "530", ".an", "AHO", "AN", "AN");
            public static readonly ISO3166 NE = new ISO3166("NE", "Niger", "NE", "NER", "562", ".ne", "NIG", "NE", "NE");
            public static readonly ISO3166 NG = new ISO3166("NG", "Nigeria", "NG", "NGA", "566", ".ng", "NGR", "NG", "NG");
            public static readonly ISO3166 NU = new ISO3166("NU", "Niue", "NU", "NIU", "570", ".nu", null, "NU", "NU");
            public static readonly ISO3166 MP = new ISO3166("MP", "Nördliche Marianen", "MP", "MNP", "580", ".mp", null, "MP", "MP");
            public static readonly ISO3166 NF = new ISO3166("NF", "Norfolkinsel", "NF", "NFK", "574", ".nf", null, "NF", "NF");
            public static readonly ISO3166 NO = new ISO3166("NO", "Norwegen", "NO", "NOR", "578", ".no", "NOR", "NO", "NO");
            public static readonly ISO3166 OM = new ISO3166("OM", "Oman", "OM", "OMN", "512", ".om", "OMA", "OM", "OM");
            public static readonly ISO3166 AT = new ISO3166("AT", "Österreich", "AT", "AUT", "040", ".at", "AUT", "AT", "AT");
            public static readonly ISO3166 TL = new ISO3166("TL", "Osttimor (Timor-Leste)", "TL", "TLS", "626", ".tl", "TLS", "TL", "TL");
            public static readonly ISO3166 PK = new ISO3166("PK", "Pakistan", "PK", "PAK", "586", ".pk", "PAK", "PK", "PK");
            public static ISO3166 PS = new ISO3166("PS", "Staat Palästina", "PS", "PSE", "275", ".ps", "PLE", "PS", null);
            public static readonly ISO3166 PW = new ISO3166("PW", "Palau", "PW", "PLW", "585", ".pw", "PLW", "PW", "PW");
            public static readonly ISO3166 PA = new ISO3166("PA", "Panama", "PA", "PAN", "591", ".pa", "PAN", "PA", "PA");
            public static readonly ISO3166 PG = new ISO3166("PG", "Papua-Neuguinea", "PG", "PNG", "598", ".pg", "PNG", "PG", "PG");
            public static ISO3166 PY = new ISO3166("PY", "Paraguay", "PY", "PRY", "600", ".py", "PAR", "PY", "PY");
            public static readonly ISO3166 PE = new ISO3166("PE", "Peru", "PE", "PER", "604", ".pe", "PER", "PE", "PE");
            public static readonly ISO3166 PH = new ISO3166("PH", "Philippinen", "PH", "PHL", "608", ".ph", "PHI", "PH", "PH");
            public static readonly ISO3166 PN = new ISO3166("PN", "Pitcairninseln", "PN", "PCN", "612", ".pn", null, "PN", "PN");
            public static ISO3166 PL = new ISO3166("PL", "Polen", "PL", "POL", "616", ".pl", "POL", "PL", "PL");
            public static ISO3166 PT = new ISO3166("PT", "Portugal", "PT", "PRT", "620", ".pt", "POR", "PT", "PT");
            public static readonly ISO3166 PR = new ISO3166("PR", "Puerto Rico", "PR", "PRI", "630", ".pr", "PUR", "PR", "PR");
            public static readonly ISO3166 RE = new ISO3166("RE", "Réunion", "RE", "REU", "638", ".re", null, "RE", "RE");
            public static ISO3166 RW = new ISO3166("RW", "Ruanda", "RW", "RWA", "646", ".rw", "RWA", "RW", "RW");
            public static readonly ISO3166 RO = new ISO3166("RO", "Rumänien", "RO", "ROU", "642", ".ro", "ROU", "RO", "RO");
            public static readonly ISO3166 RU = new ISO3166("RU", "Russische Föderation", "RU", "RUS", "643", ".ru", "RUS", "RU", "RU");
            public static readonly ISO3166 SB = new ISO3166("SB", "Salomonen", "SB", "SLB", "090", ".sb", "SOL", "SB", "SB");
            public static ISO3166 BL = new ISO3166("BL", "Saint-Barthélemy", "BL", "BLM", "652", ".bl", null, "BL", null);
            public static readonly ISO3166 MF = new ISO3166("MF", "Saint-Martin (franz. Teil)", "MF", "MAF", "663", ".mf", null, "MF", null);
            public static readonly ISO3166 ZM = new ISO3166("ZM", "Sambia", "ZM", "ZMB", "894", ".zm", "ZAM", "ZM", "ZM");
            public static readonly ISO3166 WS = new ISO3166("WS", "Samoa", "WS", "WSM", "882", ".ws", "SAM", "WS", "WS");
            public static readonly ISO3166 SM = new ISO3166("SM", "San Marino", "SM", "SMR", "674", ".sm", "SMR", "SM", "SM");
            public static readonly ISO3166 ST = new ISO3166("ST", "São Tomé und Príncipe", "ST", "STP", "678", ".st", "STP", "ST", "ST");
            public static readonly ISO3166 SA = new ISO3166("SA", "Saudi-Arabien", "SA", "SAU", "682", ".sa", "KSA", "SA", "SA");
            public static readonly ISO3166 SE = new ISO3166("SE", "Schweden", "SE", "SWE", "752", ".se", "SWE", "SE", "SE");
            public static readonly ISO3166 CH = new ISO3166("CH", "Schweiz (Confoederatio Helvetica)", "CH", "CHE", "756", ".ch", "SUI", "CH", "CH");
            public static readonly ISO3166 SN = new ISO3166("SN", "Senegal", "SN", "SEN", "686", ".sn", "SEN", "SN", "SN");
            public static readonly ISO3166 RS = new ISO3166("RS", "Serbien", "RS", "SRB", "688", ".rs", "SRB", "RS", "RS");
            /// <summary>
            /// UN is the empty string here and for SX. Get never matches it, because blank input is
            /// rejected before the search.
            /// </summary>
            public static readonly ISO3166 CS = new ISO3166("CS", "Serbien und Montenegro (ehemalig)", "CS", "SCG", "891", ".yu", "SCG", "CS", "");
            public static readonly ISO3166 SC = new ISO3166("SC", "Seychellen", "SC", "SYC", "690", ".sc", "SEY", "SC", "SC");
            public static readonly ISO3166 SL = new ISO3166("SL", "Sierra Leone", "SL", "SLE", "694", ".sl", "SLE", "SL", "SL");
            public static readonly ISO3166 ZW = new ISO3166("ZW", "Simbabwe", "ZW", "ZWE", "716", ".zw", "ZIM", "ZW", "ZW");
            public static readonly ISO3166 SG = new ISO3166("SG", "Singapur", "SG", "SGP", "702", ".sg", "SIN", "SG", "SG");
            public static readonly ISO3166 SX = new ISO3166("SX", "Sint Maarten (niederl. Teil)", "SX", "SXM", "534", null, null, "SX", "");
            public static readonly ISO3166 SK = new ISO3166("SK", "Slowakei", "SK", "SVK", "703", ".sk", "SVK", "SK", "SK");
            public static readonly ISO3166 SI = new ISO3166("SI", "Slowenien", "SI", "SVN", "705", ".si", "SLO", "SI", "SI");
            public static readonly ISO3166 SO = new ISO3166("SO", "Somalia", "SO", "SOM", "706", ".so", "SOM", "SO", "SO");
            public static readonly ISO3166 ES = new ISO3166("ES", "Spanien", "ES", "ESP", "724", ".es", "ESP", "ES", "ES");
            public static readonly ISO3166 LK = new ISO3166("LK", "Sri Lanka", "LK", "LKA", "144", ".lk", "SRI", "LK", "LK");
            public static readonly ISO3166 SH = new ISO3166("SH", "St. Helena", "SH", "SHN", "654", ".sh", null, "SH", "SH");
            public static readonly ISO3166 KN = new ISO3166("KN", "St. Kitts und Nevis", "KN", "KNA", "659", ".kn", "SKN", "KN", "KN");
            public static readonly ISO3166 LC = new ISO3166("LC", "St. Lucia", "LC", "LCA", "662", ".lc", "LCA", "LC", "LC");
            public static readonly ISO3166 PM = new ISO3166("PM", "Saint-Pierre und Miquelon", "PM", "SPM", "666", ".pm", null, "PM", "PM");
            public static readonly ISO3166 VC = new ISO3166("VC", "St. Vincent und die Grenadinen", "VC", "VCT", "670", ".vc", "VIN", "VC", "VC");
            public static readonly ISO3166 ZA = new ISO3166("ZA", "Südafrika", "ZA", "ZAF", "710", ".za", "RSA", "ZA", "ZA");
            public static readonly ISO3166 SD = new ISO3166("SD", "Sudan", "SD", "SDN", "729", ".sd", "SUD", "SD", "SD");
            public static readonly ISO3166 GS = new ISO3166("GS", "Südgeorgien und die Südlichen Sandwichinseln", "GS", "SGS", "239", ".gs", null, "GS", "GS");
            public static readonly ISO3166 SS = new ISO3166("SS", "Südsudan", "SS", "SSD", "728", ".ss", null, "SS", null);
            public static readonly ISO3166 SR = new ISO3166("SR", "Suriname", "SR", "SUR", "740", ".sr", "SUR", "SR", "SR");
            public static readonly ISO3166 SJ = new ISO3166("SJ", "Svalbard und Jan Mayen", "SJ", "SJM", "744", ".sj", null, "SJ", "SJ");
            public static readonly ISO3166 SZ = new ISO3166("SZ", "Swasiland", "SZ", "SWZ", "748", ".sz", "SWZ", "SZ", "SZ");
            public static readonly ISO3166 SY = new ISO3166("SY", "Syrien, Arabische Republik", "SY", "SYR", "760", ".sy", "SYR", "SY", "SY");
            public static readonly ISO3166 TJ = new ISO3166("TJ", "Tadschikistan", "TJ", "TJK", "762", ".tj", "TJK", "TJ", "TJ");
            public static readonly ISO3166 TW = new ISO3166("TW", "Republik China (Taiwan)", "TW", "TWN", "158", ".tw", "TPE", "TW", "TW");
            public static readonly ISO3166 TZ = new ISO3166("TZ", "Tansania, Vereinigte Republik", "TZ", "TZA", "834", ".tz", "TAN", "TZ", "TZ");
            public static readonly ISO3166 TH = new ISO3166("TH", "Thailand", "TH", "THA", "764", ".th", "THA", "TH", "TH");
            public static readonly ISO3166 TG = new ISO3166("TG", "Togo", "TG", "TGO", "768", ".tg", "TOG", "TG", "TG");
            public static readonly ISO3166 TK = new ISO3166("TK", "Tokelau", "TK", "TKL", "772", ".tk", null, "TK", "TK");
            public static readonly ISO3166 TO = new ISO3166("TO", "Tonga", "TO", "TON", "776", ".to", "TGA", "TO", "TO");
            public static readonly ISO3166 TT = new ISO3166("TT", "Trinidad und Tobago", "TT", "TTO", "780", ".tt", "TRI", "TT", "TT");
            public static readonly ISO3166 TA = new ISO3166("TA", "Tristan da Cunha (verwaltet von St. Helena, reserviert für UPU)", "TA", "TAA", null, null, null, null, null);
            public static readonly ISO3166 TD = new ISO3166("TD", "Tschad", "TD", "TCD", "148", ".td", "CHA", "TD", "TD");
            public static readonly ISO3166 CZ = new ISO3166("CZ", "Tschechische Republik", "CZ", "CZE", "203", ".cz", "CZE", "CZ", "CZ");
            public static readonly ISO3166 TN = new ISO3166("TN", "Tunesien", "TN", "TUN", "788", ".tn", "TUN", "TN", "TN");
            public static readonly ISO3166 TR = new ISO3166("TR", "Türkei", "TR", "TUR", "792", ".tr", "TUR", "TR", "TR");
            public static readonly ISO3166 TM = new ISO3166("TM", "Turkmenistan", "TM", "TKM", "795", ".tm", "TKM", "TM", "TM");
            public static readonly ISO3166 TC = new ISO3166("TC", "Turks- und Caicosinseln", "TC", "TCA", "796", ".tc", null, "TC", "TC");
            public static readonly ISO3166 TV = new ISO3166("TV", "Tuvalu", "TV", "TUV", "798", ".tv", "TUV", "TV", "TV");
            public static readonly ISO3166 SU = new ISO3166("SU", "UdSSR (jetzt: Russische Föderation)", "SU", "SUN", "810", ".su", "URS", null, null);
            public static readonly ISO3166 UG = new ISO3166("UG", "Uganda", "UG", "UGA", "800", ".ug", "UGA", "UG", "UG");
            public static readonly ISO3166 UA = new ISO3166("UA", "Ukraine", "UA", "UKR", "804", ".ua", "UKR", "UA", "UA");
            public static readonly ISO3166 HU = new ISO3166("HU", "Ungarn", "HU", "HUN", "348", ".hu", "HUN", "HU", "HU");
            public static readonly ISO3166 UM = new ISO3166("UM", "United States Minor Outlying Islands", "UM", "UMI", "581", ".um", null, "UM", "UM");
            public static readonly ISO3166 UY = new ISO3166("UY", "Uruguay", "UY", "URY", "858", ".uy", "URU", "UY", "UY");
            public static readonly ISO3166 UZ = new ISO3166("UZ", "Usbekistan", "UZ", "UZB", "860", ".uz", "UZB", "UZ", "UZ");
            public static readonly ISO3166 VU = new ISO3166("VU", "Vanuatu", "VU", "VUT", "548", ".vu", "VAN", "VU", "VU");
            public static readonly ISO3166 VA = new ISO3166("VA", "Vatikanstadt", "VA", "VAT", "336", ".va", null, "VA", "VA");
            public static readonly ISO3166 VE = new ISO3166("VE", "Venezuela", "VE", "VEN", "862", ".ve", "VEN", "VE", "VE");
            public static readonly ISO3166 AE = new ISO3166("AE", "Vereinigte Arabische Emirate", "AE", "ARE", "784", ".ae", "UAE", "AE", "AE");
            public static readonly ISO3166 US = new ISO3166("US", "Vereinigte Staaten von Amerika", "US", "USA", "840", ".us", "USA", "US", "US");
            public static readonly ISO3166 GB = new ISO3166("GB", "Vereinigtes Königreich Großbritannien und Nordirland", "GB", "GBR", "826", ".gb", "GBR", "GB", "GB");
            /// <summary>
            /// UK shares Alpha3, numeric code and ISO2 with GB, so Get for "GBR" or "826" returns
            /// whichever of the two the search meets first.
            /// </summary>
            public static readonly ISO3166 UK = new ISO3166("UK", "Vereinigtes Königreich Großbritannien und Nordirland", "UK", "GBR", "826", ".uk", "GBR", "GB", "GB");
            public static readonly ISO3166 VN = new ISO3166("VN", "Vietnam", "VN", "VNM", "704", ".vn", "VIE", "VN", "VN");
            public static readonly ISO3166 WF = new ISO3166("WF", "Wallis und Futuna", "WF", "WLF", "876", ".wf", null, "WF", "WF");
            public static readonly ISO3166 CX = new ISO3166("CX", "Weihnachtsinsel", "CX", "CXR", "162", ".cx", null, "CX", "CX");
            public static readonly ISO3166 EH = new ISO3166("EH", "Westsahara", "EH", "ESH", "732", ".eh", null, "EH", "EH");
            public static readonly ISO3166 ZR = new ISO3166("ZR", "Zaire (jetzt Demokratische Republik Kongo)", "ZR", "ZAR", "180", null, null, null, null);
            public static readonly ISO3166 CF = new ISO3166("CF", "Zentralafrikanische Republik", "CF", "CAF", "140", ".cf", "CAF", "CF", "CF");
            public static readonly ISO3166 CY = new ISO3166("CY", "Zypern", "CY", "CYP", "196", ".cy", "CYP", "CY", "CY");

            /// <summary>
            /// Liste aller gespeicherten Länder
            /// </summary>
            public static System.Collections.Generic.IReadOnlyCollection<ISO3166> List { get { return _ByValue.Values; } }

            /// <summary>
            /// ISO 3166-1 Kennung
            /// </summary>
            public string Value { get; }
            /// <summary>
            /// German name of the entry; Get also matches it, so "Deutschland" gives DE.
            /// </summary>
            public string Meaning { get; }

            /// <summary>
            /// ALPHA-2
            /// </summary>
            public string Alpha2 { get; }
            /// <summary>
            /// ALPHA-3
            /// </summary>
            public string Alpha3 { get; }
            /// <summary>
            /// NUMERISCH
            /// </summary>
            public string Nummerisch { get; }
            /// <summary>
            /// ccTLD ist für das länderspezifische TLD-Suffix
            /// </summary>
            public string TLD { get; }
            /// <summary>
            /// IOC ist für die Bezeichnung bei olympischen Spielen
            /// </summary>
            public string IOC { get; }
            /// <summary>
            /// ISO-Kuerzel sind die nationalen Kurzbezeichnungen
            /// </summary>
            public string ISO2 { get; }
            /// <summary>
            /// UN-Code des Landes
            /// </summary>
            public string UN { get; }

            /// <summary>
            /// Private, so only the static fields above create entries. The last line registers the
            /// entry under its Value and replaces any earlier entry with the same Value.
            /// </summary>
            private ISO3166(string value,
                              string meaning,
                              string alpha2,
                              string alpha3,
                              string nummerisch,
                              string tld,
                              string ioc,
                              string iso2,
                              string un)
            {
                Value = value;
                Meaning = meaning;
                Alpha2 = alpha2;
                Alpha3 = alpha3;
                Nummerisch = nummerisch;
                TLD = tld;
                IOC = ioc;
                ISO2 = iso2;
                UN = un;

                _ByValue[value] = this;
            }
            /// <summary>
            /// Resolves any stored code or the name. It tries, in order, a direct lookup by Value,
            /// then a scan comparing the input case-insensitively with Value, Meaning, Alpha2,
            /// Alpha3, numeric, TLD, IOC, ISO2 and UN, and last a few fixed aliases. For example,
            /// "de" is found directly; "DEU", "276" and ".de" reach DE through the scan; "SF"
            /// reaches FI through an alias. Blank input returns null, and so does input nothing
            /// matches.
            /// </summary>
            public static ISO3166 Get(string input)
            {
                if (string.IsNullOrWhiteSpace(input)) { return null; }

                // Handles a two-letter Value with one hash lookup before the linear scan.
                if (_ByValue.TryGetValue(input, out ISO3166 potential))
                {
                    return potential;
                }

                // When several entries share a value, such as numeric 180 for CD and ZR or 104 for
                // BU and MM, the first one in the dictionary's enumeration wins.
                ISO3166 entry = ISO3166.List
                                       .Where(item => item != null)
                                       .Where(item => 
                                                    string.Equals(item.Value, input, StringComparison.OrdinalIgnoreCase) 
                                                 || string.Equals(item.Meaning, input, StringComparison.OrdinalIgnoreCase) 
                                                 || string.Equals(item.Alpha2, input, StringComparison.OrdinalIgnoreCase)
                                                 || string.Equals(item.Alpha3, input, StringComparison.OrdinalIgnoreCase)
                                                 || string.Equals(item.Nummerisch, input, StringComparison.OrdinalIgnoreCase)
                                                 || string.Equals(item.TLD, input, StringComparison.OrdinalIgnoreCase)
                                                 || string.Equals(item.IOC, input, StringComparison.OrdinalIgnoreCase)
                                                 || string.Equals(item.ISO2, input, StringComparison.OrdinalIgnoreCase)
                                                 || string.Equals(item.UN, input, StringComparison.OrdinalIgnoreCase)
                                    ).FirstOrDefault();

                // The aliases are tried only when the scan found nothing.
                if (entry == null)
                {
                    switch (input.ToUpperInvariant())
                    {
                        case "BYS": return BY;
                        case "EEC": return CE;
                        case "SF": return FI;
                        case "TMP":
                        case ".TP":
                        case "TP": return TL;
                        case "ROM": return RO;
                    }
                }
                return entry;
            }
            public override string ToString()
            {
                return Value;
            }

            /// <summary>
            /// Equality is by Value, ignoring case. GetHashCode uses the same comparer, so
            /// hash-based collections stay consistent with it.
            /// </summary>
            public bool Equals(ISO3166 other)
            {
                if (other == null) { return false; }

                if (ReferenceEquals(this, other)) { return true; }

                // Compare list value directly
                return string.Equals(this.Value, other.Value, StringComparison.OrdinalIgnoreCase);
            }
            public override bool Equals(object obj)
            {
                ISO3166 other = obj as ISO3166;
                return other != null && Equals(other);
            }
            public override int GetHashCode()
            {
                return StringComparer.OrdinalIgnoreCase.GetHashCode(Value);
            }
        }
        #endregion ISO3166

        #endregion IBAN


        #region ISIN

        /// <summary>
        /// Wraps one ISIN string. Each property recomputes its part from Value through the static
        /// ISIN helpers, and Gueltig runs the full validation.
        /// </summary>
        public class ISIN
        {
            /// <summary>
            /// The International Securities Identification Number (here known as ISIN)
            /// The ISIN code is defined in ISO 6166.
            /// </summary> 
            /// <param name="value"></param>
            public ISIN(string value)
            {
                // The text is trimmed and uppercased here, and the Value setter then applies
                // TextMapper.Map. Assigning Value directly skips the trimming and uppercasing.
                Value = value?.Trim()?.ToUpperInvariant();
            }

            public string Value
            {
                get { return _Value; }
                set { _Value = TextMapper.Map(value); }
            }
            private string _Value;

            private string ISINBlanko { get { return BankTool.ISINBlanko(Value); } }
            /// <summary>
            /// Two Letter IS0-3166 Landcode
            /// </summary>
            public string ISINLandcode { get { return BankTool.ISINLandcode(Value); } }
            /// <summary>
            /// 9-digit alphanumeric code
            /// </summary>
            public string NSIN { get { return BankTool.ISINNSIN(Value); } }
            /// <summary>
            /// one check digit
            /// </summary>
            public string Pruefziffer { get { return BankTool.ISINPruefziffer(Value); } }
            /// <summary>
            /// Prüfziffer berechnet aus NSIN
            /// </summary>
            public string PruefzifferBerechnet { get { return BankTool.ISINPruefzifferBerechnet(Value, false); } }

            /// <summary>
            /// Prüft ISIN auf Zulässigkeit
            /// </summary>
            public bool Gueltig
            {
                get
                {
                    return IstGueltig(Value);
                }
            }
            /// <summary>
            /// Runs ValidateISIN into a new Validation, with the ISIN as the validated object and
            /// no prefix or tag, and returns that object's Ok flag.
            /// </summary>
            public static bool IstGueltig(string isin)
            {
                IValidation validation = new Validation();
                IstGueltig(isin, validation);
                return validation.Ok;
            }
            /// <summary>
            /// Overload for callers that collect messages in their own IValidation.
            /// </summary>
            public static void IstGueltig(string isin, IValidation validation)
            {
                ValidateISIN(validation, isin, isin, null, null);
            }
        }

        #region Validate ISIN        
        /// <summary>
        /// Checks an ISIN in order: present, exactly 12 characters, letters at positions 1 and 2,
        /// letters or digits at 3 to 11, a digit at 12, a country code from ISO3166 or XS, and
        /// finally the check digit. The same format message is used for all three character rules.
        /// The input is not trimmed or uppercased here, though the country and check-digit steps
        /// uppercase internally.
        /// </summary>
        public static void ValidateISIN(IValidation validation, string isin, object validateObject, string validatePreText, string validateTag)
        {
            //(ATTENTION LATEST FORMAT(12) REFERENCE https://en.wikipedia.org/wiki/International_Securities_Identification_Number)
            //https://de.wikipedia.org/wiki/ISO_6166 (ALTES FORMAT(9))
            //https://de.wikipedia.org/wiki/International_Securities_Identification_Number (NEUE FORMAT(12))
            if (string.IsNullOrEmpty(isin))
            {
                validation?.Fail(validateObject, validatePreText + "ISIN fehlt", validateTag);
                return;
            }

            if (isin.Length < 12)
            {
                validation?.Fail(validateObject, validatePreText + "ISIN ist zu kurz", validateTag);
                return;
            }

            if (isin.Length > 12)
            {
                validation?.Fail(validateObject, validatePreText + "ISIN ist zu lang", validateTag);
                return;
            }

            // char.IsLetter also accepts lowercase and non-Latin letters; case only matters at the
            // later steps, which uppercase.
            if (!char.IsLetter(isin[0]) || !char.IsLetter(isin[1]))
            {
                validation?.Fail(validateObject, validatePreText + "Format (ISO 6166) der ISIN stimmt nicht. Zwei Buchstaben als Ländercode, neunstellige alphanumerische NSIN (National Securities Identifying Number) und eine Prüfziffer.", validateTag);
                return;
            }

            for (int i = 2; i < 11; i++)
            {
                if (!char.IsLetterOrDigit(isin[i]))
                {
                    validation?.Fail(validateObject, validatePreText + "Format (ISO 6166) der ISIN stimmt nicht. Zwei Buchstaben als Ländercode, neunstellige alphanumerische NSIN (National Securities Identifying Number) und eine Prüfziffer.", validateTag);
                    return;
                }
            }


            // The 12th character must be a digit, because the computed check digit is always 0 to
            // 9.
            if (!char.IsDigit(isin[11]))
            {
                validation?.Fail(validateObject, validatePreText + "Format (ISO 6166) der ISIN stimmt nicht. Zwei Buchstaben als Ländercode, neunstellige alphanumerische NSIN (National Securities Identifying Number) und eine Prüfziffer.", validateTag);
                return;
            }

            string l = isin.Substring(0, 2).ToUpperInvariant();
            // XS is accepted as an extra prefix besides every Alpha2 code in the ISO3166 table.
            if (!IsISO3166Alpha2(l) && !(new List<string>{"XS"}.Contains(l)))
            {
                validation?.Fail(validateObject, validatePreText + "ISIN Stelle 1-2 '" + l + "' hat einen ungültigen ISO3166-Ländercode", validateTag);
                return;
            }

            // Both values are one-character strings: the 12th character as written, and the digit
            // recomputed from the first 11 characters. For US0378331005 both are "5".
            string aktuell = ISINPruefziffer(isin);
            string erwartet = ISINPruefzifferBerechnet(isin, false);
            // Unlike the other steps, this one tests validation for null explicitly; the effect is
            // the same as with the null-conditional calls.
            if (aktuell != erwartet && validation != null)
            {
                validation.Fail(validateObject, $"{validatePreText}Prüfziffer der ISIN stimmt nicht.{Environment.NewLine}Aktuell: {aktuell}. Erwartet: {erwartet}.", validateTag);
            }
        }

        #endregion Validate ISIN

        /// <summary>
        /// Brings an ISIN to exactly 12 characters: spaces are removed, the result is padded on the
        /// right with '0', and characters beyond 12 are cut. "US037833100" becomes "US0378331000".
        /// Null or empty returns null.
        /// </summary>
        public static string ISINBlanko(string isin)
        {
            if (string.IsNullOrEmpty(isin)) { return null; }

            string isinblanko = isin;
            isinblanko = isinblanko.Replace(" ", "");
            isinblanko = isinblanko.PadRight(12, '0');
            if (isinblanko.Length > 12)
            {
                isinblanko = isinblanko.Substring(0, 12);
            }
            return isinblanko;
        }

        /// <summary>
        /// First two characters of the blank form.
        /// </summary>
        public static string ISINLandcode(string isin)
        {
            string isinblanko = ISINBlanko(isin);
            if (string.IsNullOrEmpty(isinblanko)) { return null; }
            string csh = isinblanko.Substring(0, 2);
            return csh;
        }

        /// <summary>
        /// Characters 3 to 11 of the blank form, the nine-character national part.
        /// </summary>
        public static string ISINNSIN(string isin)
        {
            string isinblanko = ISINBlanko(isin);
            if (string.IsNullOrEmpty(isinblanko)) { return null; }
            string nsin = isinblanko.Substring(2, 9);
            return nsin;
        }

        /// <summary>
        /// The 12th character of the blank form; for an 11-character input this is the padding '0'.
        /// </summary>
        public static string ISINPruefziffer(string isin)
        {
            string isinblanko = ISINBlanko(isin);
            if (string.IsNullOrEmpty(isinblanko)) { return null; }
            string pruefziffer = isinblanko.Substring(11, 1);
            return pruefziffer;
        }

        /// <summary>
        /// Computes the check digit over the first 11 characters, walking right to left with
        /// weights 2, 1, 2, 1 and so on, starting with 2. The digit sums of the products are added
        /// up, and the result is 10 minus (sum mod 10), with 10 turned into 0. A letter counts as A
        /// = 10 to Z = 35 and contributes two digits, units first, each with the next weight. For
        /// US037833100 the digits give 27, S = 28 brings the sum to 39, U = 30 to 45, so the check
        /// digit is 5.
        /// </summary>
        public static string ISINPruefzifferBerechnet(string isin, bool debugoutput)
        {
            if (string.IsNullOrEmpty(isin)) { return null; }

            // Every Log.DebugIf call logs only when debugoutput is true; the trace shows each
            // weight, digit, product, digit sum and running total.
            Log.DebugIf(debugoutput, $"==============================");

            Log.DebugIf(debugoutput, "ISIN:    " + isin);

            //Umwandeln in Großbuchstaben und alle leere Zeichen entfernen und auffüllen 
            string isinblanko = isin.Trim().ToUpperInvariant();
            // Uppercasing must come first because the letter conversion below uses c - 'A'.
            // ISINBlanko then removes inner spaces and pads to 12, so a short input is extended
            // with zeros before the 11-character range is taken.
            isinblanko = ISINBlanko(isinblanko);

            Log.DebugIf(debugoutput, "ISIN:    " + isinblanko);

            //Letzte Stelle der ISIN ausblenden
            string isinbereich = isinblanko.Substring(0, 11);

            Log.DebugIf(debugoutput, "Bereich: " + isinbereich);
            Log.DebugIf(debugoutput, $"-----------------------------");


            string checkdigit = string.Empty;

            // Weight for the rightmost of the 11 characters. It switches between 2 and 1 after
            // every digit processed, including each of the two digits a letter yields.
            int index = 2;  //second.
            int sum = 0;
            for (int i = isinbereich.Length - 1; i >= 0; i--)
            {
                char c = isinbereich[i];

                if (char.IsNumber(c))
                {
                    Log.DebugIf(debugoutput, c + " => " + c);

                    // c - '0' gives the numeric value of an ASCII digit.
                    int irc = (c - '0');

                    int prod = index * irc;
                    int quers = QuerSumme(prod);
                    sum += quers;

                    Log.DebugIf(debugoutput
                        , index.ToString().PadLeft(2, ' ')
                        + " * " + irc.ToString()
                        + " = " + prod.ToString().PadLeft(3, ' ')
                        + " | Q: " + quers.ToString()
                        + " | S: [" + sum.ToString().PadLeft(3, ' ') + "]");

                    index = (index == 2) ? 1 : 2;
                }
                else if (char.IsLetter(c))
                {
                    // Letter value: 'A' gives 10, 'S' gives 28 and 'Z' gives 35.
                    int dezimal = (c - 'A' + 10);

                    if (10 <= dezimal | dezimal <= 35)
                    {
                        string str = dezimal.ToString();

                        Log.DebugIf(debugoutput, $"{c} => {str}");

                        // str.Substring(1, 1) is the units digit of the two-digit value. It is
                        // weighted first because the walk goes right to left.
                        int irc = int.Parse(str.Substring(1, 1));

                        int prod = index * irc;
                        int quers = QuerSumme(prod);
                        sum += quers;

                        Log.DebugIf(debugoutput
                            , index.ToString().PadLeft(2, ' ')
                            + " * " + irc.ToString()
                            + " = " + prod.ToString().PadLeft(3, ' ')
                            + " | Q: " + quers.ToString()
                            + " | S: [" + sum.ToString().PadLeft(3, ' ') + "]");

                        index = (index == 2) ? 1 : 2;

                        // Then the tens digit, with the next weight.
                        irc = int.Parse(str.Substring(0, 1));

                        prod = index * irc;
                        quers = QuerSumme(prod);
                        sum += quers;

                        Log.DebugIf(debugoutput
                            , index.ToString().PadLeft(2, ' ')
                            + " * " + irc.ToString()
                            + " = " + prod.ToString().PadLeft(3, ' ')
                            + " | Q: " + quers.ToString()
                            + " | S: [" + sum.ToString().PadLeft(3, ' ') + "]");

                        index = (index == 2) ? 1 : 2;
                    }
                }
            }

            Log.DebugIf(debugoutput, $"-----------------------------");

            // quotient is the last digit of the sum: 45 gives 5 and a check digit of 10 - 5 = 5,
            // while a sum of 40 gives 0 instead of 10.
            int quotient = (sum % 10);
            int sub = (10 - quotient);
            if (quotient == 0) { sub = 0; }
            checkdigit = sub.ToString();

            Log.DebugIf(debugoutput, "                         [" + checkdigit.ToString().PadLeft(3, ' ') + "]");

            return checkdigit;
        }

        /// <summary>
        /// Repeated digit sum down to a single digit: 14 gives 5, 18 gives 9, and 99 gives 18 and
        /// then 9. The products here are at most 18, but the recursion works for any non-negative
        /// value.
        /// </summary>
        private static int QuerSumme(int zahl)
        {
            string zs = zahl.ToString();
            int quer = 0;
            for (int i = 0; i < zs.Length; i++)
            {
                quer += int.Parse(zs[i].ToString());
            }
            if (zs.Length > 1)
            {
                quer = QuerSumme(quer);
            }
            return quer;
        }

        #endregion ISIN

        #region WKN & COMMONCODE

        #region Validate WKN        
        /// <summary>
        /// Checks a WKN: present, exactly 6 characters, each a letter or digit. No check digit is
        /// computed, and the message for a bad character quotes the whole input.
        /// </summary>
        public static void ValidateWKN(IValidation validation, string wkncode, object validateObject, string validatePreText, string validateTag)
        {
            //https://de.wikipedia.org/wiki/Wertpapierkennnummer
            if (string.IsNullOrEmpty(wkncode))
            {
                validation?.Fail(validateObject, validatePreText + "Wertpapierkennnummer (WKN) fehlt", validateTag);
                return;
            }

            if (wkncode.Length < 6)
            {
                validation?.Fail(validateObject, validatePreText + "Wertpapierkennnummer (WKN) ist zu kurz", validateTag);
                return;
            }

            if (wkncode.Length > 6)
            {
                validation?.Fail(validateObject, validatePreText + "Wertpapierkennnummer (WKN) ist zu lang", validateTag);
                return;
            }

            // The first character that is neither letter nor digit ends the check;
            // char.IsLetterOrDigit also accepts non-Latin letters and Unicode digits.
            foreach (char digit in wkncode)
            {
                if (!char.IsLetterOrDigit(digit))
                {
                    validation?.Fail(validateObject, validatePreText + "Wertpapierkennnummer (WKN) '" + wkncode + "' darf nur Buchstaben oder Ziffern aber KEINE Sonderzeichen (z.B. * oder ?) enthalten.", validateTag);
                    return;
                }
            }
        }
        #endregion Validate WKN

        #region Validate Commoncode        
        /// <summary>
        /// Checks a common code: present, exactly 9 characters, each numeric by char.IsNumber.
        /// Leading zeros count toward the length and nothing is padded, so "12345" fails as too
        /// short.
        /// </summary>
        public static void ValidateCommonCode(IValidation validation, string commoncode, object validateObject, string validatePreText, string validateTag)
        {
            if (string.IsNullOrEmpty(commoncode))
            {
                validation?.Fail(validateObject, validatePreText + "Common Code fehlt", validateTag);
                return;
            }

            if (commoncode.Length < 9)
            {
                validation?.Fail(validateObject, validatePreText + "Common Code ist zu kurz", validateTag);
                return;
            }

            if (commoncode.Length > 9)
            {
                validation?.Fail(validateObject, validatePreText + "Common Code ist zu lang", validateTag);
                return;
            }

            // As in ValidateBLZ, char.IsNumber accepts any Unicode numeric character, not only
            // ASCII 0 to 9.
            foreach (char digit in commoncode)
            {
                if (!char.IsNumber(digit))
                {
                    validation?.Fail(validateObject, validatePreText + "Common Code darf nur Ziffern enthalten", validateTag);
                    return;
                }
            }
        }
        #endregion Validate Commoncode

        #endregion WKN & COMMONCODE
    }
}
