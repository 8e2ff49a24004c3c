/*
 * Resolves KBV master-data files by name, looking first in a plain override directory and then
 * inside an encrypted archive that Create picks from the same directory. Create parses a year and
 * quarter from each archive name, ranks the candidates and opens the first one ZipContainer
 * accepts. Accessors read bytes, report where a name was found, or extract a zip directory to a
 * temporary folder that is cached per name and deleted on Dispose. Every public lookup throws
 * ObjectDisposedException after Dispose.
 */
using ICSharpCode.SharpZipLib.Zip;
using BRARETIA.IO.Log;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;

namespace BRARETIA.KBV
{
	/// <summary>
	/// Reference to extracted directory that will be removed upon disposal.
	/// </summary>
	public sealed class FileRessource : IDisposable
	{
		public readonly string Path;
		readonly Action OnRelease;
		int Released;

		public FileRessource(string path, Action onRelease)
		{
			Path = path;
			OnRelease = onRelease;
		}

		public void Release()
		{
			// Exchange ensures that repeated Release or Dispose calls invoke OnRelease at most
			// once, even across threads.
			if (Interlocked.Exchange(ref Released, 1) != 0)
			{
				// It was released before, noop
				return;
			}

			OnRelease?.Invoke();
		}

		~FileRessource()
		{
			// Reaching the finalizer means the handle was never disposed, so it logs before
			// releasing.
			Log.Error("FileRessource was not disposed: '" + Path + "'");
			Release();
		}

		void IDisposable.Dispose()
		{
			Release();
			GC.SuppressFinalize(this);
		}
	}

	public class Stammdaten : IDisposable
	{
		ZipContainer Zip;
		bool Disposed = false;

		public readonly string ZipFile;
		public readonly string OverrideDirectory;

		public const string KTStammFile = "KTStamm.xml";
		public const string KVSpezifikaFile = "KVSpezifika_{0:00}.txt";
		public const string SDAVFile = "ArztStamm.txt";
		public const string SDCAFile = "ConnectAnbindung.xml";
		public const string PLZFile = "PLZStamm.txt";
		public const string EBMFile = "EBM_{0:00}.xml";
		public const string OmimFile = "OMIM.csv";
		public const string HGNCFile = "HGNC.xml";
		public const string XpmDirectory = "XPM_KVDT.Praxis/";
		public const string XkmDirectory = "XKM/";
		public const string Icd10File = "ICD10Stamm.xml";
		public const string VaFile = "VerschluesselungsAnleitung.xml";
		public const string UKV2OKVFile = "UKV2OKV.csv";

		#region Factory

		public static Stammdaten Create(string directory)
		{
			// Override directory
			string overrideDirectory = directory;

			if (!Directory.Exists(directory))
			{
				// No override directory, no ressources
				return new Stammdaten(null, overrideDirectory);
			}

			var zips =
				Directory
					.GetFiles(directory)
					// Parse Version from filename
					.Select
					(
						file =>
						{
							// The pattern is matched case-insensitively against the full path, so
							// any file name ending in "Stammdaten.zip" or "Stammdaten <4
							// digits>Q<digit>.zip" qualifies.
							Match m =
								Regex.Match
										(
											file,
											@"Stammdaten(?: (?<year>\d{4})Q(?<quarter>\d))?\.zip$",
											RegexOptions.IgnoreCase
										)
							;

							if (!m.Success)
								return null;

							Group y = m.Groups["year"];
							Group q = m.Groups["quarter"];

							// A file without a version gets year 1, month 1, which equals
							// DateTime.MinValue and is ranked last. Quarter 3 maps to month 7; a
							// quarter digit of 0 or 5–9 makes the DateTime constructor throw once
							// ToArray runs the query.
							int year = y.Success ? int.Parse(y.Value) : 1;
							int quarter = y.Success ? int.Parse(q.Value) : 1;

							return new { Filename = file, Date = new DateTime(year, (quarter - 1) * 3 + 1, 1) };
						}
					)
					// Exclude invalid
					.Where(zip => zip != null)
					// Select the best (closes ythat is properly in the past)
					;

			DateTime now = DateTime.Now;

			// Ranking: versioned before unversioned, then dates not after now, newest first, then
			// future dates, nearest first; with now in quarter 2, that year's archives order Q2,
			// Q1, Q3, Q4. ToArray runs the parsing once.
			zips =
				zips
					.OrderBy(z => z.Date == DateTime.MinValue)
					.ThenByDescending(z => z.Date <= now ? z.Date : DateTime.MinValue)
					.ThenBy(z => z.Date > now ? z.Date : DateTime.MinValue)
					.ToArray()
			;

			var bestZip = zips.FirstOrDefault();

			if (bestZip == null)
			{
				// No files, no ressources
				return new Stammdaten(null, overrideDirectory);
			}

			// (month - 1) / 3 gives the quarter index 0–3, e.g. August gives 2; a mismatch is only
			// logged and the top-ranked archive is still used.
			if (bestZip.Date.Year != now.Year || (bestZip.Date.Month - 1) / 3 != (now.Month - 1) / 3)
			{
				Log.Error("No Stammdaten for current quarter found");
			}

			// Find a valid zip, using the zips in the order provided
			foreach (var v in zips)
			{
				// Constructing ZipContainer verifies the archive, so one that throws is logged and
				// the next in rank is tried; if all fail the result is null, unlike the no-archive
				// case above.
				try
				{
					return new Stammdaten(v.Filename, overrideDirectory);
				}
				catch (Exception e)
				{
					Log.Error("Couldn't load " + v.Filename, e);
				}
			}

			// Invalid zips only
			return null;
		}

		/// <summary>
		/// Maps a directory name to the temporary folder it was extracted to, so repeated
		/// ExtractDirectory calls reuse one extraction.
		/// </summary>
		readonly Dictionary<string, string> _ExtractDirectoryCache = new Dictionary<string, string>();
		#endregion

		#region Constructor

		public Stammdaten(string zipFile, string overrideDirectory)
		{
			ZipFile = zipFile;
			OverrideDirectory = overrideDirectory;

			Zip = null;

			// A null or empty zipFile leaves Zip null, and lookups then consult only the override
			// directory.
			if (!string.IsNullOrEmpty(zipFile))
			{
				Zip = new ZipContainer(ZipFile);
			}
		}

		#endregion

		#region Helper

		private string GetPathInOveride(string name)
		{
			return Path.Combine(OverrideDirectory, name);
		}

		private bool ZipContainsFile(string name)
		{
			return Zip!=null && Zip.ContainsFile(name);
		}

		private bool ZipContainsDirectory(string name)
		{
			return Zip!=null && Zip.ContainsDirectory(name);
		}

		private string GetLocation
		(
			string name,
			Func<string,bool> overrideCheck,
			Func<string,bool> zipCheck
		)
		{
			CheckDisposed();

			string path = GetPathInOveride(name);

			// The override directory takes precedence; a zip hit returns the archive path itself
			// rather than an entry path, and null means neither source has the name.
			if (overrideCheck(path))
				return path;

			// zipCheck ist nullable
			if (zipCheck!=null && zipCheck(name))
				return ZipFile;

			return null;
		}

		public string GetFileLocation(string name)
		{
			return GetLocation
			(
				name,
				File.Exists,
				ZipContainsFile
			);
		}

		public string GetDirectoryLocation(string name)
		{
			return GetLocation
			(
				name,
				Directory.Exists,
				ZipContainsDirectory
			);
		}

		public byte[] GetFile(string name)
		{
			CheckDisposed();

			string path = GetPathInOveride(name);

			if (File.Exists(path))
				return File.ReadAllBytes(path);

			// Null when the name is neither an override file nor a file entry in the archive.
			if (Zip==null || !Zip.TryGetFile(name, out byte[] data))
			{
				data = null;
			}

			return data;
		}

		#endregion

		public FileRessource ExtractDirectory(string name)
		{
			CheckDisposed();


// Fileresource only used here
#pragma warning disable 219
			string res_path = null;
			// onRelease stays null on every path, so releasing a returned FileRessource deletes
			// nothing; extracted folders are removed by Dispose through the cache.
			Action onRelease = null;
#pragma warning restore 219

			// DEBUG Directory First
			string directory_path = GetPathInOveride(name);

			if (Directory.Exists(directory_path))
				return new FileRessource(directory_path, onRelease);

			if (_ExtractDirectoryCache.TryGetValue(name, out res_path))
			{
				// A cached folder that was deleted from outside counts as a miss and is extracted
				// again.
				if (!Directory.Exists(res_path))
					res_path = null;
			}

			// Extract from Zip
			if (string.IsNullOrEmpty(res_path) && Zip!=null)
			{
				// GetTempFileName creates an empty file; deleting it and creating a directory of
				// the same name yields a fresh unique folder.
				res_path = Path.GetTempFileName();
				File.Delete(res_path);

				Directory.CreateDirectory(res_path);

				if (!Zip.TryExtractDirectory(name, res_path))
				{
					// TryExtractDirectory returns false before writing anything, so the folder is
					// still empty and a non-recursive delete suffices.
					Directory.Delete(res_path);
					res_path = null;
				}
			}

			if (string.IsNullOrEmpty(res_path))
				return null;

			// Cache
			_ExtractDirectoryCache[name] = res_path;

			// Later calls for this name return the same folder while it exists, so several
			// FileRessource objects can share one path.
			return new FileRessource(res_path, onRelease);
		}

		#region Accessor

		/// <summary>
		/// int.TryParse also accepts a sign, so "-1" becomes -1 and is formatted as "-01".
		/// </summary>
		private static object Bereich(string kvBereich) => int.TryParse(kvBereich, out int nr) ? nr : kvBereich;

		public string KTStammLocation => GetFileLocation(KTStammFile);

		public byte[] KTStammData => GetFile(KTStammFile);

		/// <summary>
		/// Builds a fresh indexer per access. A numeric index is formatted into the name, so "3"
		/// becomes "KVSpezifika_03.txt"; any other string is inserted as is.
		/// </summary>
		public IIndexedProperty<string, string> KVSpezifikaLocation
			=> new IndexedProperty<string, string>(kvBereich => GetFileLocation(string.Format(KVSpezifikaFile, Bereich(kvBereich))));

		public IIndexedProperty<string, byte[]> KVSpezifikaData
			=> new IndexedProperty<string, byte[]>(kvBereich => GetFile(string.Format(KVSpezifikaFile, Bereich(kvBereich))));

		public string SDAVLocation => GetFileLocation(SDAVFile);

		public byte[] SDAVData => GetFile(SDAVFile);

		public string SDCALocation => GetFileLocation(SDCAFile);

		public byte[] SDCAData => GetFile(SDCAFile);

		public string PLZLocation => GetFileLocation(PLZFile);

		public byte[] PLZData => GetFile(PLZFile);

		public IIndexedProperty<string, string> EBMLocation
			=> new IndexedProperty<string, string>(kvBereich => GetFileLocation(string.Format(EBMFile, Bereich(kvBereich))));

		public IIndexedProperty<string, byte[]> EBMData
			=> new IndexedProperty<string, byte[]>(kvBereich => GetFile(string.Format(EBMFile, Bereich(kvBereich))));

		public string OmimLocation => GetFileLocation(OmimFile);

		public byte[] OmimData => GetFile(OmimFile);

		public string HGNCLocation => GetFileLocation(HGNCFile);

		public byte[] HGNCData => GetFile(HGNCFile);

		public string XpmLocation => GetDirectoryLocation(XpmDirectory);

		public FileRessource GetXpm() => ExtractDirectory(XpmDirectory);

		public string XkmLocation => GetDirectoryLocation(XkmDirectory);

		public FileRessource GetXkm() => ExtractDirectory(XkmDirectory);

		public string Icd10Location => GetFileLocation(Icd10File);

		public byte[] Icd10Data => GetFile(Icd10File);

		public string VaLocation => GetFileLocation(VaFile);

		public byte[] VaData => GetFile(VaFile);

		public string UKV2OKVLocation => GetFileLocation(UKV2OKVFile);

		public byte[] UKV2OKVData => GetFile(UKV2OKVFile);

		#endregion

		#region IDisposable Implementation

		private void CheckDisposed()
		{
			if (Disposed)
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

			// Set first so every later lookup fails in CheckDisposed.
			Disposed = true;

			if (Zip != null)
			{
				Zip.Dispose();
				Zip = null;
			}

			foreach (KeyValuePair<string,string> pair in _ExtractDirectoryCache)
			{
				// Recursively deletes each cached extraction folder, which invalidates paths held
				// by FileRessource objects handed out earlier.
				Directory.Delete(pair.Value, true);
			}

			_ExtractDirectoryCache.Clear();
		}

		#endregion
	}
}
