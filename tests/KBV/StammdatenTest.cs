/*
 * Tests Stammdaten, which reads master data from a folder. A file lying in the folder wins over
 * the entry of the same name in the password-protected zip. GetXkm extracts an archive subfolder
 * to a temporary folder that its Dispose removes, while GetXpm returns a folder that already
 * exists. Each test works in its own temporary folder.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using ICSharpCode.SharpZipLib.Zip;
using NUnit.Framework;

namespace BRARETIA.KBV.Tests
{
    /// <summary>
    /// Master data from an override folder and an encrypted archive. The archive is made here with
    /// the placeholder salt that ZipContainer holds.
    /// </summary>
    [TestFixture]
    public class StammdatenTest
    {
        /// <summary>
        /// SetUp gives each test a fresh folder, and TearDown deletes it with everything inside.
        /// </summary>
        private string Dir;

        [SetUp]
        public void SetUp()
        {
            Dir = Path.Combine(Path.GetTempPath(), "kbv-stammdaten-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Dir);
        }

        [TearDown]
        public void TearDown() => Directory.Delete(Dir, true);

        /// <summary>
        /// Each file entry holds its own name as content, so a test can tell which entry it read.
        /// Entries ending in "/" are folders and get no data. The password is the hex SHA-1 of the
        /// zip's file name plus a fixed suffix.
        /// </summary>
        private string MakeZip(string name, bool encrypt, params string[] entries)
        {
            var zip = Path.Combine(Dir, name);
            using (var stream = new ZipOutputStream(File.Create(zip)))
            {
                if (encrypt)
                    stream.Password = Convert.ToHexString(SHA1.HashData(Encoding.UTF8.GetBytes(name + "SALT_PLACEHOLDER")));
                foreach (var entry in entries)
                {
                    stream.PutNextEntry(new ZipEntry(entry));
                    if (!entry.EndsWith("/"))
                        stream.Write(Encoding.UTF8.GetBytes(entry));
                }
            }
            return zip;
        }

        [Test]
        public void Create_ArchivUndOverride()
        {
            // KVSpezifika_03.txt shows up in KVSpezifikaData under the key "3", without the
            // leading zero.
            MakeZip("Stammdaten 2024Q1.zip", true, "KTStamm.xml", "KVSpezifika_03.txt", "XKM/", "XKM/a.txt", "PLZStamm.txt");
            // This loose PLZStamm.txt takes the place of the archive entry with the same name.
            File.WriteAllText(Path.Combine(Dir, "PLZStamm.txt"), "override");
            Directory.CreateDirectory(Path.Combine(Dir, "XPM_KVDT.Praxis"));

            string extracted;
            using (var stammdaten = Stammdaten.Create(Dir))
            {
                Assert.AreEqual("KTStamm.xml", Encoding.UTF8.GetString(stammdaten.KTStammData));
                Assert.AreEqual(Path.Combine(Dir, "Stammdaten 2024Q1.zip"), stammdaten.KTStammLocation);
                Assert.AreEqual("KVSpezifika_03.txt", Encoding.UTF8.GetString(stammdaten.KVSpezifikaData["3"]));
                Assert.AreEqual("override", Encoding.UTF8.GetString(stammdaten.PLZData));
                // Neither the archive nor the folder has OMIM data, so OmimData is null.
                Assert.IsNull(stammdaten.OmimData);

                // The XPM folder exists on disk, so GetXpm returns its path and extracts nothing.
                using (var xpm = stammdaten.GetXpm())
                    Assert.AreEqual(Path.Combine(Dir, Stammdaten.XpmDirectory), xpm.Path);
                using (var xkm = stammdaten.GetXkm())
                {
                    extracted = xkm.Path;
                    Assert.AreEqual("XKM/a.txt", File.ReadAllText(Path.Combine(extracted, "a.txt")));
                }
            }
            // Disposing the XKM handle removed the extracted copy, while the folder that was
            // already on disk stays.
            Assert.IsFalse(Directory.Exists(extracted), "extracted folder removed on Dispose");
            Assert.IsTrue(Directory.Exists(Path.Combine(Dir, "XPM_KVDT.Praxis")), "override folder kept");
        }

        [Test]
        public void Archiv_Fehler()
        {
            // the password is made from the file name, so a renamed archive can't be opened
            var zip = MakeZip("Stammdaten 2024Q1.zip", true, "KTStamm.xml");
            var renamed = Path.Combine(Dir, "Stammdaten 2024Q2.zip");
            File.Move(zip, renamed);
            // Under the new name the derived password is wrong, so the constructor throws
            // ZipException. Create returns null when no archive in the folder opens.
            Assert.Throws<ZipException>(() => new Stammdaten(renamed, Dir));
            Assert.IsNull(Stammdaten.Create(Dir), "only invalid archives");

            var plain = MakeZip("Stammdaten.zip", false, "KTStamm.xml");
            // An archive without a password is rejected with ArgumentException.
            Assert.Throws<ArgumentException>(() => new Stammdaten(plain, Dir));
        }
    }
}
