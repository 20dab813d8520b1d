using System;
using System.IO;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Layout;
using log4net.Repository.Hierarchy;

namespace SelneNor.Common.Logging {
	/// <summary>
	/// The program's file log, written through log4net to a rolling file under the user's
	/// application-data folder. Safe to call from any thread.
	/// </summary>
	public static class Logger {

		private const string RepositoryName = "TransferAutomation";
		private static readonly object _Lock = new object();
		private static ILog _Log;
		private static RollingFileAppender _Appender;

		/// <summary>
		/// Sets up the rolling file log. Calling it again does nothing.
		/// </summary>
		public static void Initialize() {
			lock (_Lock) {
				if (_Log != null) return;
				string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "TransferAutomation", "Logs");
				Directory.CreateDirectory(folder);

				PatternLayout layout = new PatternLayout("%date [%thread] %-5level %message%newline%exception");
				layout.ActivateOptions();

				RollingFileAppender appender = new RollingFileAppender();
				appender.Name = "RollingFile";
				appender.File = Path.Combine(folder, "TransferAutomation.log");
				appender.AppendToFile = true;
				appender.RollingStyle = RollingFileAppender.RollingMode.Size;
				appender.MaxSizeRollBackups = 10;
				appender.MaximumFileSize = "10MB";
				appender.StaticLogFileName = true;
				appender.LockingModel = new FileAppender.MinimalLock();
				appender.Layout = layout;
				appender.ActivateOptions();

				Hierarchy hierarchy;
				try {
					hierarchy = (Hierarchy)LogManager.CreateRepository(RepositoryName);
				} catch (LogException) {
					hierarchy = (Hierarchy)LogManager.GetRepository(RepositoryName);
				}
				hierarchy.Root.AddAppender(appender);
				hierarchy.Root.Level = Level.All;
				hierarchy.Configured = true;

				_Appender = appender;
				_Log = LogManager.GetLogger(RepositoryName, "TransferAutomation");
			}
		}

		public static void WriteToLog(LogLevel level, string message) {
			WriteToLog(level, message, null);
		}

		/// <summary>
		/// Writes one entry; ex may be null. Before Initialize nothing is written.
		/// </summary>
		public static void WriteToLog(LogLevel level, string message, Exception ex) {
			ILog log = _Log;
			if (log == null) return;
			log.Logger.Log(typeof(Logger), ToLevel(level), message, ex);
		}

		/// <summary>
		/// Full path of the current log file.
		/// </summary>
		public static string GetLogPath() {
			if (_Appender == null) Initialize();
			return Path.GetFullPath(_Appender.File);
		}

		private static Level ToLevel(LogLevel level) {
			switch (level) {
				case LogLevel.Trace: return Level.Trace;
				case LogLevel.Debug: return Level.Debug;
				case LogLevel.Verbose: return Level.Verbose;
				case LogLevel.Information: return Level.Info;
				case LogLevel.Warning: return Level.Warn;
				default: return Level.Error;
			}
		}
	}
}
