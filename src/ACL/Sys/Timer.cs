using System.Diagnostics;

namespace ACL.Sys
{
    /// <summary>
    /// A stopwatch that starts when it is created.
    /// </summary>
    public class Timer
    {
        private readonly Stopwatch _Stopwatch = Stopwatch.StartNew();

        /// <summary>Milliseconds since creation.</summary>
        public long MilliSeconds => _Stopwatch.ElapsedMilliseconds;

        public override string ToString() => $"{MilliSeconds} ms";
    }
}
