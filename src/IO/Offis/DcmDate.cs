using System;

namespace BRARETIA.IO.Offis
{
    /// <summary>
    /// DICOM date formatting.
    /// </summary>
    public static class DcmDate
    {
        /// <summary>The date in ISO format "YYYY-MM-DD".</summary>
        public static string getISOFormattedDateFromString(DateTime date)
        {
            return date.ToString("yyyy-MM-dd", System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
