using System;
using System.Collections.Generic;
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
using SelneNor.Win.TransferAutomation.Forms;
using SelneNor.Win.UI;
using SelneNor.Win.UI.Templates;
using SelneNor.Win.UI.UserControls;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Xunit;

namespace SelneNor.Win.TransferAutomation.Tests {
	/// <summary>
	/// User Accounts and Configuration driven through the main window as the program hosts them,
	/// over repositories in a temporary folder.
	/// </summary>
	[Collection("WinForms")]
	public class AccountsAndConfigurationTests : IDisposable {

		private readonly string _Folder = Path.Combine(Path.GetTempPath(), "accounts-config-" + Guid.NewGuid().ToString("N"));

		private readonly UiThread _Ui;

		private readonly RadFormMain _Main;

		public AccountsAndConfigurationTests() {
			Directory.CreateDirectory(_Folder);
			Program.AppInterfaceContainer = null;
			_Ui = new UiThread(() => new RadFormMain());
			_Main = (RadFormMain)_Ui.Form;
			_Ui.WaitUntil(() => !_Main.IsInitializing && Program.AppInterfaceContainer != null, "the main window is initialised");
			ConnectionInfo conn = new ConnectionInfo("Test", _Folder);
			Program.AppInterfaceContainer = new InterfaceContainer(new ApplicationConfigXmlRepository(conn), new TransferAccountXmlRepository(conn), new TransferJobXmlRepository(conn));
		}

		public void Dispose() {
			// Unsaved edits would prompt on close; the tests leave none behind.
			_Ui.Dispose();
			Directory.Delete(_Folder, true);
		}

		[Fact]
		public void AnAccountAddedAndSavedInUserAccountsIsStoredWithItsPasswordEncrypted() {
			TransferAccountsForm form = Launch<TransferAccountsForm>("UserAccounts");
			DataGridView grid = Find<DataGridView>(form).Single();
			_Ui.WaitUntil(() => Grid(form).DataSource != null, "the accounts are loaded");

			AddAccount(form, grid, "alice");
			Assert.True(_Ui.Invoke(() => (int)Grid(form).CurrentRow.Cells["AcctId"].Value < 0));
			Assert.Equal("FTP", _Ui.Invoke(() => (string)Grid(form).CurrentRow.Cells["AcctType"].Value));
			Assert.True(_Ui.Invoke(() => Named<RadRadioButton>(form, "radRadioButtonPassword").IsChecked));
			SetPasswords(form, "s3cret!", "s3cret!");
			_Ui.Invoke(() => Button("MainStrip", "Save").PerformClick());

			TransferAccountXmlRepository repository = new TransferAccountXmlRepository(new ConnectionInfo("Reload", _Folder));
			_Ui.WaitUntil(() => repository.GetAllAsDataSet().Tables[0].Rows.Count == 1 && (int)Grid(form).CurrentRow.Cells["AcctId"].Value > 0, "the account is saved");
			int id = (int)repository.GetAllAsDataSet().Tables[0].Rows[0]["AcctId"];
			TransferAccount stored = repository.GetByUniqueId(id);
			Assert.True(id > 0);
			Assert.Equal("alice", stored.Username);
			Assert.Equal(AccountType.FTP, stored.AcctType);
			Assert.True(stored.UsePassword && stored.PasswordEncrypted);
			Assert.Equal("s3cret!", new TransferAccountRules().RetrievePassword(stored));
			Assert.DoesNotContain("s3cret!", File.ReadAllText(Path.Combine(_Folder, "TransferAccounts.xml")));
		}

		[Fact]
		public void UserAccountsRefusesIncompleteOrDuplicateAccountsAndAsksBeforeClosingWithUnsavedChanges() {
			TransferAccountXmlRepository repository = (TransferAccountXmlRepository)Program.AppInterfaceContainer.AccountRepository;
			repository.Save(new TransferAccount { Username = "alice", AcctType = AccountType.FTP, UsePassword = true, Password = "pw" });
			string file = Path.Combine(_Folder, "TransferAccounts.xml");
			string before = File.ReadAllText(file);
			TransferAccountsForm form = Launch<TransferAccountsForm>("UserAccounts");
			DataGridView grid = Find<DataGridView>(form).Single();
			_Ui.WaitUntil(() => Grid(form).Rows.Count == 1, "the stored account is listed");

			// A name erased from a row, and a second FTP "alice" in the new row, are refused.
			_Ui.Invoke(() => {
				Grid(form).CurrentRow = Grid(form).Rows[0];
				Button("EditStrip", "Edit").PerformClick();
				grid.EditingControl.Text = "";
				grid.NotifyCurrentCellDirty(true);
				PressEnter(grid);
			});
			Assert.Equal("Username cannot be blank.", Validation());
			_Ui.Invoke(() => Grid(form).CancelEdit());
			Assert.Equal("alice", _Ui.Invoke(() => (string)Grid(form).Rows[0].Cells["Username"].Value));
			AddAccount(form, grid, " Alice ");
			Assert.Equal("A user already exists with the same name/account type specified.", Validation());
			_Ui.Invoke(() => Grid(form).CancelEdit());
			Assert.Equal(1, _Ui.Invoke(() => Grid(form).Rows.Count));

			// Save refuses a missing password, a confirmation that differs, and key login without a key.
			AddAccount(form, grid, "bob");
			SaveRefused(form, "Password is required.");
			SetPasswords(form, "one", "two");
			SaveRefused(form, "Passwords do not match.");
			_Ui.Invoke(() => {
				Grid(form).CurrentRow.Cells["AcctType"].Value = "SFTP";
				Named<RadRadioButton>(form, "radRadioButtonKey").IsChecked = true;
			});
			SaveRefused(form, "A private key is required.");
			Assert.Equal(before, File.ReadAllText(file));

			// Closing asks first; No keeps the screen with its edits.
			_Main.BeginInvoke(new Action(() => CloseScreenItem().PerformClick()));
			Form prompt = null;
			_Ui.WaitUntil(() => (prompt = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal && f.Text.StartsWith("Prompt"))) != null, "the close prompt is shown");
			_Ui.Invoke(() => prompt.DialogResult = DialogResult.No);
			_Ui.WaitUntil(() => Application.OpenForms.Cast<Form>().All(f => !f.Modal), "the prompt is answered");
			Assert.False(form.IsUnloaded());
			Assert.Equal(2, _Ui.Invoke(() => Grid(form).Rows.Count));

			// Dropping the unsaved row leaves nothing to ask about.
			_Ui.Invoke(() => Button("EditStrip", "Delete").PerformClick());
			_Ui.Invoke(() => CloseScreenItem().PerformClick());
			Assert.True(form.IsUnloaded());
			Assert.Equal(before, File.ReadAllText(file));
		}

		[Fact]
		public void UserAccountsStaysOpenWhileSavingKeepsAFailedSaveUnsavedAndEditsOnlyTheShownAccount() {
			TransferAccountXmlRepository repository = (TransferAccountXmlRepository)Program.AppInterfaceContainer.AccountRepository;
			repository.Save(new TransferAccount { Username = "alice", AcctType = AccountType.FTP, UsePassword = true, Password = "pw" });
			repository.Save(new TransferAccount { Username = "bob", AcctType = AccountType.FTP, UsePassword = true, Password = "pw" });
			TransferAccountsForm form = Launch<TransferAccountsForm>("UserAccounts");
			DataGridView grid = Find<DataGridView>(form).Single();
			_Ui.WaitUntil(() => Grid(form).Rows.Count == 2, "the stored accounts are listed");
			object fileLock = new XmlDataFile(new ConnectionInfo("Lock", _Folder), "TransferAccounts.xml", "TransferAccounts").Lock;
			string blocker = Path.Combine(_Folder, "TransferAccounts.xml.tmp");
			Func<MessageData> notice = () => _Ui.Invoke(() => _Main.GetMessage(MessageSlot.Notification));

			// A save held up by the data file keeps the screen open; a save that fails keeps the edit.
			_Ui.Invoke(() => Grid(form).CurrentRow = Grid(form).Rows[0]);
			_Ui.WaitUntil(() => Named<RadTextBox>(form, "radTextBoxPasswordOne").Text == repository.GetByUniqueId(1).Password, "alice is shown");
			SetPasswords(form, "new", "new");
			Directory.CreateDirectory(blocker);
			lock (fileLock) {
				_Ui.Invoke(() => Button("MainStrip", "Save").PerformClick());
				_Main.BeginInvoke(new Action(() => CloseScreenItem().PerformClick()));
				_Ui.WaitUntil(() => notice() != null && notice().Text.StartsWith("Screen is saving data."), "closing is refused while saving");
			}
			_Ui.WaitUntil(() => notice() != null && notice().Title == "Error Saving Job(s)", "the failed save is reported");
			Directory.Delete(blocker);
			_Ui.Invoke(() => Button("MainStrip", "Save").PerformClick());
			_Ui.WaitUntil(() => notice() == null, "the save has ended");
			Assert.Equal("new", new TransferAccountRules().RetrievePassword(repository.GetByUniqueId(1)));

			// A row renamed while its account is still being fetched leaves the account shown before alone.
			lock (fileLock) {
				_Ui.Invoke(() => {
					Grid(form).CurrentRow = Grid(form).Rows[1];
					Button("EditStrip", "Edit").PerformClick();
					grid.EditingControl.Text = "robert";
					grid.NotifyCurrentCellDirty(true);
					PressEnter(grid);
				});
			}
			_Ui.WaitUntil(() => Named<RadTextBox>(form, "radTextBoxPasswordOne").Text == repository.GetByUniqueId(2).Password, "bob is shown");
			_Ui.Invoke(() => Button("MainStrip", "Save").PerformClick());
			_Ui.WaitUntil(() => notice() == null, "the save has ended");
			Assert.Equal(new[] { "alice", "bob" }, new[] { repository.GetByUniqueId(1).Username, repository.GetByUniqueId(2).Username });
		}

		[Fact]
		public void ASettingChangedAndSavedInConfigurationIsStoredAndOutOfRangeValuesAreRefused() {
			TransferConfiguration form = Launch<TransferConfiguration>("TransferConfiguration");
			DataGridView grid = Find<DataGridView>(form).Single();
			_Ui.WaitUntil(() => grid.Rows.Count == Enum.GetNames(typeof(TransferConfigurationKey)).Length, "every key is listed");
			TransferConfigurationRules rules = new TransferConfigurationRules();
			Assert.Equal(rules.GetDefaultValue(TransferConfigurationKey.MaxTransfer), Value(grid, "MaxTransfer"));
			Assert.Equal(rules.GetDefaultSetting(TransferConfigurationKey.MaxTransfer).KeyDescription, _Ui.Invoke(() => (string)Row(grid, "MaxTransfer").Cells["Description"].Value));

			// Refusals: outside the key's range, and values the rules do not accept.
			foreach (string[] refused in new[] {
				new[] { "MaxTransfer", "50", "Setting [MaxTransfer] must be a whole number from 1 to 10." },
				new[] { "ConnectionRetries", "x", "Setting [ConnectionRetries] must be a whole number from 0 to 10." },
				new[] { "ExpectRunForever", "maybe", "Setting [ExpectRunForever] has an invalid value. True or False is required." }
			}) {
				string old = Value(grid, refused[0]);
				Assert.False(_Ui.Invoke(() => Edit(grid, refused[0], refused[1])), refused[0]);
				Assert.Equal(refused[2], _Ui.Invoke(() => (_Main.GetMessage(MessageSlot.Notification) ?? _Main.GetMessage(MessageSlot.Validation)).Text));
				_Ui.Invoke(() => { grid.CancelEdit(); grid.EndEdit(); });
				Assert.Equal(old, Value(grid, refused[0]));
				_Ui.Invoke(() => { CloseMessages(); });
			}

			Assert.True(_Ui.Invoke(() => Edit(grid, "MaxTransfer", "7")), "MaxTransfer 7 is accepted");
			Assert.True(_Ui.Invoke(() => Edit(grid, "GlobalFolderExclusions", " Temp | Backup |")), "the exclusions are accepted");
			_Ui.Invoke(() => Button("MainStrip", "Save").PerformClick());
			ApplicationConfigXmlRepository repository = new ApplicationConfigXmlRepository(new ConnectionInfo("Reload", _Folder));
			_Ui.WaitUntil(() => !Find<ApplicationConfiguration>(form).Single().IsManagerRunning() && repository.GetAllByAppId(Program.ProductId()).Count() == 2, "the settings are saved");
			Assert.Equal("7", repository.GetByUniqueId(Program.ProductId(), "MaxTransfer").KeyValue);
			Assert.Equal("Temp|Backup", repository.GetByUniqueId(Program.ProductId(), "GlobalFolderExclusions").KeyValue);

			// Saved values are what the screen shows the next time it opens.
			_Ui.Invoke(() => CloseScreenItem().PerformClick());
			Assert.True(form.IsUnloaded(), "Close Screen unloads the configuration screen");
			form = Launch<TransferConfiguration>("TransferConfiguration");
			grid = Find<DataGridView>(form).Single();
			_Ui.WaitUntil(() => grid.Rows.Count > 0, "the settings are loaded again");
			Assert.Equal("7", Value(grid, "MaxTransfer"));
		}

		#region Helpers

		/// <summary>Opens a screen from its tile and returns it once it is active.</summary>
		private T Launch<T>(string name) where T : FormContainer {
			_Ui.Invoke(() => Find<RadPanorama>(_Main).Single().Groups.SelectMany(g => g.Items.OfType<RadTileElement>()).Single(t => ((FormProperties)t.Tag).Name == name).PerformClick());
			FormSearchParams p = new FormSearchParams(Guid.Empty, name, "", false);
			_Ui.Invoke(() => _Main.FormSearching(p));
			return (T)p.Results.Single();
		}

		/// <summary>Add on the tool bar, then the name typed into the new row and Enter.</summary>
		private void AddAccount(TransferAccountsForm form, DataGridView grid, string name) {
			_Ui.Invoke(() => Button("EditStrip", "Add").PerformClick());
			Assert.True(_Ui.Invoke(() => grid.IsCurrentCellInEditMode));
			_Ui.Invoke(() => {
				grid.EditingControl.Text = name;
				grid.NotifyCurrentCellDirty(true);
				PressEnter(grid);
			});
		}

		private void SetPasswords(TransferAccountsForm form, string password, string confirmation) {
			_Ui.Invoke(() => {
				Named<RadTextBox>(form, "radTextBoxPasswordOne").Text = password;
				Named<RadTextBox>(form, "radTextBoxPasswordTwo").Text = confirmation;
			});
		}

		private void SaveRefused(TransferAccountsForm form, string message) {
			_Ui.Invoke(() => Button("MainStrip", "Save").PerformClick());
			Assert.Equal(message, Validation());
		}

		private string Validation() {
			return _Ui.Invoke(() => {
				MessageData data = _Main.GetMessage(MessageSlot.Validation);
				return data != null ? data.Text : null;
			});
		}

		private void CloseMessages() {
			_Main.CloseMessage(MessageSlot.Notification);
			_Main.CloseMessage(MessageSlot.Validation);
		}

		private static RadGridView Grid(TransferAccountsForm form) {
			return Named<RadGridView>(form, "radGridViewUsers");
		}

		private static T Named<T>(Control root, string name) where T : Control {
			return (T)root.Controls.Find(name, true).Single();
		}

		private static RadItem Button(string strip, string name) {
			return RegisteredToolbars.GetStripElement(strip).Items[name];
		}

		private ToolStripItem CloseScreenItem() {
			ToolStripMenuItem file = (ToolStripMenuItem)Find<MenuStrip>(_Main).First().Items.Cast<ToolStripItem>().First(i => i.Text == "&File");
			return file.DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "&Close Screen");
		}

		/// <summary>Enter as the user presses it in the grid.</summary>
		private static void PressEnter(DataGridView grid) {
			typeof(Control).GetMethod("ProcessDialogKey", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { Keys.Enter });
		}

		private static DataGridViewRow Row(DataGridView grid, string key) {
			return grid.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["Key"].Value == key);
		}

		private string Value(DataGridView grid, string key) {
			return _Ui.Invoke(() => (string)Row(grid, key).Cells["Value"].Value);
		}

		/// <summary>Types a value into a setting's value cell and commits it.</summary>
		private static bool Edit(DataGridView grid, string key, string text) {
			grid.CurrentCell = Row(grid, key).Cells["Value"];
			grid.BeginEdit(true);
			grid.EditingControl.Text = text;
			grid.NotifyCurrentCellDirty(true);
			return grid.EndEdit();
		}

		private static IEnumerable<T> Find<T>(Control root) where T : Control {
			foreach (Control c in root.Controls) {
				if (c is T) yield return (T)c;
				foreach (T child in Find<T>(c)) yield return child;
			}
		}

		#endregion
	}
}
