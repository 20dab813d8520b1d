using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace SelneNor.Win.UI.Templates {
	/// <summary>
	/// Base of every screen the main window hosts. Messages, status text, searches and loads go to
	/// the AppContainer that hosts the screen and may be called from any thread. Derived screens
	/// call InitializeValues themselves after their designer code; the host calls Populate once.
	/// </summary>
	public class FormContainer : UserControl {

		private readonly object _StateLock = new object();

		private readonly List<KeyValuePair<string, ToolbarState>> _ToolbarStates = new List<KeyValuePair<string, ToolbarState>>();

		private volatile AppContainer _Host;

		private volatile bool _Unloaded;

		private volatile bool _IsLoading = true;

		private volatile bool _IsSaving;

		private volatile string _LastStatusText = "";

		private volatile string _LastCountText = "";

		private string _ToolbarKey = "";

		public FormContainer() {
		}

		public FormProperties FormProperties { get; set; }

		/// <summary>
		/// When true the host asks CancelClose before the screen closes.
		/// </summary>
		public bool PromptOnClose { get; set; }

		/// <summary>
		/// When true the host applies the stored toolbar states each time the screen becomes active.
		/// </summary>
		public bool UpdateToolbarStateOnFocus { get; set; }

		/// <summary>
		/// The key whose stored toolbar states apply while the screen is active.
		/// </summary>
		public string ToolbarKey {
			get { return _ToolbarKey; }
			set {
				_ToolbarKey = value ?? "";
				NotifyToolbarChanged();
			}
		}

		/// <summary>
		/// True until the screen has finished loading its data.
		/// </summary>
		public bool IsLoading {
			get { return _IsLoading; }
			set { _IsLoading = value; }
		}

		public bool IsSaving {
			get { return _IsSaving; }
			set { _IsSaving = value; }
		}

		/// <summary>
		/// When true, messages relayed from child controls are sent with this screen as sender.
		/// </summary>
		public bool OverrideChildrenMessageSenders { get; set; }

		internal AppContainer Host {
			get { return _Host; }
			set { _Host = value; }
		}

		internal bool Populated { get; set; }

		internal string LastCountText {
			get { return _LastCountText; }
		}

		/// <summary>
		/// True once the screen has been closed or disposed.
		/// </summary>
		public bool IsUnloaded() {
			return _Unloaded || IsDisposed;
		}

		internal void MarkUnloaded() {
			_Unloaded = true;
		}

		/// <summary>
		/// True when the grid's current row is a data row (not the new, header or filter row).
		/// </summary>
		public bool RowSelected(RadGridView grid) {
			return grid != null && grid.CurrentRow != null && grid.CurrentRow.GetType() == typeof(GridViewDataRowInfo);
		}

		#region Host calls

		public void FindForms(FormSearchParams parms) {
			if (parms == null) throw new ArgumentNullException("parms");
			AppContainer host = _Host;
			if (host != null) {
				host.FormSearching(parms);
			} else {
				parms.Results = new FormContainer[0];
			}
		}

		public void LoadForm(FormContainer form) {
			AppContainer host = _Host;
			if (host == null) throw new InvalidOperationException("The screen [" + Name + "] is not hosted, so it cannot open other screens.");
			host.LoadForm(form);
		}

		public void ActivateWindow(FormContainer form) {
			AppContainer host = _Host;
			if (host != null) host.ActivateWindow(form);
		}

		#endregion

		#region Messages and status

		public void DisplayNotificationMessage(NotificationIcon icon, Image image, string title, string text) {
			DisplayNotificationMessage(icon, image, title, text, Size.Empty);
		}

		public void DisplayNotificationMessage(NotificationIcon icon, Image image, string title, string text, Size size) {
			AppContainer host = _Host;
			if (host != null) host.ShowMessage(MessageSlot.Notification, new MessageData(this, icon, image, title, text, size));
		}

		public void DisplayValidationMessage(NotificationIcon icon, Image image, string title, string text) {
			AppContainer host = _Host;
			if (host != null) host.ShowMessage(MessageSlot.Validation, new MessageData(this, icon, image, title, text));
		}

		public void DisplayHelpMessage(NotificationIcon icon, Image image, string title, string text) {
			AppContainer host = _Host;
			if (host != null) host.ShowMessage(MessageSlot.Help, new MessageData(this, icon, image, title, text));
		}

		public void CloseNotificationMessage() {
			AppContainer host = _Host;
			if (host != null) host.CloseMessage(MessageSlot.Notification);
		}

		public void CloseValidationMessage() {
			AppContainer host = _Host;
			if (host != null) host.CloseMessage(MessageSlot.Validation);
		}

		public void DisplayStatusText(string text) {
			_LastStatusText = text ?? "";
			AppContainer host = _Host;
			if (host != null) host.FormStatusChanged(this);
		}

		public void DisplayCountText(string text) {
			_LastCountText = text ?? "";
			AppContainer host = _Host;
			if (host != null) host.FormStatusChanged(this);
		}

		/// <summary>
		/// The last text this screen sent to the status bar.
		/// </summary>
		public string GetLastStatusText() {
			return _LastStatusText;
		}

		protected void OnStatusTextChanging(object sender, string text) {
			DisplayStatusText(text);
		}

		protected void OnCountTextChanging(object sender, string text) {
			DisplayCountText(text);
		}

		protected void OnNotificationMessageChanging(MessageData data) {
			if (data == null) return;
			if (OverrideChildrenMessageSenders) data.Sender = this;
			AppContainer host = _Host;
			if (host != null) host.ShowMessage(MessageSlot.Notification, data);
		}

		protected void OnNotificationMessageClosing(object sender) {
			CloseNotificationMessage();
		}

		#endregion

		#region Toolbar states

		/// <summary>
		/// Stores the state of a strip under a toolbar key; it is shown at once when this screen is
		/// active and the key is current.
		/// </summary>
		public void StoreStripState(string toolbarKey, string strip, bool visible, bool enabled, bool checked_on) {
			Store(toolbarKey, new ToolbarState { Strip = strip, Button = null, Text = "", Enabled = enabled, Visible = visible });
		}

		/// <summary>
		/// Stores the state of a button of a strip under a toolbar key; empty text keeps the
		/// button's text. It is shown at once when this screen is active and the key is current.
		/// </summary>
		public void StoreButtonState(string toolbarKey, string strip, string button, string text, bool enabled, bool visible, bool checked_on) {
			Store(toolbarKey, new ToolbarState { Strip = strip, Button = button, Text = text ?? "", Enabled = enabled, Visible = visible });
		}

		private void Store(string toolbarKey, ToolbarState state) {
			toolbarKey = toolbarKey ?? "";
			lock (_StateLock) {
				_ToolbarStates.RemoveAll(x => x.Key == toolbarKey && x.Value.Strip == state.Strip && x.Value.Button == state.Button);
				_ToolbarStates.Add(new KeyValuePair<string, ToolbarState>(toolbarKey, state));
			}
			if (toolbarKey == _ToolbarKey) NotifyToolbarChanged();
		}

		internal ToolbarState GetToolbarState(string strip, string button) {
			string key = _ToolbarKey;
			lock (_StateLock) {
				return _ToolbarStates.Where(x => x.Key == key && x.Value.Strip == strip && x.Value.Button == button).Select(x => x.Value).FirstOrDefault();
			}
		}

		private void NotifyToolbarChanged() {
			AppContainer host = _Host;
			if (host != null) host.FormToolbarChanged(this);
		}

		#endregion

		#region Overridables

		/// <summary>
		/// Sets up the screen; derived screens call it after their designer code.
		/// </summary>
		protected virtual void InitializeValues() {
		}

		/// <summary>
		/// Loads the screen's data; the host calls it once, after the screen's handle exists.
		/// </summary>
		public virtual void Populate() {
		}

		/// <summary>
		/// Returns true to keep the screen open.
		/// </summary>
		public virtual bool CancelClose() {
			return false;
		}

		protected virtual void CommandAdd() {
		}

		protected virtual void CommandEdit() {
		}

		protected virtual void CommandDelete() {
		}

		protected virtual void CommandSave() {
		}

		protected virtual void CommandMiscellaneous(string tag) {
		}

		/// <summary>
		/// Runs a tool bar command: Add, Edit, Delete and Save have their own methods; any other
		/// button passes its tag on.
		/// </summary>
		internal void ExecuteCommand(string name, string tag) {
			switch (name) {
				case "Add":
					CommandAdd();
					break;
				case "Edit":
					CommandEdit();
					break;
				case "Delete":
					CommandDelete();
					break;
				case "Save":
					CommandSave();
					break;
				default:
					CommandMiscellaneous(tag ?? name);
					break;
			}
		}

		#endregion

		protected override void Dispose(bool disposing) {
			_Unloaded = true;
			base.Dispose(disposing);
		}
	}
}
