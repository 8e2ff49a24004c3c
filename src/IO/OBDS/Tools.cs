using System;
using System.Globalization;

namespace BRARETIA.IO.OBDS
{
    /// <summary>
    /// Converts the DateTime properties to and from the date text of their *_String twins.
    /// </summary>
    public static class Tools
    {
        /// <summary>
        /// Writes the date in the given format. An unset date (DateTime.MinValue) gives null, so
        /// the serializer leaves its element out instead of writing "0001-01-01".
        /// </summary>
        public static string DatetimeToDatumTyp(DateTime datum, string format)
        {
            if (datum == DateTime.MinValue)
                return null;
            return datum.ToString(format, CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reads a date written as "yyyy-MM-dd". Null or blank text gives
        /// DateTime.MinValue; any other text throws a FormatException.
        /// </summary>
        public static DateTime DatumTypToDatetime(string datum)
        {
            if (string.IsNullOrWhiteSpace(datum))
                return DateTime.MinValue;
            return DateTime.ParseExact(datum.Trim(), "yyyy-MM-dd", CultureInfo.InvariantCulture, DateTimeStyles.None);
        }
    }
}
