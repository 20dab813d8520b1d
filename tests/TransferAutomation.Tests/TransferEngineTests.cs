/*
 * Integration tests that run FileTransfer between local folders and loopback SFTP and FTP servers,
 * then check the results by reading the servers' backing directories straight from local disk.
 * Each test builds a source and a destination connection, caps retries and concurrency with
 * Limits, and attaches a Recorder to collect every event raised. It then starts the transfer and
 * blocks until a Cancelled or Error state arrives. Cancelled is the normal end of a completed run
 * and carries a count message such as "2 of 2". Each test instance works under its own temporary
 * root, which Dispose removes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using ICSharpCode.SharpZipLib.Zip;
using SelneNor.Utilities.Transfer;
using Xunit;
using static SelneNor.Win.TransferAutomation.Tests.TestServers;

namespace SelneNor.Win.TransferAutomation.Tests
{
	/// <summary>
	/// The loopback servers that .ci/servers.sh starts; environment variables may override them.
	/// </summary>
	internal static class TestServers {
		/// <summary>
		/// A set environment variable wins over the default, so a different server layout needs no
		/// code change.
		/// </summary>
		private static string Env(string name, string value) { return Environment.GetEnvironmentVariable(name) ?? value; }

		internal static readonly string Host = Env("TA_HOST", "127.0.0.1");
		internal static readonly string User = Env("TA_USER", "tauser");
		internal static readonly string Password = Env("TA_PASS", "tapass");
		/// <summary>
		/// int.Parse runs during type initialization, so a non-numeric port variable makes every
		/// test that touches TestServers fail. Static fields initialize in textual order, which is
		/// why User and ServerDir come before SftpHome and FtpDir, the fields that read them.
		/// </summary>
		internal static readonly int SftpPort = int.Parse(Env("TA_SFTP_PORT", "2222"));
		internal static readonly int FtpPort = int.Parse(Env("TA_FTP_PORT", "2121"));
		internal static readonly string ServerDir = Env("TA_SERVER_DIR", "/tmp/ta-servers");
		/// <summary>
		/// FtpDir is the local folder behind the FTP root, so the remote path "/x" is read on disk
		/// as FtpDir + "/x".
		/// </summary>
		internal static readonly string FtpDir = Env("TA_FTP_DIR", Path.Combine(ServerDir, "ftp"));
		/// <summary>
		/// The tests use SftpHome both as a remote path and as a local path with File APIs, so the
		/// SFTP server must share this machine's filesystem.
		/// </summary>
		internal static readonly string SftpHome = Env("TA_SFTP_HOME", "/home/" + User);
	}

	/// <summary>
	/// The transfer engine against the loopback servers started by .ci/servers.sh.
	/// </summary>
	public class TransferEngineTests : IDisposable {
		/// <summary>
		/// The "N" format gives 32 hex digits without hyphens, so concurrent test instances never
		/// share a root.
		/// </summary>
		private readonly string _Root = Path.Combine(Path.GetTempPath(), "ta-engine-" + Guid.NewGuid().ToString("N"));

		public TransferEngineTests() {
			Directory.CreateDirectory(_Root);
		}

		public void Dispose() {
			// Any error while deleting, such as a file still held open, is swallowed so cleanup
			// never fails a test.
			try { Directory.Delete(_Root, true); } catch (Exception) { }
		}

		/// <summary>
		/// CreateDirectory does nothing on an existing folder, so two Folder("staging") calls in
		/// one test return the same path and the source and destination share a staging folder.
		/// </summary>
		private string Folder(string name) {
			string path = Path.Combine(_Root, name);
			Directory.CreateDirectory(path);
			return path;
		}

		/// <summary>
		/// Parent folders are created first, so relative names with subfolders such as "sub/b.txt"
		/// can be written directly.
		/// </summary>
		private static string Write(string folder, string relative, string text) {
			string path = Path.Combine(folder, relative);
			Directory.CreateDirectory(Path.GetDirectoryName(path));
			File.WriteAllText(path, text);
			return path;
		}

		/// <summary>
		/// Reads the private key text left in ServerDir by the server setup. It is passed as the
		/// secret when a test uses key login.
		/// </summary>
		private static string Key() { return File.ReadAllText(Path.Combine(ServerDir, "id_rsa")); }

		/// <summary>
		/// Retries are set to 1 with no wait, so a failure ends the run quickly instead of stalling
		/// it. The same connection is returned so the call can wrap a constructor inline.
		/// </summary>
		private static TransferConnectionBase Limits(TransferConnectionBase connection, string staging) {
			connection.ConnectionRetries = 1;
			connection.ConnectionRetriesWait = 0;
			connection.FileRetries = 1;
			connection.FileRetriesWait = 0;
			connection.MaxTransfer = 2;
			connection.StagingFolder = staging;
			return connection;
		}

		/// <summary>Records everything a run raises, as TransferProcess binds it.</summary>
		private class Recorder {
			public readonly List<ConnectionStateInfo> States = new List<ConnectionStateInfo>();
			public readonly List<TransferProgress> Progress = new List<TransferProgress>();
			public readonly List<CleanupActionInfo> Cleanups = new List<CleanupActionInfo>();
			public readonly List<FileProgressInfo> ZipProgress = new List<FileProgressInfo>();
			public readonly List<string> Fingerprints = new List<string>();
			public string[] Files;
			public ZipOwner[] Packages;
			/// <summary>
			/// Set by the first Cancelled or Error state. WaitEnd blocks on it.
			/// </summary>
			private readonly ManualResetEventSlim _Ended = new ManualResetEventSlim(false);

			/// <summary>
			/// With acceptFingerprint false, every host key offered is refused. OfType keeps only
			/// the remote connections, because only those raise FingerprintVerification.
			/// </summary>
			public Recorder(FileTransfer transfer, bool acceptFingerprint = true) {
				transfer.Source.ConnectionStateAction += OnState;
				transfer.Source.FileListCompleted += files => Files = files;
				transfer.Source.ZipListCompleted += packages => Packages = packages;
				transfer.Source.ZipFileProgress += info => { lock (ZipProgress) { ZipProgress.Add(info); } };
				transfer.Source.TransferProgress += OnProgress;
				transfer.Source.CleanupActionCompleted += info => { lock (Cleanups) { Cleanups.Add(info); } };
				transfer.Destination.ConnectionStateAction += OnState;
				transfer.Destination.TransferProgress += OnProgress;
				foreach (RemoteConnectionBase remote in new[] { transfer.Source, transfer.Destination }.OfType<RemoteConnectionBase>()) {
					// Every fingerprint offered is recorded, so tests can count the checks and
					// compare the texts across runs.
					remote.FingerprintVerification += (ref bool accept, string fingerprint) => {
						lock (Fingerprints) { Fingerprints.Add(fingerprint); }
						accept = acceptFingerprint;
					};
				}
			}

			private void OnState(ConnectionStateInfo info) {
				lock (States) { States.Add(info); }
				// Both states end a run. In these tests, a run that completes normally also
				// reports Cancelled.
				if (info.ObjectData.ConnectionState == ConnectionState.Cancelled || info.ObjectData.ConnectionState == ConnectionState.Error) {
					_Ended.Set();
				}
			}

			private void OnProgress(TransferProgress progress) {
				lock (Progress) { Progress.Add(progress); }
			}

			/// <summary>
			/// Returns a snapshot taken under the lock, so callers can enumerate it while handlers
			/// keep adding states.
			/// </summary>
			public List<ConnectionStateInfo> Terminals {
				get { lock (States) { return States.Where(x => x.ObjectData.ConnectionState == ConnectionState.Cancelled || x.ObjectData.ConnectionState == ConnectionState.Error).ToList(); } }
			}

			/// <summary>Waits for the end and returns the only terminal state.</summary>
			public ConnectionStateInfo WaitEnd() {
				// The 90-second limit turns a hung run into a failure. The 300 ms pause lets a
				// late second terminal state arrive, so Assert.Single catches a run that ends
				// twice.
				Assert.True(_Ended.Wait(TimeSpan.FromSeconds(90)), "The run did not end.");
				Thread.Sleep(300);
				return Assert.Single(Terminals);
			}

			/// <summary>
			/// Progress Ids are compared with the lowercased path. For example, "/tmp/X/a.txt"
			/// matches only an Id of "/tmp/x/a.txt". The cast throws if an Id is not a string.
			/// </summary>
			public bool Finished(string path) {
				lock (Progress) { return Progress.Any(x => x.Finished && (string)x.Id == path.ToLower()); }
			}
		}

		/// <summary>
		/// After the end, the run must no longer report running. Dispose is called twice, so the
		/// test fails if a repeated Dispose throws.
		/// </summary>
		private static ConnectionStateInfo Run(FileTransfer transfer, Recorder recorder) {
			transfer.StartTransferAsync();
			ConnectionStateInfo end = recorder.WaitEnd();
			Assert.False(transfer.IsRunning());
			transfer.CloseConnections();
			transfer.Dispose();
			transfer.Dispose();
			return end;
		}

		[Fact]
		public void LocalToLocal_RecursiveWithArchive() {
			// The destination and archive folders are not created here, so the engine must create
			// them.
			string source = Folder("src"), destination = Path.Combine(_Root, "dst"), archive = Path.Combine(_Root, "archive");
			string a = Write(source, "a.txt", "alpha");
			string b = Write(source, "sub/b.txt", "beta");
			// The first search argument turns on recursion, so sub/b.txt is listed. The Archive
			// cleanup moves each sent source file into the archive folder and keeps its relative
			// layout.
			TransferConnectionBase src = Limits(new NTConnection(source, null, new FileListSearchParams(true, null, null, null, 0), new TransferActions(CleanupAction.Archive, archive)), Folder("staging"));
			FileTransfer transfer = new FileTransfer(src, Limits(new NTConnection(destination), Folder("staging")));
			Recorder recorder = new Recorder(transfer);

			ConnectionStateInfo end = Run(transfer, recorder);

			Assert.Equal(ConnectionState.Cancelled, end.ObjectData.ConnectionState);
			Assert.Contains("2 of 2", end.MessageData);
			// The listing holds full local paths, with the top-level file before the subfolder
			// file.
			Assert.Equal(new[] { a, b }, recorder.Files);
			Assert.True(recorder.Finished(a) && recorder.Finished(b));
			Assert.Equal("alpha", File.ReadAllText(Path.Combine(destination, "a.txt")));
			Assert.Equal("beta", File.ReadAllText(Path.Combine(destination, "sub", "b.txt")));
			// After archiving, neither source file is left in place.
			Assert.False(File.Exists(a) || File.Exists(b));
			Assert.Equal("beta", File.ReadAllText(Path.Combine(archive, "sub", "b.txt")));
			// Exactly one successful cleanup is expected per file, with no exception attached.
			Assert.Equal(2, recorder.Cleanups.Count(x => x.CleanupActionResult == ActionResult.Success && x.Exception == null));
		}

		[Theory]
		[InlineData(false)]
		[InlineData(true)]
		public void LocalToSftpAndBack_PasswordOrKey(bool useKey) {
			// The secret is either the password or the key text. useKey tells SftpConnection which
			// one it was given.
			string secret = useKey ? Key() : Password;
			string remote = SftpHome + "/upload/" + Guid.NewGuid().ToString("N");
			string source = Folder("src");
			// Roughly 300 KB of content, so the upload is more than a trivial one-line file.
			string file = Write(source, "report.csv", "1,2,3\n" + new string('x', 300000));

			FileTransfer upload = new FileTransfer(Limits(new NTConnection(source, null, new FileListSearchParams(false, null, null, null, 0), new TransferActions(CleanupAction.None, "")), Folder("staging")),
				Limits(new SftpConnection(Host, User, secret, useKey, SftpPort, remote), Folder("staging")));
			Recorder up = new Recorder(upload);
			Assert.Equal(ConnectionState.Cancelled, Run(upload, up).ObjectData.ConnectionState);
			Assert.True(up.Finished(file));
			Assert.Contains(up.Progress, x => x.State == TransferState.Upload);
			// The remote file is read through the shared filesystem to compare it with the source.
			Assert.Equal(File.ReadAllText(file), File.ReadAllText(remote + "/report.csv"));

			string back = Path.Combine(_Root, "back");
			// The Delete cleanup on the SFTP source removes each remote file once it has been
			// downloaded. This is checked below.
			FileTransfer download = new FileTransfer(Limits(new SftpConnection(Host, User, secret, useKey, SftpPort, remote, null, new TransferActions(CleanupAction.Delete, "")), Folder("staging")),
				Limits(new NTConnection(back), Folder("staging")));
			Recorder down = new Recorder(download);
			ConnectionStateInfo end = Run(download, down);
			Assert.Equal(ConnectionState.Cancelled, end.ObjectData.ConnectionState);
			Assert.Contains("1 of 1", end.MessageData);
			Assert.Equal(new[] { remote + "/report.csv" }, down.Files);
			Assert.Contains(down.Progress, x => x.State == TransferState.Download);
			Assert.Equal(File.ReadAllText(file), File.ReadAllText(Path.Combine(back, "report.csv")));
			Assert.False(File.Exists(remote + "/report.csv"));
			Assert.Contains(down.Cleanups, x => x.SourcePath == remote + "/report.csv" && x.CleanupActionResult == ActionResult.Success);

			// One fingerprint text, the same in both runs.
			Assert.Single(up.Fingerprints.Concat(down.Fingerprints).Distinct());
		}

		[Fact]
		public void LocalToFtp_WithDelete_ThenFtpToSftpThroughStaging() {
			// The remote path is relative to the FTP root, which maps to FtpDir on disk.
			string remote = "/" + Guid.NewGuid().ToString("N");
			string source = Folder("src");
			string a = Write(source, "one.txt", "first");
			string b = Write(source, "two.txt", "second");

			// Null search parameters mean no recursion and no filter. Delete removes each local
			// source after upload.
			FileTransfer transfer = new FileTransfer(Limits(new NTConnection(source, null, null, new TransferActions(CleanupAction.Delete, "")), Folder("staging")),
				Limits(new FtpConnection(Host, User, Password, FtpPort, remote), Folder("staging")));
			Recorder recorder = new Recorder(transfer);
			ConnectionStateInfo end = Run(transfer, recorder);

			Assert.Equal(ConnectionState.Cancelled, end.ObjectData.ConnectionState);
			Assert.Contains("2 of 2", end.MessageData);
			Assert.Equal("first", File.ReadAllText(Path.Combine(FtpDir + remote, "one.txt")));
			Assert.Equal("second", File.ReadAllText(Path.Combine(FtpDir + remote, "two.txt")));
			Assert.False(File.Exists(a) || File.Exists(b));
			// The paths are sorted, so the check does not depend on the order in which the
			// transfers finished.
			Assert.Equal(new[] { a, b }, recorder.Cleanups.Where(x => x.CleanupActionResult == ActionResult.Success).Select(x => x.SourcePath).OrderBy(x => x));

			// Remote to remote goes through the local staging folder: a download, then an upload.
			string sftp = SftpHome + "/upload/" + Guid.NewGuid().ToString("N");
			// Both connections use the one "hop" folder as staging. It must be empty once the run
			// ends.
			string staging = Folder("hop");
			FileTransfer hop = new FileTransfer(Limits(new FtpConnection(Host, User, Password, FtpPort, remote, null, new TransferActions(CleanupAction.None, "")), staging),
				Limits(new SftpConnection(Host, User, Password, false, SftpPort, sftp), staging));
			Recorder hopRecorder = new Recorder(hop);
			Assert.Contains("2 of 2", Run(hop, hopRecorder).MessageData);
			Assert.Equal("second", File.ReadAllText(sftp + "/two.txt"));
			// The download and the upload of the same file both report the lowercased FTP source
			// path as their Id.
			Assert.Contains(hopRecorder.Progress, x => x.State == TransferState.Download && (string)x.Id == remote.ToLower() + "/two.txt");
			Assert.Contains(hopRecorder.Progress, x => x.State == TransferState.Upload && (string)x.Id == remote.ToLower() + "/two.txt");
			Assert.Empty(Directory.GetFileSystemEntries(staging));
		}

		[Fact]
		public void SftpConnectionTest_FilteredListing_WriteAndDelete() {
			string remote = SftpHome + "/upload/" + Guid.NewGuid().ToString("N");
			// The remote tree is written locally through the shared filesystem, as the test's
			// user.
			Write(remote, "a.txt", "keep");
			Write(remote, "b.log", "wrong extension");
			Write(remote, "c.tmp", "excluded by wildcard");
			File.WriteAllBytes(Path.Combine(remote, "big.txt"), new byte[2 * 1024 * 1024]);
			Write(remote, "skip/d.txt", "excluded folder");
			Write(remote, "keep/e.txt", "kept in a subfolder");
			// Written here as the test's user; the SFTP user needs to write the test file into it.
			System.Diagnostics.Process.Start("chmod", "-R a+rwX " + remote).WaitForExit();
			// Recursive search that skips the "skip" folder. Extensions are given with and without
			// a dot, plus a "*.tmp" wildcard exclusion. Traced: a.txt is kept, b.log fails the
			// extension, c.tmp passes the extension but hits the wildcard, skip/d.txt sits in an
			// excluded folder, and keep/e.txt is kept. big.txt is dropped even though its
			// extension matches.
			FileListSearchParams search = new FileListSearchParams(true, new[] { "skip" }, new[] { "txt", ".tmp" }, new[] { "*.tmp" }, 1);

			List<ConnectionStateInfo> states = new List<ConnectionStateInfo>();
			List<CleanupActionInfo> cleanups = new List<CleanupActionInfo>();
			List<TransferProgress> progress = new List<TransferProgress>();
			// Used directly rather than through FileTransfer, so the test must call open, login
			// and close itself, in that order.
			using (SftpConnection connection = new SftpConnection(Host, User, Password, false, SftpPort, remote, search, null, CancellationToken.None)) {
				connection.ConnectionStateAction += states.Add;
				connection.CleanupActionCompleted += cleanups.Add;
				connection.TransferProgress += progress.Add;
				connection.FingerprintVerification += (ref bool accept, string fingerprint) => accept = true;

				connection.OpenConnection();
				connection.LoginUser();
				// Result blocks until the listing task completes.
				string[] files = connection.GetFileListAsync().Result;
				Assert.Equal(new[] { remote + "/a.txt", remote + "/keep/e.txt" }, files);

				string test = Path.Combine(remote, "test_" + Guid.NewGuid().ToString("N") + ".txt");
				connection.UploadFile(new MemoryStream(Encoding.UTF8.GetBytes("Upload Test")), "", test);
				Assert.Equal("Upload Test", File.ReadAllText(test));
				Assert.True(progress.Last().Finished);
				connection.DeleteFile(test);
				Assert.False(File.Exists(test));
				// The single delete raises exactly one cleanup event, and that event carries no
				// exception.
				Assert.Null(Assert.Single(cleanups).Exception);
				connection.CloseConnection();
			}
			Assert.DoesNotContain(states, x => x.Exception != null);
			// Only the first five states are compared, covering name resolution through directory
			// access, whatever states follow.
			Assert.Equal(new[] { ConnectionState.ResolvingHost, ConnectionState.HostResolved, ConnectionState.OpeningConnection, ConnectionState.ConnectionOpened, ConnectionState.AccessingDirectory },
				states.Select(x => x.ObjectData.ConnectionState).Take(5).ToArray());

			// No search parameters: no recursion and no filter.
			using (FtpConnection ftp = new FtpConnection(Host, User, Password, FtpPort, "/", null, null, CancellationToken.None)) {
				string name = "list_" + Guid.NewGuid().ToString("N") + ".bin";
				File.WriteAllBytes(Path.Combine(FtpDir, name), new byte[10]);
				ftp.OpenConnection();
				ftp.LoginUser();
				Assert.Contains("/" + name, ftp.GetFileListAsync().Result);
				// A second connection is built from ftp and logged in, and then passed to
				// ftp.DeleteFile along with the path to remove.
				using (FtpConnection client = new FtpConnection(ftp)) {
					client.OpenConnection();
					client.LoginUser();
					// Subscribed only now, so only the FTP delete adds to the cleanups list shared
					// with the SFTP checks above.
					ftp.CleanupActionCompleted += cleanups.Add;
					ftp.DeleteFile(client, "/" + name);
				}
				Assert.False(File.Exists(Path.Combine(FtpDir, name)));
			}
		}

		[Fact]
		public void Compression_TwoPackagesWithCounterAndPassword() {
			string source = Folder("src"), destination = Path.Combine(_Root, "dst");
			string[] files = { Write(source, "a.txt", "one"), Write(source, "b.txt", "two"), Write(source, "c.txt", "three") };
			Write(source, "empty.txt", "");
			// Three non-empty files at two per package give two packages, holding two files and
			// one. The empty file is excluded, so it never takes a package slot.
			CompressionParams zip = new CompressionParams { CompressionType = CompressionType.Zip, FilesPerPackage = 2, ExcludeEmptyFiles = true, Password = "s3cret" };
			zip.AddZipNamePart(new ZipNamePart(PartType.Constant, "pkg_"));
			// The name is "pkg_" followed by the counter. The assertions below expect pkg_001.zip
			// and then pkg_002.zip.
			zip.AddZipNamePart(new ZipNamePart(PartType.Counter, "1|3", new CounterData(1, 3)));

			FileTransfer transfer = new FileTransfer(Limits(new NTConnection(source, zip, null, new TransferActions(CleanupAction.None, "")), Folder("staging")),
				Limits(new NTConnection(destination), Folder("staging")));
			Recorder recorder = new Recorder(transfer);
			// Run is not used, so the packages can be inspected before the transfer is disposed.
			// The transfer is disposed before the archives are opened.
			transfer.StartTransferAsync();
			ConnectionStateInfo end = recorder.WaitEnd();
			Assert.Equal(ConnectionState.Cancelled, end.ObjectData.ConnectionState);

			Assert.Equal(new[] { "pkg_001.zip", "pkg_002.zip" }, recorder.Packages.Select(x => x.FileName));
			Assert.Equal(files, recorder.Packages.SelectMany(x => x.Files));
			// With compression on, the transferred file list holds the package paths rather than
			// the original files.
			Assert.Equal(recorder.Packages.Select(x => Path.Combine(x.Path, x.FileName)), recorder.Files);
			Assert.All(recorder.Packages, x => Assert.Contains(recorder.ZipProgress, p => p.ZipFile == Path.Combine(x.Path, x.FileName) && p.ZipPercentCompleted == 100 && p.FileProgressState == ProgressState.Completed));
			transfer.Dispose();

			using (ZipFile first = new ZipFile(Path.Combine(destination, "pkg_001.zip"))) {
				Assert.Equal(new[] { "a.txt", "b.txt" }, first.Cast<ZipEntry>().Select(x => x.Name));
				// The entry is encrypted, so reading it without setting Password throws.
				Assert.True(first[0].IsCrypted);
				Assert.ThrowsAny<Exception>(() => new StreamReader(first.GetInputStream(first[0])).ReadToEnd());
			}
			using (ZipFile second = new ZipFile(Path.Combine(destination, "pkg_002.zip"))) {
				second.Password = "s3cret";
				Assert.Equal("c.txt", Assert.Single(second.Cast<ZipEntry>()).Name);
				Assert.Equal("three", new StreamReader(second.GetInputStream(second[0])).ReadToEnd());
			}
		}

		[Fact]
		public void RefusedFingerprint_StopsTheConnect() {
			// A refused host key must stop OpenConnection with an exception.
			List<ConnectionStateInfo> states = new List<ConnectionStateInfo>();
			using (SftpConnection connection = new SftpConnection(Host, User, Password, false, SftpPort, SftpHome, null, null, CancellationToken.None)) {
				connection.ConnectionStateAction += states.Add;
				connection.FingerprintVerification += (ref bool accept, string fingerprint) => accept = false;
				Assert.ThrowsAny<Exception>(() => connection.OpenConnection());
			}
			// The rejection is reported on the HostResolved state as a HostKeyRejectedException.
			Assert.IsType<HostKeyRejectedException>(states.Single(x => x.ObjectData.ConnectionState == ConnectionState.HostResolved).Exception);

			string source = Folder("src");
			Write(source, "a.txt", "never sent");
			FileTransfer transfer = new FileTransfer(Limits(new NTConnection(source, null, null, null), Folder("staging")),
				Limits(new SftpConnection(Host, User, Password, false, SftpPort, SftpHome + "/upload"), Folder("staging")));
			// This Recorder refuses the fingerprint, so the full run must end in Error.
			Recorder recorder = new Recorder(transfer, false);
			ConnectionStateInfo end = Run(transfer, recorder);
			Assert.Equal(ConnectionState.Error, end.ObjectData.ConnectionState);
			Assert.IsType<HostKeyRejectedException>(end.Exception);
			// Only one verification is raised under these limits, so the refusal is not offered
			// again.
			Assert.Single(recorder.Fingerprints);
			// No progress at all, because the run stops before any file is transferred.
			Assert.Empty(recorder.Progress);
		}

		[Fact]
		public void Cancel_EndsInOneCancelled() {
			string source = Folder("src");
			// Five small files give the run more than one file to transfer.
			for (int i = 0; i < 5; i++) { Write(source, $"f{i}.txt", "data " + i); }
			FileTransfer transfer = new FileTransfer(Limits(new NTConnection(source, null, null, null), Folder("staging")),
				Limits(new NTConnection(Path.Combine(_Root, "dst")), Folder("staging")));
			Recorder recorder = new Recorder(transfer);
			// Paused as soon as the list is known, so nothing is transferred before Cancel.
			transfer.Source.FileListCompleted += files => transfer.Pause();
			transfer.StartTransferAsync();
			// Waits up to 30 seconds for the pause to take effect. The assertion below catches a
			// timeout.
			SpinWait.SpinUntil(() => transfer.IsPaused(), TimeSpan.FromSeconds(30));
			Assert.True(transfer.IsPaused());

			transfer.Cancel();
			ConnectionStateInfo end = recorder.WaitEnd();
			Assert.Equal(ConnectionState.Cancelled, end.ObjectData.ConnectionState);
			// A cancelled run ends with an empty message instead of an "n of m" count.
			Assert.Equal("", end.MessageData);
			Assert.True(transfer.CancelToken.IsCancellationRequested);
			Assert.False(transfer.IsPaused());
			Assert.False(transfer.IsRunning());
			Assert.DoesNotContain(recorder.Progress, x => x.Finished);

			// Cancelling, closing and disposing again after the end must not raise a second
			// terminal state. The short sleep gives a stray state time to arrive before the count
			// is checked.
			transfer.Cancel();
			transfer.CloseConnections();
			transfer.Dispose();
			transfer.Dispose();
			Assert.True(transfer.CancelToken.IsCancellationRequested);
			Thread.Sleep(200);
			Assert.Single(recorder.Terminals);
		}
	}
}
