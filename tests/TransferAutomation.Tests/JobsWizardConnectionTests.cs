/*
 * Drives real forms end to end on a UiThread, using repositories over a fresh temp data folder and
 * the loopback FTP and SFTP servers from TestServers. Controls are found by their designer names
 * and changed on the UI thread; clicks that may open modal dialogs are posted with BeginInvoke.
 * Each outcome is awaited with WaitUntil and then checked through the repositories. StartMain must
 * run before any tile or toolbar helper, and Close answers any unsaved-changes prompt so every
 * test can end its window.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using SelneNor.Common;
using SelneNor.Data.Repositories;
using SelneNor.Data.TransferAutomation;
using SelneNor.Data.TransferAutomation.Entities;
using SelneNor.Data.TransferAutomation.Repositories;
using SelneNor.Data.TransferAutomation.Rules;
using SelneNor.Utilities.Transfer;
using SelneNor.Win.TransferAutomation.Controls;
using SelneNor.Win.TransferAutomation.Forms;
using SelneNor.Win.UI;
using SelneNor.Win.UI.Templates;
using Telerik.WinControls.UI;
using Xunit;
using static SelneNor.Win.TransferAutomation.Tests.TestServers;

namespace SelneNor.Win.TransferAutomation.Tests {
	/// <summary>
	/// Manage Jobs, the Create Job Wizard and the connection test, driven through their controls
	/// in the running main window, with repositories over a temp folder and the loopback servers.
	/// </summary>
	[Collection("WinForms")]
	public class JobsWizardConnectionTests : IDisposable {
		/// <summary>
		/// A fresh root for each test instance holds the data folder and any local folders the test
		/// creates.
		/// </summary>
		private readonly string _Root = Path.Combine(Path.GetTempPath(), "ta-jobs-" + Guid.NewGuid().ToString("N"));
		private readonly InterfaceContainer _Repos;

		public JobsWizardConnectionTests() {
			Directory.CreateDirectory(Path.Combine(_Root, "data"));
			ConnectionInfo conn = new ConnectionInfo("SelneNor", Path.Combine(_Root, "data"));
			_Repos = new InterfaceContainer(new ApplicationConfigXmlRepository(conn), new TransferAccountXmlRepository(conn), new TransferJobXmlRepository(conn));
			// Forms built directly, without StartMain, read this container and so use the temp
			// repositories.
			Program.AppInterfaceContainer = _Repos;
		}

		public void Dispose() {
			// Delete failures are ignored so that a folder still in use does not turn a passing
			// test into a failure.
			try { Directory.Delete(_Root, true); } catch (Exception) { }
		}

		private string Folder(string name) {
			string path = Path.Combine(_Root, name);
			Directory.CreateDirectory(path);
			return path;
		}

		/// <summary>
		/// Saves an account with the shared server credentials. Save assigns the UniqueId that the
		/// tests later use to select the account.
		/// </summary>
		private TransferAccount Account(AccountType type) {
			TransferAccount a = new TransferAccount { Username = User, AcctType = type, UsePassword = true, Password = Password };
			_Repos.AccountRepository.Save(a);
			return a;
		}

		/// <summary>
		/// Searches all descendants by name. First throws when nothing matches, so a renamed
		/// control fails the test at once.
		/// </summary>
		private static T C<T>(Control root, string name) where T : Control {
			return (T)root.Controls.Find(name, true).First();
		}

		/// <summary>
		/// A depth-first recursive walk that yields every descendant of type T, however deep.
		/// </summary>
		private static IEnumerable<T> Find<T>(Control root) where T : Control {
			foreach (Control c in root.Controls) {
				if (c is T) yield return (T)c;
				foreach (T child in Find<T>(c)) yield return child;
			}
		}

		private static void Click(RadButton button) {
			// Clicks the first standard Button found inside the given control, rather than the
			// RadButton itself.
			Find<Button>(button).First().PerformClick();
		}

		/// <summary>Starts the main window, then points the forms at the temp repositories.</summary>
		private UiThread StartMain() {
			// Setting the container to null first lets the wait detect when the main window has
			// built its own. Replacing it only afterwards matters: set earlier, it would be
			// overwritten, and forms opened later would not use the temp repositories.
			Program.AppInterfaceContainer = null;
			UiThread ui = new UiThread(() => new RadFormMain());
			ui.WaitUntil(() => Program.AppInterfaceContainer != null, "the main window has built its repositories");
			Program.AppInterfaceContainer = _Repos;
			return ui;
		}

		private static void Tile(UiThread ui, string name) {
			// Picks the single tile whose FormProperties tag has this name; Single fails if the
			// name is missing or appears twice.
			RadTileElement tile = ui.Invoke(() => Find<RadPanorama>(ui.Form).Single().Groups.SelectMany(g => g.Items.OfType<RadTileElement>()).Single(t => ((FormProperties)t.Tag).Name == name));
			// Posted rather than invoked, so a click that opens a modal form does not block the
			// test thread.
			ui.Form.BeginInvoke(new Action(() => tile.PerformClick()));
		}

		private static T Open<T>(UiThread ui, string name) where T : FormContainer {
			T form = null;
			ui.WaitUntil(() => {
				// Each poll searches the open forms by product and name. The form counts as open
				// only once it has stopped loading and is populated.
				FormSearchParams p = new FormSearchParams(Program.ProductId(), name, "", false);
				((RadFormMain)ui.Form).FormSearching(p);
				form = p.Results.OfType<T>().FirstOrDefault();
				return form != null && !form.IsLoading && form.Populated;
			}, name + " is open and loaded");
			return form;
		}

		private static void Command(UiThread ui, string strip, string button) {
			// Posted for the same reason as in Tile, since a command may show a modal prompt.
			ui.Form.BeginInvoke(new Action(() => RegisteredToolbars.GetStripElement(strip).Items[button].PerformClick()));
		}

		private static string Validation(UiThread ui) {
			// Returns empty text when no validation message is shown, so callers can use Contains
			// without a null check.
			return ui.Invoke(() => { MessageData m = ((RadFormMain)ui.Form).GetMessage(MessageSlot.Validation); return m == null ? "" : m.Text; });
		}

		/// <summary>Answers the next message box (a modal prompt) with the given result.</summary>
		private static void Answer(UiThread ui, DialogResult result) {
			ui.WaitUntil(() => {
				// The prompt is matched by its type name. Setting DialogResult on a modal form
				// closes it with that result.
				Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
				if (box != null) box.DialogResult = result;
				return box != null;
			}, "a prompt is shown");
		}

		/// <summary>Closes the main window, dropping unsaved changes when asked.</summary>
		private static void Close(UiThread ui) {
			// After posting Close, the loop answers Yes to every prompt that appears until the
			// window is disposed, for up to 30 seconds.
			ui.Form.BeginInvoke(new Action(() => ui.Form.Close()));
			DateTime end = DateTime.UtcNow.AddSeconds(30);
			while (!ui.Form.IsDisposed && DateTime.UtcNow < end) {
				try {
					ui.Invoke(() => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList()) f.DialogResult = DialogResult.Yes; });
				} catch (Exception) { }
				Thread.Sleep(50);
			}
		}

		/// <summary>Adds a job by typing its name into the grid's new row and leaving it.</summary>
		private static void AddJob(UiThread ui, RadGridView grid, string name) {
			Command(ui, "EditStrip", "Add");
			DataGridView view = Find<DataGridView>(grid).First();
			// The Add command puts a new row into edit mode only later, so the helper waits for
			// the editor before typing.
			ui.WaitUntil(() => view.EditingControl != null, "the new row is in edit mode");
			ui.Invoke(() => { view.EditingControl.Text = name; Enter(view); });
		}

		/// <summary>Presses Enter in the grid: ends the edit and, on the new row, commits it.</summary>
		private static void Enter(DataGridView view) {
			// ProcessDialogKey is not public, so reflection calls it to simulate the Enter key.
			view.GetType().GetMethod("ProcessDialogKey", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(view, new object[] { Keys.Enter });
		}

		private static void Rename(UiThread ui, RadGridView grid, int row, string name) {
			DataGridView view = Find<DataGridView>(grid).First();
			// The row is selected first so that BeginEdit acts on it.
			ui.Invoke(() => { grid.CurrentRow = grid.Rows[row]; grid.CurrentRow.Cells["TransferName"].BeginEdit(); });
			ui.WaitUntil(() => view.EditingControl != null, "the name is in edit mode");
			// EndEdit commits the typed name.
			ui.Invoke(() => { view.EditingControl.Text = name; grid.EndEdit(); });
		}

		/// <summary>Waits for the tester to finish, accepting a host key when it asks.</summary>
		private static void RunTester(UiThread ui, ConnectionTester tester, bool expectPrompt) {
			if (expectPrompt) {
				// For an SFTP server whose key is not yet stored, the tester shows the fingerprint
				// panel and waits; clicking Yes accepts the key.
				ui.WaitUntil(() => C<Control>(tester, "radPanelFingerprint").Visible, "the host key prompt is shown");
				ui.Invoke(() => Click(C<RadButton>(tester, "radButtonYes")));
			}
			RadLabel info = C<RadLabel>(tester, "radLabelInfo");
			DateTime end = DateTime.UtcNow.AddSeconds(30);
			while (ui.Invoke(() => tester.IsRunning() || info.Text == "Initializing...") && DateTime.UtcNow < end) Thread.Sleep(50);
			// Appending " (running)" makes a timeout visible in the assertion message.
			Assert.Equal("Test successful", ui.Invoke(() => info.Text + (tester.IsRunning() ? " (running)" : "")));
			Assert.True(ui.Invoke(() => tester.IsConnectionSuccessful()));
		}

		[Fact]
		public void ManageJobsAddsEditsTestsSavesRunsAndDeletesAJob() {
			TransferAccount sftp = Account(AccountType.SFTP);
			string source = Folder("source"), archive = Folder("archive");
			using (UiThread ui = StartMain()) {
				Tile(ui, "TransferJobs");
				TransferJobsForm jobs = Open<TransferJobsForm>(ui, "TransferJobs");
				RadGridView grid = C<RadGridView>(jobs, "radGridViewJobs");
				// The name is typed with spaces. The grid is expected to store it trimmed and
				// active, with a new Guid and three default name parts.
				AddJob(ui, grid, "  Nightly  ");
				ui.WaitUntil(() => grid.Rows.Count == 1 && grid.CurrentRow == grid.Rows[0], "the new job is listed and selected");
				Assert.Equal("Nightly", ui.Invoke(() => grid.Rows[0].Cells["TransferName"].Value));
				Assert.Equal(true, ui.Invoke(() => grid.Rows[0].Cells["IsActive"].Value));
				Guid id = ui.Invoke(() => (Guid)grid.Rows[0].Cells["TransferId"].Value);
				Assert.NotEqual(Guid.Empty, id);
				Assert.Equal(3, ui.Invoke(() => C<RadGridView>(jobs, "radGridViewZipNaming").Rows.Count));

				ui.Invoke(() => {
					C<RadTextBox>(jobs, "radTextBoxSourceLocation").Text = source;
					// Drop-down values are the enum numbers, and the user list is keyed by account
					// UniqueId.
					C<RadDropDownList>(jobs, "radDropDownListDestType").SelectedValue = (int)LocationType.SFTP;
					C<RadTextBox>(jobs, "radTextBoxDestHostName").Text = Host;
					C<RadSpinEditor>(jobs, "radSpinEditorDestPort").Value = SftpPort;
					C<RadDropDownList>(jobs, "radDropDownListDestUser").SelectedValue = sftp.UniqueId;
					C<RadTextBox>(jobs, "radTextBoxDestLocation").Text = "upload";
					C<RadCheckBox>(jobs, "radCheckBoxRecurse").Checked = true;
					C<RadTextBox>(jobs, "radTextBoxFolderExclusion").Text = "bin|obj";
					C<RadTextBox>(jobs, "radTextBoxFileExclusion").Text = "*.bak";
					C<RadTextBox>(jobs, "radTextBoxAllowedExtensions").Text = "txt,csv";
					C<RadSpinEditor>(jobs, "radSpinEditorMaxMB").Value = 5;
					C<RadDropDownList>(jobs, "radDropDownListCompletion").SelectedValue = (int)JobCompletionAction.Archive;
					C<RadTextBox>(jobs, "radTextBoxArchiveLocation").Text = archive;
					C<RadCheckBox>(jobs, "radCheckBoxCompressionEnable").Checked = true;
					C<RadSpinEditor>(jobs, "radSpinEditorZipCount").Value = 2;
					C<RadCheckBox>(jobs, "radCheckBoxKeepFolders").Checked = true;
					C<RadCheckBox>(jobs, "radCheckBoxEmptyFiles").Checked = true;
					C<RadTextBox>(jobs, "radTextBoxCompressionPassword").Text = "zip-secret";
				});

				// Test Connection opens ConnectionTest; the accepted host key lands on the job.
				ui.Form.BeginInvoke(new Action(() => Click(C<RadButton>(jobs, "radButtonDestTest"))));
				ConnectionTest test = null;
				ui.WaitUntil(() => (test = Application.OpenForms.OfType<ConnectionTest>().FirstOrDefault()) != null, "the connection test is open");
				RunTester(ui, C<ConnectionTester>(test, "connectionTesterMain"), true);
				// The action button closes the dialog, and the accepted fingerprint then appears
				// on the jobs form.
				ui.Invoke(() => Click(C<RadButton>(test, "radButtonAction")));
				ui.WaitUntil(() => C<RadLabel>(jobs, "radLabelDestFingerprintValue").Text.StartsWith("ssh-"), "the fingerprint is shown");

				Command(ui, "MainStrip", "Save");
				// A new repository instance reads the files afresh, so the check sees what Save
				// actually wrote.
				ui.WaitUntil(() => !jobs.IsSaving && new TransferJobXmlRepository(new ConnectionInfo("x", Path.Combine(_Root, "data"))).GetAll().Any(), "the job is saved");
				TransferJob saved = new TransferJobXmlRepository(new ConnectionInfo("x", Path.Combine(_Root, "data"))).GetByUniqueId(id);
				Assert.Equal(new object[] { "Nightly", true, LocationType.Win, source, LocationType.SFTP, Host, SftpPort, "upload", sftp.UniqueId },
					new object[] { saved.TransferName, saved.IsActive, saved.SourceInfo.LocationType, saved.SourceInfo.Path, saved.DestinationInfo.LocationType, saved.DestinationInfo.HostName, saved.DestinationInfo.Port, saved.DestinationInfo.Path, saved.DestinationInfo.UserId });
				Assert.Equal(ui.Invoke(() => C<RadLabel>(jobs, "radLabelDestFingerprintValue").Text), saved.DestinationInfo.Fingerprint);
				RulesInfo r = saved.RulesInfo;
				Assert.Equal(new object[] { true, "bin|obj", "*.bak", "txt,csv", 5, JobCompletionAction.Archive, archive },
					new object[] { r.RecurseFolders, r.ExcludedFolders, r.ExcludedFiles, r.AllowedExtensions, r.MaxFileSize, r.JobCompletionAction, r.ArchiveLocation });
				CompressionInfo c = saved.CompressionInfo;
				Assert.Equal(new object[] { true, 2, true, true, "zip-secret", 3 },
					new object[] { c.Enabled, c.FilesPerPackage, c.KeepFolders, c.ExcludeEmptyFiles, new TransferJobRules().RetrieveCompressionPassword(saved), c.GetFileNameParts().Count() });

				// Run opens Process Transfer Job for the saved job.
				ui.WaitUntil(() => RegisteredToolbars.GetStripElement("EditStrip").Items["Run"].Enabled, "Run is enabled");
				Command(ui, "EditStrip", "Run");
				TransferProcess process = Open<TransferProcess>(ui, "TransferProcess");
				Assert.Equal(id, process.JobId);

				// Delete asks first, then removes the job from the grid and the repository.
				ui.Invoke(() => ((RadFormMain)ui.Form).ActivateWindow(jobs));
				Command(ui, "EditStrip", "Delete");
				// Delete asks for confirmation, and Yes lets it proceed.
				Answer(ui, DialogResult.Yes);
				ui.WaitUntil(() => grid.Rows.Count == 0, "the job is removed from the grid");
				Assert.Empty(_Repos.JobRepository.GetAll());
				Close(ui);
			}
		}

		[Theory]
		[InlineData("Win", "SFTP")]
		[InlineData("FTP", "Win")]
		public void WizardSavesTheAccountsAndTheJobAndSelectsItInManageJobs(string from, string to) {
			// The FTP-source case picks an existing account from the list. The Win to SFTP case
			// types a new account in the wizard.
			TransferAccount existing = from == "FTP" ? Account(AccountType.FTP) : null;
			// A subfolder of the FTP server root, which the FTP client sees as "/name".
			string ftpFolder = Path.Combine(FtpDir, Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(ftpFolder);
			string folder = Folder("local");
			using (UiThread ui = StartMain()) {
				if (existing != null) {
					Tile(ui, "TransferJobs");
					Open<TransferJobsForm>(ui, "TransferJobs");
					// Shows the tiles again while Manage Jobs stays open, so the wizard tile can
					// be clicked.
					ui.Invoke(() => ((RadFormMain)ui.Form).TogglePanorama(true));
				}
				Tile(ui, "TransferJobWizard");
				JobWizard wiz = null;
				ui.WaitUntil(() => (wiz = Application.OpenForms.OfType<JobWizard>().FirstOrDefault()) != null, "the wizard is open");
				// Clicks the wizard's Next button, found by its text.
				Action next = () => ui.Invoke(() => Find<Button>(wiz).First(b => b.Text == "Next >").PerformClick());
				foreach (string side in new[] { "Source", "Destination" }) {
					string type = side == "Source" ? from : to;
					WizardLocation loc = C<WizardLocation>(wiz, "wizardLocation" + side);
					ui.Invoke(() => {
						C<RadRadioButton>(loc, "radRadioButton" + (type == "Win" ? "Win" : type == "FTP" ? "Ftp" : "Sftp")).IsChecked = true;
						if (type != "Win") C<RadTextBox>(loc, "radTextBoxHostName").Text = Host;
						if (type != "Win") C<RadSpinEditor>(loc, "radSpinEditorPort").Value = type == "FTP" ? FtpPort : SftpPort;
						C<RadTextBox>(loc, "radTextBoxLocation").Text = type == "Win" ? folder : type == "FTP" ? "/" + Path.GetFileName(ftpFolder) : "upload";
					});
					next();
					// A Win location has no user step, so the loop goes straight on to the next
					// side.
					if (type == "Win") continue;
					WizardUser user = C<WizardUser>(wiz, "wizardUser" + side);
					ui.Invoke(() => {
						if (existing != null) {
							C<RadRadioButton>(user, "radRadioButtonExisting").IsChecked = true;
							// Selects the first listed account, which is the only one, saved at
							// the start.
							C<RadListControl>(user, "radListControlUsers").SelectedIndex = 0;
						} else {
							C<RadRadioButton>(user, "radRadioButtonNew").IsChecked = true;
							C<RadTextBox>(user, "radTextBoxUsername").Text = User;
							C<RadTextBox>(user, "radTextBoxPasswordOne").Text = Password;
							C<RadTextBox>(user, "radTextBoxPasswordTwo").Text = Password;
						}
					});
					next();
				}
				// The connection test step runs the remote side's test; the Win side checks its folder.
				ui.WaitUntil(() => C<RadWizard>(wiz, "radWizardMain").SelectedPage.Name == "pageConnectionTest", "the connection test step is shown");
				// Only the remote side runs a connection test: the destination for Win to SFTP,
				// the source for FTP to Win. The host key prompt appears only for SFTP.
				RunTester(ui, C<ConnectionTester>(wiz, from == "Win" ? "connectionTesterDestination" : "connectionTesterSource"), to == "SFTP");
				// The local side reports its check in a warning label.
				Assert.Equal("Path verified successfully.", ui.Invoke(() => C<RadLabel>(wiz, from == "Win" ? "radLabelSourceWarning" : "radLabelDestinationWarning").Text));
				WizardConnectionTest step = C<WizardConnectionTest>(wiz, "wizardConnectionTestMain");
				Assert.True(ui.Invoke(() => step.ValidateData() && !C<Control>(step, "radPanelNotification").Visible), "the step passes with no error shown");
				next();
				// The default job name is built from the two location types, for example "Win to
				// SFTP".
				Assert.Equal(from + " to " + to, ui.Invoke(() => C<RadTextBox>(wiz, "radTextBoxJob").Text));
				ui.Invoke(() => Find<Button>(wiz).First(b => b.Text == "Finish").PerformClick());
				ui.WaitUntil(() => wiz.IsDisposed || !wiz.Visible, "the wizard has closed");
				// Finish closes the wizard with DialogResult.Yes.
				Assert.Equal(DialogResult.Yes, wiz.DialogResult);

				TransferJob job = _Repos.JobRepository.GetAll().Single();
				// Exactly one account must exist, so in the FTP case the chosen account is reused
				// rather than copied. Id 1 is the first id handed out in an empty data folder.
				Assert.Equal(1, _Repos.AccountRepository.GetAllAsDataSet().Tables[0].Rows.Count);
				TransferAccount account = _Repos.AccountRepository.GetByUniqueId(1);
				// The account belongs to whichever side is remote, and its type matches that side.
				Assert.Equal(new object[] { from + " to " + to, true, account.UniqueId, account.AcctType.ToString() },
					new object[] { job.TransferName, job.IsActive, from == "Win" ? job.DestinationInfo.UserId : job.SourceInfo.UserId, from == "Win" ? to : from });
				// A fingerprint is stored only when the destination is SFTP.
				Assert.Equal(to == "SFTP", job.DestinationInfo.Fingerprint.StartsWith("ssh-"));
				Assert.Equal(3, job.CompressionInfo.GetFileNameParts().Count());

				TransferJobsForm jobs = Open<TransferJobsForm>(ui, "TransferJobs");
				RadGridView grid = C<RadGridView>(jobs, "radGridViewJobs");
				// After the wizard closes, Manage Jobs is expected to select the new job.
				ui.WaitUntil(() => grid.CurrentRow != null && grid.CurrentRow.Cells["TransferId"].Value is Guid && (Guid)grid.CurrentRow.Cells["TransferId"].Value == job.UniqueId, "Manage Jobs shows the new job selected");
				Close(ui);
			}
			Directory.Delete(ftpFolder, true);
		}

		[Fact]
		public void ConnectionTestListsWhatTheRulesLetThroughWritesDeletesAndStoresTheHostKey() {
			string remote = Path.Combine(FtpDir, Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(remote);
			// Three files, two of them ending in .txt. With AllowedExtensions set to "txt", the
			// listing should match two.
			foreach (string f in new[] { "a.txt", "b.txt", "c.csv" }) File.WriteAllText(Path.Combine(remote, f), f);
			TransferJob job = new TransferJob();
			job.RulesInfo.AllowedExtensions = "txt";
			foreach (LocationType type in new[] { LocationType.FTP, LocationType.SFTP }) {
				TransferAccount account = Account(type == LocationType.FTP ? AccountType.FTP : AccountType.SFTP);
				LocationInfo info = new LocationInfo { LocationType = type, HostName = Host, Port = type == LocationType.FTP ? FtpPort : SftpPort, UserId = account.UniqueId, Path = type == LocationType.FTP ? "/" + Path.GetFileName(remote) : "upload" };
				List<string> texts = new List<string>();
				// ConnectionTest starts its test without a click; RunTester only waits for the
				// outcome.
				using (UiThread ui = new UiThread(() => new ConnectionTest(info, TransferJobRules.CreateFileListSearchParams(job, "")))) {
					ConnectionTester tester = C<ConnectionTester>(ui.Form, "connectionTesterMain");
					RadLabel label = C<RadLabel>(tester, "radLabelInfo");
					// Every label text is recorded, because later steps overwrite the intermediate
					// messages.
					ui.Invoke(() => label.TextChanged += (s, e) => texts.Add(label.Text));
					RunTester(ui, tester, type == LocationType.SFTP);
				}
				Assert.Contains("Testing writing to location", texts);
				Assert.Contains("Testing deleting from location", texts);
				if (type == LocationType.FTP) {
					Assert.Contains("File listing retrieved, 2 files found matching criteria.", texts);
					// The write and delete checks leave the folder as it was, still holding three
					// files.
					Assert.Equal(3, Directory.GetFiles(remote).Length);
				} else {
					// The accepted key is stored on the LocationInfo passed in.
					Assert.StartsWith("ssh-", info.Fingerprint);
				}
			}
			Directory.Delete(remote, true);
		}

		[Fact]
		public void ASecondConnectionTestWaitsForTheHostKeyAnswer() {
			TransferAccount account = Account(AccountType.SFTP);
			LocationInfo info = new LocationInfo { LocationType = LocationType.SFTP, HostName = Host, Port = SftpPort, UserId = account.UniqueId, Path = "upload" };
			using (UiThread ui = new UiThread(() => new ConnectionTest(info, TransferJobRules.CreateFileListSearchParams(new TransferJob(), "")))) {
				ConnectionTester tester = C<ConnectionTester>(ui.Form, "connectionTesterMain");
				RunTester(ui, tester, true);
				// Clearing the fingerprint makes the second run ask again.
				info.Fingerprint = "";
				ui.Invoke(() => tester.StartTest());
				ui.WaitUntil(() => C<Control>(tester, "radPanelFingerprint").Visible, "the host key prompt is shown again");
				// The one-second pause shows the test is waiting for the answer rather than
				// finishing.
				Thread.Sleep(1000);
				Assert.True(ui.Invoke(() => tester.IsRunning()), "the second test waits for the answer");
				RunTester(ui, tester, true);
				Assert.StartsWith("ssh-", info.Fingerprint);
			}
		}

		[Fact]
		public void ManageJobsLoadsAJobUnmodifiedStaysOpenWhileSavingAndKeepsAFailedSaveUnsaved() {
			TransferJob stored = new TransferJob { TransferName = "Logged" };
			stored.SourceInfo.Path = Folder("a");
			stored.DestinationInfo.Path = Folder("b");
			stored.LoggingInfo.Enabled = true;
			new TransferJobRules().GenerateUniqueId(stored);
			_Repos.JobRepository.Save(stored);
			// A directory named after the jobs file's temp companion makes the save fail.
			string data = Path.Combine(_Root, "data"), blocker = Path.Combine(data, "TransferJobs.xml.tmp");
			using (UiThread ui = StartMain()) {
				Tile(ui, "TransferJobs");
				TransferJobsForm jobs = Open<TransferJobsForm>(ui, "TransferJobs");
				RadGridView grid = C<RadGridView>(jobs, "radGridViewJobs");
				ui.WaitUntil(() => C<RadTextBox>(jobs, "radTextBoxSourceLocation").Text == stored.SourceInfo.Path, "the job is shown");
				Assert.False(ui.Invoke(() => jobs.HasModifiedJobs()), "showing a job leaves it unmodified");

				// A save held up by the data file keeps the screen open; a save that fails keeps the edit.
				Rename(ui, grid, 0, "Renamed");
				Directory.CreateDirectory(blocker);
				Func<MessageData> notice = () => ui.Invoke(() => ((RadFormMain)ui.Form).GetMessage(MessageSlot.Notification));
				// The test expects a new XmlDataFile for the same file to expose the lock the save
				// uses. Holding it keeps the save waiting while closing the screen is tried.
				lock (new XmlDataFile(new ConnectionInfo("x", data), "TransferJobs.xml", "TransferJobs").Lock) {
					Command(ui, "MainStrip", "Save");
					ui.Form.BeginInvoke(new Action(() => jobs.CancelClose()));
					ui.WaitUntil(() => notice() != null && notice().Text.StartsWith("Screen is saving data."), "closing is refused while saving");
				}
				ui.WaitUntil(() => !jobs.IsSaving, "the save has ended");
				// Once the lock is released, the save meets the blocking directory and fails.
				Assert.Equal("Error Saving Job(s)", notice().Title);
				Assert.True(ui.Invoke(() => jobs.HasModifiedJobs()), "the failed save leaves the job modified");
				// Removing the blocker lets the retried save store the rename.
				Directory.Delete(blocker);
				Command(ui, "MainStrip", "Save");
				ui.WaitUntil(() => !jobs.IsSaving && _Repos.JobRepository.GetAll().Single().TransferName == "Renamed", "the job is saved");
				Close(ui);
			}
		}

		[Fact]
		public void AConnectionTestThatStopsBeforeConnectingIsNotSuccessful() {
			// UserId 99 matches no saved account, so the test stops before connecting.
			LocationInfo info = new LocationInfo { LocationType = LocationType.SFTP, HostName = Host, Port = SftpPort, UserId = 99, Path = "upload" };
			using (UiThread ui = new UiThread(() => new ConnectionTest(info, TransferJobRules.CreateFileListSearchParams(new TransferJob(), "")))) {
				ConnectionTester tester = C<ConnectionTester>(ui.Form, "connectionTesterMain");
				ui.WaitUntil(() => !tester.IsRunning() && C<RadLabel>(tester, "radLabelInfo").Text != "Initializing...", "the test has stopped");
				Assert.False(ui.Invoke(() => tester.IsConnectionSuccessful()));
			}
		}

		[Fact]
		public void WizardKeepsANewUserTypedBeforeTheHostTypeChanges() {
			Account(AccountType.FTP);
			Account(AccountType.SFTP);
			using (UiThread ui = new UiThread(() => new JobWizard())) {
				RadWizard steps = C<RadWizard>(ui.Form, "radWizardMain");
				WizardLocation src = C<WizardLocation>(ui.Form, "wizardLocationSource");
				WizardUser user = C<WizardUser>(ui.Form, "wizardUserSource");
				// All steps run in one UI call: choose SFTP, type a new user, go back, switch to
				// FTP, then come forward again.
				TransferAccount typed = ui.Invoke(() => {
					C<RadRadioButton>(src, "radRadioButtonSftp").IsChecked = true;
					C<RadTextBox>(src, "radTextBoxHostName").Text = Host;
					steps.SelectNextPage();
					// An existing account is selected before switching to New, to check that the
					// list selection does not replace the typed user.
					C<RadListControl>(user, "radListControlUsers").SelectedIndex = 0;
					C<RadRadioButton>(user, "radRadioButtonNew").IsChecked = true;
					C<RadTextBox>(user, "radTextBoxUsername").Text = "fresh";
					C<RadTextBox>(user, "radTextBoxPasswordOne").Text = Password;
					C<RadTextBox>(user, "radTextBoxPasswordTwo").Text = Password;
					steps.SelectPreviousPage();
					C<RadRadioButton>(src, "radRadioButtonFtp").IsChecked = true;
					steps.SelectNextPage();
					return user.UserAccount;
				});
				// The typed user is kept, retyped to FTP, and still unsaved, with UniqueId 0.
				Assert.Equal(new object[] { 0, "fresh", AccountType.FTP, Password }, new object[] { typed.UniqueId, typed.Username, typed.AcctType, typed.Password });
			}
		}

		[Fact]
		public void WizardSavesANewDestinationUserWithOtherCredentialsAsItsOwnAccount() {
			using (UiThread ui = new UiThread(() => new JobWizard())) {
				wizardComplete done = C<wizardComplete>(ui.Form, "wizardCompleteMain");
				TransferAccount src = new TransferAccount { Username = User, AcctType = AccountType.SFTP, UsePassword = true, Password = Password, PasswordCompare = Password };
				// Same user and host as the source but key login instead of a password, so it must
				// be stored as a separate account.
				TransferAccount dst = new TransferAccount { Username = User, AcctType = AccountType.SFTP, UsePassword = false, KeyInfo = "key text" };
				ui.Invoke(() => {
					done.DisplayJobInformation(new LocationInfo { LocationType = LocationType.SFTP, HostName = Host, Port = SftpPort, Path = "a" }, src,
						new LocationInfo { LocationType = LocationType.SFTP, HostName = Host, Port = SftpPort, Path = "b" }, dst);
					// Called directly, without going through the wizard steps.
					done.SaveWizardInfo();
				});
				TransferJob job = _Repos.JobRepository.GetAll().Single();
				Assert.NotEqual(job.SourceInfo.UserId, job.DestinationInfo.UserId);
				Assert.Equal("key text", new TransferAccountRules().RetrievePassword(_Repos.AccountRepository.GetByUniqueId(job.DestinationInfo.UserId)));
			}
		}

		[Theory]
		[InlineData("blank name", "Transfer name cannot be blank.")]
		[InlineData("duplicate name", "A job already exists with the same name specified.")]
		[InlineData("no host or user", "Destination host name is required. Destination user account is required.")]
		[InlineData("bad name part", "contains characters not allowed in a file name.")]
		public void ManageJobsRefuses(string what, string message) {
			TransferJob other = new TransferJob { TransferName = "Existing" };
			other.SourceInfo.Path = Folder("a");
			other.DestinationInfo.Path = Folder("b");
			new TransferJobRules().GenerateUniqueId(other);
			_Repos.JobRepository.Save(other);
			using (UiThread ui = StartMain()) {
				Tile(ui, "TransferJobs");
				TransferJobsForm jobs = Open<TransferJobsForm>(ui, "TransferJobs");
				RadGridView grid = C<RadGridView>(jobs, "radGridViewJobs");
				if (what == "blank name" || what == "duplicate name") {
					// " existing " collides, after trimming and ignoring case, with the stored
					// "Existing" job, so the grid refuses it.
					AddJob(ui, grid, " existing ");
					Assert.Equal("A job already exists with the same name specified.", Validation(ui));
					// Cancels the refused new row. The blank-name case then tries to rename the
					// stored job to empty text.
					ui.Invoke(() => grid.CancelEdit());
					if (what == "blank name") Rename(ui, grid, 0, "");
				} else {
					AddJob(ui, grid, "New");
					ui.WaitUntil(() => grid.Rows.Count == 2 && grid.CurrentRow == grid.Rows[1], "the new job is selected");
					ui.Invoke(() => {
						C<RadTextBox>(jobs, "radTextBoxSourceLocation").Text = Folder("c");
						if (what == "no host or user") {
							C<RadDropDownList>(jobs, "radDropDownListDestType").SelectedValue = (int)LocationType.FTP;
						} else {
							C<RadTextBox>(jobs, "radTextBoxDestLocation").Text = Folder("d");
							C<RadCheckBox>(jobs, "radCheckBoxCompressionEnable").Checked = true;
							RadGridView parts = C<RadGridView>(jobs, "radGridViewZipNaming");
							// Finds the Constant part among the defaults and gives it '<', a
							// character not allowed in file names.
							parts.Rows.First(x => (int)x.Cells["PartType"].Value == (int)SelneNor.Data.TransferAutomation.PartType.Constant).Cells["Value"].Value = "a<b";
						}
					});
					Command(ui, "MainStrip", "Save");
				}
				ui.WaitUntil(() => Validation(ui).Contains(message), "the refusal [" + message + "] is shown");
				// Nothing refused reaches storage: the stored job keeps its name and no second job
				// appears.
				Assert.Equal("Existing", _Repos.JobRepository.GetAll().Single().TransferName);
				Close(ui);
			}
		}

		[Theory]
		[InlineData("no location", "radLabelLocationWarning", "Path location is a required field.")]
		[InlineData("no host", "radLabelHostWarning", "Host name is a required field.")]
		[InlineData("no user", "radLabelUsernameWarning", "Username is a required field.")]
		[InlineData("passwords differ", "radLabelPasswordMatch", "Passwords do not match.")]
		[InlineData("no job name", "radLabelJobWarning", "Job name is required.")]
		[InlineData("same place", "radLabelPathWarning", "Source and destination cannot be exactly the same place.")]
		public void WizardStepsRefuse(string what, string label, string message) {
			string folder = Folder("w");
			using (UiThread ui = new UiThread(() => new JobWizard())) {
				JobWizard wiz = (JobWizard)ui.Form;
				RadWizard steps = C<RadWizard>(wiz, "radWizardMain");
				WizardLocation src = C<WizardLocation>(wiz, "wizardLocationSource"), dst = C<WizardLocation>(wiz, "wizardLocationDestination");
				WizardUser user = C<WizardUser>(wiz, "wizardUserSource");
				// Runs each case on the UI thread and returns the page the wizard stays on.
				string page = ui.Invoke(() => {
					if (what == "no location") {
						C<RadRadioButton>(src, "radRadioButtonWin").IsChecked = true;
					} else if (what == "no host") {
						C<RadRadioButton>(src, "radRadioButtonFtp").IsChecked = true;
					} else if (what == "no user" || what == "passwords differ") {
						C<RadTextBox>(src, "radTextBoxHostName").Text = Host;
						steps.SelectNextPage();
						// "no user" clears the username. Both user cases type different passwords.
						C<RadTextBox>(user, "radTextBoxUsername").Text = what == "no user" ? "" : User;
						C<RadTextBox>(user, "radTextBoxPasswordOne").Text = "one";
						C<RadTextBox>(user, "radTextBoxPasswordTwo").Text = "two";
					} else {
						C<RadRadioButton>(src, "radRadioButtonWin").IsChecked = true;
						C<RadTextBox>(src, "radTextBoxLocation").Text = folder;
						steps.SelectNextPage();
						C<RadRadioButton>(dst, "radRadioButtonWin").IsChecked = true;
						C<RadTextBox>(dst, "radTextBoxLocation").Text = what == "same place" ? folder : Folder("x");
						steps.SelectNextPage();
						if (what == "no job name") C<RadTextBox>(wiz, "radTextBoxJob").Text = " ";
						// On the completion page, Finish with a blank name or with identical
						// source and destination must be refused.
						Find<Button>(wiz).First(b => b.Text == "Finish").PerformClick();
						return steps.SelectedPage.Name;
					}
					string before = steps.SelectedPage.Name;
					// Next must leave the page unchanged when the step fails validation.
					steps.SelectNextPage();
					Assert.Equal(before, steps.SelectedPage.Name);
					return before;
				});
				// The user cases stay on pageSourceUser, the location and host cases on
				// pageSourceHost, and the Finish cases on pageCompletion.
				Assert.Equal(what == "no user" || what == "passwords differ" ? "pageSourceUser" : what.StartsWith("no l") || what == "no host" ? "pageSourceHost" : "pageCompletion", page);
				// Several labels can carry this name, so the passwords case is checked only
				// through the visible one found on the next line.
				Assert.True(ui.Invoke(() => C<RadLabel>(wiz, label).Visible || what == "passwords differ"));
				Assert.Equal(message, ui.Invoke(() => Find<RadLabel>(wiz).First(l => l.Name == label && l.Visible).Text));
				Assert.False(wiz.DialogResult == DialogResult.Yes);
				Assert.Empty(_Repos.JobRepository.GetAll());
				ui.Invoke(() => { C<RadTextBox>(src, "radTextBoxHostName").Text = ""; C<RadTextBox>(src, "radTextBoxLocation").Text = ""; });
			}
		}
	}
}
