using System.Net;

namespace ACL.Sys
{
    /// <summary>
    /// Converts HTML-masked text into plain text.
    /// </summary>
    public static class HTMLEncoding
    {
        /// <summary>
        /// Decodes character references ("&amp;auml;" gives "ä", "&amp;#228;" too). References that
        /// are not known stay as they are. Null stays null.
        /// </summary>
        public static string HTML2String(string html)
        {
            if (string.IsNullOrEmpty(html))
                return html;
            return WebUtility.HtmlDecode(html);
        }
    }
}
