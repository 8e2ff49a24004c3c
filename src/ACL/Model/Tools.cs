namespace ACL.Model
{
    /// <summary>
    /// Text helpers for model display values.
    /// </summary>
    public static class Tools
    {
        /// <summary>
        /// Joins two texts with the separator; an empty part is left out together with the
        /// separator, so ("", " ", "b") gives "b". Two empty parts give an empty string.
        /// </summary>
        public static string ConcatString(string first, string separator, string second)
        {
            if (string.IsNullOrEmpty(first))
                return second ?? string.Empty;
            if (string.IsNullOrEmpty(second))
                return first;
            return first + separator + second;
        }
    }
}
