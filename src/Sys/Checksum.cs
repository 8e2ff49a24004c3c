/*
 * Computes a decimal check digit for a digit string from an alternately weighted sum.
 */
namespace BRARETIA.Sys
{
    public static class Checksum
    {
        public static char GenerateCheckDigit_KBV(string number)
        {
            int sum = 0;

            for (int i = 0; i < number.Length; i++)
            {
                // Counting from zero, even positions weigh 4 and odd positions 9.
                int factor = ((i & 1) == 0) ? 4 : 9;
                int addend = ((int)number[i] - '0') * factor;
                sum += addend;
            }

            // Calculate checksum character
            int remainder = (10 - (sum % 10)) % 10;
            // Example: a sum of 57 yields '3'; a sum of 60, or an empty string, yields '0'.
            var checkdigit = (char)('0' + remainder);
            return checkdigit;
        }
    }
}
