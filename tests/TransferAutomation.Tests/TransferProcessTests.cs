/*
 * Integration tests that drive a transfer job through the real main window on a UI thread, using
 * XML repositories under a per-test temp folder and the loopback SFTP server. Each test builds
 * source files and a job, saves any settings, starts the main window, swaps in the test
 * repositories once the window has built its own, loads the process screen and presses toolbar
 * buttons. It then waits on the status text, the grid's columns and Start becoming enabled. Open
 * must follow StartMain, and checks on the copied files run only after Close has shut the window.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SelneNor.Common;
using SelneNor.Data.Entities;
using SelneNor.Data.Repositories;
using SelneNor.Data.TransferAutomation;
using SelneNor.Data.TransferAutomation.Entities;
using SelneNor.Data.TransferAutomation.Repositories;
using SelneNor.Data.TransferAutomation.Rules;
using SelneNor.Utilities.Transfer;
using SelneNor.Win.TransferAutomation.Forms;
using SelneNor.Win.UI;
using SelneNor.Win.UI.Templates;
using Telerik.WinControls.UI;
using Xunit;
using static SelneNor.Win.TransferAutomation.Tests.TestServers;

namespace SelneNor.Win.TransferAutomation.Tests {
	/// <summary>
	/// Process Transfer Job, loaded into the main window as Manage Jobs' Run does, with
	/// repositories over a temp folder and the loopback SFTP server.
	/// </summary>
	[Collection("WinForms")]
	public class TransferProcessTests : IDisposable {
		/// <summary>
		/// A fresh GUID-named root keeps runs from sharing files; Dispose removes it.
		/// </summary>
		private readonly string _Root = Path.Combine(Path.GetTempPath(), "ta-process-" + Guid.NewGuid().ToString("N"));
		private readonly InterfaceContainer _Repos;

		public TransferProcessTests() {
			Directory.CreateDirectory(Path.Combine(_Root, "data"));
			ConnectionInfo conn = new ConnectionInfo("SelneNor", Path.Combine(_Root, "data"));
			_Repos = new InterfaceContainer(new ApplicationConfigXmlRepository(conn), new TransferAccountXmlRepository(conn), new TransferJobXmlRepository(conn));
		}

		public void Dispose() {
			// A failed delete, for example of a file still held open, is ignored so it cannot fail
			// the test.
			try { Directory.Delete(_Root, true); } catch (Exception) { }
		}

		private string Folder(string name, params string[] files) {
			string path = Path.Combine(_Root, name);
			Directory.CreateDirectory(path);
			foreach (string file in files) {
				// Creates parent folders for names like "sub/b.txt"; each file's text is its own
				// relative name, so a copy can be checked by reading it back.
				Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(path, file)));
				File.WriteAllText(Path.Combine(path, file), file);
			}
			return path;
		}

		/// <summary>The SFTP server's host key, as the connection test stores it on a job.</summary>
		private static string HostKey() {
			string seen = null;
			using (SftpConnection probe = new SftpConnection(Host, User, Password, false, SftpPort, "/")) {
				// Accepts whatever key the server presents and records it, so the returned string
				// is one a job can store and match on the next connect.
				probe.FingerprintVerification += (ref bool accept, string fingerprint) => { seen = fingerprint; accept = true; };
				probe.Connect(false);
			}
			return seen;
		}

		/// <summary>A Win job to SFTP when a stored fingerprint is given, else to a local folder.</summary>
		private TransferJob Job(string source, string destination, string fingerprint) {
			TransferJob job = new TransferJob { TransferName = "Job", IsActive = true };
			job.UniqueId = Guid.NewGuid();
			job.SourceInfo.Path = source;
			job.RulesInfo.RecurseFolders = true;
			job.DestinationInfo.Path = destination;
			// With no fingerprint the destination stays a plain folder path; otherwise an SFTP
			// account is saved before its UniqueId is put on the job.
			if (fingerprint != null) {
				TransferAccount account = new TransferAccount { Username = User, AcctType = AccountType.SFTP, UsePassword = true, Password = Password };
				_Repos.AccountRepository.Save(account);
				job.DestinationInfo.LocationType = LocationType.SFTP;
				job.DestinationInfo.HostName = Host;
				job.DestinationInfo.Port = SftpPort;
				job.DestinationInfo.UserId = account.UniqueId;
				job.DestinationInfo.Fingerprint = fingerprint;
			}
			return job;
		}

		private void Setting(TransferConfigurationKey key, string value) {
			// Settings are keyed by the product id and the key's enum name.
			_Repos.ConfigurationRepository.Save(new ConfigSetting { AppId = Program.ProductId(), UniqueSubId = key.ToString(), KeyValue = value });
		}

		private static UiThread StartMain() {
			// Cleared so Open can tell when this window has built its own repositories.
			Program.AppInterfaceContainer = null;
			return new UiThread(() => new RadFormMain());
		}

		/// <summary>Loads the job's process screen into the main window.</summary>
		private TransferProcess Open(UiThread ui, TransferJob job) {
			ui.WaitUntil(() => Program.AppInterfaceContainer != null, "the main window has built its repositories");
			// Set only after that wait, so the window replaces nothing after the test repositories
			// are in place.
			Program.AppInterfaceContainer = _Repos;
			_Repos.JobRepository.Save(job);
			// Reloaded so the screen gets the job as the repository stored it.
			TransferJob saved = _Repos.JobRepository.GetByUniqueId(job.UniqueId);
			TransferProcess process = ui.Invoke(() => { TransferProcess p = new TransferProcess(saved); ((RadFormMain)ui.Form).LoadForm(p); return p; });
			ui.WaitUntil(() => process.Populated && !process.IsLoading, "the process screen has loaded");
			return process;
		}

		private static void Press(UiThread ui, string button) {
			// BeginInvoke rather than Invoke, so the test thread is not blocked while a click
			// shows a modal box, as in the fingerprint case.
			ui.Form.BeginInvoke(new Action(() => RegisteredToolbars.GetStripElement("ProcStrip").Items[button].PerformClick()));
		}

		private static string[] Column(UiThread ui, TransferProcess process, string name) {
			// Reads the grid on the UI thread; Convert.ToString turns a null cell into "".
			return ui.Invoke(() => ((RadGridView)process.Controls.Find("radGridViewStatus", true).Single()).Rows.Select(r => Convert.ToString(r.Cells[name].Value)).ToArray());
		}

		/// <summary>Waits until the run has ended: status text as given and Start usable again.</summary>
		private static void WaitEnd(UiThread ui, TransferProcess process, string status) {
			// All three must hold; an empty status matches any text, so it then just waits for the
			// run to stop.
			ui.WaitUntil(() => process.GetLastStatusText().StartsWith(status) && !process.IsRunning() && RegisteredToolbars.GetStripElement("ProcStrip").Items["Start"].Enabled, "the run has ended with [" + status + "]");
		}

		private static void Close(UiThread ui) {
			ui.Form.BeginInvoke(new Action(() => ui.Form.Close()));
			// Polls for up to 30 seconds, answering any open message box with Yes so a prompt
			// cannot hold the close; errors from invoking on a closing form are ignored.
			for (DateTime end = DateTime.UtcNow.AddSeconds(30); !ui.Form.IsDisposed && DateTime.UtcNow < end; Thread.Sleep(50)) {
				try { ui.Invoke(() => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()) f.DialogResult = DialogResult.Yes; }); } catch (Exception) { }
			}
		}

		[Fact]
		public void StartRunsAWinToSftpJobAndItsFilesArrive() {
			// Temp/inside.txt is skipped by the global "Temp|Backup" exclusion, giving 2 of 2.
			string source = Folder("source", "a.txt", "sub/b.txt", "Temp/inside.txt");
			string remote = SftpHome + "/upload/" + Guid.NewGuid().ToString("N");
			TransferJob job = Job(source, remote, HostKey());
			// Delete removes each sent source file, so only the excluded file remains afterwards.
			job.RulesInfo.JobCompletionAction = JobCompletionAction.Delete;
			Setting(TransferConfigurationKey.GlobalFolderExclusions, "Temp|Backup");
			using (UiThread ui = StartMain()) {
				TransferProcess process = Open(ui, job);
				Assert.Contains("Excluded folders: Temp, Backup", ui.Invoke(() => process.Controls.Find("radLabelJobInfo", true).Single().Text));
				Press(ui, "Start");
				WaitEnd(ui, process, "Transfer completed, 2 of 2 transferred.");
				Assert.Equal(new[] { "Completed", "Completed" }, Column(ui, process, "Status"));
				Assert.Equal(new[] { "Success", "Success" }, Column(ui, process, "PostAction"));
				Assert.Equal("2 files", process.LastCountText);
				Close(ui);
			}
			// The SFTP home is a local folder here, so uploaded files are read directly.
			Assert.Equal("a.txt", File.ReadAllText(remote + "/a.txt"));
			Assert.Equal("sub/b.txt", File.ReadAllText(remote + "/sub/b.txt"));
			Assert.Equal(new[] { Path.Combine(source, "Temp", "inside.txt") }, Directory.GetFiles(source, "*", SearchOption.AllDirectories));
			Assert.False(Directory.Exists(remote + "/Temp"));
			// The global exclusions appear on the job label but are not written into the job's own
			// ExcludedFolders.
			Assert.Equal("", _Repos.JobRepository.GetByUniqueId(job.UniqueId).RulesInfo.ExcludedFolders);
			Directory.Delete(remote, true);
		}

		[Theory]
		[InlineData("fingerprint mismatch")]
		[InlineData("stop")]
		[InlineData("invalid name part")]
		[InlineData("failed file")]
		public void TheRunIsRefusedStoppedOrKeepsItsFailures(string what) {
			string source = Folder("source", "a.txt", "b.txt", "c.txt");
			// Only the fingerprint case goes to SFTP, with a stored key the server will not
			// present.
			string destination = what == "fingerprint mismatch" ? SftpHome + "/upload/" + Guid.NewGuid().ToString("N") : Folder("destination");
			TransferJob job = Job(source, destination, what == "fingerprint mismatch" ? "ssh-ed25519 256 SHA256:stale" : null);
			if (what == "stop" || what == "failed file") {
				// a.txt cannot be written; for Stop its retry waits a minute, so the run is held with its rows shown.
				Directory.CreateDirectory(Path.Combine(destination, "a.txt"));
				// One transfer at a time; Stop gets one retry after a 60-second wait, while the
				// failed-file case has no retry and fails at once.
				Setting(TransferConfigurationKey.MaxTransfer, "1");
				Setting(TransferConfigurationKey.FileRetries, what == "stop" ? "1" : "0");
				Setting(TransferConfigurationKey.FileRetriesWait, "60");
			}
			if (what == "invalid name part") {
				job.CompressionInfo.Enabled = true;
				// A Counter part with value "x" is refused before any file is queued.
				job.CompressionInfo.AddFileNamePart(new FileNamePart { UniqueId = Guid.NewGuid(), PartType = SelneNor.Data.TransferAutomation.PartType.Counter, Value = "x" });
			}
			using (UiThread ui = StartMain()) {
				TransferProcess process = Open(ui, job);
				Press(ui, "Start");
				if (what == "fingerprint mismatch") {
					// The operator is told, then the run ends in Error with the refused key.
					Form box = null;
					ui.WaitUntil(() => (box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm")) != null, "the mismatch is reported");
					// The message text is read from the box's non-public field by reflection.
					Assert.Contains("does not match destination stored value", (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box));
					ui.Invoke(() => box.DialogResult = DialogResult.OK);
					WaitEnd(ui, process, "Transfer failed: The host key fingerprint [ssh-");
					// The refused key means no remote folder was created.
					Assert.False(Directory.Exists(destination));
				} else if (what == "stop") {
					// The first row shows "Move" while a.txt is tried and the other two wait.
					ui.WaitUntil(() => Column(ui, process, "Status").SequenceEqual(new[] { "Move", "Queued", "Queued" }), "the first file is being tried");
					Press(ui, "Stop");
					WaitEnd(ui, process, "Cancelled");
					Assert.Equal(new[] { "Cancelled", "Cancelled", "Cancelled" }, Column(ui, process, "Status"));
					// Only the blocking folder exists; no file was written before Stop.
					Assert.Equal(new[] { "a.txt" }, Directory.GetFileSystemEntries(destination).Select(Path.GetFileName));
				} else if (what == "failed file") {
					// A finished run keeps its Failed row as Failed.
					WaitEnd(ui, process, "Transfer completed with errors, 2 of 3 transferred, 1 failed.");
					Assert.Equal(new[] { "Failed", "Completed", "Completed" }, Column(ui, process, "Status"));
					// The "a.txt" entry is the blocking folder; b.txt and c.txt were copied.
					Assert.Equal(new[] { "a.txt", "b.txt", "c.txt" }, Directory.GetFileSystemEntries(destination).Select(Path.GetFileName).OrderBy(x => x));
				} else {
					ui.WaitUntil(() => { MessageData m = ((RadFormMain)ui.Form).GetMessage(MessageSlot.Notification); return m != null && m.Title == "Compression File Naming"; }, "the naming is refused");
					Assert.Contains("Counter name part [x]", ui.Invoke(() => ((RadFormMain)ui.Form).GetMessage(MessageSlot.Notification).Text));
					WaitEnd(ui, process, "");
					Assert.Empty(Column(ui, process, "Status"));
					Assert.Empty(Directory.GetFileSystemEntries(destination));
				}
				// No completion action is set in these cases, so every source file stays in place.
				Assert.Equal(3, Directory.GetFiles(source).Length);
				Close(ui);
			}
		}
	}
}
