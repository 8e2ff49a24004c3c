/*
 * Splits an eGK insurance number of up to 30 characters into its parts, recomputes their check
 * digits and validates the whole string. The properties read this layout from Nummer: characters
 * 0–9 are a first number (one letter, eight digits, one check digit), and characters 10–18 are a
 * nine-digit IK. After that comes either a total check digit at 19, or a second ten-character
 * number at 19–28 with a total check digit at 29. Each property returns null when Nummer is too
 * short for its slice. The static methods ErmittelKVNRPruefziffer, ErmittelIKPruefziffer and
 * ErmittelGesamtPruefziffer compute digits with alternating weights 1 and 2, using ErsetzeZeichen
 * and QuerSumme. Validate applies them in layout order and stops at the first failure.
 */
using System;
using System.Text.RegularExpressions;

using ACL.Data;

namespace BRARETIA.KBV
{
    /// <summary>
    /// Klasse für die Krankenversichertennummer der E-Gesundheitskarte.
    /// </summary>
    public class KrankenversichertennummerEGK
    {
        /// <summary>
        /// Krankenversichertennummer eGK und ggf. Versicherten IK und weitere Krankenversichertennummer eGK.
        /// </summary>
        public readonly string Nummer;

        /// <inheritdoc/>
        public override string ToString()
        {
            // Returns the string as normalized by the constructor, which is null when null was
            // passed in.
            return Nummer;
        }

        /// <summary>
        /// Krankenversichertennummer eGK.
        /// </summary>
        public string KVNR
        {
            get
            {
                // Null, empty or fewer than ten characters gives null; otherwise the first ten
                // characters are returned as they are, without checking their format.
                if (string.IsNullOrEmpty(Nummer))
                {
                    return null;
                }
                if (Nummer.Length < 10)
                {
                    return null;
                }
                return Nummer.Substring(0, 10);
            }
        }

        /// <summary>
        /// Krankenversichertennummer eGK Prüfbereich (ohne letzte Prüfziffer).
        /// </summary>
        public string KVNR_Pruefbereich
        {
            get
            {
                // Builds on KVNR, so it is null whenever KVNR is; dropping the tenth character
                // leaves the part the check digit is computed over.
                string kvnr = KVNR;
                if (string.IsNullOrEmpty(kvnr))
                {
                    return null;
                }
                if (kvnr.Length != 10)
                {
                    return null;
                }
                return kvnr.Substring(0, 9);
            }
        }

        /// <summary>
        /// Krankenversichertennummer eGK Prüfbereich (ohne letzte Prüfziffer) in numerischen Werten.
        /// </summary>
        public string KVNR_Pruefbereich2
        {
            get
            {
                // Turns the nine-character part into digits via ErsetzeZeichen, e.g. "A12345678"
                // becomes "0112345678"; null passes through as null.
                return ErsetzeZeichen(KVNR_Pruefbereich);
            }
        }

        /// <summary>
        /// Replaces each uppercase letter A–Z by its two-digit alphabet position, A as 01 up to Z
        /// as 26, so each letter adds one character to the length. Lowercase letters and other
        /// characters are left untouched, which is why callers upper-case first; any non-digit that
        /// remains makes the callers' int.Parse throw a FormatException.
        /// </summary>
        private static string ErsetzeZeichen(string nr)
        {
            if (string.IsNullOrEmpty(nr))
            {
                return null;
            }

            // Each pass inserts only digits, so no later pass meets text produced by an earlier
            // one and the order of passes does not change the result.
            for (int i = 1; i <= 26; i++)
            {
                // 64 + i runs through the character codes 65 to 90, that is 'A' to 'Z'.
                char c = (char)(64 + i);
                nr = nr.Replace(c.ToString(), i.ToString("00"));
            }
            return nr;
        }

        /// <summary>
        /// Ermittelt die Prüfziffer der Krankenversichertennummer eGK.
        /// </summary>
        /// <param name="kvnr">Krankenversichertennummer eGK.</param>
        /// <param name="debugoutput">TRUE für DEBUG-Ausgabe ansonsten FALSE.</param>
        /// <returns>Prüfziffer der Krankenversichertennummer eGK.</returns>
        public static string ErmittelKVNRPruefziffer(string kvnr, bool debugoutput)
        {
            if (string.IsNullOrEmpty(kvnr))
            {
                return null;
            }

            BRARETIA.IO.Log.Log.DebugIf(debugoutput, "==============================");
            BRARETIA.IO.Log.Log.DebugIf(debugoutput, "KVNR:     " + kvnr);

            // The input is trimmed, upper-cased and cut to nine characters, so a full
            // ten-character number with its check digit may be passed in; fewer than nine
            // characters gives null.
            string nr = kvnr.Trim().ToUpperInvariant();
            if (nr.Length > 9)
            {
                nr = nr.Substring(0, 9);
            }

            if (nr.Length < 9)
            {
                return null;
            }

            BRARETIA.IO.Log.Log.DebugIf(debugoutput, "Bereich: " + nr);

            // After expansion, a letter followed by eight digits becomes ten digits.
            nr = ErsetzeZeichen(nr);

            BRARETIA.IO.Log.Log.DebugIf(debugoutput, "Bereich2: " + nr);
            BRARETIA.IO.Log.Log.DebugIf(debugoutput, "-----------------------------");

            // Each character is parsed as one digit; any character that is neither a letter nor a
            // digit makes int.Parse throw.
            int[] impls = new int[nr.Length];
            for (int i = 0; i < nr.Length; i++)
            {
                impls[i] = int.Parse(nr[i].ToString());
            }

            int[] multis = new int[] { 1, 2, 1, 2, 1, 2, 1, 2, 1, 2 };

            int sum = 0;
            // Weights alternate 1 and 2 from the left over at most ten digits, and each product is
            // reduced to its digit sum. For "A12345678" the digits 0,1,1,2,3,4,5,6,7,8 give
            // products 0,2,1,4,3,8,5,12,7,16, digit sums 0,2,1,4,3,8,5,3,7,7 and a total of 40.
            for (int i = 0; i < Math.Min(multis.Length, impls.Length); i++)
            {
                int mul = multis[i] * impls[i];
                int qsum = QuerSumme(mul);
                sum += qsum;
                BRARETIA.IO.Log.Log.DebugIf(debugoutput, multis[i].ToString().PadLeft(2, ' ') + " * " + impls[i].ToString() + " = " + mul.ToString().PadLeft(3, ' ') + " | Q: " + qsum.ToString() + " | S: [" + sum.ToString().PadLeft(3, ' ') + "]");
            }

            BRARETIA.IO.Log.Log.DebugIf(debugoutput, "-----------------------------");

            // The check digit is the last decimal digit of the sum: 40 gives "0", and 37 would
            // give "7".
            int sum10 = sum % 10;
            BRARETIA.IO.Log.Log.DebugIf(debugoutput, "                      E: [" + sum10.ToString().PadLeft(3, ' ') + "]");

            sum10 = sum10 % 10;
            BRARETIA.IO.Log.Log.DebugIf(debugoutput, "                         [" + sum10.ToString().PadLeft(3, ' ') + "]");

            BRARETIA.IO.Log.Log.DebugIf(debugoutput, "==============================");

            return sum10.ToString();
        }

        /// <summary>
        /// Adds up the decimal digits of zahl and recurses whenever the input had more than one
        /// digit, so the result is always a single digit: 16 gives 7 and 12 gives 1+2 = 3. Only
        /// products of a digit and a weight of 1 or 2 are passed here, so the inputs are never
        /// negative.
        /// </summary>
        private static int QuerSumme(int zahl)
        {
            string zahlstr = zahl.ToString();

            int erg = 0;
            for (int i = 0; i < zahlstr.Length; i++)
            {
                erg += int.Parse(zahlstr[i].ToString());
            }
            if (zahlstr.Length > 1)
            {
                erg = QuerSumme(erg);
            }
            return erg;
        }

        /// <summary>
        /// Prüfziffer der Krankenversichertennummer eGK.
        /// </summary>
        public string KVNR_Pruefziffer
        {
            get
            {
                string kvnr = KVNR;
                if (string.IsNullOrEmpty(kvnr))
                {
                    return null;
                }
                if (kvnr.Length != 10)
                {
                    return null;
                }
                // Returns the stored tenth character without checking that it is a digit; compare
                // it with KVNR_PruefzifferBerechnet to test it.
                return kvnr[9].ToString();
            }
        }

        /// <summary>
        /// Prüfziffer der Krankenversichertennummer eGK.
        /// </summary>
        public string KVNR_PruefzifferBerechnet
        {
            get
            {
                // The whole ten-character KVNR is passed; ErmittelKVNRPruefziffer cuts it to nine
                // characters, so the stored check digit plays no part in the result.
                return ErmittelKVNRPruefziffer(KVNR, false);
            }
        }

        /// <summary>
        /// Institutionskennzeichen des Versicherten.
        /// </summary>
        public string IK
        {
            get
            {
                // The IK is read only when Nummer has at least 19 characters, from positions 10 to
                // 18, and is not checked to be digits.
                if (string.IsNullOrEmpty(Nummer))
                {
                    return null;
                }
                if (Nummer.Length < 19)
                {
                    return null;
                }
                return Nummer.Substring(10, 9);
            }
        }

        /// <summary>
        /// Institutionskennzeichen des Versicherten Klassifikation.
        /// </summary>
        public string IK_Klassifiktation
        {
            get
            {
                string ikp = IK;
                if (string.IsNullOrEmpty(ikp))
                {
                    return null;
                }
                if (ikp.Length != 9)
                {
                    return null;
                }
                // The first two IK characters; the next three properties take positions 2–3, 4–7
                // and 8 of the same nine characters, each behind the same null and length guard.
                return ikp.Substring(0, 2);
            }
        }

        /// <summary>
        /// Institutionskennzeichen des Versicherten Regionalbereich.
        /// </summary>
        public string IK_Regionalbereich
        {
            get
            {
                string ikp = IK;
                if (string.IsNullOrEmpty(ikp))
                {
                    return null;
                }
                if (ikp.Length != 9)
                {
                    return null;
                }
                return ikp.Substring(2, 2);
            }
        }

        /// <summary>
        /// Institutionskennzeichen des Versicherten Seriennummer.
        /// </summary>
        public string IK_Seriennummer
        {
            get
            {
                string ikp = IK;
                if (string.IsNullOrEmpty(ikp))
                {
                    return null;
                }
                if (ikp.Length != 9)
                {
                    return null;
                }
                return ikp.Substring(4, 4);
            }
        }

        /// <summary>
        /// Institutionskennzeichen des Versicherten Prüfziffer.
        /// </summary>
        public string IK_Pruefzifffer
        {
            get
            {
                string ikp = IK;
                if (string.IsNullOrEmpty(ikp))
                {
                    return null;
                }
                if (ikp.Length != 9)
                {
                    return null;
                }
                return ikp.Substring(8, 1);
            }
        }

        /// <summary>
        /// Institutionskennzeichen des Versicherten Prüfziffer.
        /// </summary>
        public string IK_PruefzifferBerechnet
        {
            get
            {
                // IK is exactly nine characters here, so ErmittelIKPruefziffer takes the branch
                // where the first nine characters are the whole IK.
                return ErmittelIKPruefziffer(IK, true);
            }
        }

        /// <summary>
        /// Ermittelt die Prüfziffer der Krankenversichertennummer eGK.
        /// </summary>
        /// <param name="kvnrik">Krankenversichertennummer eGK oder Institutionskennzeichen.</param>
        /// <param name="debugoutput">TRUE für DEBUG-Ausgabe ansonsten FALSE.</param>
        /// <returns>Prüfziffer der Krankenversichertennummer eGK.</returns>
        public static string ErmittelIKPruefziffer(string kvnrik, bool debugoutput)
        {
            if (string.IsNullOrEmpty(kvnrik))
            {
                return null;
            }

            BRARETIA.IO.Log.Log.DebugIf(debugoutput, "==============================");
            BRARETIA.IO.Log.Log.DebugIf(debugoutput, "KVNR/IK: " + kvnrik);

            // A string of 19 or more characters is treated as a full eGK number and the IK is cut
            // from positions 10–18. A string of 10 to 18 characters keeps its first nine, exactly
            // nine is used as it is, and fewer gives null.
            string nr = kvnrik.Trim().ToUpperInvariant();
            if (nr.Length >= 19)
            {
                nr = nr.Substring(10, 9);
            }
            else if (nr.Length > 9)
            {
                nr = nr.Substring(0, 9);
            }

            if (nr.Length < 9)
            {
                return null;
            }

            BRARETIA.IO.Log.Log.DebugIf(debugoutput, "IK:      " + nr);

            // Only the six IK characters at positions 2–7 enter the check digit; the first two
            // characters and the check digit at position 8 are left out.
            string prnr = nr.Substring(2, 6);

            BRARETIA.IO.Log.Log.DebugIf(debugoutput, "Bereich: " + prnr);
            BRARETIA.IO.Log.Log.DebugIf(debugoutput, "-----------------------------");

            // The digits are read right to left, so weight 1 falls on the rightmost of the six.
            // Letters are not expanded here, so any non-digit makes int.Parse throw.
            int[] impls = new int[prnr.Length];
            for (int i = 0; i < prnr.Length; i++)
            {
                impls[i] = int.Parse(prnr[prnr.Length - 1 - i].ToString());
            }

            int[] multis = new int[] { 1, 2, 1, 2, 1, 2 };

            int sum = 0;
            // For IK "108012345" the six characters "801234" reversed are 4,3,2,1,0,8. Weights
            // 1,2,1,2,1,2 give 4,6,2,2,0,16, digit sums 4,6,2,2,0,7, a total of 21 and the check
            // digit "1".
            for (int i = 0; i < multis.Length; i++)
            {
                int mul = multis[i] * impls[i];
                int qsum = QuerSumme(mul);
                sum += qsum;
                BRARETIA.IO.Log.Log.DebugIf(debugoutput, multis[i].ToString().PadLeft(2, ' ') + " * " + impls[i].ToString() + " = " + mul.ToString().PadLeft(3, ' ') + " | Q: " + qsum.ToString() + " | S: [" + sum.ToString().PadLeft(3, ' ') + "]");
            }

            BRARETIA.IO.Log.Log.DebugIf(debugoutput, "-----------------------------");

            int sum10 = sum % 10;
            BRARETIA.IO.Log.Log.DebugIf(debugoutput, "                      E: [" + sum10.ToString().PadLeft(3, ' ') + "]");

            sum10 = sum10 % 10;
            BRARETIA.IO.Log.Log.DebugIf(debugoutput, "                         [" + sum10.ToString().PadLeft(3, ' ') + "]");

            BRARETIA.IO.Log.Log.DebugIf(debugoutput, "==============================");

            return sum10.ToString();
        }

        /// <summary>
        /// Weitere Krankenversichertennummer eGK?.
        /// </summary>
        public string KVNR2
        {
            get
            {
                // Read only when Nummer has at least 29 characters, from positions 19–28. In a
                // 20-character number position 19 is the total check digit, so KVNR2 is null
                // there.
                if (string.IsNullOrEmpty(Nummer))
                {
                    return null;
                }
                if (Nummer.Length < 29)
                {
                    return null;
                }
                return Nummer.Substring(19, 10);
            }
        }

        /// <summary>
        /// Weitere Krankenversichertennummer eGK? Prüfbereich (ohne letzte Prüfziffer).
        /// </summary>
        public string KVNR2_Pruefbereich
        {
            get
            {
                string kvnr = KVNR2;
                if (string.IsNullOrEmpty(kvnr))
                {
                    return null;
                }
                if (kvnr.Length != 10)
                {
                    return null;
                }
                // Same slicing as KVNR_Pruefbereich, applied to the second number.
                return kvnr.Substring(0, 9);
            }
        }

        /// <summary>
        /// Weitere Krankenversichertennummer eGK? Prüfbereich (ohne letzte Prüfziffer) in numerischen Werten.
        /// </summary>
        public string KVNR2_Pruefbereich2
        {
            get
            {
                return ErsetzeZeichen(KVNR2_Pruefbereich);
            }
        }

        /// <summary>
        /// Weitere Krankenversichertennummer Prüfziffer.
        /// </summary>
        public string KVNR2_Pruefziffer
        {
            get
            {
                string kvnr = KVNR2;
                if (string.IsNullOrEmpty(kvnr))
                {
                    return null;
                }
                if (kvnr.Length != 10)
                {
                    return null;
                }
                // The stored tenth character of the second number, unchecked.
                return kvnr[9].ToString();
            }
        }

        /// <summary>
        /// Weitere Krankenversichertennummer eGK? Prüfziffer.
        /// </summary>
        public string KVNR2_PruefzifferBerechnet
        {
            get
            {
                // As for the first number, the tenth character is cut off before computing, so
                // only positions 19–27 of Nummer count.
                return ErmittelKVNRPruefziffer(KVNR2, false);
            }
        }

        /// <summary>
        /// Prüfziffer Gesamt.
        /// </summary>
        public string Gesamt_Pruefziffer
        {
            get
            {
                // Only the length decides the position: 30 or more characters gives position 29,
                // and 20 to 29 characters gives position 19. Below 20 the result is null.
                string nr = Nummer;
                if (string.IsNullOrEmpty(nr))
                {
                    return null;
                }
                if (nr.Length >= 30)
                {
                    return nr[29].ToString();
                }
                if (nr.Length >= 20)
                {
                    return nr[19].ToString();
                }
                return null;
            }
        }

        /// <summary>
        /// Prüfziffer Gesamt.
        /// </summary>
        public string Gesamt_PruefzifferBerechnet
        {
            get
            {
                // Passes the full Nummer; ErmittelGesamtPruefziffer cuts off everything from the
                // total check digit onward.
                return ErmittelGesamtPruefziffer(Nummer, false);
            }
        }

        /// <summary>
        /// Ermittelt die Prüfziffer der Krankenversichertennummer eGK.
        /// </summary>
        /// <param name="kvnr">Krankenversichertennummer eGK.</param>
        /// <param name="debugoutput">TRUE für DEBUG-Ausgabe ansonsten FALSE.</param>
        /// <returns>Prüfziffer der Krankenversichertennummer eGK.</returns>
        public static string ErmittelGesamtPruefziffer(string kvnr, bool debugoutput)
        {
            if (string.IsNullOrEmpty(kvnr))
            {
                return null;
            }

            BRARETIA.IO.Log.Log.DebugIf(debugoutput, "==============================");
            BRARETIA.IO.Log.Log.DebugIf(debugoutput, "KVNR:     " + kvnr);

            // Covers everything before the total check digit: the first 29 characters when there
            // are at least 29, otherwise the first 19, and null below 19. Letters in both numbers
            // are expanded, so 19 characters with one letter become 20 digits, and 29 characters
            // with two letters become 31.
            string nr = kvnr.Trim().ToUpperInvariant();
            if (nr.Length >= 29)
            {
                nr = nr.Substring(0, 29);
            }
            else if (nr.Length >= 19)
            {
                nr = nr.Substring(0, 19);
            }

            if (nr.Length < 19)
            {
                return null;
            }

            BRARETIA.IO.Log.Log.DebugIf(debugoutput, "Bereich: " + nr);

            nr = ErsetzeZeichen(nr);

            BRARETIA.IO.Log.Log.DebugIf(debugoutput, "Bereich2: " + nr);
            BRARETIA.IO.Log.Log.DebugIf(debugoutput, "-----------------------------");

            int[] impls = new int[nr.Length];
            for (int i = 0; i < nr.Length; i++)
            {
                impls[i] = int.Parse(nr[i].ToString());
            }

            // Holds 34 alternating weights, enough for 29 characters with two expanded letters.
            // Unlike the KVNR method, the loop below walks every digit rather than a fixed count.
            int[] multis = new int[] { 1, 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 2, 1, 2 };

            int sum = 0;
            for (int i = 0; i < impls.Length; i++)
            {
                int mul = multis[i] * impls[i];
                int qsum = QuerSumme(mul);
                sum += qsum;
                BRARETIA.IO.Log.Log.DebugIf(debugoutput, multis[i].ToString().PadLeft(2, ' ') + " * " + impls[i].ToString() + " = " + mul.ToString().PadLeft(3, ' ') + " | Q: " + qsum.ToString() + " | S: [" + sum.ToString().PadLeft(3, ' ') + "]");
            }

            BRARETIA.IO.Log.Log.DebugIf(debugoutput, "-----------------------------");

            // As in the other check digit methods, the result is the last digit of the summed
            // digit sums.
            int sum10 = sum % 10;
            BRARETIA.IO.Log.Log.DebugIf(debugoutput, "                      E: [" + sum10.ToString().PadLeft(3, ' ') + "]");

            sum10 = sum10 % 10;
            BRARETIA.IO.Log.Log.DebugIf(debugoutput, "                         [" + sum10.ToString().PadLeft(3, ' ') + "]");

            BRARETIA.IO.Log.Log.DebugIf(debugoutput, "==============================");

            return sum10.ToString();
        }

        /// <summary>
        /// Erstelle Objekt.
        /// </summary>
        /// <param name="nummer">Krankenversichertennummer eGK.</param>
        public KrankenversichertennummerEGK(string nummer)
        {
            // Trimming and upper-casing here let lowercase or padded input pass the A–Z and length
            // checks when validated through Gueltig; null stays null.
            Nummer = nummer?.Trim()?.ToUpperInvariant();
        }

        /// <summary>
        /// Prüft, ob die Krankenversichertennummer eGK gültig ist.
        /// </summary>
        public bool Gueltig
        {
            get
            {
                // Validates the normalized Nummer; the static IstGueltig overloads pass their
                // argument on without trimming or upper-casing it.
                return IstGueltig(Nummer);
            }
        }

        /// <summary>
        /// Prüft, ob die Nummer eine gültige Krankenversichertennummer eGK ist.
        /// </summary>
        /// <param name="krankenversichertennummer">Krankenversichertennummer eGK.</param>
        /// <returns>true, wenn gültig, ansonsten ist die Krankenversichertennummer nicht gültig.</returns>
        public static bool IstGueltig(string krankenversichertennummer)
        {
            // A fresh Validation collects the result of every check Validate runs, and its Ok flag
            // is returned afterwards.
            IValidation validation = new Validation();
            IstGueltig(krankenversichertennummer, validation);
            return validation.Ok;
        }

        /// <summary>
        /// Validiert und liefert Ergebnis in die übergebene Validation.
        /// </summary>
        /// <param name="kvnrEGK">Krankenversichertennummer eGK.</param>
        /// <param name="validation">Validation.</param>
        public static void IstGueltig(string kvnrEGK, IValidation validation)
        {
            // Passes the number itself as the object attached to any message, with no prefix text
            // and no tag.
            KrankenversichertennummerEGK.Validate(validation, kvnrEGK, kvnrEGK, null, null);
        }

        /// <summary>
        /// Validiert und liefert Resultat in die übergebene Validation.
        /// </summary>
        /// <param name="validation">Validation.</param>
        /// <param name="kvnrEGK">Krankenversichertennummer eGK/KVNR.</param>
        /// <param name="validateObject">Element, das zur Information beigefügt wird.</param>
        /// <param name="validatePreText">Meldung die der eigentlichen Fehlermeldung vorangestellt wird.</param>
        /// <param name="validateTag">Element, das zur Information beigefügt wird.</param>
        public static void Validate(IValidation validation, string kvnrEGK, object validateObject, string validatePreText, string validateTag)
        {
            // Every failing check reports through validation.Fail and returns, so at most one
            // failure is reported. A null validation suppresses reporting, but the checks still
            // stop at the first problem.
            if (string.IsNullOrEmpty(kvnrEGK))
            {
                validation?.Fail(validateObject, validatePreText + "Versichertennummer eGK ist leer.", validateTag);
                return;
            }

            // Accepts 10 characters for a KVNR alone, 20 for KVNR, IK and total check digit, and
            // 30 for KVNR, IK, second KVNR and total check digit.
            if (kvnrEGK.Length != 10 && kvnrEGK.Length != 20 && kvnrEGK.Length != 30)
            {
                validation?.Fail(validateObject, validatePreText + "Versichertennummer eGK muss 10-, 20- oder 30stellig sein.", validateTag);
                return;
            }

            string kvnr1 = kvnrEGK.Substring(0, 10);

            // The pattern is exactly ten characters long, so on this ten-character string it can
            // only match the whole string: one uppercase letter followed by nine digits.
            if (!Regex.IsMatch(kvnr1, "[A-Z]{1}[0-9]{9}"))
            {
                validation?.Fail(validateObject, validatePreText + "Format der Versichertennummer eGK stimmt nicht. Die erste Stelle der 10 Stellen ist ein Großbuchstabe (A-Z), die nächsten 8 Stellen sind Ziffern (0-9) und die letzte Ziffern ist eine Prüfziffer (0-9).", validateTag);
                return;
            }

            string kvnrpruef1 = kvnr1.Substring(0, 9);
            string kvnrpruef1ziffer = kvnr1.Substring(9, 1);
            // The check digit is computed from the first nine characters and compared as a string
            // with the tenth.
            string schonBerechnet1 = ErmittelKVNRPruefziffer(kvnrpruef1, false);

            if (kvnrpruef1ziffer != schonBerechnet1)
            {
                validation?.Fail(validateObject, validatePreText + "Prüfziffer der Versichertennummer eGK stimmt nicht. An der Stelle 10 sollte eine '" + schonBerechnet1 + "' stehen und nicht '" + kvnrpruef1ziffer + "'.", validateTag);
                return;
            }

            // A ten-character number is complete once its check digit matches.
            if (kvnrEGK.Length <= 10)
            {
                return;
            }

            string ik = kvnrEGK.Substring(10, 9);

            // The nine-digit pattern can only match the whole nine-character IK, so all of
            // positions 10–18 must be digits before ErmittelIKPruefziffer parses them.
            if (!Regex.IsMatch(ik, "[0-9]{9}"))
            {
                validation?.Fail(validateObject, validatePreText + "Format des Institutionskennzeichen stimmt nicht. Die erste Stellen 11-19 sind Ziffern (0-9).", validateTag);
                return;
            }

            string ikpruef3 = ik.Substring(8, 1);
            // Exactly the nine IK characters are passed, so ErmittelIKPruefziffer uses them as
            // they are.
            string schonBerechnet3 = ErmittelIKPruefziffer(ik, false);

            if (ikpruef3 != schonBerechnet3)
            {
                validation?.Fail(validateObject, validatePreText + "Prüfziffer des Institutionskennzeichen stimmt nicht. An der Stelle 19 sollte eine '" + schonBerechnet3 + "' stehen und nicht '" + ikpruef3 + "'.", validateTag);
                return;
            }

            // Only in the 20-character form is position 19 the total check digit, computed over
            // the first 19 characters.
            if (kvnrEGK.Length == 20)
            {
                string gesamtpruef20 = kvnrEGK.Substring(19, 1);
                string schonBerechnetGesamt20 = ErmittelGesamtPruefziffer(kvnrEGK, false);

                if (gesamtpruef20 != schonBerechnetGesamt20)
                {
                    validation?.Fail(validateObject, validatePreText + "Gesamtprüfziffer der Versichertennummer eGK stimmt nicht. An der Stelle 20 sollte eine '" + schonBerechnetGesamt20 + "' stehen und nicht '" + gesamtpruef20 + "'.", validateTag);
                    return;
                }
            }

            if (kvnrEGK.Length <= 20)
            {
                return;
            }

            // In the 30-character form, positions 19–28 hold the second number, which is checked
            // like the first.
            string kvnr2 = kvnrEGK.Substring(19, 10);

            if (!Regex.IsMatch(kvnr2, "[A-Z]{1}[0-9]{9}"))
            {
                validation?.Fail(validateObject, validatePreText + "Format der zweiten Versichertennummer eGK stimmt nicht. Die erste Stelle der 10 Stellen ist ein Großbuchstabe (A-Z), die nächsten 8 Stellen sind Ziffern (0-9) und die letzte Ziffern ist eine Prüfziffer (0-9).", validateTag);
                return;
            }

            string kvnrpruef2 = kvnr2.Substring(0, 9);
            string kvnrpruef2ziffer = kvnr2.Substring(9, 1);
            string schonBerechnet2 = ErmittelKVNRPruefziffer(kvnrpruef2, false);

            if (kvnrpruef2ziffer != schonBerechnet2)
            {
                validation?.Fail(validateObject, validatePreText + "Prüfziffer der zweiten Versichertennummer eGK stimmt nicht. An der Stelle 10 sollte eine '" + schonBerechnet2 + "' stehen und nicht '" + kvnrpruef2ziffer + "'.", validateTag);
                return;
            }

            if (kvnrEGK.Length == 30)
            {
                string gesamtpruef30 = kvnrEGK.Substring(29, 1);
                // The total check digit at position 29 is computed over the first 29 characters,
                // which include the IK and both numbers with their letters expanded.
                string schonBerechnetGesamt30 = ErmittelGesamtPruefziffer(kvnrEGK, false);

                if (gesamtpruef30 != schonBerechnetGesamt30)
                {
                    validation?.Fail(validateObject, validatePreText + "Gesamtprüfziffer der Versichertennummer eGK stimmt nicht. An der Stelle 30 sollte eine '" + schonBerechnetGesamt30 + "' stehen und nicht '" + gesamtpruef30 + "'.", validateTag);
                    return;
                }
            }
        }
    }
}
