/*
 * Shows the latest file written by a text or XML log task as parsed entries, per-level counts and
 * a short filtered excerpt in reverse order. Reload parses the file again only when the task's
 * file name or the file's last write time has changed, recounts the levels and drops the cached
 * excerpt. Refresh runs when ShowCount or ShowLevel changes, or when ShowList is read with no
 * excerpt cached; it calls Reload first and then rebuilds the excerpt.
 */
namespace BRARETIA.IO.Log
{
	public class LogFileViewer
	{
		#region === standard properties ===

		public readonly LogTask LogTask;

		#endregion =====================================================================


		#region === additional properties ===

		public string FileName { get; private set; }

		private System.Collections.Generic.List<BRARETIA.IO.DDI.DDILogEntry> _LogEntryList;
		/// <summary>
		/// Stays 0 until a file has been loaded.
		/// </summary>
		public int LogEntryCount { get { return _LogEntryList==null ? 0 : _LogEntryList.Count; } }

		public int CountEmerg { get; private set; }
		public int CountAlert { get; private set; }
		public int CountCrit { get; private set; }
		public int CountErr { get; private set; }
		public int CountWarning { get; private set; }
		public int CountNotice { get; private set; }
		public int CountInfo { get; private set; }
		public int CountDebug { get; private set; }
		public int CountUnknown { get; private set; }

		/// <summary>
		/// MinValue means nothing has been loaded yet; Reload compares this with the file's write
		/// time to decide whether to parse again.
		/// </summary>
		public System.DateTime LastWriteDate { get; private set;} = System.DateTime.MinValue;

		#endregion =====================================================================


		#region === constructor, Reload ===

		public LogFileViewer(LogTask logTask)
		{
			LogTask = logTask;
			Reload();
		}

		public void Reload()
		{
			// Any task other than WriteToTextFile or WriteToXmlFile leaves earlier data untouched.
			if (LogTask == null) return;
			var textTask = LogTask as WriteToTextFile;
			var xmlTask = LogTask as WriteToXmlFile;
			if (textTask == null && xmlTask == null) return;

			string lastFileName = null;
			if (textTask != null) lastFileName = textTask.LastFileName;
			if (xmlTask != null) lastFileName = xmlTask.LastFileName;

			if (lastFileName == null) return;
			if (!System.IO.File.Exists(lastFileName)) return;

			// A new file name resets LastWriteDate, so the new file is parsed even if its
			// timestamp equals the old one's.
			if (FileName != lastFileName)
			{
				FileName = lastFileName;
				LastWriteDate = System.DateTime.MinValue;
			}
			var lastWriteDate = (new System.IO.FileInfo(FileName)).LastWriteTime;
			if (LastWriteDate == lastWriteDate) return; // save time because nothing changed

			LastWriteDate = lastWriteDate;
			_LogEntryList = BRARETIA.IO.DDI.DDILogEntry.LoadTextFromFile(FileName);

			//..statistics
			CountEmerg = 0;
			CountAlert = 0;
			CountCrit = 0;
			CountErr = 0;
			CountWarning = 0;
			CountNotice = 0;
			CountInfo = 0;
			CountDebug = 0;
			CountUnknown = 0;
			foreach (var entry in _LogEntryList)
			{
				// Checks run from most to least severe and stop at the first match; a null level,
				// or one that matches no flag, counts as unknown.
				if (entry.Level == null) CountUnknown++;
				else if (entry.Level.IsEmerg) CountEmerg++;
				else if (entry.Level.IsAlert) CountAlert++;
				else if (entry.Level.IsCrit) CountCrit++;
				else if (entry.Level.IsErr) CountErr++;
				else if (entry.Level.IsWarning) CountWarning++;
				else if (entry.Level.IsNotice) CountNotice++;
				else if (entry.Level.IsInfo) CountInfo++;
				else if (entry.Level.IsDebug) CountDebug++;
				else CountUnknown++;
			}

			// Clearing the cache makes the next ShowList read rebuild the excerpt from the new
			// entries.
			_ShowList = null;
		}

		#endregion =====================================================================

		#region === show properties ==

		public AuditLevels _ShowLevel;
		private int _ShowCount = 25;

		public int ShowCount
		{
			get { return _ShowCount; }
			set
			{
				// Only a real change triggers Refresh, which also reloads the file.
				if (_ShowCount != value)
				{
					_ShowCount = value;
					Refresh();
				}
			}
		}

		public AuditLevels ShowLevel
		{
			get { return _ShowLevel; }
			set
			{
				if (_ShowLevel != value)
				{
					_ShowLevel = value;
					Refresh();
				}
			}
		}

		private System.Collections.Generic.List<BRARETIA.IO.DDI.DDILogEntry> _ShowList;
		public System.Collections.Generic.List<BRARETIA.IO.DDI.DDILogEntry> ShowList
		{
			get
			{
				if (_ShowList == null) Refresh();
				return _ShowList;
			}
		}

		public void Refresh()
		{
			Reload();
			_ShowList = new System.Collections.Generic.List<BRARETIA.IO.DDI.DDILogEntry>();
			if (_LogEntryList.IsNullOrEmpty()) return;

			int siteCount = _LogEntryList.Count;
			int count = ShowCount;
			// With 10 entries and ShowCount 25, count becomes 10.
			if (siteCount < count) count = siteCount;
			var showLevel = ShowLevel;
			bool showLevelDefinied = showLevel != null;

			// Walks backward from the last entry. With 100 entries, ShowCount 25 and no level set,
			// the excerpt holds indexes 99 down to 75.
			for (int siteIndex = siteCount - 1; siteIndex >= 0; siteIndex--)
			{
				var entry = _LogEntryList[siteIndex];
				if (showLevelDefinied)
				{
					// The level filter compares with ==; if fewer entries match than count, the
					// loop runs through every entry.
					if (entry.Level == showLevel) _ShowList.Add(entry);
				}
				else
				{
					_ShowList.Add(entry);
				}

				if (_ShowList.Count == count) return;
			}

		}

		#endregion =====================================================================

	}
}
