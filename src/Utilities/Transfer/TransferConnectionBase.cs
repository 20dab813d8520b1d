/*
 * Holds the settings, cancellation token and events shared by all connections. It also builds the
 * recursive file listing from the per-protocol ListFolder and CombinePath. Subclasses supply the
 * raw operations. A run links its own token with SetRunToken, collects files with ListFiles and
 * reports through the Raise methods, which shield the worker from subscriber exceptions. Dispose
 * calls Disconnect once.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;

namespace SelneNor.Utilities.Transfer
{
	/// <summary>
	/// Base of the local, SFTP and FTP connections: settings, events and the file operations a
	/// transfer run uses. The limits are set after construction; the defaults apply otherwise.
	/// Wait values are in seconds.
	/// </summary>
	public abstract class TransferConnectionBase : IDisposable {
		private CancellationToken _Token;
		private bool _Disposed;

		protected TransferConnectionBase(string hostName, string user, string location, FileListSearchParams search, TransferActions actions, CancellationToken token) {
			// Null strings become empty, so HostName, User and Location are never null.
			HostName = hostName ?? "";
			User = user ?? "";
			Location = location ?? "";
			SearchParams = search;
			Actions = actions;
			_Token = token;
		}

		public string HostName { get; }
		public string User { get; }
		/// <summary>The path given to the constructor, unchanged.</summary>
		public string Location { get; }

		public int MaxTransfer { get; set; } = 3;
		public int MaxZips { get; set; } = 2;
		public int ConnectionRetries { get; set; } = 3;
		public int ConnectionRetriesWait { get; set; } = 5;
		public int FileRetries { get; set; } = 2;
		public int FileRetriesWait { get; set; } = 5;
		/// <summary>
		/// The default staging folder sits under the system temp folder.
		/// </summary>
		public string StagingFolder { get; set; } = Path.Combine(Path.GetTempPath(), "TransferAutomation", "Staging");

		internal FileListSearchParams SearchParams { get; }
		internal TransferActions Actions { get; }
		internal ConnectionState CurrentState { get; private set; } = ConnectionState.Ready;

		public event ConnectionStateHandler ConnectionStateAction;
		public event FileListHandler FileListCompleted;
		public event ZipListHandler ZipListCompleted;
		public event ZipFileProgressHandler ZipFileProgress;
		public event TransferStatusHandler TransferProgress;
		public event CleanupActionHandler CleanupActionCompleted;
		public event DetailsHandler DetailsNotification;

		/// <summary>
		/// Cancelled by the constructor's token or by the run this connection belongs to.
		/// </summary>
		internal CancellationToken Token { get { return _Token; } }

		internal void SetRunToken(CancellationToken token) {
			// Each call links the current token with the new one. Cancelling the constructor token
			// or any run token given so far therefore cancels this connection.
			_Token = CancellationTokenSource.CreateLinkedTokenSource(_Token, token).Token;
		}

		internal void ThrowIfCancelled() {
			_Token.ThrowIfCancellationRequested();
		}

		internal bool IsCancelled { get { return _Token.IsCancellationRequested; } }

		protected bool IsDisposed { get { return _Disposed; } }

		#region Operations used by a run

		internal abstract bool IsLocal { get; }

		/// <summary>Opens and authenticates; a destination creates its root folder when missing.</summary>
		internal abstract void Connect(bool isDestination);

		/// <summary>Entries of one folder: name, folder flag and size.</summary>
		internal abstract IEnumerable<Tuple<string, bool, long>> ListFolder(string folder);

		internal abstract void Download(string path, Stream target);
		internal abstract void Upload(Stream source, string path);
		internal abstract void DeleteItem(string path);
		internal abstract void MoveItem(string path, string newPath);
		internal abstract void CreateFolder(string path);
		internal abstract void Disconnect();

		/// <summary>The root folder as the protocol expects it.</summary>
		internal abstract string RootPath { get; }

		/// <summary>Joins a folder and a "/" separated relative path.</summary>
		internal abstract string CombinePath(string folder, string relative);

		internal abstract string GetParent(string path);

		internal List<ListedFile> ListFiles() {
			List<ListedFile> result = new List<ListedFile>();
			// Starts at the root with an empty relative path, so top-level entries get no leading
			// "/".
			ListFiles(RootPath, "", result);
			return result;
		}

		private void ListFiles(string folder, string relative, List<ListedFile> result) {
			// Checked once per folder, so a cancel stops the walk before the next listing.
			ThrowIfCancelled();
			// Entries are sorted by ordinal name comparison, so the result order depends neither
			// on the order the protocol lists them nor on culture.
			foreach (var entry in ListFolder(folder).OrderBy(x => x.Item1, StringComparer.Ordinal)) {
				// E.g. relative "a" and entry "b.txt" give "a/b.txt".
				string childRelative = relative == "" ? entry.Item1 : relative + "/" + entry.Item1;
				if (entry.Item2) {
					// Subfolders are entered only when search params ask for recursion and don't
					// exclude the folder. Without search params, only the root's files are listed.
					if (SearchParams != null && SearchParams.RecurseFolders && !SearchParams.IsFolderExcluded(childRelative)) {
						ListFiles(CombinePath(folder, entry.Item1), childRelative, result);
					}
				}
				else if (SearchParams == null || SearchParams.IsFileIncluded(entry.Item1, entry.Item3)) {
					result.Add(new ListedFile { FullPath = CombinePath(folder, entry.Item1), RelativePath = childRelative, Size = entry.Item3 });
				}
			}
		}

		#endregion

		#region Event raising

		internal void RaiseState(ConnectionState state, string message, Exception exception = null) {
			// CurrentState is set before subscribers run, so a handler reading it sees the new
			// state.
			CurrentState = state;
			ConnectionData data = new ConnectionData { ConnectionState = state, HostName = HostName, Location = Location, User = User };
			Invoke(ConnectionStateAction, h => h(new ConnectionStateInfo { ObjectData = data, MessageData = message ?? "", Exception = exception }));
		}

		internal void RaiseFileList(string[] files) {
			Invoke(FileListCompleted, h => h(files));
		}

		internal void RaiseZipList(ZipOwner[] packages) {
			Invoke(ZipListCompleted, h => h(packages));
		}

		internal void RaiseZipFileProgress(FileProgressInfo info) {
			Invoke(ZipFileProgress, h => h(info));
		}

		internal void RaiseProgress(string id, TransferState state, long total, long done, bool finished) {
			// Finished always reports 100. Otherwise it is done over total as a percent, rounded
			// to two places and capped at 100, e.g. 1 of 3 bytes gives 33.33. A total of 0 or less
			// gives 0.
			decimal percent = finished ? 100 : (total > 0 ? Math.Min(100, Math.Round(done * 100m / total, 2)) : 0);
			TransferProgress progress = new TransferProgress { Id = id, State = state, BytesTotal = total, BytesTransferred = done, ProgressPercentage = percent, Finished = finished };
			Invoke(TransferProgress, h => h(progress));
		}

		internal void RaiseCleanup(string sourcePath, string owner, ActionResult result, Exception exception) {
			CleanupActionInfo info = new CleanupActionInfo { SourcePath = sourcePath, Owner = owner, CleanupActionResult = result, Exception = exception };
			Invoke(CleanupActionCompleted, h => h(info));
		}

		internal void RaiseDetails(string id, string owner, string message, ActionResult result) {
			// Timestamp is local time.
			DetailsInfo info = new DetailsInfo { Id = id, Owner = owner, Timestamp = DateTime.Now, Message = message, ActionResult = result };
			Invoke(DetailsNotification, h => h(info));
		}

		/// <summary>
		/// A subscriber that throws must not stop the worker thread.
		/// </summary>
		private static void Invoke<T>(T handlers, Action<T> call) where T : class {
			// An event with no subscribers is null, and then nothing is called.
			Delegate list = handlers as Delegate;
			if (list == null) { return; }
			// Each handler is called on its own, so one that throws is written to Trace and the
			// others still run.
			foreach (Delegate handler in list.GetInvocationList()) {
				try {
					// The cast goes through object because T is only constrained to class, not to
					// a delegate type.
					call((T)(object)handler);
				}
				catch (Exception ex) {
					System.Diagnostics.Trace.WriteLine("Transfer event handler failed: " + ex);
				}
			}
		}

		#endregion

		public void Dispose() {
			// Repeated calls do nothing, and Disconnect failures are swallowed.
			if (_Disposed) { return; }
			_Disposed = true;
			try {
				Disconnect();
			}
			catch (Exception) {
				// Closing a broken connection can fail; the connection is dropped either way.
			}
		}
	}
}
