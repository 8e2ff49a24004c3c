/*
 * Loads a policy with local, white and black boxes from a temp file and checks its AE title and IP
 * decisions. It checks them again on a copy made through GenXml and LoadXml, and after switching
 * boxes off. A second test looks up policy results by name.
 */
using ACL.Data;
using ACL.Sys;
using BRARETIA.IO.Policing;
using NUnit.Framework;

namespace BRARETIA.Tests.Policing
{
    [TestFixture]
    public class PolicyTests
    {
        /// <summary>
        /// "*" in a pattern matches any rest of the text. The whitebox lists the AE titles PACS and
        /// CT* and the IP 10.0.0.5. The blackbox matches every AE and every 10.* IP.
        /// </summary>
        private const string Xml =
            "<policy>" +
            "<localbox active=\"true\"><ae>LOCAL_*</ae><ip>127.0.0.*</ip></localbox>" +
            "<whitebox active=\"true\"><aelist><ae>PACS</ae><ae>CT*</ae></aelist><ip>10.0.0.5</ip></whitebox>" +
            "<blackbox active=\"true\"><ae>*</ae><ip>10.*</ip></blackbox>" +
            "</policy>";

        private static void AssertDecisions(Policy policy)
        {
            // PACS and CT_2 pass the whitebox despite the blackbox "*", while MR_1 matches only
            // the blackbox and is refused.
            Assert.IsTrue(policy.MatchAE("PACS"));
            Assert.IsTrue(policy.MatchAE("CT_2"));
            Assert.IsFalse(policy.MatchAE("MR_1"));
            Assert.IsTrue(policy.MatchIP("10.0.0.5"));
            Assert.IsFalse(policy.MatchIP("10.1.2.3"));
            Assert.IsTrue(policy.MatchIP("192.168.1.1"));
            Assert.IsTrue(policy.IsLocalAE("LOCAL_RIS"));
            Assert.IsFalse(policy.IsLocalAE("PACS"));
            Assert.IsTrue(policy.IsLocalIP("127.0.0.9"));
            Assert.IsFalse(policy.IsLocalIP("127.0.1.9"));
        }

        [Test]
        public void Policy_DecidesFromItsBoxesAndKeepsThemThroughSaveAndLoad()
        {
            string path = Path.Combine(Path.GetTempPath(), "policy-" + Guid.NewGuid().ToString("N") + ".xml");
            File.WriteAllText(path, Xml);
            var policy = new Policy();
            try
            {
                var v = new Validation();
                policy.LoadXmlFile(path, v);
                Assert.IsTrue(v.Ok);
            }
            finally
            {
                File.Delete(path);
            }
            AssertDecisions(policy);

            var doc = new XmlPosDocument();
            var copy = new Policy();
            copy.LoadXml(policy.GenXml(doc));
            AssertDecisions(copy);

            copy.BlackBox.Active = false;
            copy.LocalBox.Active = false;
            // With the blackbox inactive MR_1 is allowed, and with the localbox inactive no AE
            // counts as local.
            Assert.IsTrue(copy.MatchAE("MR_1"));
            Assert.IsFalse(copy.IsLocalAE("LOCAL_RIS"));
        }

        [Test]
        public void PolicyResults_AreFoundByNameOrCode()
        {
            // The lookup returns the static Quarantine instance itself and gives null for a name
            // it does not know.
            Assert.AreSame(PolicyResults.Quarantine, PolicyResults.GetResponseStatus("quarantine"));
            Assert.IsTrue(PolicyResults.GetResponseStatus("Reject").IsReject);
            Assert.IsNull(PolicyResults.GetResponseStatus("Unbekannt"));
        }
    }
}
