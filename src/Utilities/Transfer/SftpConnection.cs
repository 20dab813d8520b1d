using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using Renci.SshNet;
using Renci.SshNet.Common;

namespace SelneNor.Utilities.Transfer
{
	/// <summary>
	/// SFTP through SSH.NET. With usePrivateKey the secret is the private key text (PEM or
	/// OpenSSH format, without passphrase); otherwise it is the password. The host key is shown to
	/// FingerprintVerification as "&lt;algorithm&gt; &lt;bits&gt; SHA256:&lt;base64&gt;" and the connect is refused when
	/// it is not accepted.
	/// </summary>
	public class SftpConnection : RemoteConnectionBase {
		private readonly object _ClientLock = new object();
		private SftpClient _Client;
		private Renci.SshNet.ConnectionInfo _ConnectionInfo;
		private bool _ScpUnavailable;
		private Exception _LoginError;
		private string _AcceptedFingerprint;
		private string _RejectedFingerprint;

		public SftpConnection(string host, string user, string passwordOrKey, bool usePrivateKey, int port, string path)
			: this(host, user, passwordOrKey, usePrivateKey, port, path, null, null, CancellationToken.None) { }

		public SftpConnection(string host, string user, string passwordOrKey, bool usePrivateKey, int port, string path, FileListSearchParams search, TransferActions actions)
			: this(host, user, passwordOrKey, usePrivateKey, port, path, search, actions, CancellationToken.None) { }

		public SftpConnection(string host, string user, string passwordOrKey, bool usePrivateKey, int port, string path, FileListSearchParams search, TransferActions actions, CancellationToken token)
			: base(host, user, passwordOrKey, port, path, search, actions, token) {
			UsePrivateKey = usePrivateKey;
		}

		public bool UsePrivateKey { get; }

		/// <summary>The fingerprint text of a host key, the same in the connection test and the run.</summary>
		public static string FormatFingerprint(HostKeyEventArgs e) {
			return $"{e.HostKeyName} {e.KeyLength} SHA256:{e.FingerPrintSHA256}";
		}

		protected override void ConnectClient() {
			CloseClient();
			_LoginError = null;
			_RejectedFingerprint = null;

			AuthenticationMethod method;
			if (UsePrivateKey) {
				try {
					PrivateKeyFile key = new PrivateKeyFile(new MemoryStream(Encoding.UTF8.GetBytes(Secret)));
					method = new PrivateKeyAuthenticationMethod(User, key);
				}
				catch (Exception ex) {
					// The transport is still opened with "none" so the host key gets checked;
					// the unreadable key is reported by LoginUser.
					_LoginError = new SshAuthenticationException("The private key could not be read: " + ex.Message, ex);
					method = new NoneAuthenticationMethod(User);
				}
			}
			else {
				method = new PasswordAuthenticationMethod(User, Secret);
			}

			Renci.SshNet.ConnectionInfo info = new Renci.SshNet.ConnectionInfo(HostName, Port, User, method);
			// The host key prompt waits for the operator inside the key exchange, which this timeout also bounds.
			info.Timeout = TimeSpan.FromMinutes(2);
			_ConnectionInfo = info;
			SftpClient client = new SftpClient(info);
			client.HostKeyReceived += Client_HostKeyReceived;
			lock (_ClientLock) { _Client = client; }
			try {
				client.Connect();
			}
			catch (SshAuthenticationException ex) {
				if (_LoginError == null) { _LoginError = ex; }
			}
			catch (Exception ex) {
				if (_RejectedFingerprint != null) {
					throw new HostKeyRejectedException($"The host key fingerprint [{_RejectedFingerprint}] of {HostName} was not accepted.", ex);
				}
				throw;
			}
		}

		private void Client_HostKeyReceived(object sender, HostKeyEventArgs e) {
			string fingerprint = FormatFingerprint(e);
			bool accept = fingerprint == _AcceptedFingerprint || VerifyFingerprint(fingerprint);
			if (accept) {
				_AcceptedFingerprint = fingerprint;
			}
			else {
				_RejectedFingerprint = fingerprint;
			}
			e.CanTrust = accept;
		}

		protected override void Login() {
			if (_LoginError != null) { throw _LoginError; }
			if (_Client == null || !_Client.IsConnected) {
				throw new SshConnectionException($"Not connected to {HostName}.");
			}
		}

		private SftpClient Client {
			get {
				SftpClient client = _Client;
				if (client == null || !client.IsConnected) {
					throw new SshConnectionException($"Not connected to {HostName}.");
				}
				return client;
			}
		}

		protected override bool FolderExists(string path) {
			if (path == "") { return true; }
			return Client.Exists(path) && Client.GetAttributes(path).IsDirectory;
		}

		/// <summary>
		/// Deletes a file over the open session and reports the result through CleanupActionCompleted.
		/// </summary>
		public void DeleteFile(string path) {
			string remote = NormalizePath(path);
			RaiseState(ConnectionState.CleaningUp, $"Deleting {remote}");
			try {
				Client.DeleteFile(remote);
				RaiseCleanup(path, null, ActionResult.Success, null);
			}
			catch (Exception ex) {
				RaiseCleanup(path, null, ActionResult.Failure, ex);
			}
		}

		internal override IEnumerable<Tuple<string, bool, long>> ListFolder(string folder) {
			List<Tuple<string, bool, long>> result = new List<Tuple<string, bool, long>>();
			foreach (var entry in Client.ListDirectory(folder == "" ? "." : folder)) {
				if (entry.Name == "." || entry.Name == "..") { continue; }
				if (entry.IsDirectory) {
					result.Add(Tuple.Create(entry.Name, true, 0L));
				}
				else if (entry.IsRegularFile) {
					result.Add(Tuple.Create(entry.Name, false, entry.Length));
				}
			}
			return result;
		}

		/// <summary>
		/// Reads through SSH.NET's SCP channel on a second session of the same connection settings:
		/// under Mono, SSH.NET's SFTP read pipeline stalls for seconds or for good, while SCP streams
		/// at full speed. A server without scp gets the SFTP read.
		/// </summary>
		internal override void Download(string path, Stream target) {
			if (!_ScpUnavailable && _ConnectionInfo != null) {
				long start = target.CanSeek ? target.Position : 0;
				try {
					using (ScpClient scp = new ScpClient(_ConnectionInfo)) {
						scp.HostKeyReceived += Client_HostKeyReceived;
						scp.Connect();
						scp.Download(path, target);
						scp.Disconnect();
					}
					return;
				}
				catch (ScpException) when (target.CanSeek) {
					// No scp on the server (or the file is refused by it): read over SFTP instead.
					_ScpUnavailable = true;
					target.Position = start;
					target.SetLength(start);
				}
			}
			Client.DownloadFile(path, target);
		}

		internal override void Upload(Stream source, string path) {
			Client.UploadFile(source, path, true);
		}

		internal override void DeleteItem(string path) {
			Client.DeleteFile(path);
		}

		internal override void MoveItem(string path, string newPath) {
			if (Client.Exists(newPath)) { Client.DeleteFile(newPath); }
			Client.RenameFile(path, newPath);
		}

		internal override void CreateFolder(string path) {
			if (path == "" || path == "/" || path == ".") { return; }
			if (Client.Exists(path)) { return; }
			string parent = GetParent(path);
			if (parent != "") { CreateFolder(parent); }
			Client.CreateDirectory(path);
		}

		private void CloseClient() {
			SftpClient client;
			lock (_ClientLock) {
				client = _Client;
				_Client = null;
			}
			if (client != null) {
				client.HostKeyReceived -= Client_HostKeyReceived;
				try {
					if (client.IsConnected) { client.Disconnect(); }
				}
				finally {
					client.Dispose();
				}
			}
		}

		internal override void Disconnect() {
			CloseClient();
		}
	}

	/// <summary>The host key fingerprint was refused; the connect is not retried.</summary>
	public class HostKeyRejectedException : Exception {
		public HostKeyRejectedException(string message, Exception inner) : base(message, inner) { }
	}
}
