/*
 * Hooks the log to capture the entry that ControlInfo writes, and checks that it reports system,
 * memory, thread and web server state without any exception text. The hook ends when the using
 * block disposes it.
 */
using BRARETIA.IO.DDI;
using BRARETIA.IO.Log;
using NUnit.Framework;

namespace BRARETIA.Tests.Log
{
    [TestFixture]
    public class ControlLogTests
    {
        [Test]
        public void ControlInfo_LogsWhatThisHostCanTell()
        {
            DDILogEntry seen = null;

            using (BRARETIA.IO.Log.Log.Hook(e => seen = e))
                BRARETIA.IO.Log.Log.ControlInfo();

            StringAssert.StartsWith("system", seen.Message);
            StringAssert.Contains("physical", seen.Message);
            StringAssert.Contains("threads", seen.Message);
            StringAssert.Contains("webserver null", seen.Message);
            StringAssert.DoesNotContain("Exception", seen.Message);
        }
    }
}
