/*
 * Round-trips a LoginConfig through an XML file in the temp directory. GenXml writes every field
 * into an XmlPosDocument, which is saved to the file. A fresh instance then loads the file, and
 * all eight values are compared as one tuple. After the file is deleted, loading the same path
 * again must report failure through the Validation instead of leaving it Ok.
 */
using ACL.Data;
using ACL.Sys;
using BRARETIA.IO.Config;
using NUnit.Framework;

namespace BRARETIA.Tests.Config
{
    [TestFixture]
    public class LoginConfigTests
    {
        [Test]
        public void LoginConfig_WritesAndLoadsItsFile()
        {
            // The GUID in the file name keeps repeated or parallel runs from sharing one file.
            string path = Path.Combine(Path.GetTempPath(), "login-" + Guid.NewGuid().ToString("N") + ".xml");
            var config = new LoginConfig { Need = true, DefaultDays = 30, MasterPassword = "master", PasswordChangeCheck = true, PasswordChangeDays = 90, TokenNeed = true, TokenTolerance = 30, Domain = "praxis.local" };
            var doc = new XmlPosDocument();
            doc.AppendChild(config.GenXml(doc, null));
            doc.Save(path);
            try
            {
                var read = new LoginConfig();
                var v = new Validation();
                read.LoadXmlFile(path, v);

                Assert.IsTrue(v.Ok);
                // ValueTuple equality compares element types as well as values, so the u suffixes
                // are needed to match the unsigned properties; a plain 30 would box as int and not
                // equal a uint 30.
                Assert.AreEqual((true, 30u, "master", true, 90u, true, 30u, "praxis.local"),
                    (read.Need, read.DefaultDays, read.MasterPassword, read.PasswordChangeCheck, read.PasswordChangeDays, read.TokenNeed, read.TokenTolerance, read.Domain));
            }
            finally
            {
                File.Delete(path);
            }

            // This runs after the finally block, so the path has already been deleted and the load
            // is against a file that does not exist.
            var missing = new Validation();
            new LoginConfig().LoadXmlFile(path, missing);
            Assert.IsFalse(missing.Ok);
        }
    }
}
