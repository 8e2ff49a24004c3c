/*
 * Represents one GDT field line, which is made of a three-digit length, a four-digit field
 * identifier (Kennung), the content and a CRLF terminator. LadeZeile parses a raw line into a Feld
 * and reports problems to an optional IValidation. ToString and ToBytes render the field back into
 * the same line layout. The length is always computed from the content, so a parsed field keeps
 * its length only when the content fits it.
 */
using System;
using System.Text;
using ACL.Data;

namespace BRARETIA.IO.GDT
{
    public class Feld
    {
        #region Felderstellung

        public int Kennung { get; set; }
        public string KennungString => Kennung.ToString("0000");

        private string _Inhalt;
        public string Inhalt
        {
            get
            {
                // Null content reads as an empty string, so Laenge and the formatting methods
                // never see null.
                return _Inhalt ?? string.Empty;
            }
            set
            {
                _Inhalt = value;
            }
        }

        /// <summary>
        /// The 9 covers the 3 length digits, the 4 identifier digits and the 2-character
        /// terminator. For example, content "ABC" gives 12, and "0128000ABC\r\n" is 12 characters
        /// long.
        /// </summary>
        public int Laenge => Inhalt.Length + 9;

        public const string Ende = "\r\n";

        #endregion

        #region Ausgabe der Felder

        public override string ToString()
        {
            // Empty fields return null instead of a line, so a caller that joins lines can leave
            // them out.
            if (string.IsNullOrEmpty(Inhalt)) return null;
            return $"{Laenge.ToString("000")}{Kennung.ToString("0000")}{Inhalt}{Ende}";
        }
        public string ToText()
        {
            return $"{Kennung}: {Inhalt}";
        }
        public byte[] ToBytes()
        {
            string st = $"{Laenge:000}{Kennung:0000}{Inhalt}{Ende}";
            byte[] bytes = ByteEncoding.GetBytes(st);

            // Only the content bytes are cleaned; the 7-byte prefix and the final two terminator
            // bytes stay unchanged. Control bytes and bytes 128–160 become spaces.
            for (int x = 7; x < bytes.Length - 2; x++)
            {
                byte bt = bytes[x];
                if (bt < 32 || (bt >= 128 && bt <= 160))
                {
                    bytes[x] = 32;
                }
            }
            return bytes;
        }

        #endregion

        /// <summary>
        /// Methode zur Generierung einer zeilenabhängigen Feld-Klasse aus einer string-Zeile.
        /// </summary>
        public static Feld LadeZeile(string zeile, IValidation validation)
        {
            if (string.IsNullOrEmpty(zeile))
            {
                validation?.Fail(zeile, $"Fehler beim Lesen aus Zeile: Kein Inhalt");
                return null;
            }
            // Both "\r\n" and "\n\r" count as a two-character terminator that is cut from the
            // content. Any other ending leaves only the 7-character prefix to remove.
            int minus = zeile.EndsWith(Ende) || zeile.EndsWith("\n\r") ? 9 : 7;
            if (zeile.Length < minus)
            {
                validation?.Fail(zeile, $"Fehler beim Lesen aus Zeile: Zeile ist zu kurz");
                return null;
            }

            int zeile_laenge = 0;
            if (!int.TryParse(zeile.Substring(0, 3), out zeile_laenge))
            {
                validation?.Fail(zeile, $"Fehler beim Lesen aus Zeile: Feldlänge ungültig");
                return null;
            }

            int zeile_kennung = 0;
            if (!int.TryParse(zeile.Substring(3, 4), out zeile_kennung))
            {
                validation?.Fail(zeile, $"Fehler beim Lesen aus Zeile: Feldkennung ungültig");
                return null;
            }

            string inhalt = null;
            try
            {
                // The second Substring argument is a length, so the content runs from index 7 up
                // to the terminator, or to the end of the line.
                inhalt = zeile.Substring(7, zeile.Length - minus);
            }
            catch (Exception e)
            {
                validation?.Fail(zeile, $"Fehler beim Lesen aus Zeile: {e}");
                return null;
            }

            Feld feld = new Feld
            {
                Kennung = zeile_kennung,
                Inhalt = inhalt
            };

            // A length mismatch is reported, but the field is still returned to the caller.
            if (feld.Laenge != zeile_laenge)
            {
                validation?.Fail(zeile, $"Fehler beim Lesen aus Zeile: Feldlänge stimmt nicht überein");
            }

            return feld;
        }

        #region Statische Werte

        /// <summary>Encoding: ISO-8859-15</summary>
        private readonly static Encoding ByteEncoding = System.Text.Encoding.GetEncoding("iso-8859-15");

        #endregion
    }
}
