using System.Text;

namespace ACL.Sys
{
    /// <summary>
    /// Whole-file text helpers.
    /// </summary>
    public static class IO
    {
        /// <summary>Reads a text file; the encoding is detected from its byte order mark, else UTF-8.</summary>
        public static string ReadTextFile(string path) => System.IO.File.ReadAllText(path);

        public static string ReadTextFile(string path, Encoding encoding) => System.IO.File.ReadAllText(path, encoding);

        public static void WriteTextFile(string path, string text, Encoding encoding) => System.IO.File.WriteAllText(path, text, encoding);
    }
}
