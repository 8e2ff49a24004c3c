/*
 * Holds the German error message texts used when loading GDT data from a stream, a file path or
 * text fails, and the ISO-8859-1 encoding shared for GDT text.
 */
using ACL;
using BRARETIA;
using System.Text;

namespace BRARETIA.IO.GDT
{
    public class Datei
    {
        #region Exceptions

        internal const string Error_LoadStream_NotExist = "Lesen vom nichtvorhandenen Stream ist nicht möglich";
        internal const string Error_LoadStream_Exception = "Fehler beim Lesen vom Stream";

        internal const string Error_LoadFile_Empty = "Lesen vom leeren Pfad ist nicht möglich";
        internal const string Error_LoadFile_NotExist = "Lesen vom nichtvorhandenen Pfad ist nicht möglich";
        internal const string Error_LoadFile_Exception = "Fehler beim Lesen aus Datei";

        internal const string Error_LoadText_Empty = "Lesen von nichtvorhandenen Text ist nicht möglich";
        internal const string Error_LoadText_NoDatasets = "Keine Sätze gefunden";

        #endregion

        /// <summary>
        /// ISO-8859-1 maps each character to exactly one byte, so a byte count equals a character
        /// count in text read or written with it.
        /// </summary>
        public static readonly Encoding Encoding = Encoding.GetEncoding("ISO-8859-1");
    }
}
