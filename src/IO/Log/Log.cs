/*
 * Sends log messages to Logger.Current tagged with a sender string. That string holds the thread
 * id, the current UI session id if any, and the first calling type outside the BRARETIA.IO.Log
 * namespace. ParseSender splits such a string, with a leading logger id, back into a SenderInfo.
 * LogHook forwards logged entries made on its creating thread until it is disposed, and
 * MeasureRuntimeObject logs elapsed time when disposed. ControlLog builds a text dump of system,
 * process and web-session state, which ControlInfo logs at Notice.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Threading;

using ACL.Data;
using ACL.Net;
using ACL.Sys;
using ACL.UI.Elements;
using ACL.UI.Manager;
using ACL.UI.Web;

using BRARETIA.IO.DDI;
using BRARETIA.Native;

namespace BRARETIA.IO.Log;

/// <summary>
/// Each property stays null when its part is absent from the parsed sender.
/// </summary>
public sealed class SenderInfo
{
	public string? AppLogId { get; set; }

	public int? ThreadId { get; set; }

	public string? SessionId { get; set; }

	public string? TypeName { get; set; }
}

[DebuggerStepThrough]
public static class Log
{
	/// <summary>
	/// The parts are read in a fixed order: logger id, then an optional %thread, then an optional
	/// #session, then the type. For example, "App\%12\#abc\My\Type" gives AppLogId "App", ThreadId
	/// 12, SessionId "abc" and TypeName "My\Type".
	/// </summary>
	public static SenderInfo ParseSender(string? sender, string? separator = default)
	{
		var result = new SenderInfo();

		if (String.IsNullOrEmpty(sender)) return result;

		separator ??= "\\";

		string[] chunks = sender.Split(separator);
		if (chunks.Length == 0) return result;

		result.AppLogId = chunks[0];

		int i = 1; // Skip first part, which is logger name.

		if (i < chunks.Length && chunks[i].StartsWith("%", StringComparison.Ordinal))
		{
			// A thread part that is not a number leaves ThreadId null, but the chunk is still
			// consumed.
			if (int.TryParse(chunks[i][1..], out int id)) result.ThreadId = id;
			++i;
		}

		if (i < chunks.Length && chunks[i].StartsWith("#", StringComparison.Ordinal))
		{
			result.SessionId = chunks[i][1..];
			++i;
		}

		// Joining with the separator restores a type name that itself contained the separator.
		if (i < chunks.Length)
		{
			// Use it to find real type.
			result.TypeName = String.Join(separator, chunks.Skip(i));
		}

		return result;
	}

	/// <summary>
	/// On thread 7 with session 42, called from Foo.Bar, this gives "%7\#42\Foo.Bar". With no
	/// session it gives "%7\Foo.Bar", and it uses "Unknown" when no calling type is found.
	/// </summary>
	public static string GetSender()
	{
		const string Separator = "\\";

		// Find user class type (not a logging type)
		var type = GetCallingType();
		string typeName = GetUserType(type)?.FullName ?? "Unknown";

		string threadId = $"%{Thread.CurrentThread.ManagedThreadId}";

		var session = ACL.UI.Manager.Session.Current;
		var sessionId = session is null ? String.Empty : $"{Separator}#{session.Id}";

		return $"{threadId}{sessionId}{Separator}{typeName}";
	}

	private static Type? GetCallingType()
	{
		// Skipping one frame drops this method. The frames of GetSender, Message and the level
		// helpers are in the log namespace, so SkipWhile below removes them.
		var frames = new StackTrace(1).GetFrames();

		if (frames is null)
		{
			return null;
		}

		// Frames are skipped while their namespace starts with "BRARETIA.IO.Log", so callers
		// declared in that namespace count as logging code too. The result is null when every
		// frame is skipped.
		return frames
			.Select(frame => frame.GetMethod())
			.Where(method => method != null)
			.Select(method => method.DeclaringType)
			.Where(type => type != null)
			.SkipWhile(type => type.Namespace != null && type.Namespace.StartsWith("BRARETIA.IO.Log", StringComparison.Ordinal))
			.FirstOrDefault(); // Skips BRARETIA.IO.Log.Log type, because we're calling it statically.
	}

	/// <summary>
	/// Lambdas, iterators and async state machines compile to nested generated types. Walking
	/// DeclaringType outward reaches the user class, and the walk stops at a type that has no
	/// declaring type.
	/// </summary>
	private static Type? GetUserType(Type? type)
	{
		// Generated types are defined inside user class type.
		while (type is not null && type.DeclaringType is not null && type.IsDefined(typeof(CompilerGeneratedAttribute)))
			type = type.DeclaringType; // Find user declaring type.

		return type;
	}

	/// <summary>
	/// Only entries logged on the calling thread reach the hook, and the returned object must be
	/// disposed to unsubscribe.
	/// </summary>
	public static IDisposable Hook(Action<DDILogEntry> hook)
	{
		return new LogHook(hook);
	}

	/// <summary>
	/// Every overload and level helper funnels into this method, so the stack walk in GetSender
	/// happens here and all of those frames are skipped as logging code.
	/// </summary>
	public static void Message(AuditLevels level, AuditDestinations? destination, string message, string? info)
	{
		string sender = GetSender();
		Logger.Current.SendMessage(level, destination, sender, message, info);
	}

	public static void Message(AuditLevels level, string message, string? info) => Message(level, null, message, info);

	/// <summary>
	/// The exception's full ToString text, with its stack trace, becomes the info; a null exception
	/// gives null info.
	/// </summary>
	public static void Message(AuditLevels level, string message, Exception? exception) => Message(level, message, exception?.ToString());

	/// <summary>
	/// The cast picks the string overload, because a bare null would be ambiguous between the
	/// string and Exception overloads.
	/// </summary>
	public static void Message(AuditLevels level, string message) => Message(level, message, (string)null);

	/// <summary>
	/// String.Format runs before anything is logged, so a bad format throws to the caller and no
	/// entry is written.
	/// </summary>
	public static void MessageF(AuditLevels level, string format, params object?[] args) => Message(level, String.Format(format, args), (string)null);

	/// <summary>
	/// Timing starts here when the object is created, and the entry is written when it is disposed.
	/// </summary>
	public static MeasureRuntimeObject MeasureRuntime(AuditLevels level, string message)
	{
		return new(level, message);
	}

	public static void Emergency(string message) => Message(AuditLevels.Emerg, message);
	public static void EmergencyF(string format, params object?[] args) => MessageF(AuditLevels.Emerg, format, args);
	public static void Emergency(string message, string info) => Message(AuditLevels.Emerg, message, info);
	public static void Emergency(string message, Exception exception) => Message(AuditLevels.Emerg, message, exception);

	public static void Alert(string message) => Message(AuditLevels.Alert, message);
	public static void AlertF(string format, params object?[] args) => MessageF(AuditLevels.Alert, format, args);
	public static void Alert(string message, string info) => Message(AuditLevels.Alert, message, info);
	public static void Alert(string message, Exception exception) => Message(AuditLevels.Alert, message, exception);

	public static void Critical(string message) => Message(AuditLevels.Crit, message);
	public static void CriticalF(string format, params object?[] args) => MessageF(AuditLevels.Crit, format, args);
	public static void Critical(string message, string info) => Message(AuditLevels.Crit, message, info);
	public static void Critical(string message, Exception exception) => Message(AuditLevels.Crit, message, exception);

	public static void Error(string message) => Message(AuditLevels.Err, message);
	public static void ErrorF(string format, params object?[] args) => MessageF(AuditLevels.Err, format, args);
	public static void Error(string message, string info) => Message(AuditLevels.Err, message, info);
	public static void Error(string message, Exception exception) => Message(AuditLevels.Err, message, exception);

	public static void Warning(string message) => Message(AuditLevels.Warning, message);
	public static void WarningF(string format, params object?[] args) => MessageF(AuditLevels.Warning, format, args);
	public static void Warning(string message, string info) => Message(AuditLevels.Warning, message, info);
	public static void Warning(string message, Exception exception) => Message(AuditLevels.Warning, message, exception);

	public static void Notice(string message) => Message(AuditLevels.Notice, message);
	public static void NoticeF(string format, params object?[] args) => MessageF(AuditLevels.Notice, format, args);
	public static void Notice(string message, string info) => Message(AuditLevels.Notice, message, info);
	public static void Notice(string message, Exception exception) => Message(AuditLevels.Notice, message, exception);

	public static void Info(string message) => Message(AuditLevels.Info, message);
	public static void InfoF(string format, params object?[] args) => MessageF(AuditLevels.Info, format, args);
	public static void Info(string message, string info) => Message(AuditLevels.Info, message, info);
	public static void Info(string message, Exception exception) => Message(AuditLevels.Info, message, exception);

	public static void DebugIf(bool condition, string message)
	{
		if (condition) Debug(message);
	}

	public static void Debug(string message) => Message(AuditLevels.Debug, message);
	public static void DebugF(string format, params object?[] args) => MessageF(AuditLevels.Debug, format, args);
	public static void Debug(string message, string info) => Message(AuditLevels.Debug, message, info);
	public static void Debug(string message, Exception exception) => Message(AuditLevels.Debug, message, exception);

	public static MeasureRuntimeObject MeasureRuntime(string message) => MeasureRuntime(AuditLevels.Debug, message);

	/// <summary>
	/// The action is wrapped to always return true, so only an exception leads to a Failure entry.
	/// </summary>
	public static void Outcome(string message, Action action)
	{
		Outcome(message, () =>
		{
			action();
			return true;
		});
	}

	/// <summary>
	/// True logs "message: Success" at Notice and false logs "message: Failure" at Warning. An
	/// exception is logged at Error with its details and then rethrown with its original stack.
	/// </summary>
	public static bool Outcome(string message, Func<bool> function)
	{
		try
		{
			if (function())
			{
				Notice(message + ": Success");
				return true;
			}
			else
			{
				Warning(message + ": Failure");
				return false;
			}
		}
		catch (Exception ex)
		{
			Error(message + ": Failure", ex);

			throw;
		}
	}

	/// <summary>
	/// Each lookup is null-conditional, so this also works with no session. For example, with no
	/// session on a thread named Worker, the appended text is ", User: '', In: 'Worker', UI: ''
	/// ()".
	/// </summary>
	public static void UI(AuditLevels level, string message)
	{
		var session = ACL.UI.Manager.Session.Current;
		var manager = session?.FocusManager;
		var element = manager?.Element;
		var view = manager?.View;
		var controller = view?.Controller;
		string inInfo = controller is not null ? controller.GetType().Name : Thread.CurrentThread.Name;
		string uiInfo = element?.PathName ?? String.Empty;
		string uiLocationInfo = element?.ErrorLocation ?? String.Empty;
		string userInfo = session?.UserName ?? String.Empty;

		var context = $", User: '{userInfo}', In: '{inInfo}', UI: '{uiInfo}' ({uiLocationInfo})";
		Message(level, message + context);
	}


	/// <summary>
	/// ControlLog.Current returns exception text instead of throwing, so this always logs
	/// something.
	/// </summary>
	public static void ControlInfo()
	{
		Notice(ControlLog.Current);
	}

	/// <summary>
	/// Info items are logged at Info. Failed items are logged at Error when high, Warning when
	/// normal and Notice otherwise, each with its object's ObjString as the info.
	/// </summary>
	public static void Validation(IValidation? validation)
	{
		if (validation is null) return;

		if (validation.InfoList is not null)
		{
			foreach (var item in validation.InfoList)
				Info(item.Message, item.Object.ObjString());
		}

		if (validation.FailList is not null)
		{
			foreach (var item in validation.FailList)
			{
				if (item.IsHigh)
					Error(item.Message, item.Object.ObjString());
				else if (item.IsNormal)
					Warning(item.Message, item.Object.ObjString());
				else
					Notice(item.Message, item.Object.ObjString());
			}
		}
	}
}

/// <summary>
/// Subscribes to Logger.Logged on construction and unsubscribes on the first Dispose.
/// </summary>
class LogHook : IDisposable
{
	private readonly Action<DDILogEntry> Hook;
	private readonly Thread Thread;
	private bool Disposed = false;

	private void OnLogged(DDILogEntry entry)
	{
		// Don't invoke hook, when log is written from other thread,
		// because Hook filters specific thread.
		if (Thread.CurrentThread != Thread) return;

		Hook(entry);
	}

	public LogHook(Action<DDILogEntry> hook)
	{
		Hook = hook;
		// Captures the creating thread, which OnLogged compares against to filter entries.
		Thread = Thread.CurrentThread;
		// Until Dispose, the static event holds a reference to this object through the handler.
		Logger.Logged += OnLogged;
	}

	~LogHook()
	{
		((IDisposable)this).Dispose();
	}

	void IDisposable.Dispose()
	{
		// The flag makes a repeated Dispose, including the finalizer after an explicit one, a
		// no-op.
		if (Disposed) return;
		Disposed = true;

		Logger.Logged -= OnLogged;
	}
}

/// <summary>
/// Logs FinalMessage with the elapsed time as info exactly once, on explicit Dispose or from the
/// finalizer.
/// </summary>
public class MeasureRuntimeObject : IDisposable
{
	public TimeSpan Elapsed => Stopwatch.Elapsed;
	public readonly AuditLevels Level;
	public readonly string? FinalMessage;

	/// <summary>
	/// The field initializer starts timing before the constructor body runs.
	/// </summary>
	private readonly Stopwatch Stopwatch = Stopwatch.StartNew();
	private bool IsDisposed = false;

	internal MeasureRuntimeObject(AuditLevels level, string? finalMessage)
	{
		Level = level;
		FinalMessage = finalMessage;
	}

	/// <summary>
	/// A finalizer-driven call appends " (measure failed)". For example, 1234.9 ms is logged as
	/// "1,234ms" in an English culture, since the cast truncates and N0 adds the group separator.
	/// </summary>
	public void LogTime(string? message, bool wasDisposedByUser)
	{
		if (!wasDisposedByUser)
			message += " (measure failed)";

		Log.Message(Level, message!, FormatTimeSpan(Elapsed));
	}

	~MeasureRuntimeObject()
	{
		Dispose(false);
	}

	static string FormatTimeSpan(TimeSpan timeSpan)
	{
		return $"{(int)timeSpan.TotalMilliseconds:N0}ms";
	}

	void IDisposable.Dispose()
	{
		Dispose(true);
		// Suppressing finalization stops the finalizer from running later; the IsDisposed flag
		// would block a second entry anyway.
		GC.SuppressFinalize(this);
	}

	/// <summary>
	/// The flag is true from explicit Dispose and false from the finalizer. The stopwatch is
	/// stopped before logging so that the logged time is final.
	/// </summary>
	private void Dispose(bool disposed)
	{
		if (IsDisposed) return;
		IsDisposed = true;

		Stopwatch.Stop();
		LogTime(FinalMessage, disposed);
	}
}

public class ControlLog
{
	/// <summary>
	/// Each read builds a fresh instance and dump, and any exception text becomes the result.
	/// </summary>
	public static string Current
	{
		get
		{
			try
			{
				var info = new ControlLog();
				var sb = new StringBuilder();
				info.InfoPanel(sb);
				return sb.ToString();
			}
			catch (Exception exception)
			{
				return exception.ToString();
			}
		}
	}

#pragma warning disable CA1416
	private System.Diagnostics.PerformanceCounter _DiskQueue;
#pragma warning restore CA1416

	private ControlLog()
	{
		// This is an averaged counter. Because a new instance is built per dump, the first
		// NextValue on it reads 0. Performance counters exist on Windows only.
		if (OperatingSystem.IsWindows())
			_DiskQueue = new PerformanceCounter("PhysicalDisk", "Avg. Disk Queue Length", "_Total");
	}

	/// <summary>
	/// Sections are written in order: system, then process, then sessions.
	/// </summary>
	private void InfoPanel
	(
		StringBuilder? sb
	)
	{
		Process p = Process.GetCurrentProcess();

		ManagerSystemInfo(sb);
		ManagerProcessInfo(sb, p);
		ManagerSessionList(sb);
	}

	/// <summary>
	/// Each memory line shows the current size followed by its peak.
	/// </summary>
	private static void ManagerProcessInfo
	(
		StringBuilder? sb,
		Process process
	)
	{
		HeaderInfo(sb, "process");

		MemoryInfo( sb, "virtual", process.VirtualMemorySize64, process.PeakVirtualMemorySize64 );
		MemoryInfo( sb, "paged", process.PagedMemorySize64, process.PeakPagedMemorySize64 );
		MemoryInfo( sb, "physical", process.WorkingSet64, process.PeakWorkingSet64 );

		HeaderInfo(sb, "service");
		TextInfo(sb, "start", process.StartTime.ToString());
		TextInfo(sb, "threads", process.Threads.Count.ToString() );
		TextInfo(sb, "sockets", TcpSocket.OpenSockets.ToString() );
		// GDI and USER handles are counted by user32, which exists on Windows only.
		if (OperatingSystem.IsWindows())
		{
			TextInfo(sb, "gdi", User32.GetGuiResourcesGDICount(process).ToString() );
			TextInfo(sb, "user", User32.GetGuiResourcesUserCount(process).ToString() );
		}

		ThreadPool.GetAvailableThreads(out int free_workers, out int free_io_completions);

		TextInfo(sb, "free pool workers", free_workers.ToString() );
		TextInfo(sb, "free pool io comp", free_io_completions.ToString() );

		// The last error lines appear only when the error text is not blank.
		string? lastErrorText = Application.LastErrorMessage;
		if (!String.IsNullOrWhiteSpace(lastErrorText))
		{
			TextInfo(sb, "last error date", Application.LastErrorDate.ToString() );
			TextInfo(sb, "last error text", lastErrorText );
		}

	} // ManagerProcessInfo

	private void ManagerSystemInfo
	(
		StringBuilder? sb
	)
	{
		// GlobalMemoryStatusEx fills the struct. Each line below prints the available amount first
		// and then the total.
		var status = new WinApi.MEMORYSTATUSEX();
		WinApi.GlobalMemoryStatusEx( status );

		HeaderInfo(sb, "system");
		MemoryInfo(sb, "virtual", status.ullAvailVirtual, status.ullTotalVirtual );
		MemoryInfo(sb, "physical", status.ullAvailPhys, status.ullTotalPhys );
		MemoryInfo(sb, "paged", status.ullAvailPageFile, status.ullTotalPageFile );
		TextInfo(sb, "load", $"{status.dwMemoryLoad}%" );
		if (this._DiskQueue != null)
			TextInfo(sb, "avg disk queue", this._DiskQueue.NextValue().ToString() );
		TextInfo(sb, "pending commits", Workspace.ItemsToCommit.ToString() );

	} // ManagerSystemInfo

	/// <summary>
	/// Sessions are listed oldest first by CreationTime, and a missing web server gives a single
	/// "webserver null" line.
	/// </summary>
	private static void ManagerSessionList
	(
		StringBuilder? sb
	)
	{
		Server? server = Application.Instance?.WebServer;
		if( server is null )
		{
			TextInfo(sb, "webserver", "null" );
		}
		else
		{
			var sessionList = server.SessionList.Values
				.OrderBy(s => s.CreationTime)
				.ToList();

			HeaderInfo(sb, $"sessions {sessionList.Count}" );

			foreach( var session in sessionList )
			{
				var key = session.Id.ToString();
				string val;
				string val2;

				try
				{
					val = session.ToString()!;
				}
				catch( Exception e )
				{
					// When ToString throws, the exception text from its 41st character on is used
					// instead.
					val = e.ToString().Substring(40);
				}
				try
				{
					val2 = session.RequestInfo;
				}
				catch( Exception e )
				{
					val2 = e.ToString().Substring(40);
				}

				// Substring(pos) keeps the colon, so "host:rest" becomes ":rest". Text with no
				// colon, or with a colon at the start, is kept whole.
				int pos = val2.IndexOf(":");
				if( pos > 0 )
				{
					val2 = val2.Substring(pos); // remove ip
				}

				TextInfo(sb, "session " + key, $"{session.Hash} {session.LastInteractionTime} {session.CreationTime} {session.LinkExpires} {session.SessionExpires} {val} {val2}" );
			}
		}
	} // ManagerSessionList

	/// <summary>
	/// This helper and the two below do nothing when the builder is null.
	/// </summary>
	private static void HeaderInfo
	(
		StringBuilder? sb,
		string info
	)
	{
		sb?.AppendLine( info );
	}

	private static void TextInfo(
		StringBuilder? sb,
		string info,
		string text
	)
	{
		if( sb != null )
			sb.AppendLine($"{info} {text}");
	}

	/// <summary>
	/// The max is appended only when it is positive. For example, val 1234567 with max 0 gives
	/// "virtual 1,234,567" followed by a newline.
	/// </summary>
	private static void MemoryInfo( StringBuilder? sb, string info, long val, long max )
	{
		if( sb != null )
			sb.Append( $"{info} {val:N0}" );
		if( max > 0 && sb != null )
			sb.Append( $" {max:N0}" );
		sb?.Append( Environment.NewLine );
	}

} // ControlLog
