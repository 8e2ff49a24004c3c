/*
 * Checks that LogPeriods.Get resolves period names in several spellings and languages. For each
 * period it checks the start, the next start, the file name and reading the date back from a file
 * name.
 */
using BRARETIA.IO.Log;
using NUnit.Framework;

namespace BRARETIA.Tests.Log
{
    [TestFixture]
    public class LogPeriodsTests
    {
        /// <summary>
        /// Wednesday 13 March 2024 falls in the week starting Sunday the 10th, and the next week
        /// starts on the 17th. The file name is the prefix, the period start as yyyyMMdd_HHmm, the
        /// period suffix and the extension. The minute case rolls over into the next year.
        /// </summary>
        [TestCase("woechentlich", "2024-03-13 14:37:55", "2024-03-10 00:00", "2024-03-17 00:00", "Log_20240310_0000_Weekly.txt")]
        [TestCase("monat", "2024-01-31 23:59:00", "2024-01-01 00:00", "2024-02-01 00:00", "Log_20240101_0000_Monthly.txt")]
        [TestCase("stündlich", "2024-03-13 14:37:55", "2024-03-13 14:00", "2024-03-13 15:00", "Log_20240313_1400_Hourly.txt")]
        [TestCase("minute", "2024-12-31 23:59:30", "2024-12-31 23:59", "2025-01-01 00:00", "Log_20241231_2359_Minutly.txt")]
        [TestCase("Yearly", "2024-03-13 14:37:55", "2024-01-01 00:00", "2025-01-01 00:00", "Log_20240101_0000_Yearly.txt")]
        public void Period_GivesCurrentAndNextDateAndFileName(string name, string written, string current, string next, string file)
        {
            var period = LogPeriods.Get(name);
            var date = DateTime.Parse(written, System.Globalization.CultureInfo.InvariantCulture);

            Assert.AreEqual(DateTime.Parse(current, System.Globalization.CultureInfo.InvariantCulture), period.CurrentDate(date));
            Assert.AreEqual(DateTime.Parse(next, System.Globalization.CultureInfo.InvariantCulture), period.NextDate(date));
            Assert.AreEqual(file, period.CurrentFilename("Log_", date, ".txt"));
            // Parsing ignores the directory and gives back the period start. A different prefix
            // gives DateTime.MinValue.
            Assert.AreEqual(period.CurrentDate(date), period.DateByFilename("Log_", "/var/log/" + file, ".txt"));
            Assert.AreEqual(DateTime.MinValue, period.DateByFilename("Audit_", file, ".txt"));
        }
    }
}
