namespace BRARETIA.IO.GDT
{
    public class GDTMapper
    {
        #region Special Characters

        private readonly static char[] UnwantedSpaces = new[]
        {
            '\u0009', // character tabulation
            '\u000B', // line tabulation
            '\u000C', // form feed
            '\u0085', // next line
            '\u00A0', // no-break space
            '\u1680', // ogham space mark
            '\u180E', // mongolian vowel separator
            '\u2000', // en quad
            '\u2001', // em quad
            '\u2002', // en space
            '\u2003', // em space
            '\u2004', // three-per-em space
            '\u2005', // four-per-em space
            '\u2006', // six-per-em space
            '\u2007', // figure space
            '\u2008', // punctuation space
            '\u2009', // thin space
            '\u200A', // hair space
            '\u2028', // line separator
            '\u2029', // paragraph separator
            '\u202F', // narrow no-break space
            '\u205F', // medium mathematical space
            '\u3000'  // ideographic space
        };

        private readonly static char[] UnwantedHyphens = new[]
        {
            '\u00AC', // ¬ NOT SIGN
            '\u00AD', // ­ SOFT HYPHEN
            '\u00AF', // ¯ MACRON
            '\u0304', // ̄ COMBINING MACRON
            '\u0305', // "̅" COMBINING OVERLINE
            '\u0320', // ̠ COMBINING MINUS SIGN BELOW
            '\u0331', // ̱ COMBINING MACRON BELOW
            '\u0332', // ̲ COMBINING LOW LINE
            '\u0335', // ̵ COMBINING SHORT STROKE OVERLAY
            '\u058A', // ֊ ARMENIAN HYPHEN
            '\u1806', // ᠆ MONGOLIAN TODO SOFT HYPHEN
            '\u2010', // ‐ HYPHEN
            '\u2011', // ‑ NON-BREAKING HYPHEN
            '\u2012', // ‒ FIGURE DASH
            '\u2013', // – EN DASH
            '\u2014', // — EM DASH
            '\u2015', // ― HORIZONTAL BAR
            '\u2027', // ‧ HYPHENATION POINT
            '\u203E', // ‾ OVERLINE
            '\u2043', // ⁃ HYPHEN BULLET
            '\u2212', // − MINUS SIGN
            '\u2500', // ─ BOX DRAWINGS LIGHT HORIZONTAL
            '\u2504', // ┄ BOX DRAWINGS LIGHT TRIPLE DASH HORIZONTAL
            '\u2508', // ┈ BOX DRAWINGS LIGHT QUADRUPLE DASH HORIZONTAL
            '\u254C', // ╌ BOX DRAWINGS LIGHT DOUBLE DASH HORIZONTAL
            '\u257C', // ╼ BOX DRAWINGS LIGHT LEFT HORIZONTAL AND HEAVY RIGHT HORIZONTAL
            '\u257E', // ╾ BOX DRAWINGS HEAVY LEFT HORIZONTAL AND LIGHT RIGHT HORIZONTAL
            '\u30A0', // ゠ KATAKANA-HIRAGANA DOUBLE HYPHEN
            '\uFE63', // ﹣ SMALL HYPHEN-MINUS
            '\uFF0D', // － FULLWIDTH HYPHEN-MINUS
        };

        private const char C160 = (char)160;
        private const char C32 = (char)32;

        private const char C8211 = (char)8211; // –
        private const char C45 = (char)45; // -

        #endregion

        public static string Map(string input)
        {
            return Map(input, false, int.MinValue);
        }

        public static string Map(string input, bool tolower)
        {
            return Map(input, tolower, int.MinValue);
        }

        /// <summary>
        /// Returns null for null or empty input, never an empty string; whitespace-only input comes
        /// back empty. A maxlength of zero or less means no cut.
        /// </summary>
        public static string Map(string input, bool tolower, int maxlength)
        {
            if (string.IsNullOrEmpty(input))
            {
                return null;
            }
            string result = input.Trim();
            foreach (var spe in UnwantedSpaces)
            {
                result = result.Replace(spe, ' ');
            }
            foreach (var sph in UnwantedHyphens)
            {
                result = result.Replace(sph, '-');
            }
            // Tabs are already spaces here, so this trim mainly strips leading or trailing CR and
            // LF.
            result = result?.Trim('\r', '\n', '\t', ' ')?.Trim();
            // Inner line breaks become single spaces each, so "a\r\nb" turns into "a  b" with two
            // spaces.
            result = result.Replace("\t", " ").Replace("\r", " ").Replace("\n", " ").Trim();
            if (tolower)
            {
                result = result.ToLower();
            }
            // The cut runs after trimming and lowercasing, so the limit counts final characters; a
            // trailing space can remain after the cut.
            if (maxlength > 0)
            {
                if (result.Length > maxlength) result = result.Substring(0, maxlength);
            }
            return result;
        }

        /// <summary>
        /// Truncates toward zero to two decimals, no rounding: 1.239 gives 1.23, -1.239 gives
        /// -1.23.
        /// </summary>
        public static decimal CutDecimal(decimal d)
        {
            if (d == decimal.Zero) return d;
            var x = new decimal(100);
            return decimal.Truncate(d * x) / x;
        }
    }
}
