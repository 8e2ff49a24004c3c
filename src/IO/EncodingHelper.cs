using System;
using System.Text;
using System.IO;

namespace BRARETIA.IO
{
    /// <summary>
    /// Detects the text encoding of a file or stream, first by byte order mark and then by looking
    /// for a fixed set of marker characters in the first lines.
    /// </summary>
    public class EncodingHelper
    {
        /// <summary>
        /// The KBV files are ISO-8859-15, which .NET knows only through the code-pages provider;
        /// it is registered once, when the library is loaded.
        /// </summary>
        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void RegisterCodePages()
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        }

        /// <summary>
        /// Opens the file read-only and always closes it; any failure, including a missing file, is
        /// logged and yields Encoding.Default instead of throwing.
        /// </summary>
        public static Encoding DetectEncoding(string file)
        {
            Encoding encoding = Encoding.Default;
            FileInfo fileinfo = new FileInfo(file);
            FileStream filestream = null;
            try
            {
                filestream = fileinfo.OpenRead();
                encoding = DetectEncoding(filestream);
            }
            catch (Exception exception)
            {
                BRARETIA.IO.Log.Log.Info("DetectEncoding", exception);
            }
            finally
            {
                if (filestream != null)
                    filestream.Close();
            }
            return encoding;
        }

        /// <summary>
        /// Methode, die das Encoding einer Textdatei überprüft und als Ergebnis zurückgibt.
        /// </summary>
        /// <param name="stream">Filestream der zu untersuchenden Datei</param>
        /// <returns>das Encoding der Datei</returns>
        public static Encoding DetectEncoding(Stream stream)
        {
            // Tries ASCII, UTF-8, UTF-32 and UTF-16 little endian in that order, checking the
            // first 25 lines.
            return DetectEncoding(stream,
                new Encoding[] { System.Text.Encoding.ASCII, System.Text.Encoding.UTF8, System.Text.Encoding.UTF32, System.Text.Encoding.Unicode },
                // manuelle Konvertierungszeichen
                new string[] { "ö", "ü", "ä", "Ö", "Ü", "Ä", "ß" },
                25);
        }

        /// <summary>
        /// Methode, die das Encoding einer Textdatei überprüft und als Ergebnis zurückgibt.
        /// </summary>
        /// <param name="stream">Filestream der zu untersuchenden Datei</param>
        /// <param name="toTest">die zu testenden Encodings</param>
        /// <returns>das Encoding der Datei</returns>
        public static Encoding DetectEncoding(Stream stream, Encoding[] toTest)
        {
            return DetectEncoding(stream, toTest,
                // manuelle Konvertierungszeichen
                new string[] { "ö", "ü", "ä", "Ö", "Ü", "Ä", "ß" },
                25);
        }

        /// <summary>
        /// Methode, die das Encoding einer Textdatei überprüft und als Ergebnis zurückgibt.
        /// </summary>
        /// <param name="stream">Filestream der zu untersuchenden Datei</param>
        /// <param name="toTest">die zu testenden Encodings</param>
        /// <param name="manuChars">Liste der manuchars</param>
        /// <returns>das Encoding der Datei</returns>
        public static Encoding DetectEncoding(Stream stream, Encoding[] toTest, string[] manuChars)
        {
            return DetectEncoding(stream, toTest, manuChars, 25);
        }

        /// <summary>
        /// Methode, die das Encoding einer Textdatei überprüft und als Ergebnis zurückgibt.
        /// </summary>
        /// <param name="stream">Filestream der zu untersuchenden Datei</param>
        /// <param name="toTest">die zu testenden Encodings</param>
        /// <param name="manuChars">Liste der manuchars</param>
        /// <param name="testLines">Anzahl der Zeilen die auf Manuchar getestet werden sollen</param>
        /// <returns>das Encoding der Datei</returns>
        public static Encoding DetectEncoding(Stream stream, Encoding[] toTest, string[] manuChars, int testLines)
        {
            // All arguments are checked before the stream is touched, so a bad call leaves the
            // position unchanged.
            if (stream == null) throw new ArgumentNullException("stream");
            if (toTest == null) throw new ArgumentNullException("toTest");
            if (manuChars == null) throw new ArgumentNullException("manuChars");
            if (testLines < 0) throw new ArgumentOutOfRangeException("testLines");

            Encoding encoding = null;
            // The caller's position is saved here and restored in finally, so detection never
            // moves the stream even when it fails.
            long pos = stream.Position;
            try
            {
                // Preamble pass: the first encoding whose full byte order mark matches the start
                // of the stream wins. Order in toTest matters, since a UTF-16 mark is also the
                // start of a UTF-32 little endian mark.
                for (int row = 0; row < toTest.Length; row++)
                {
                    bool isEncoding = false;
                    // Every candidate is compared from the first byte, not from where the previous
                    // candidate stopped reading.
                    stream.Position = 0;

                    byte[] preamble = toTest[row].GetPreamble();

                    // Encodings with no preamble, such as ASCII, never match in this pass.
                    if (preamble.Length > 0)
                    {
                        for (int col = 0; col < preamble.Length; col++)
                        {
                            isEncoding = (preamble[col] == stream.ReadByte());
                            if (!isEncoding) break;
                        }
                        if (isEncoding)
                        {
                            encoding = toTest[row];
                            break;
                        }
                    }
                }


                // Fallback pass, reached only when no byte order mark matched: the first encoding
                // whose decoded text contains any marker string within testLines lines is chosen.
                if (encoding == null)
                {
                    foreach (Encoding iEncoding in toTest)
                    {
                        stream.Position = 0;
                        int line = 0;
                        String row = null;
                        // The reader is not disposed, because disposing it would close the
                        // caller's stream. Its internal buffer may read ahead, which is why the
                        // position is reset for each encoding.
                        StreamReader reader = new StreamReader(stream, iEncoding);
                        row = reader.ReadLine();
                        // With testLines of zero no line is examined and this pass can never pick
                        // an encoding.
                        while ((row != null) && (line < testLines))
                        {
                            // einlesen des Dokuments, Zeile für Zeile
                            for (int chr = 0; chr < manuChars.Length; chr++)
                            {
                                // One marker hit is enough; the remaining markers and lines are
                                // skipped.
                                if (row.Contains(manuChars[chr])) // finden des nächsten manuchars in der Zeile
                                {
                                    encoding = iEncoding;
                                    // für das aufrufende Programm zurückzugebendes Encoding, das als letztes getestet wurde
                                    break;
                                }
                            }
                            if (encoding != null) break;
                            row = reader.ReadLine();
                            line++;
                        }
                        if (encoding != null) break;
                    }
                }
            }
            catch (Exception exception)
            {
                // Read or decode errors are logged and fall through to the default result rather
                // than reaching the caller.
                BRARETIA.IO.Log.Log.Info("DetectEncoding", exception);
            }
            finally { stream.Position = pos; }

            // Encoding.Default is returned when neither pass matched, including for an empty
            // stream.
            return (encoding ?? Encoding.Default);
        }
    }
}
