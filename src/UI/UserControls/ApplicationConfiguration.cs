using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using SelneNor.Common.Logging;
using SelneNor.Data.Entities;
using SelneNor.Data.Repositories;
using SelneNor.Win.UI.Templates;

namespace SelneNor.Win.UI.UserControls {
	/// <summary>
	/// Edits the settings of one application: a grid of the keys registered with AddKey (name,
	/// value, description). Stored values are shown over the defaults; typed keys must stay in
	/// their range, and ValidateSetting is raised before a value is accepted. Save writes the
	/// changed settings through the repository and raises SettingSaved for each.
	/// </summary>
	public class ApplicationConfiguration : UserControl {

		public delegate void SettingSavedHandler(ConfigSetting setting);

		public delegate void ValidateSettingHandler(ConfigSetting setting, ref bool success, ref string message);

		public event SettingSavedHandler SettingSaved;

		public event ValidateSettingHandler ValidateSetting;

		public event TextChangingHandler StatusTextChanging;

		public event TextChangingHandler CountTextChanging;

		public event MessageChangingHandler NotificationMessageChanging;

		public event MessageClosingHandler NotificationMessageClosing;

		private const string KeyColumn = "Key";

		private const string ValueColumn = "Value";

		private const string DescriptionColumn = "Description";

		/// <summary>
		/// A registered key: default, description and, for typed keys, the allowed range.
		/// </summary>
		private class KeyDefinition {
			public string Key;
			public string DefaultValue;
			public string Description;
			public ConfigType? Type;
			public int Min;
			public int Max;
			/// <summary>The setting as stored (or built from the default).</summary>
			public ConfigSetting Setting;
			/// <summary>The accepted value shown in the grid.</summary>
			public string Value;
			public bool Modified {
				get { return Setting != null && Value != Setting.KeyValue; }
			}
		}

		private readonly DataGridView _Grid;

		private readonly List<KeyDefinition> _Keys = new List<KeyDefinition>();

		private IApplicationConfigRepository<ConfigSetting, Guid, string> _Repository;

		private Guid _AppId;

		private volatile bool _ManagerRunning;

		private bool _Loaded;

		public ApplicationConfiguration() {
			_Grid = new DataGridView();
			_Grid.Name = "gridViewSettings";
			_Grid.Dock = DockStyle.Fill;
			_Grid.AllowUserToAddRows = false;
			_Grid.AllowUserToDeleteRows = false;
			_Grid.AllowUserToResizeRows = false;
			_Grid.RowHeadersVisible = false;
			_Grid.MultiSelect = false;
			_Grid.SelectionMode = DataGridViewSelectionMode.CellSelect;
			_Grid.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
			_Grid.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
			_Grid.BackgroundColor = SystemColors.Window;

			DataGridViewTextBoxColumn key = new DataGridViewTextBoxColumn();
			key.Name = KeyColumn;
			key.HeaderText = "Setting";
			key.ReadOnly = true;
			key.FillWeight = 25;
			DataGridViewTextBoxColumn value = new DataGridViewTextBoxColumn();
			value.Name = ValueColumn;
			value.HeaderText = "Value";
			value.FillWeight = 35;
			DataGridViewTextBoxColumn description = new DataGridViewTextBoxColumn();
			description.Name = DescriptionColumn;
			description.HeaderText = "Description";
			description.ReadOnly = true;
			description.FillWeight = 40;
			_Grid.Columns.AddRange(new DataGridViewColumn[] { key, value, description });

			_Grid.CellValidating += Grid_CellValidating;
			_Grid.CellEndEdit += Grid_CellEndEdit;
			_Grid.CellDoubleClick += (s, e) => {
				if (e.RowIndex >= 0) EditCurrentRow();
			};
			Controls.Add(_Grid);
		}

		/// <summary>
		/// The key selected by SelectDefaultKey, also after a load that is still running.
		/// </summary>
		public string DefaultSelectedKey { get; set; }

		public void SetRepository(IApplicationConfigRepository<ConfigSetting, Guid, string> repository) {
			_Repository = repository;
		}

		/// <summary>
		/// Registers a typed key whose value must lie between min and max.
		/// </summary>
		public void AddKey(string key, string defaultValue, string description, ConfigType type, int min, int max) {
			AddKey(new KeyDefinition { Key = key, DefaultValue = defaultValue ?? "", Description = description ?? "", Type = type, Min = min, Max = max });
		}

		public void AddKey(string key, string defaultValue, string description) {
			AddKey(new KeyDefinition { Key = key, DefaultValue = defaultValue ?? "", Description = description ?? "" });
		}

		private void AddKey(KeyDefinition definition) {
			_Keys.RemoveAll(x => x.Key == definition.Key);
			_Keys.Add(definition);
		}

		/// <summary>
		/// Loads the application's stored settings on a worker thread and shows every registered key
		/// with its stored value, or its default when none is stored.
		/// </summary>
		public void LoadConfig(Guid appId) {
			_AppId = appId;
			IApplicationConfigRepository<ConfigSetting, Guid, string> repository = _Repository;
			if (repository == null) {
				ShowMessage(NotificationIcon.Error, "Configuration", "No configuration store is available, so settings cannot be loaded.");
				FillGrid(new ConfigSetting[0]);
				return;
			}
			_ManagerRunning = true;
			RaiseStatus("Loading settings...");
			Task.Factory.StartNew(() => repository.GetAllByAppId(appId).ToList()).ContinueWith(t => {
				this.RunOnUI(() => {
					_ManagerRunning = false;
					if (t.IsFaulted) {
						Exception ex = t.Exception.Flatten().InnerException;
						Logger.WriteToLog(LogLevel.Error, "Unable to load configuration settings.", ex);
						ShowMessage(NotificationIcon.Error, "Configuration", "Unable to load settings. " + ex.Message);
						FillGrid(new ConfigSetting[0]);
						RaiseStatus("Load failed");
					} else {
						FillGrid(t.Result);
						RaiseStatus("Settings loaded");
					}
				});
			});
		}

		private void FillGrid(IList<ConfigSetting> stored) {
			_Grid.Rows.Clear();
			foreach (KeyDefinition definition in _Keys) {
				ConfigSetting setting = stored.FirstOrDefault(x => x.UniqueSubId == definition.Key);
				if (setting == null) {
					setting = new ConfigSetting();
					setting.AppId = _AppId;
					setting.UniqueSubId = definition.Key;
					setting.KeyValue = definition.DefaultValue;
					setting.KeyDescription = definition.Description;
				}
				definition.Setting = setting;
				definition.Value = setting.KeyValue;
				int index = _Grid.Rows.Add(definition.Key, setting.KeyValue, definition.Description);
				_Grid.Rows[index].Tag = definition;
			}
			_Loaded = true;
			RaiseCount(_Keys.Count + " settings");
			SelectDefaultKey();
		}

		/// <summary>
		/// Selects the row of DefaultSelectedKey (at once, or when the load completes).
		/// </summary>
		public void SelectDefaultKey() {
			if (!_Loaded || string.IsNullOrEmpty(DefaultSelectedKey)) return;
			foreach (DataGridViewRow row in _Grid.Rows) {
				if ((string)row.Cells[KeyColumn].Value == DefaultSelectedKey) {
					_Grid.CurrentCell = row.Cells[ValueColumn];
					return;
				}
			}
		}

		/// <summary>
		/// Starts editing the value of the current row.
		/// </summary>
		public void EditCurrentRow() {
			if (_Grid.CurrentRow == null) return;
			_Grid.CurrentCell = _Grid.CurrentRow.Cells[ValueColumn];
			_Grid.BeginEdit(true);
		}

		public bool IsManagerRunning() {
			return _ManagerRunning;
		}

		public bool HasUnsavedChanges() {
			return _Keys.Any(x => x.Modified) || (_Grid.IsCurrentCellInEditMode && _Grid.IsCurrentCellDirty);
		}

		private void Grid_CellValidating(object sender, DataGridViewCellValidatingEventArgs e) {
			if (e.RowIndex < 0 || _Grid.Columns[e.ColumnIndex].Name != ValueColumn) return;
			KeyDefinition definition = _Grid.Rows[e.RowIndex].Tag as KeyDefinition;
			if (definition == null || definition.Setting == null) return;
			string value = Convert.ToString(e.FormattedValue, CultureInfo.InvariantCulture) ?? "";
			if (value == definition.Value) return;
			string accepted;
			string message;
			bool inRange;
			if (!Accept(definition, value, out accepted, out message, out inRange)) {
				e.Cancel = true;
				// A value refused by a ValidateSetting handler is reported by that handler.
				if (!inRange) ShowMessage(NotificationIcon.Warning, "Configuration Setting", message);
				// The editor goes back to the accepted value; the refused one is never kept.
				_Grid.CancelEdit();
				return;
			}
			definition.Value = accepted;
			if (NotificationMessageClosing != null) NotificationMessageClosing(this);
			RaiseStatus("Setting [" + definition.Key + "] changed");
		}

		private void Grid_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
			if (e.RowIndex < 0) return;
			DataGridViewRow row = _Grid.Rows[e.RowIndex];
			KeyDefinition definition = row.Tag as KeyDefinition;
			if (definition == null || definition.Setting == null) return;
			// The cell shows the value as accepted (the rules may have normalised it).
			row.Cells[ValueColumn].Value = definition.Value;
			row.DefaultCellStyle.Font = definition.Modified ? new Font(_Grid.Font, FontStyle.Bold) : null;
		}

		/// <summary>
		/// Checks a typed key's range, then asks ValidateSetting; the accepted value may be
		/// normalised by the handlers.
		/// </summary>
		private bool Accept(KeyDefinition definition, string value, out string accepted, out string message, out bool inRange) {
			accepted = value.Trim();
			message = "";
			inRange = true;
			if (definition.Type.HasValue) {
				int number;
				if (!int.TryParse(accepted, NumberStyles.Integer, CultureInfo.InvariantCulture, out number) || number < definition.Min || number > definition.Max) {
					message = "Setting [" + definition.Key + "] must be a whole number from " + definition.Min + " to " + definition.Max + ".";
					inRange = false;
					return false;
				}
				accepted = number.ToString(CultureInfo.InvariantCulture);
			}
			ConfigSetting candidate = Copy(definition.Setting, accepted);
			bool success = true;
			ValidateSettingHandler handler = ValidateSetting;
			if (handler != null) {
				handler(candidate, ref success, ref message);
			}
			if (!success) {
				if (string.IsNullOrEmpty(message)) message = "Setting [" + definition.Key + "] has an invalid value.";
				return false;
			}
			accepted = candidate.KeyValue ?? "";
			return true;
		}

		/// <summary>
		/// Writes the changed settings through the repository on a worker thread, then raises
		/// SettingSaved for each.
		/// </summary>
		public void Save() {
			if (_Grid.IsCurrentCellInEditMode && !_Grid.EndEdit()) return;
			IApplicationConfigRepository<ConfigSetting, Guid, string> repository = _Repository;
			if (repository == null) {
				ShowMessage(NotificationIcon.Error, "Configuration", "No configuration store is available, so settings cannot be saved.");
				return;
			}
			if (_ManagerRunning) {
				ShowMessage(NotificationIcon.Information, "Configuration", "Please wait for the current process to complete.");
				return;
			}
			KeyDefinition[] changed = _Keys.Where(x => x.Modified).ToArray();
			if (changed.Length == 0) {
				RaiseStatus("No changes to save");
				return;
			}
			ConfigSetting[] settings = changed.Select(x => Copy(x.Setting, x.Value)).ToArray();
			_ManagerRunning = true;
			RaiseStatus("Saving settings...");
			Task.Factory.StartNew(() => {
				foreach (ConfigSetting setting in settings) {
					repository.Save(setting);
				}
			}).ContinueWith(t => {
				this.RunOnUI(() => {
					_ManagerRunning = false;
					if (t.IsFaulted) {
						Exception ex = t.Exception.Flatten().InnerException;
						Logger.WriteToLog(LogLevel.Error, "Unable to save configuration settings.", ex);
						ShowMessage(NotificationIcon.Error, "Configuration", "Unable to save settings. " + ex.Message);
						RaiseStatus("Save failed");
						return;
					}
					for (int i = 0; i < changed.Length; i++) {
						changed[i].Setting = settings[i];
					}
					foreach (DataGridViewRow row in _Grid.Rows) {
						KeyDefinition definition = row.Tag as KeyDefinition;
						row.DefaultCellStyle.Font = definition != null && definition.Modified ? new Font(_Grid.Font, FontStyle.Bold) : null;
					}
					_Grid.Invalidate();
					foreach (ConfigSetting setting in settings) {
						if (SettingSaved != null) SettingSaved(setting);
					}
					RaiseStatus("Save completed");
				});
			});
		}

		private static ConfigSetting Copy(ConfigSetting setting, string value) {
			ConfigSetting copy = new ConfigSetting();
			copy.AppId = setting.AppId;
			copy.UniqueSubId = setting.UniqueSubId;
			copy.KeyValue = value;
			copy.KeyDescription = setting.KeyDescription;
			return copy;
		}

		private void RaiseStatus(string text) {
			if (StatusTextChanging != null) StatusTextChanging(this, text);
		}

		private void RaiseCount(string text) {
			if (CountTextChanging != null) CountTextChanging(this, text);
		}

		private void ShowMessage(NotificationIcon icon, string title, string text) {
			if (NotificationMessageChanging != null) NotificationMessageChanging(new MessageData(this, icon, null, title, text));
		}

	}
}
