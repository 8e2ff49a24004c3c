/*
 * Tests DomainUser against an in-memory directory that is rebuilt before each test. The directory
 * holds one domain, set as the machine's current domain, one user entry with a password and
 * typical attributes, and one printer entry. The tests cover reading users through the global
 * catalog and through the local domain, checking passwords, looking up domains and building the
 * diagnostic report. In that report a failing section must not stop the later ones or the progress
 * count.
 */
using System.DirectoryServices;
using BRARETIA.AD;
using BRARETIA.IO;
using NUnit.Framework;

namespace BRARETIA.Tests.AD
{
    [TestFixture]
    public class DomainUserTests
    {
        /// <summary>
        /// A fixed GUID is stored as its bytes in objectGUID, so ObjectGUID can be compared with it
        /// after mapping.
        /// </summary>
        private static readonly Guid UserGuid = Guid.Parse("11111111-2222-3333-4444-555555555555");

        [SetUp]
        public void FillDirectory()
        {
            // Clearing first, and again in TearDown, keeps entries from leaking from one test into
            // the next.
            InMemoryDirectory.Clear();
            InMemoryDirectory.AddDomain("praxis.local");
            InMemoryDirectory.CurrentDomain = "praxis.local";
            // Each attribute is an array of values, so multi-valued ones such as memberOf and
            // objectClass keep their order, which the asserts check. The objectSid bytes 1, 5, 0,
            // 255 become "010500ff" with two lowercase hex digits each. userAccountControl is
            // stored as the string "512" and must map to the normal-account name.
            InMemoryDirectory.AddEntry("praxis.local", "CN=Anna Muster,CN=Users,DC=praxis,DC=local", "geheim", new Dictionary<string, object[]>
            {
                ["objectCategory"] = new object[] { "person" },
                ["objectClass"] = new object[] { "top", "person", "user" },
                ["cn"] = new object[] { "Anna Muster" },
                ["sAMAccountName"] = new object[] { "amuster" },
                ["memberOf"] = new object[] { "CN=Aerzte,DC=praxis,DC=local", "CN=Alle,DC=praxis,DC=local" },
                ["proxyAddresses"] = new object[] { "SMTP:anna@praxis.local" },
                ["objectGUID"] = new object[] { UserGuid.ToByteArray() },
                ["objectSid"] = new object[] { new byte[] { 1, 5, 0, 255 } },
                ["pwdLastSet"] = new object[] { new DateTime(2025, 1, 2, 3, 4, 5, DateTimeKind.Utc).ToFileTimeUtc() },
                ["badPwdCount"] = new object[] { 2 },
                ["userAccountControl"] = new object[] { "512" },
            });
            // The printer has no password and no user attributes, so user reads must skip it. It
            // is the single match that the report's printQueue filter counts.
            InMemoryDirectory.AddEntry("praxis.local", "CN=Drucker1,DC=praxis,DC=local", null, new Dictionary<string, object[]> { ["objectClass"] = new object[] { "printQueue" } });
        }

        [TearDown]
        public void ClearDirectory() => InMemoryDirectory.Clear();

        [Test]
        public void Read_MapsTheUsersOfTheGlobalCatalog()
        {
            var user = DomainUser.Read("praxis.local", "amuster").Single();

            Assert.AreEqual("GC://CN=Anna Muster,CN=Users,DC=praxis,DC=local", user.Path);
            Assert.AreEqual("Anna Muster", user.CommonName);
            CollectionAssert.AreEqual(new[] { "CN=Aerzte,DC=praxis,DC=local", "CN=Alle,DC=praxis,DC=local" }, user.MemberOfList);
            CollectionAssert.AreEqual(new[] { "top", "person", "user" }, user.ObjectClassList);
            Assert.AreEqual("SMTP:anna@praxis.local", user.ProxyAddressList.Single());
            Assert.AreEqual(UserGuid, user.ObjectGUID);
            Assert.AreEqual("010500ff", user.ObjectSID);
            Assert.AreEqual(new DateTime(2025, 1, 2, 3, 4, 5, DateTimeKind.Utc), user.PwdLastSet.ToUniversalTime());
            Assert.AreEqual(2, user.BadPwdCount);
            Assert.AreEqual("ADS_UF_NORMAL_ACCOUNT", user.UserAccountControlName);
            Assert.AreEqual("samaccountname=amuster", user.ToString());
            // a name is taken literally, never as a wildcard
            Assert.IsEmpty(DomainUser.Read("praxis.local", "a*"));
            // A domain that was never added gives an empty result rather than an exception.
            Assert.IsEmpty(DomainUser.Read("fremd.local", "amuster"));
        }

        [Test]
        public void ReadLocal_FindsTheDomainOfThisMachine()
        {
            // ReadLocal takes the domain from CurrentDomain. A null name returns every user, here
            // one. Given the cn instead of the account name, it still finds the account.
            Assert.AreEqual("LDAP://CN=Anna Muster,CN=Users,DC=praxis,DC=local", DomainUser.ReadLocal(null, false).Single().Path);
            Assert.AreEqual("amuster", DomainUser.ReadLocal("Anna Muster", true).Single().SAMAccountName);

            // Without a current domain, ReadLocal returns nothing instead of throwing.
            InMemoryDirectory.CurrentDomain = null;
            Assert.IsEmpty(DomainUser.ReadLocal("amuster", true));
        }

        [Test]
        public void CheckAuthenticationAndDomainExists()
        {
            Assert.IsTrue(DomainUser.CheckAuthentication("praxis.local", "amuster", "geheim"));
            // The DOMAIN\name form of the account is accepted as well.
            Assert.IsTrue(DomainUser.CheckAuthentication("praxis.local", @"PRAXIS\amuster", "geheim"));
            Assert.IsFalse(DomainUser.CheckAuthentication("praxis.local", "amuster", "falsch"));
            Assert.IsFalse(DomainUser.CheckAuthentication("fremd.local", "amuster", "geheim"));
            Assert.IsTrue(DomainUser.DomainExists("praxis.local"));
            Assert.IsFalse(DomainUser.DomainExists("fremd.local"));
        }

        [Test]
        public void CheckUpActiveDirectory_ReportsEachWayAndGoesOnAfterAFailure()
        {
            var progress = new ProgressInfo(0);

            string report = DomainUser.CheckUpActiveDirectory("fremd.local", progress);

            StringAssert.Contains("GlobalCatalog: praxis.local", report);
            StringAssert.Contains("Domain: LDAP://DC=praxis,DC=local", report);
            StringAssert.Contains("samaccountname: amuster", report);
            // The newline is replaced so that the expected text matches the report's
            // Environment.NewLine line breaks on any platform.
            StringAssert.Contains("Filter: (objectClass=printQueue)\n\t\tGefunden: 1".Replace("\n", Environment.NewLine), report);
            // the unknown default domain fails in its own section only
            StringAssert.Contains("3. Default Domain ('fremd.local') Werte auslesen:" + Environment.NewLine + "\t\tException:", report);
            // The progress count still reaches 0.9 after the default-domain section failed.
            Assert.AreEqual(0.9m, progress.Percent);
        }
    }
}
