/*
 * Opens a password-protected zip archive and serves file lookups, reads and directory extractions
 * from it under a lock on the shared ZipFile. The password is derived from the archive's file
 * name, and construction reads every file entry once, so a renamed archive, an unencrypted or
 * oversized entry, or a read error fails before any lookup. Dispose releases the archive, after
 * which every public method throws ObjectDisposedException.
 */
using ACL;
using ICSharpCode.SharpZipLib.Zip;
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;


namespace BRARETIA.KBV
{
	/// <summary>
	/// Zip Archive used for protected Stammdaten
	/// </summary>
	internal class ZipContainer
	{
		private const string Salt = "SALT_PLACEHOLDER";

		#region Constructor

		public readonly string ZipPath;
		ZipFile ZipFile;

		public ZipContainer(string zipPath)
		{
			ZipPath = zipPath;

			var fs = new FileStream(zipPath, FileMode.Open, FileAccess.Read, FileShare.Read);

			ZipFile = new ZipFile(fs);
			ZipFile.Password = GeneratePassword(zipPath);

			foreach (ZipEntry entry in ZipFile)
			{
				if (!entry.IsFile)
				{
					// Directory
					continue;
				}

				CheckFile(entry);
			}
		}

		#endregion

		public bool ContainsFile(string name)
		{
			CheckDisposed();

			// Every method works through the one ZipFile instance, so locking on it serializes
			// concurrent lookups and reads.
			lock (ZipFile)
			{
				ZipEntry entry = ZipFile.GetEntry(name);

				return entry!=null && entry.IsFile;
			}
		}

		public bool ContainsDirectory(string name)
		{
			CheckDisposed();

			lock (ZipFile)
			{
				ZipEntry entry = ZipFile.GetEntry(name);

				return entry!=null && entry.IsDirectory;
			}
		}

		public bool TryGetFile(string name, out byte[] data)
		{
			CheckDisposed();

			name = name.Replace('\\', '/');

			lock (ZipFile)
			{
				ZipEntry entry = ZipFile.GetEntry(name);

				if (entry==null || !entry.IsFile)
				{
					data = null;

					return false;
				}

				// The 1 GiB cap checked at construction keeps entry.Size within int range; the
				// MemoryStream wraps the array at exactly that size.
				data = new byte[entry.Size];

				using (var ms = new MemoryStream(data))
				{
					CopyFile(entry, ms);
				}
			}

			return true;
		}

		public bool TryExtractDirectory(string name, string destination)
		{
			CheckDisposed();

			// Zip directory entries end in "/", so "XKM" is looked up as "XKM/"; without its own
			// directory entry the method returns false.
			if (!name.EndsWith("/", StringComparison.Ordinal))
			{
				name += '/';
			}

			name = name.Replace('\\', '/');

			lock (ZipFile)
			{
				ZipEntry entry = ZipFile.GetEntry(name);

				if (entry == null || !entry.IsDirectory)
					return false;

				string root = Path.GetFullPath(destination);

				if (!root.EndsWith(Path.DirectorySeparatorChar.ToString(), StringComparison.Ordinal))
				{
					root += Path.DirectorySeparatorChar;
				}

				foreach (ZipEntry child in ZipFile)
				{
					// Skips the directory entry itself and any entry outside the prefix.
					if (child.Name.Length <= name.Length)
						continue;

					if (!child.Name.StartsWith(name, StringComparison.Ordinal))
						continue;

					// Relative path
					string subdestination = Path.GetFullPath(Path.Combine(root, child.Name.Substring(name.Length)));

					// Entries must stay inside the destination directory
					if (!subdestination.StartsWith(root, StringComparison.Ordinal))
						continue;

					// Entries are handled in archive order, and CreateNew throws if a target file
					// already exists.
					ExtractEntry(child, subdestination);
				}
			}

			return true;
		}

		#region Helper

		private void ExtractEntry(ZipEntry entry, string path)
		{
			if (entry.IsDirectory)
			{
				Directory.CreateDirectory(path);

				return;
			}

			if (entry.IsFile)
			{
				using (var fs = new FileStream(path, FileMode.CreateNew, FileAccess.Write, FileShare.None))
				{
					CopyFile(entry, fs);
				}
			}
		}

		private void CopyFile(ZipEntry entry, Stream destination)
		{
			var buffer = new byte[1024 * 64];

			using (Stream stream = ZipFile.GetInputStream(entry))
			{
				int r = Int32.MaxValue;

				// r starts at Int32.MaxValue only so the loop is entered; it stops when a read
				// returns 0 or Size bytes are copied, e.g. 150000 bytes are read as 65536, 65536
				// and 18928.
				for (int left = (int)entry.Size; r>0 && left>0; left-=r)
				{
					r = stream.Read(buffer, 0, Math.Min(buffer.Length, left));

					destination.Write(buffer, 0, r);
				}
			}
		}

		private void CheckFile(ZipEntry entry)
		{
			if (!entry.IsCrypted)
			{
				throw new ArgumentException("'"+entry.Name+"' is not encrypted", "entry");
			}

			// Not more than 1GiB
			if (entry.Size >  1024*1024*1024)
			{
				throw new ArgumentException("'" + entry.Name + "' is larger than 1GiB", "entry");
			}

			// Stream.Null discards the data; the copy only forces a full read of the entry.
			CopyFile(entry, Stream.Null);
		}

		private static string GeneratePassword(string path)
		{
			// Upper-case hex of SHA-1 over the UTF-8 file name without directory plus Salt: 20
			// hash bytes become 40 characters, so the same name gives the same password in any
			// folder.
			byte[] pwbytes = Encoding.UTF8.GetBytes(Path.GetFileName(path) + Salt);

			byte[] bin;

			using (var sha1 = SHA1.Create())
			{
				bin = sha1.ComputeHash(pwbytes);
			}

			var sb = new StringBuilder(bin.Length*2);

			foreach (byte b in bin)
			{
				sb.Append(b.ToString("X2"));
			}

			return sb.ToString();
		}
		#endregion

		#region IDisposable Implementation

		private void CheckDisposed()
		{
			// A null ZipFile marks disposal.
			if (ZipFile==null)
				throw new ObjectDisposedException(GetType().FullName);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if (!disposing)
				return;

			if (ZipFile != null)
			{
				((IDisposable)ZipFile).Dispose();
				ZipFile = null;
			}
		}

		#endregion
	}
}
