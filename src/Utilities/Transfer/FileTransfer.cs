/*
 * Runs one transfer from a source connection to a destination on a background task: both sides
 * connect with retries, the source is listed, a local source with compression settings is packed
 * into packages, and a pool of workers copies the items, each with its own retries and then a
 * cleanup action on the originals. Pause, Resume and Cancel act from other threads through a
 * resume gate and one shared cancellation token that connections, streams and waits all observe.
 * Completed and failed counters feed the final summary, and a one-shot flag ensures only one
 * terminal state is raised.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;

namespace SelneNor.Utilities.Transfer
{
	/// <summary>
	/// One run from a source to a destination: connect both sides, list the source, compress
	/// (local source with CompressionParams), transfer with up to MaxTransfer files at once, then
	/// run the source's TransferActions. The run ends with exactly one terminal state raised by
	/// the source: Cancelled with MessageData "" after Cancel, Error on a fatal failure, or
	/// Cancelled with a summary in MessageData when the run has completed (Error with it when files failed).
	/// </summary>
	public class FileTransfer : IDisposable {
		/// <summary>
		/// Cancelled by Cancel, or by Dispose of a live run; the same token reaches both
		/// connections, the tracked streams, Parallel.ForEach and every retry wait, so one call
		/// stops them all.
		/// </summary>
		private readonly CancellationTokenSource _CancelSource = new CancellationTokenSource();
		private readonly CancellationToken _CancelToken;
		/// <summary>
		/// Starts set; Pause resets it, and WaitIfPaused blocks on it until Resume sets it or the
		/// token is cancelled, which throws OperationCanceledException.
		/// </summary>
		private readonly ManualResetEventSlim _ResumeGate = new ManualResetEventSlim(true);
		private readonly object _StateLock = new object();
		private volatile bool _Running;
		private volatile bool _Paused;
		private bool _Started;
		private bool _Disposed;
		/// <summary>
		/// Swapped from 0 to 1 atomically by RaiseTerminal, so any second terminal state is
		/// dropped.
		/// </summary>
		private int _TerminalRaised;
		private string _RunFolder;
		/// <summary>
		/// Changed with Interlocked by parallel workers; Summary reads them only after all workers
		/// have ended.
		/// </summary>
		private int _Completed;
		private int _Failed;

		public FileTransfer(TransferConnectionBase source, TransferConnectionBase destination) {
			Source = source ?? throw new ArgumentNullException(nameof(source));
			Destination = destination ?? throw new ArgumentNullException(nameof(destination));
			_CancelToken = _CancelSource.Token;
		}

		public TransferConnectionBase Source { get; }
		public TransferConnectionBase Destination { get; }

		/// <summary>Readable at any time, also after Dispose.</summary>
		public CancellationToken CancelToken { get { return _CancelToken; } }

		public bool IsRunning() {
			return _Running && !_Disposed;
		}

		/// <summary>
		/// A Pause left over after the run ended or was cancelled never reports as paused.
		/// </summary>
		public bool IsPaused() {
			return _Paused && _Running && !_Disposed && !_CancelToken.IsCancellationRequested;
		}

		/// <summary>
		/// One start per instance; a second call or a call after Dispose throws. Both sides get the
		/// run token before Run starts on its own long-running thread.
		/// </summary>
		public Task StartTransferAsync() {
			lock (_StateLock) {
				if (_Started || _Disposed) {
					throw new InvalidOperationException("A transfer runs only once.");
				}
				_Started = true;
				_Running = true;
			}
			Source.SetRunToken(_CancelToken);
			Destination.SetRunToken(_CancelToken);
			return Task.Factory.StartNew(Run, CancellationToken.None, TaskCreationOptions.LongRunning, TaskScheduler.Default);
		}

		public void Pause() {
			if (!_Running) { return; }
			_Paused = true;
			_ResumeGate.Reset();
		}

		public void Resume() {
			_Paused = false;
			_ResumeGate.Set();
		}

		/// <summary>Safe at any time; a run in progress ends with one Cancelled state.</summary>
		public void Cancel() {
			// Clearing _Paused keeps IsPaused false; waits blocked on the gate wake because they
			// wait on the token too.
			_Paused = false;
			try {
				_CancelSource.Cancel();
			}
			catch (ObjectDisposedException) { }
		}

		public void CloseConnections() {
			CloseSide(Source);
			CloseSide(Destination);
		}

		private static void CloseSide(TransferConnectionBase side) {
			try {
				side.Disconnect();
			}
			catch (Exception) {
				// Closing a broken connection can fail; it is dropped either way.
			}
		}

		public void Dispose() {
			lock (_StateLock) {
				if (_Disposed) { return; }
				_Disposed = true;
			}
			// A finished run keeps its token uncancelled: the screen draws unfinished rows as Cancelled once it is.
			if (_Running) { Cancel(); }
			_Paused = false;
			Source.Dispose();
			Destination.Dispose();
			DeleteRunFolder();
		}

		#region Run

		/// <summary>
		/// Id is the lower-cased source or package path and keys every progress and detail event;
		/// Package is set only for built packages, whose originals cleanup then acts on.
		/// </summary>
		private class WorkItem {
			public string Id;
			public string SourcePath;
			public string RelativePath;
			public long Size;
			public ZipOwner Package;
		}

		internal void WaitIfPaused() {
			_ResumeGate.Wait(_CancelToken);
		}

		/// <summary>
		/// Any exception after a cancel counts as cancellation, not failure. The finally picks the
		/// one terminal state in order: cancelled, fatal error, then normal completion, which alone
		/// disconnects both sides first.
		/// </summary>
		private void Run() {
			Exception fatal = null;
			try {
				ConnectWithRetries(Source, false);
				ConnectWithRetries(Destination, true);
				WaitIfPaused();

				Source.RaiseState(ConnectionState.DataRetrieval, "Retrieving file list...");
				List<ListedFile> files = Source.ListFiles();
				WaitIfPaused();

				List<WorkItem> items;
				NTConnection local = Source as NTConnection;
				if (local != null && local.Compression != null) {
					items = Compress(local, files);
				}
				else {
					Source.RaiseFileList(files.Select(x => x.FullPath).ToArray());
					items = files.Select(x => new WorkItem { Id = x.FullPath.ToLower(), SourcePath = x.FullPath, RelativePath = x.RelativePath, Size = x.Size }).ToList();
				}

				TransferAll(items);
			}
			catch (Exception ex) {
				if (!_CancelToken.IsCancellationRequested) {
					fatal = ex;
				}
			}
			finally {
				_Running = false;
				_Paused = false;
				if (_CancelToken.IsCancellationRequested) {
					RaiseTerminal(ConnectionState.Cancelled, "", null);
				}
				else if (fatal != null) {
					RaiseTerminal(ConnectionState.Error, "Transfer failed: " + fatal.Message, fatal);
				}
				else {
					Source.RaiseState(ConnectionState.Disconnecting, "Disconnecting...");
					CloseConnections();
					// With failures the Error state ends the run, as the screen's Cancelled branch would relabel Failed rows.
					RaiseTerminal(_Failed > 0 ? ConnectionState.Error : ConnectionState.Cancelled, Summary(), null);
				}
			}
		}

		/// <summary>
		/// E.g. 7 completed and 2 failed give "Transfer completed with errors, 7 of 9 transferred,
		/// 2 failed."; packages that failed to build are counted in _Failed too.
		/// </summary>
		private string Summary() {
			int total = _Completed + _Failed;
			if (total == 0) {
				return "Transfer completed, no files matched the job rules.";
			}
			if (_Failed == 0) {
				return $"Transfer completed, {_Completed} of {total} transferred.";
			}
			return $"Transfer completed with errors, {_Completed} of {total} transferred, {_Failed} failed.";
		}

		private void RaiseTerminal(ConnectionState state, string message, Exception exception) {
			if (Interlocked.Exchange(ref _TerminalRaised, 1) == 0) {
				Source.RaiseState(state, message, exception);
			}
		}

		/// <summary>
		/// Waiting on the token's handle lets a cancel cut the delay short; with 0 seconds it only
		/// checks for cancellation.
		/// </summary>
		private void Sleep(int seconds) {
			if (seconds > 0) {
				_CancelToken.WaitHandle.WaitOne(TimeSpan.FromSeconds(seconds));
			}
			_CancelToken.ThrowIfCancellationRequested();
		}

		/// <summary>
		/// Tries once plus ConnectionRetries, negatives taken as 0; e.g. 2 retries give 3 tries
		/// with ConnectionRetriesWait seconds between. Each failure closes the side first; a
		/// rejected host key is rethrown at once, and a failure after a cancel is rethrown as
		/// cancellation.
		/// </summary>
		private void ConnectWithRetries(TransferConnectionBase side, bool isDestination) {
			string name = side.IsLocal ? side.Location : $"{side.HostName} ({side.Location})";
			int attempts = 1 + Math.Max(0, side.ConnectionRetries);
			for (int attempt = 1; ; attempt++) {
				_CancelToken.ThrowIfCancellationRequested();
				side.RaiseState(ConnectionState.Connecting, $"Connecting to {name}...");
				try {
					side.Connect(isDestination);
					side.RaiseState(ConnectionState.Connected, $"Connected to {name}");
					return;
				}
				catch (Exception ex) {
					_CancelToken.ThrowIfCancellationRequested();
					CloseSide(side);
					side.RaiseState(ConnectionState.Connecting, $"Connection attempt {attempt} of {attempts} to {name} failed: {ex.Message}", ex);
					if (attempt >= attempts || ex is HostKeyRejectedException) {
						throw;
					}
					Sleep(side.ConnectionRetriesWait);
				}
			}
		}

		/// <summary>
		/// Created once under the lock, under StagingFolder or a temp default, with a timestamp and
		/// random suffix so separate runs do not share it.
		/// </summary>
		private string RunFolder {
			get {
				lock (_StateLock) {
					if (_RunFolder == null) {
						string root = String.IsNullOrWhiteSpace(Source.StagingFolder) ? Path.Combine(Path.GetTempPath(), "TransferAutomation", "Staging") : Source.StagingFolder;
						_RunFolder = Path.Combine(root, "run_" + DateTime.Now.ToString("yyyyMMddHHmmss") + "_" + Guid.NewGuid().ToString("N").Substring(0, 8));
						Directory.CreateDirectory(_RunFolder);
					}
					return _RunFolder;
				}
			}
		}

		private void DeleteRunFolder() {
			string folder;
			lock (_StateLock) { folder = _RunFolder; }
			if (folder == null) { return; }
			try {
				if (Directory.Exists(folder)) { Directory.Delete(folder, true); }
			}
			catch (Exception) {
				// Staged copies that are still open are left for the next clean-up.
			}
		}

		#endregion

		#region Compression

		/// <summary>
		/// Empty files are dropped when asked; the planned packages replace the files in the raised
		/// file list and each original is reported Queued under its package. Packages build in
		/// parallel up to MaxZips; one that fails to build counts as failed and is not transferred.
		/// </summary>
		private List<WorkItem> Compress(NTConnection source, List<ListedFile> files) {
			CompressionParams options = source.Compression;
			List<ListedFile> included = options.ExcludeEmptyFiles ? files.Where(x => x.Size > 0).ToList() : files;
			ZipOwner[] packages = ZipBuilder.Plan(source.Location, included, options, RunFolder);

			Source.RaiseFileList(packages.Select(x => x.FullPath).ToArray());
			Source.RaiseZipList(packages);
			foreach (ZipOwner package in packages) {
				foreach (ListedFile file in package.Items) {
					Source.RaiseZipFileProgress(new FileProgressInfo { CurrentFile = file.FullPath, FileProgressState = ProgressState.Queued, CurrentFileSize = file.Size, ZipFile = package.FullPath });
				}
			}
			if (packages.Length == 0) {
				return new List<WorkItem>();
			}

			Source.RaiseState(ConnectionState.Zip, $"Compressing {included.Count} files into {packages.Length} packages...");
			ConcurrentBag<ZipOwner> done = new ConcurrentBag<ZipOwner>();
			ParallelOptions parallel = new ParallelOptions { MaxDegreeOfParallelism = Math.Max(1, Source.MaxZips), CancellationToken = _CancelToken };
			try {
				Parallel.ForEach(packages, parallel, package => {
					if (ZipBuilder.Build(package, options, Source, WaitIfPaused, _CancelToken)) {
						done.Add(package);
					}
					else {
						Interlocked.Increment(ref _Failed);
						Source.RaiseProgress(package.FullPath.ToLower(), TransferState.Failed, 0, 0, false);
					}
				});
			}
			catch (AggregateException ex) {
				// A cancel stays a cancellation; any other failure rethrows the first inner
				// exception as the run's fatal error.
				_CancelToken.ThrowIfCancellationRequested();
				throw ex.InnerExceptions[0];
			}
			_CancelToken.ThrowIfCancellationRequested();

			// Keeps plan order; the size is read from the built file, and the package file name as
			// RelativePath places it in the destination root.
			return packages.Where(x => done.Contains(x)).Select(x => new WorkItem { Id = x.FullPath.ToLower(), SourcePath = x.FullPath, RelativePath = x.FileName, Size = new FileInfo(x.FullPath).Length, Package = x }).ToList();
		}

		#endregion

		#region Transfer

		/// <summary>
		/// Every item is reported Queued before work starts. Workers are the smaller of both sides'
		/// MaxTransfer, each at least 1, capped by the item count; e.g. 4 and 2 with 10 items give
		/// 2 workers draining one shared queue.
		/// </summary>
		private void TransferAll(List<WorkItem> items) {
			foreach (WorkItem item in items) {
				Source.RaiseProgress(item.Id, TransferState.Queued, item.Size, 0, false);
			}
			if (items.Count == 0) { return; }

			Source.RaiseState(ConnectionState.FileMove, $"Transferring {items.Count} files...");
			ConcurrentQueue<WorkItem> queue = new ConcurrentQueue<WorkItem>(items);
			int workers = Math.Max(1, Math.Min(Math.Max(1, Source.MaxTransfer), Math.Max(1, Destination.MaxTransfer)));
			Task[] tasks = Enumerable.Range(0, Math.Min(workers, items.Count)).Select(x => Task.Factory.StartNew(() => {
				WorkItem item;
				while (!_CancelToken.IsCancellationRequested && queue.TryDequeue(out item)) {
					TransferItem(item);
				}
			}, CancellationToken.None, TaskCreationOptions.LongRunning, TaskScheduler.Default)).ToArray();
			Task.WaitAll(tasks);
			// Turns a cancel seen during the workers into an exception so Run reports Cancelled.
			_CancelToken.ThrowIfCancellationRequested();
		}

		/// <summary>
		/// E.g. FileRetries 1 gives 2 attempts. A cancel reports the item Cancelled, the last
		/// failed attempt counts it Failed, and both return, so cleanup runs only after a
		/// successful copy.
		/// </summary>
		private void TransferItem(WorkItem item) {
			int attempts = 1 + Math.Max(0, Source.FileRetries);
			string destPath = Destination.CombinePath(Destination.RootPath, item.RelativePath);
			for (int attempt = 1; ; attempt++) {
				try {
					WaitIfPaused();
					Source.RaiseDetails(item.Id, null, $"Transferring [{item.SourcePath}] to [{destPath}]" + (attempt > 1 ? $", attempt {attempt} of {attempts}" : ""), ActionResult.Success);
					CopyItem(item, destPath);
					Interlocked.Increment(ref _Completed);
					Source.RaiseDetails(item.Id, null, $"Transferred {item.Size} bytes to [{destPath}]", ActionResult.Success);
					break;
				}
				catch (Exception ex) {
					if (_CancelToken.IsCancellationRequested) {
						Source.RaiseProgress(item.Id, TransferState.Cancelled, item.Size, 0, false);
						Source.RaiseDetails(item.Id, null, "Transfer cancelled", ActionResult.Warning);
						return;
					}
					if (attempt >= attempts) {
						Interlocked.Increment(ref _Failed);
						Source.RaiseProgress(item.Id, TransferState.Failed, item.Size, 0, false);
						Source.RaiseDetails(item.Id, null, $"Transfer failed: {ex.Message}", ActionResult.Failure);
						return;
					}
					Source.RaiseDetails(item.Id, null, $"Attempt {attempt} of {attempts} failed: {ex.Message}", ActionResult.Warning);
					try {
						Sleep(Source.FileRetriesWait);
					}
					catch (OperationCanceledException) {
						Source.RaiseProgress(item.Id, TransferState.Cancelled, item.Size, 0, false);
						return;
					}
				}
			}
			RunCleanup(item);
		}

		/// <summary>
		/// Raises each progress update on the given side under the item's Id and state, and passes
		/// the pause wait and run token into the stream.
		/// </summary>
		private ProgressStream Track(Stream inner, TransferConnectionBase side, WorkItem item, TransferState state) {
			return new ProgressStream(inner, done => side.RaiseProgress(item.Id, state, item.Size, done, false), WaitIfPaused, _CancelToken);
		}

		/// <summary>
		/// Local to local is a copy (Move); a remote leg is a Download raised by the source or an
		/// Upload raised by the destination; remote to remote goes through the run's staging folder.
		/// </summary>
		private void CopyItem(WorkItem item, string destPath) {
			// Only nested paths, those with a "/", need their parent folder created.
			string parent = Destination.GetParent(destPath);
			if (item.RelativePath.Contains("/") && !String.IsNullOrEmpty(parent)) {
				Destination.CreateFolder(parent);
			}

			TransferConnectionBase last;
			if (Source.IsLocal && Destination.IsLocal) {
				Source.RaiseProgress(item.Id, TransferState.Move, item.Size, 0, false);
				using (Stream target = Track(new FileStream(destPath, FileMode.Create, FileAccess.Write), Source, item, TransferState.Move)) {
					Source.Download(item.SourcePath, target);
				}
				last = Source;
			}
			else if (Source.IsLocal) {
				Destination.RaiseProgress(item.Id, TransferState.Upload, item.Size, 0, false);
				using (Stream data = Track(new FileStream(item.SourcePath, FileMode.Open, FileAccess.Read, FileShare.Read), Destination, item, TransferState.Upload)) {
					Destination.Upload(data, destPath);
				}
				last = Destination;
			}
			else if (Destination.IsLocal) {
				Source.RaiseProgress(item.Id, TransferState.Download, item.Size, 0, false);
				using (Stream target = Track(new FileStream(destPath, FileMode.Create, FileAccess.Write), Source, item, TransferState.Download)) {
					Source.Download(item.SourcePath, target);
				}
				last = Source;
			}
			else {
				// A fresh GUID name keeps parallel workers apart; the finally deletes the staged
				// copy whether or not the upload succeeds.
				string staged = Path.Combine(RunFolder, Guid.NewGuid().ToString("N") + Path.GetExtension(item.RelativePath));
				try {
					Source.RaiseProgress(item.Id, TransferState.Download, item.Size, 0, false);
					using (Stream target = Track(new FileStream(staged, FileMode.Create, FileAccess.Write), Source, item, TransferState.Download)) {
						Source.Download(item.SourcePath, target);
					}
					Destination.RaiseProgress(item.Id, TransferState.Upload, item.Size, 0, false);
					using (Stream data = Track(new FileStream(staged, FileMode.Open, FileAccess.Read), Destination, item, TransferState.Upload)) {
						Destination.Upload(data, destPath);
					}
				}
				finally {
					if (File.Exists(staged)) { File.Delete(staged); }
				}
				last = Destination;
			}
			// Completed comes from the side that raised the last leg, matching its earlier
			// progress events.
			last.RaiseProgress(item.Id, TransferState.Completed, item.Size, item.Size, true);
		}

		/// <summary>
		/// Runs the source's post-transfer action on a transferred file, or on the originals of a package.
		/// </summary>
		private void RunCleanup(WorkItem item) {
			// For a package each original is reported under its own lower-cased path with the
			// package path as owner; a plain file uses the item Id. Each target fails on its own:
			// the error is reported, the loop goes on and _Failed is not counted.
			TransferActions actions = Source.Actions;
			if (actions == null || actions.Action == CleanupAction.None) { return; }

			List<ListedFile> targets = item.Package != null
				? item.Package.Items
				: new List<ListedFile> { new ListedFile { FullPath = item.SourcePath, RelativePath = item.RelativePath, Size = item.Size } };
			string owner = item.Package != null ? item.Package.FullPath : null;

			foreach (ListedFile target in targets) {
				string id = owner == null ? item.Id : target.FullPath.ToLower();
				try {
					if (actions.Action == CleanupAction.Delete) {
						Source.DeleteItem(target.FullPath);
						Source.RaiseDetails(id, owner, $"Deleted [{target.FullPath}]", ActionResult.Success);
					}
					else {
						if (String.IsNullOrWhiteSpace(actions.ArchiveLocation)) {
							throw new InvalidOperationException("No archive location is set.");
						}
						// The relative layout is kept: the target's RelativePath is combined with
						// the archive root and its parent folder created before the move.
						string archiveRoot = Source.IsLocal ? actions.ArchiveLocation : RemoteConnectionBase.NormalizePath(actions.ArchiveLocation);
						string archivePath = Source.CombinePath(archiveRoot, target.RelativePath);
						Source.CreateFolder(Source.GetParent(archivePath));
						Source.MoveItem(target.FullPath, archivePath);
						Source.RaiseDetails(id, owner, $"Archived [{target.FullPath}] to [{archivePath}]", ActionResult.Success);
					}
					Source.RaiseCleanup(target.FullPath, owner, ActionResult.Success, null);
				}
				catch (Exception ex) {
					Source.RaiseDetails(id, owner, $"{actions.Action} of [{target.FullPath}] failed: {ex.Message}", ActionResult.Failure);
					Source.RaiseCleanup(target.FullPath, owner, ActionResult.Failure, ex);
				}
			}
		}

		#endregion
	}
}
