using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace SelneNor.Utilities.Transfer
{
	/// <summary>
	/// Base of the SFTP and FTP connections. The connection test drives the steps one by one;
	/// a transfer run calls them through Connect. A failing step raises its completion state with
	/// the Exception set and then throws.
	/// </summary>
	public abstract class RemoteConnectionBase : TransferConnectionBase {
		protected RemoteConnectionBase(string hostName, string user, string secret, int port, string location, FileListSearchParams search, TransferActions actions, CancellationToken token)
			: base(hostName, user, location, search, actions, token) {
			Secret = secret ?? "";
			Port = port;
		}

		public int Port { get; }
		protected string Secret { get; }

		public event FingerprintHandler FingerprintVerification;

		/// <summary>
		/// Asks the subscribers whether the host key fingerprint is trusted; false without subscribers.
		/// </summary>
		protected bool VerifyFingerprint(string fingerprint) {
			bool accept = false;
			FingerprintHandler handler = FingerprintVerification;
			if (handler != null) {
				handler(ref accept, fingerprint);
			}
			return accept;
		}

		/// <summary>Connects the transport (and for SFTP checks the host key). Login errors are kept for LoginUser.</summary>
		protected abstract void ConnectClient();
		protected abstract void Login();
		protected abstract bool FolderExists(string path);

		internal override bool IsLocal { get { return false; } }

		internal override string RootPath { get { return NormalizePath(Location); } }

		public void OpenConnection() {
			RaiseState(ConnectionState.ResolvingHost, $"Resolving host {HostName}");
			try {
				ThrowIfCancelled();
				Dns.GetHostAddresses(HostName);
				ThrowIfCancelled();
				ConnectClient();
			}
			catch (Exception ex) {
				RaiseState(ConnectionState.HostResolved, $"Unable to connect to host {HostName}:{Port}", ex);
				throw;
			}
			RaiseState(ConnectionState.HostResolved, $"Connected to host {HostName}:{Port}");
		}

		public void LoginUser() {
			RaiseState(ConnectionState.OpeningConnection, $"Logging in as {User}");
			try {
				ThrowIfCancelled();
				Login();
			}
			catch (Exception ex) {
				RaiseState(ConnectionState.ConnectionOpened, $"Login failed for {User}", ex);
				throw;
			}
			RaiseState(ConnectionState.ConnectionOpened, $"Logged in as {User}");
		}

		public Task<string[]> GetFileListAsync() {
			return Task.Run(() => {
				RaiseState(ConnectionState.AccessingDirectory, $"Accessing {Location}");
				string[] files;
				try {
					ThrowIfCancelled();
					if (!FolderExists(RootPath)) {
						throw new DirectoryNotFoundException($"Folder [{Location}] does not exist on {HostName}.");
					}
					RaiseState(ConnectionState.ListingFiles, $"Listing files in {Location}");
					files = ListFiles().Select(x => x.FullPath).ToArray();
				}
				catch (Exception ex) {
					RaiseState(ConnectionState.DirectoryAccessed, $"Unable to list {Location}", ex);
					throw;
				}
				RaiseState(ConnectionState.DirectoryAccessed, $"Listed {files.Length} files in {Location}");
				return files;
			});
		}

		/// <summary>
		/// Writes a stream to the remote path ("\" is read as "/"). The progress Id is id, or the path when id is empty.
		/// </summary>
		public void UploadFile(Stream data, string id, string remotePath) {
			string path = NormalizePath(remotePath);
			string key = String.IsNullOrEmpty(id) ? remotePath : id;
			long total = data.CanSeek ? data.Length - data.Position : 0;
			RaiseState(ConnectionState.TransferingData, $"Writing {path}");
			RaiseProgress(key, TransferState.Transfering, total, 0, false);
			Upload(new ProgressStream(data, done => RaiseProgress(key, TransferState.Transfering, total, done, false), null, Token), path);
			RaiseProgress(key, TransferState.Completed, total, total, true);
		}

		public void CloseConnection() {
			Disconnect();
		}

		internal override void Connect(bool isDestination) {
			OpenConnection();
			LoginUser();
			if (isDestination) {
				RaiseState(ConnectionState.Create, $"Checking destination folder {Location}");
				CreateFolder(RootPath);
			}
			else if (!FolderExists(RootPath)) {
				throw new DirectoryNotFoundException($"Folder [{Location}] does not exist on {HostName}.");
			}
		}

		internal static string NormalizePath(string path) {
			string result = (path ?? "").Replace('\\', '/');
			if (result.Length > 1) { result = result.TrimEnd('/'); }
			return result;
		}

		internal override string CombinePath(string folder, string relative) {
			if (String.IsNullOrEmpty(folder)) { return relative; }
			return folder.TrimEnd('/') + "/" + relative.Replace('\\', '/').TrimStart('/');
		}

		internal override string GetParent(string path) {
			int index = path.LastIndexOf('/');
			if (index < 0) { return ""; }
			return index == 0 ? "/" : path.Substring(0, index);
		}
	}
}
