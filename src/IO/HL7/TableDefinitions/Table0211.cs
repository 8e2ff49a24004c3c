using System;
using System.Collections.Generic;
using System.Linq;

namespace BRARETIA.IO.HL7.TableDefinitions
{

    /// <summary>
    /// Table 0211 – Alternate character sets<br/>
    ///
    /// HL7 Version HL7 Version 2.3.1<br/>
    /// 
    /// </summary>
    public class Table0211
    {
        /// <summary>
        /// Codes here may contain '/' or spaces, for example "8859/1" or "UNICODE UTF-8". A lookup
        /// must pass them exactly like that, though case is ignored.
        /// </summary>
        public readonly string Value;
        public readonly string Description;
        public readonly string GermanInterpretation;

        /// <summary>
        /// Table 0211
        /// </summary>
        public Table0211(string value, string description, string germanInterpretation)
        {
            Value = value;
            Description = description;
            GermanInterpretation = germanInterpretation;

            // Contains compares references, so this check never filters out a second instance that
            // has an equal Value.
            if (!List.Contains(this))
            {
                List.Add(this);
            }
        }

        /// <summary>
        /// Case-insensitive exact match against Value or the full Description. For example,
        /// "unicode utf-8" returns UTF_8 and "ascii" returns ASCII. A partial name such as "8859"
        /// matches nothing and returns null.
        /// </summary>
        public static Table0211? GetTable0211(string? matchname)
        {
            if (string.IsNullOrEmpty(matchname))
            {
                return null;
            }

            // Entries are tested in declaration order. "UNICODE" only ever matches the UNICODE
            // entry and never UTF_8, because equality is used rather than a prefix test.
            var matchingItem = List
                .Where(item => item != null)
                .Where(item =>
                    string.Equals(item.Value, matchname, StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(item.Description, matchname, StringComparison.OrdinalIgnoreCase))
                .FirstOrDefault();

            return matchingItem;
        }

        /// <summary>
        /// Returns the wire code, such as "8859/15", not the member name ISO8859_15.
        /// </summary>
        public override string ToString() => Value;

        /// <summary>
        /// This must be initialized before the entry fields that follow. Static field initializers
        /// run top to bottom, and every constructor adds to this list.
        /// </summary>
        public static readonly List<Table0211>  List                    = new ();           

        /// <summary>
        /// The printable characters from the ISO 8859/1 Character set
        /// </summary>
        public static readonly Table0211        ISO8859_1               = new("8859/1", "The printable characters from the ISO 8859/1 Character set", "8859/1");
        /// <summary>
        /// The printable characters from the ISO 8859/2 Character set
        /// </summary>
        public static readonly Table0211        ISO8859_2               = new("8859/2", "The printable characters from the ISO 8859/2 Character set", "8859/2");
        /// <summary>
        /// The printable characters from the ISO 8859/3 Character set
        /// </summary>
        public static readonly Table0211        ISO8859_3               = new("8859/3", "The printable characters from the ISO 8859/3 Character set", "8859/3");
        /// <summary>
        /// The printable characters from the ISO 8859/4 Character set
        /// </summary>
        public static readonly Table0211        ISO8859_4               = new("8859/4", "The printable characters from the ISO 8859/4 Character set", "8859/4");
        /// <summary>
        /// The printable characters from the ISO 8859/5 Character set
        /// </summary>
        public static readonly Table0211        ISO8859_5               = new("8859/5", "The printable characters from the ISO 8859/5 Character set", "8859/5");
        /// <summary>
        /// The printable characters from the ISO 8859/6 Character set
        /// </summary>
        public static readonly Table0211        ISO8859_6               = new("8859/6", "The printable characters from the ISO 8859/6 Character set", "8859/6");
        /// <summary>
        /// The printable characters from the ISO 8859/7 Character set
        /// </summary>
        public static readonly Table0211        ISO8859_7               = new("8859/7", "The printable characters from the ISO 8859/7 Character set", "8859/7");
        /// <summary>
        /// The printable characters from the ISO 8859/8 Character set
        /// </summary>
        public static readonly Table0211        ISO8859_8               = new("8859/8", "The printable characters from the ISO 8859/8 Character set", "8859/8");
        /// <summary>
        /// The printable characters from the ISO 8859/9 Character set
        /// </summary>
        public static readonly Table0211        ISO8859_9               = new("8859/9", "The printable characters from the ISO 8859/9 Character set", "8859/9");
        /// <summary>
        /// The printable characters from the ISO 8859/15 (Latin-15)
        /// </summary>
        public static readonly Table0211        ISO8859_15              = new("8859/15", "The printable characters from the ISO 8859/15 (Latin-15)", "8859/15");
        /// <summary>
        /// The printable 7-bit ASCII character set
        /// </summary>
        public static readonly Table0211        ASCII                   = new("ASCII", "The printable 7-bit ASCII character set", "ASCII");
        /// <summary>
        /// Code for Taiwanese Character Set (BIG-5)
        /// </summary>
        public static readonly Table0211        BIG_5                   = new("BIG-5", "Code for Taiwanese Character Set (BIG-5)", "BIG-5");
        /// <summary>
        /// Code for Taiwanese Character Set (CNS 11643-1992)
        /// </summary>
        public static readonly Table0211        CNS_11643_1992          = new("CNS 11643-1992", "Code for Taiwanese Character Set (CNS 11643-1992)", "CNS 11643-1992");
        /// <summary>
        /// Code for Chinese Character Set (GB 18030-2000)
        /// </summary>
        public static readonly Table0211        GB_18030_2000           = new("GB 18030-2000", "Code for Chinese Character Set (GB 18030-2000)", "GB 18030-2000");
        /// <summary>
        /// ASCII graphic character set consisting of 94 characters.
        /// </summary>
        public static readonly Table0211        ISO_IR6                 = new("ISO IR6", "ASCII graphic character set consisting of 94 characters.", "ISO IR6");
        /// <summary>
        /// Code for Information Exchange (one byte)(JIS X 0201-1976)
        /// </summary>
        public static readonly Table0211        ISO_IR14                = new("ISO IR14", "Code for Information Exchange (one byte)(JIS X 0201-1976)", "ISO IR14");
        /// <summary>
        /// Code of the supplementary Japanese Graphic Character set for information interchange (JIS X 0212-1990)
        /// </summary>
        public static readonly Table0211        ISO_IR159               = new("ISO IR159", "Code of the supplementary Japanese Graphic Character set for information interchange (JIS X 0212-1990)", "ISO IR159");
        /// <summary>
        /// Code for the Japanese Graphic Character set for information interchange (JIS X 0208-1990)
        /// </summary>
        public static readonly Table0211        ISO_IR87                = new("ISO IR87", "Code for the Japanese Graphic Character set for information interchange (JIS X 0208-1990)", "ISO IR87");
        /// <summary>
        /// Code for Korean Character Set (KS X 1001)
        /// </summary>
        public static readonly Table0211        KS_X_1001               = new("KS X 1001", "Code for Korean Character Set (KS X 1001)", "KS X 1001");
        /// <summary>
        /// The world wide character standard from ISO/IEC 10646-1-1993
        /// </summary>
        public static readonly Table0211        UNICODE                 = new("UNICODE", "The world wide character standard from ISO/IEC 10646-1-1993", "UNICODE");
        /// <summary>
        /// UCS Transformation Format, 8-bit form
        /// </summary>
        public static readonly Table0211        UTF_8                   = new("UNICODE UTF-8", "UCS Transformation Format, 8-bit form", "UNICODE UTF-8");
        /// <summary>
        /// UCS Transformation Format, 16-bit form
        /// </summary>
        public static readonly Table0211        UTF_16                  = new("UNICODE UTF-16", "UCS Transformation Format, 16-bit form", "UNICODE UTF-16");
        /// <summary>
        /// UCS Transformation Format, 32-bit form
        /// </summary>
        public static readonly Table0211        UTF_32                  = new("UNICODE UTF-32", "UCS Transformation Format, 32-bit form", "UNICODE UTF-32");
    }
}
