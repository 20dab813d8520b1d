/*
 * Talks plain FTP through FluentFTP, using one main session plus a pool of extra sessions for run
 * operations. ConnectClient opens the main session and holds back an authentication failure. Login
 * must follow it: it throws that failure or puts the main session in the idle pool. Run operations
 * go through Use, which borrows an idle session or opens a new one. Every session ever opened is
 * kept in _All, so Disconnect can close them all.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using FluentFTP;
using FluentFTP.Exceptions;

namespace SelneNor.Utilities.Transfer
{
	/// <summary>
	/// Plain FTP through FluentFTP. A run opens further sessions as needed, one per file transferred at the same time.
	/// </summary>
	public class FtpConnection : RemoteConnectionBase {
		/// <summary>
		/// Guards _All and _Client; the idle bag is concurrent and needs no lock.
		/// </summary>
		private readonly object _ClientLock = new object();
		private readonly ConcurrentBag<FtpClient> _Idle = new ConcurrentBag<FtpClient>();
		/// <summary>
		/// Every session opened, whether idle, busy or failed, stays here until Disconnect disposes
		/// it.
		/// </summary>
		private readonly List<FtpClient> _All = new List<FtpClient>();
		private FtpClient _Client;
		private Exception _LoginError;

		public FtpConnection(string host, string user, string password, int port, string path)
			: this(host, user, password, port, path, null, null, CancellationToken.None) { }

		public FtpConnection(string host, string user, string password, int port, string path, FileListSearchParams search, TransferActions actions)
			: this(host, user, password, port, path, search, actions, CancellationToken.None) { }

		public FtpConnection(string host, string user, string password, int port, string path, FileListSearchParams search, TransferActions actions, CancellationToken token)
			: base(host, user, password, port, path, search, actions, token) { }

		/// <summary>
		/// A second, independent connection with the same settings and no event subscribers.
		/// </summary>
		public FtpConnection(FtpConnection other)
			: this(other.HostName, other.User, other.Secret, other.Port, other.Location, other.SearchParams, other.Actions, other.Token) {
			// The limits are copied by hand because the chained constructor takes none.
			// other.Token may already be linked to a run, and that run then cancels the copy too.
			MaxTransfer = other.MaxTransfer;
			MaxZips = other.MaxZips;
			ConnectionRetries = other.ConnectionRetries;
			ConnectionRetriesWait = other.ConnectionRetriesWait;
			FileRetries = other.FileRetries;
			FileRetriesWait = other.FileRetriesWait;
			StagingFolder = other.StagingFolder;
		}

		private FtpClient NewClient() {
			// Every session gets 30000 ms connect and read timeouts on both its control and data
			// connections.
			FtpConfig config = new FtpConfig();
			config.ConnectTimeout = 30000;
			config.ReadTimeout = 30000;
			config.DataConnectionConnectTimeout = 30000;
			config.DataConnectionReadTimeout = 30000;
			return new FtpClient(HostName, User, Secret, Port, config);
		}

		protected override void ConnectClient() {
			// Closes the sessions of an earlier connect, so a reconnect starts with an empty pool.
			Disconnect();
			_LoginError = null;
			FtpClient client = NewClient();
			lock (_ClientLock) {
				_Client = client;
				_All.Add(client);
			}
			// Only an authentication failure is held for Login. Other connect errors leave at
			// once, with the session already in _All for Disconnect to dispose.
			try {
				client.Connect();
			}
			catch (FtpAuthenticationException ex) {
				_LoginError = ex;
			}
		}

		protected override void Login() {
			if (_LoginError != null) { throw _LoginError; }
			if (_Client == null || !_Client.IsConnected) {
				throw new IOException($"Not connected to {HostName}.");
			}
			// The main session becomes the first idle one, so the first run operation reuses it.
			_Idle.Add(_Client);
		}

		private FtpClient Client {
			get {
				FtpClient client = _Client;
				if (client == null || !client.IsConnected) {
					throw new IOException($"Not connected to {HostName}.");
				}
				return client;
			}
		}

		/// <summary>
		/// Takes an idle session, or opens a new one, for one operation of a run.
		/// </summary>
		private T Use<T>(Func<FtpClient, T> action) {
			FtpClient client;
			// A pooled session that has dropped is left out of the bag but stays in _All, so
			// Disconnect still disposes it.
			if (!_Idle.TryTake(out client) || !client.IsConnected) {
				ThrowIfCancelled();
				client = NewClient();
				lock (_ClientLock) { _All.Add(client); }
				client.Connect();
			}
			try {
				T result = action(client);
				_Idle.Add(client);
				return result;
			}
			catch (Exception) {
				// A session that failed mid-transfer is not reused.
				try { client.Disconnect(); } catch (Exception) { }
				throw;
			}
		}

		private void Use(Action<FtpClient> action) {
			Use(c => { action(c); return true; });
		}

		protected override bool FolderExists(string path) {
			// An empty path counts as existing without asking the server.
			if (path == "") { return true; }
			return Client.DirectoryExists(path);
		}

		/// <summary>
		/// Deletes a file through client's session and reports the result through this connection's CleanupActionCompleted.
		/// </summary>
		public void DeleteFile(FtpConnection client, string path) {
			// Uses client's main session, not the pool. Any failure, including client not being
			// connected, is reported as a Failure cleanup rather than thrown.
			string remote = NormalizePath(path);
			RaiseState(ConnectionState.CleaningUp, $"Deleting {remote}");
			try {
				client.Client.DeleteFile(remote);
				RaiseCleanup(path, null, ActionResult.Success, null);
			}
			catch (Exception ex) {
				RaiseCleanup(path, null, ActionResult.Failure, ex);
			}
		}

		internal override IEnumerable<Tuple<string, bool, long>> ListFolder(string folder) {
			return Use(c => {
				List<Tuple<string, bool, long>> result = new List<Tuple<string, bool, long>>();
				foreach (FtpListItem item in c.GetListing(folder)) {
					// Self and parent entries are skipped so ListFiles only descends into real
					// subfolders. Entries that are neither folder nor file are dropped.
					if (item.Name == "." || item.Name == "..") { continue; }
					if (item.Type == FtpObjectType.Directory) {
						result.Add(Tuple.Create(item.Name, true, 0L));
					}
					else if (item.Type == FtpObjectType.File) {
						result.Add(Tuple.Create(item.Name, false, item.Size));
					}
				}
				return result;
			});
		}

		internal override void Download(string path, Stream target) {
			Use(c => {
				// A false result becomes an exception, so Use drops the session and the caller
				// sees the failure.
				if (!c.DownloadStream(target, path)) {
					throw new IOException($"Download of [{path}] failed.");
				}
			});
		}

		internal override void Upload(Stream source, string path) {
			Use(c => {
				// Overwrites an existing remote file and creates missing remote folders on the
				// way.
				if (c.UploadStream(source, path, FtpRemoteExists.Overwrite, true) == FtpStatus.Failed) {
					throw new IOException($"Upload of [{path}] failed.");
				}
			});
		}

		internal override void DeleteItem(string path) {
			Use(c => c.DeleteFile(path));
		}

		internal override void MoveItem(string path, string newPath) {
			Use(c => {
				if (!c.MoveFile(path, newPath, FtpRemoteExists.Overwrite)) {
					throw new IOException($"Move of [{path}] to [{newPath}] failed.");
				}
			});
		}

		internal override void CreateFolder(string path) {
			if (path == "" || path == "/" || path == ".") { return; }
			Use(c => {
				if (!c.DirectoryExists(path)) { c.CreateDirectory(path, true); }
			});
		}

		internal override void Disconnect() {
			List<FtpClient> clients;
			// The list is copied and cleared under the lock, and the sessions are closed outside
			// it. Clearing _Client makes Client and Login report not connected.
			lock (_ClientLock) {
				clients = new List<FtpClient>(_All);
				_All.Clear();
				_Client = null;
			}
			FtpClient idle;
			// Empties the pool so no closed session is handed out again.
			while (_Idle.TryTake(out idle)) { }
			foreach (FtpClient client in clients) {
				try {
					if (client.IsConnected) { client.Disconnect(); }
				}
				catch (Exception) {
					// The session is dropped either way.
				}
				finally {
					client.Dispose();
				}
			}
		}
	}
}
