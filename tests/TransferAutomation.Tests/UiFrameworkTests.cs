using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using SelneNor.Common;
using SelneNor.Data.Entities;
using SelneNor.Data.Repositories;
using SelneNor.Win.UI;
using SelneNor.Win.UI.Templates;
using SelneNor.Win.UI.UserControls;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Xunit;

namespace SelneNor.Win.TransferAutomation.Tests {
	/// <summary>
	/// Shows a window on the one STA thread that runs a message loop for the whole test run;
	/// test steps are marshalled to it with Invoke. One UI thread for every test, as in the
	/// program: Mono's WindowsFormsSynchronizationContext posts to the first UI thread.
	/// </summary>
	internal sealed class UiThread : IDisposable {

		private static readonly object _Lock = new object();

		private static Control _Loop;

		private static Exception _Error;

		public Form Form { get; private set; }

		public UiThread(Func<Form> create) {
			Loop.Invoke(new Action(() => {
				Form = create();
				Form.Show();
			}));
		}

		/// <summary>
		/// A control on the UI thread, started on first use. Exceptions the loop catches are kept
		/// for the next wait instead of a blocking error dialog.
		/// </summary>
		private static Control Loop {
			get {
				lock (_Lock) {
					if (_Loop == null) {
						ManualResetEvent ready = new ManualResetEvent(false);
						Thread thread = new Thread(() => {
							Application.ThreadException += (s, e) => _Error = e.Exception;
							_Loop = new Control();
							_Loop.CreateControl();
							ready.Set();
							Application.Run();
						});
						thread.SetApartmentState(ApartmentState.STA);
						thread.IsBackground = true;
						thread.Start();
						ready.WaitOne();
					}
					return _Loop;
				}
			}
		}

		public T Invoke<T>(Func<T> func) {
			return (T)Form.Invoke(func);
		}

		public void Invoke(Action action) {
			Form.Invoke(action);
		}

		public void WaitUntil(Func<bool> condition, string what) {
			DateTime end = DateTime.UtcNow.AddSeconds(30);
			while (!Invoke(condition)) {
				Exception error = Interlocked.Exchange(ref _Error, null);
				if (error != null) throw new InvalidOperationException("The UI thread failed while waiting until " + what + ".", error);
				Assert.True(DateTime.UtcNow < end, "Timed out waiting until " + what + ".");
				Thread.Sleep(50);
			}
		}

		/// <summary>
		/// Closes the window; a prompt that the close opens is answered Yes, so that it cannot
		/// hold the UI thread from the next test.
		/// </summary>
		public void Dispose() {
			try {
				Form.BeginInvoke(new Action(() => Form.Close()));
				for (DateTime end = DateTime.UtcNow.AddSeconds(30); !Form.IsDisposed && DateTime.UtcNow < end; Thread.Sleep(50)) {
					Loop.Invoke(new Action(() => {
						foreach (Form prompt in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) prompt.DialogResult = DialogResult.Yes;
					}));
				}
			} catch (ObjectDisposedException) {
			} catch (InvalidOperationException) {
			}
		}
	}

	[Collection("WinForms")]
	public class UiFrameworkTests {

		private static IEnumerable<T> Find<T>(Control root) where T : Control {
			foreach (Control c in root.Controls) {
				if (c is T) yield return (T)c;
				foreach (T child in Find<T>(c)) yield return child;
			}
		}

		[Fact]
		public void MainWindowInitialisesListsEachScreenOnceAndLaunchesAScreenOnce() {
			Program.AppInterfaceContainer = null;
			using (UiThread ui = new UiThread(() => new RadFormMain())) {
				RadFormMain main = (RadFormMain)ui.Form;
				DateTime end = DateTime.UtcNow.AddSeconds(30);
				while (main.IsInitializing) {
					Assert.True(DateTime.UtcNow < end, "The main window never finished initialising.");
					Thread.Sleep(50);
				}
				// The "SelneNor" connection from the exe's config feeds the three repositories.
				ui.WaitUntil(() => Program.AppInterfaceContainer != null, "the repositories are built");

				// A tile per listed screen, each with its registration as Tag.
				List<RadTileElement> tiles = ui.Invoke(() => Find<RadPanorama>(main).Single().Groups.SelectMany(g => g.Items.OfType<RadTileElement>()).ToList());
				string[] names = tiles.Select(t => ((FormProperties)t.Tag).Name).OrderBy(x => x, StringComparer.Ordinal).ToArray();
				Assert.Equal(new[] { "TransferConfiguration", "TransferJobWizard", "TransferJobs", "UserAccounts" }.OrderBy(x => x, StringComparer.Ordinal), names);

				RadTileElement configTile = tiles.Single(t => ((FormProperties)t.Tag).Name == "TransferConfiguration");
				ui.Invoke(() => configTile.PerformClick());
				FormContainer first = ui.Invoke(() => Search(main, "TransferConfiguration").Single());
				Assert.Equal("Configuration", ui.Invoke(() => first.Parent.Text));
				Assert.True(ui.Invoke(() => first.IsHandleCreated && first.Dock == DockStyle.Fill));

				// The screen's stored tool bar states are shown while it is active, and its Edit
				// button reaches the screen (which starts editing the current setting).
				Assert.Equal(ElementVisibility.Visible, ui.Invoke(() => RegisteredToolbars.GetStripElement("EditStrip").Items["Edit"].Visibility));
				Assert.Equal(ElementVisibility.Collapsed, ui.Invoke(() => RegisteredToolbars.GetStripElement("EditStrip").Items["Add"].Visibility));
				Assert.Equal(ElementVisibility.Collapsed, ui.Invoke(() => RegisteredToolbars.GetStripElement("ProcStrip").Visibility));
				DataGridView grid = ui.Invoke(() => Find<DataGridView>(first).Single());
				ui.WaitUntil(() => grid.Rows.Count > 0, "the configuration screen has loaded its settings");
				ui.Invoke(() => RegisteredToolbars.GetStripElement("EditStrip").Items["Edit"].PerformClick());
				Assert.True(ui.Invoke(() => grid.IsCurrentCellInEditMode));
				ui.Invoke(() => { grid.CancelEdit(); grid.EndEdit(); });

				// Back to the panorama, then a second launch brings the open screen forward.
				ui.Invoke(() => main.TogglePanorama(true));
				Assert.False(ui.Invoke(() => IsActive(first)));
				Assert.Equal(ElementVisibility.Collapsed, ui.Invoke(() => RegisteredToolbars.GetStripElement("EditStrip").Visibility));
				ui.Invoke(() => configTile.PerformClick());
				FormContainer[] open = ui.Invoke(() => Search(main, "TransferConfiguration"));
				Assert.Single(open);
				Assert.Same(first, open[0]);
				Assert.True(ui.Invoke(() => IsActive(first)));
				Assert.False(first.IsUnloaded());
			}
		}

		[Fact]
		public void ApplicationConfigurationRefusesAValueOutsideTheRangeAndSavesAValidOneThroughTheRepository() {
			string folder = Path.Combine(Path.GetTempPath(), "uifw-config-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			try {
				ApplicationConfigXmlRepository repository = new ApplicationConfigXmlRepository(new ConnectionInfo("Test", folder));
				Guid appId = Guid.NewGuid();
				ApplicationConfiguration config = null;
				List<string> validated = new List<string>();
				List<MessageData> messages = new List<MessageData>();
				List<ConfigSetting> saved = new List<ConfigSetting>();
				using (UiThread ui = new UiThread(() => {
					Form host = new Form();
					config = new ApplicationConfiguration();
					config.Dock = DockStyle.Fill;
					host.Controls.Add(config);
					return host;
				})) {
					ui.Invoke(() => {
						config.ValidateSetting += (ConfigSetting s, ref bool success, ref string message) => validated.Add(s.UniqueSubId + "=" + s.KeyValue);
						config.NotificationMessageChanging += m => messages.Add(m);
						config.SettingSaved += s => saved.Add(s);
						config.SetRepository(repository);
						config.AddKey("MaxTransfer", "3", "Files at once.", ConfigType.PositiveInteger, 1, 10);
						config.AddKey("StagingFolder", "", "Work folder.");
						config.LoadConfig(appId);
					});
					DataGridView grid = ui.Invoke(() => Find<DataGridView>(config).Single());
					ui.WaitUntil(() => grid.Rows.Count == 2 && !config.IsManagerRunning(), "the settings are loaded");
					Assert.Equal("3", ui.Invoke(() => (string)grid.Rows[0].Cells["Value"].Value));

					// 50 is outside 1-10: refused before the handlers see it, and the value stays.
					bool committed = ui.Invoke(() => Edit(grid, 0, "50"));
					Assert.False(committed);
					Assert.Contains(messages, m => m.Text.Contains("from 1 to 10"));
					Assert.Empty(validated);
					ui.Invoke(() => { grid.CancelEdit(); grid.EndEdit(); });
					Assert.Equal("3", ui.Invoke(() => (string)grid.Rows[0].Cells["Value"].Value));
					Assert.False(ui.Invoke(() => config.HasUnsavedChanges()));

					// 7 is in range: ValidateSetting sees it, then Save writes it through the repository.
					Assert.True(ui.Invoke(() => Edit(grid, 0, "7")));
					Assert.Equal(new[] { "MaxTransfer=7" }, validated);
					Assert.True(ui.Invoke(() => config.HasUnsavedChanges()));
					ui.Invoke(() => config.Save());
					ui.WaitUntil(() => saved.Count == 1, "the setting is saved");
					Assert.False(ui.Invoke(() => config.HasUnsavedChanges()));
				}
				ConfigSetting stored = repository.GetByUniqueId(appId, "MaxTransfer");
				Assert.NotNull(stored);
				Assert.Equal("7", stored.KeyValue);
				Assert.Null(repository.GetByUniqueId(appId, "StagingFolder"));
			} finally {
				Directory.Delete(folder, true);
			}
		}

		/// <summary>
		/// Types a value into a row's value cell as a user would and commits it.
		/// </summary>
		private static bool Edit(DataGridView grid, int row, string text) {
			grid.CurrentCell = grid.Rows[row].Cells["Value"];
			grid.BeginEdit(true);
			grid.EditingControl.Text = text;
			grid.NotifyCurrentCellDirty(true);
			return grid.EndEdit();
		}

		private static FormContainer[] Search(RadFormMain main, string name) {
			FormSearchParams p = new FormSearchParams(Guid.Empty, name, "", false);
			main.FormSearching(p);
			return p.Results;
		}

		private static bool IsActive(FormContainer form) {
			TabPage page = (TabPage)form.Parent;
			return ((TabControl)page.Parent).SelectedTab == page;
		}
	}
}
