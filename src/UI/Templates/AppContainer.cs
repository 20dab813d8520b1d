/*
 * Hosts screens (FormContainer instances) in a main window: each screen gets its own tab page
 * beside a Home page that holds a panorama of tiles, and the menu, command bar, message panels and
 * status strip follow whichever tab is selected. Start-up runs in two stages: the constructor
 * builds the controls and shows the splash, then OnLoad builds the tool bars and the panorama,
 * clears IsInitializing and closes the splash even when building failed. Tiles and Screens menu
 * items carry a FormProperties in their Tag, and a click calls LaunchForm, which is empty here and
 * left to subclasses. Every change of selected tab funnels through OnWindowActivated, which sets
 * _ActiveForm and reapplies that screen's tool bar and status.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using SelneNor.Common;
using SelneNor.Common.Logging;
using SelneNor.Win.UI.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace SelneNor.Win.UI.Templates {
	/// <summary>
	/// Raised once per tile while BuildPanorama runs, after the tile is in its group but before the
	/// group joins the panorama, so a handler can restyle the tile.
	/// </summary>
	public delegate void TileElementCreatedHandler(RadTileElement element);

	/// <summary>
	/// The main window: menu, command bar, panorama of registered screens, message area, status
	/// strip, and one window (a tab page whose text is the caption) per hosted screen. The tool bars
	/// and the panorama are built on Load; IsInitializing stays true until then.
	/// </summary>
	public class AppContainer : RadForm {

		/// <summary>
		/// Protected so a subclass can add its own menu items.
		/// </summary>
		protected RadMenu radMenuMain;

		/// <summary>
		/// Protected so a subclass can add its own groups, for example from
		/// LoadAdditionalGroupsInPanaorama.
		/// </summary>
		protected RadPanorama radPanoramaMain;

		private readonly RadMenuItem _FileItem;

		private readonly RadMenuItem _ScreensItem;

		private readonly RadCommandBar _CommandBar;

		/// <summary>
		/// Tab 0 is always _HomePage; every other tab is created by LoadForm around a single
		/// screen.
		/// </summary>
		private readonly TabControl _WindowHost;

		private readonly TabPage _HomePage;

		private readonly Panel _MessageArea;

		/// <summary>
		/// One panel per slot, filled in the constructor; ShowMessage, CloseMessage and GetMessage
		/// index it directly, so only the Help, Validation and Notification slots are valid.
		/// </summary>
		private readonly Dictionary<MessageSlot, MessagePanel> _Messages = new Dictionary<MessageSlot, MessagePanel>();

		private readonly StatusStrip _StatusStrip;

		private readonly ToolStripStatusLabel _StatusIcon;

		private readonly ToolStripStatusLabel _StatusText;

		private readonly ToolStripStatusLabel _CountText;

		/// <summary>
		/// Screens in the order they were opened. Every read and write locks on the list itself,
		/// and loops that run outside the lock work on a ToArray copy.
		/// </summary>
		private readonly List<FormContainer> _Forms = new List<FormContainer>();

		/// <summary>
		/// Volatile so these flags can be read from other threads; methods copy _ActiveForm into a
		/// local first, so a tab change cannot swap it partway through.
		/// </summary>
		private volatile bool _IsInitializing = true;

		private volatile FormContainer _ActiveForm;

		/// <summary>
		/// Unlike _ActiveForm, this survives a switch to Home, so TogglePanorama(false) can return
		/// to it; CloseForm clears it when that screen closes.
		/// </summary>
		private FormContainer _LastActiveForm;

		private bool _ShowDefaultStatusIcon;

		/// <summary>
		/// Set only after BuildToolbars succeeds; until then ApplyToolbarState does nothing, which
		/// keeps early tab changes, and a failed build, away from strips that do not exist.
		/// </summary>
		private bool _ToolbarsBuilt;

		public event TileElementCreatedHandler TileElementCreated;

		public AppContainer() {
			SuspendLayout();

			radMenuMain = new RadMenu();
			radMenuMain.Name = "radMenuMain";
			radMenuMain.Dock = DockStyle.Top;
			_FileItem = new RadMenuItem("&File");
			_FileItem.Name = "radMenuItemFile";
			RadMenuItem home = new RadMenuItem("&Home");
			home.Name = "radMenuItemHome";
			home.Click += (s, e) => TogglePanorama(true);
			RadMenuItem close = new RadMenuItem("&Close Screen");
			close.Name = "radMenuItemCloseScreen";
			close.Click += (s, e) => CloseActiveForm();
			RadMenuItem exit = new RadMenuItem("E&xit");
			exit.Name = "radMenuItemExit";
			exit.Click += (s, e) => Close();
			_FileItem.Items.Add(home);
			_FileItem.Items.Add(close);
			_FileItem.Items.Add(new RadMenuSeparatorItem());
			_FileItem.Items.Add(exit);
			_ScreensItem = new RadMenuItem("&Screens");
			_ScreensItem.Name = "radMenuItemScreens";
			radMenuMain.Items.Add(_FileItem);
			radMenuMain.Items.Add(_ScreensItem);

			_CommandBar = new RadCommandBar();
			_CommandBar.Name = "radCommandBarMain";
			_CommandBar.Dock = DockStyle.Top;

			radPanoramaMain = new RadPanorama();
			radPanoramaMain.Name = "radPanoramaMain";
			radPanoramaMain.Dock = DockStyle.Fill;
			radPanoramaMain.ShowGroups = true;

			_HomePage = new TabPage("Home");
			_HomePage.Name = "tabPageHome";
			_HomePage.Controls.Add(radPanoramaMain);

			_WindowHost = new TabControl();
			_WindowHost.Name = "tabControlWindows";
			_WindowHost.Dock = DockStyle.Fill;
			_WindowHost.TabPages.Add(_HomePage);
			_WindowHost.SelectedIndexChanged += (s, e) => OnWindowActivated();
			ContextMenuStrip windowMenu = new ContextMenuStrip();
			// Close acts on the active screen, the one in the selected tab, whichever header was
			// right-clicked.
			windowMenu.Items.Add("Close", null, (s, e) => CloseActiveForm());
			// Right clicks inside a screen reach the tab control too (Mono); the menu belongs to the tab headers only.
			windowMenu.Opening += (s, e) => e.Cancel = !Enumerable.Range(0, _WindowHost.TabCount).Any(i => _WindowHost.GetTabRect(i).Contains(_WindowHost.PointToClient(Control.MousePosition)));
			_WindowHost.ContextMenuStrip = windowMenu;

			_MessageArea = new Panel();
			_MessageArea.Name = "panelMessages";
			_MessageArea.Dock = DockStyle.Top;
			_MessageArea.AutoSize = true;
			_MessageArea.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			foreach (MessageSlot slot in new[] { MessageSlot.Help, MessageSlot.Validation, MessageSlot.Notification }) {
				// Panel names follow the slot, for example panelMessageHelp.
				MessagePanel panel = new MessagePanel("panelMessage" + slot);
				_Messages[slot] = panel;
				_MessageArea.Controls.Add(panel);
			}

			_StatusStrip = new StatusStrip();
			_StatusStrip.Name = "statusStripMain";
			_StatusIcon = new ToolStripStatusLabel();
			_StatusIcon.Visible = false;
			_StatusText = new ToolStripStatusLabel();
			_StatusText.Name = "statusText";
			_StatusText.Spring = true;
			_StatusText.TextAlign = ContentAlignment.MiddleLeft;
			_CountText = new ToolStripStatusLabel();
			_CountText.Name = "countText";
			_StatusStrip.Items.Add(_StatusIcon);
			_StatusStrip.Items.Add(_StatusText);
			_StatusStrip.Items.Add(_CountText);

			// Docking goes from the last control added to the first, so the filling host comes first.
			Controls.Add(_WindowHost);
			Controls.Add(_MessageArea);
			Controls.Add(_CommandBar);
			Controls.Add(radMenuMain);
			// The status strip is added last, so it docks first and takes the bottom edge before
			// the other controls.
			Controls.Add(_StatusStrip);
			ResumeLayout(false);

			// These virtual calls run from the base constructor, so an override runs before its
			// own class's constructor body. A splash failure is only logged as a warning and never
			// stops construction.
			try {
				SplashUtility<SplashScreen>.Show(GetApplicationName(), GetApplicationVersion(), GetApplicationImage());
			} catch (Exception ex) {
				Logger.WriteToLog(LogLevel.Warning, "Unable to show the splash screen.", ex);
			}
		}

		#region Properties

		/// <summary>
		/// True from construction until the tool bars and panorama have been built on Load.
		/// </summary>
		public override bool IsInitializing {
			// Also true while the base form reports that it is initializing.
			get { return _IsInitializing || base.IsInitializing; }
		}

		/// <summary>
		/// Shows the application icon at the left of the status strip.
		/// </summary>
		public bool ShowDefaultStatusIcon {
			get { return _ShowDefaultStatusIcon; }
			set {
				_ShowDefaultStatusIcon = value;
				_StatusIcon.Visible = value;
			}
		}

		public Size MenuImageSize {
			// A new 16 by 16 size on each read; it scales menu items, command bar buttons and the
			// status icon.
			get { return new Size(16, 16); }
		}

		public Size PanoramaImageSize {
			// Tile images are scaled to 48 by 48.
			get { return new Size(48, 48); }
		}

		#endregion

		#region Start-up

		protected override void OnLoad(EventArgs e) {
			// The finally block runs InitializeContainer even when base.OnLoad or a Load handler
			// throws, so the splash is closed and IsInitializing cleared in every case; the
			// exception still propagates afterwards.
			try {
				base.OnLoad(e);
			} finally {
				InitializeContainer();
			}
		}

		private void InitializeContainer() {
			try {
				Text = GetApplicationName();
				Icon appIcon = GetApplicationIcon();
				if (appIcon != null) {
					Icon = appIcon;
					// The status icon is a 16 by 16 bitmap drawn from the application icon;
					// without an icon it keeps no image.
					_StatusIcon.Image = Visual.ResizeImage(appIcon.ToBitmap(), MenuImageSize);
				}
				SplashUtility<SplashScreen>.SetStatusText("Loading tool bars...");
				// The order matters: the strips exist before InitializeToolbars so an override can
				// work on them, _ToolbarsBuilt is set in between, and ApplyToolbarState runs last
				// so that, with no screen active yet, every strip is collapsed.
				BuildToolbars();
				_ToolbarsBuilt = true;
				InitializeToolbars();
				SplashUtility<SplashScreen>.SetStatusText("Loading screens...");
				BuildPanorama();
				LoadAdditionalGroupsInPanaorama();
				ApplyToolbarState();
			} catch (Exception ex) {
				// A failure is logged and shown as a notification in this window instead of
				// aborting Load; whatever was built before the failure stays.
				Logger.WriteToLog(LogLevel.Error, "An error occurred while initializing the main window.", ex);
				ShowMessage(MessageSlot.Notification, new MessageData(this, NotificationIcon.Error, null, "Initialization", "An error occurred while initializing the main window. " + ex.Message));
			} finally {
				// Cleared, and the splash closed, whether or not initialization succeeded.
				_IsInitializing = false;
				SplashUtility<SplashScreen>.Close();
			}
		}

		/// <summary>
		/// Row MainRow with MainStrip (Save) and EditStrip (Add, Edit, Delete).
		/// </summary>
		private void BuildToolbars() {
			RegisteredToolbars.Reset();
			CommandBarRowElement row = new CommandBarRowElement();
			row.Name = "MainRow";
			_CommandBar.Rows.Add(row);
			RegisteredToolbars.AddRow("MainRow", row);
			RegisteredToolbars.AddStripElement("MainRow", "MainStrip", "MainStrip");
			// Each built-in button uses the same word as name, text and tag;
			// CommandBarButton_Click passes the name and tag to the active screen.
			RegisteredToolbars.AddCommandItem("MainStrip", CreateCommandBarButton("Save", "Save", "Save", null));
			RegisteredToolbars.AddStripElement("MainRow", "EditStrip", "EditStrip");
			RegisteredToolbars.AddCommandItem("EditStrip", CreateCommandBarButton("Add", "Add", "Add", null));
			RegisteredToolbars.AddCommandItem("EditStrip", CreateCommandBarButton("Edit", "Edit", "Edit", null));
			RegisteredToolbars.AddCommandItem("EditStrip", CreateCommandBarButton("Delete", "Delete", "Delete", null));
		}

		/// <summary>
		/// One group per category of the listed screens, a tile per screen, and a menu entry each.
		/// </summary>
		private void BuildPanorama() {
			// Only listed screens without a custom listing get tiles; a null category is grouped
			// under the empty string.
			FormProperties[] listed = RegisteredForms.GetAll().Where(x => x.ShowInListing && !x.CustomListing).ToArray();
			foreach (IGrouping<string, FormProperties> category in listed.GroupBy(x => x.Category ?? "")) {
				TileGroupElement group = CreateGroupElement(category.Key, category.Key);
				int index = 0;
				foreach (FormProperties p in category) {
					RadTileElement tile = new RadTileElement();
					tile.Name = "TileElement" + p.OwnerId.ToString() + "_" + p.Name;
					tile.Text = p.Title;
					tile.Image = p.Image != null ? Visual.ResizeImage(p.Image, PanoramaImageSize) : null;
					tile.TextAlignment = ContentAlignment.TopLeft;
					tile.TextImageRelation = TextImageRelation.TextAboveImage;
					tile.ImageAlignment = ContentAlignment.BottomCenter;
					// Tiles fill two columns row by row: indexes 0 to 4 give (row, column) (0,0),
					// (0,1), (1,0), (1,1), (2,0), and RowsCount becomes index/2+1, so five tiles
					// need three rows.
					tile.Row = index / 2;
					tile.Column = index % 2;
					// FormLaunch_Click reads this Tag back to find the screen to launch; the menu
					// item below receives the same FormProperties as its tag.
					tile.Tag = p;
					tile.Click += FormLaunch_Click;
					group.RowsCount = index / 2 + 1;
					group.Items.Add(tile);
					OnTileElementCreated(tile);

					RadMenuItem item = new RadMenuItem(p.Title, p);
					item.Name = "radMenuItem" + p.Name;
					item.Image = p.Image != null ? Visual.ResizeImage(p.Image, MenuImageSize) : null;
					item.Click += FormLaunch_Click;
					_ScreensItem.Items.Add(item);
					index++;
				}
				radPanoramaMain.Groups.Add(group);
			}
		}

		protected void OnTileElementCreated(RadTileElement element) {
			// Copied to a local so that a handler removed between the null check and the call
			// cannot cause a null reference.
			TileElementCreatedHandler handler = TileElementCreated;
			if (handler != null) handler(element);
		}

		/// <summary>
		/// A new group that is not yet added to the panorama.
		/// </summary>
		public TileGroupElement CreateGroupElement(string name, string text) {
			TileGroupElement group = new TileGroupElement();
			group.Name = name;
			group.Text = text;
			// Starts at one row; BuildPanorama raises RowsCount as it adds tiles.
			group.RowsCount = 1;
			return group;
		}

		public CommandBarButton CreateCommandBarButton(string name, string text, string tag, Image image) {
			CommandBarButton button = new CommandBarButton();
			button.Name = name;
			button.Text = text;
			button.ToolTipText = text;
			// The tag is handed to the active screen's ExecuteCommand together with the name when
			// the button is clicked.
			button.Tag = tag;
			// A null image gives a text-only button, as every built-in button is.
			button.Image = image != null ? Visual.ResizeImage(image, MenuImageSize) : null;
			button.DrawText = true;
			button.Click += CommandBarButton_Click;
			return button;
		}

		public CommandBarSeparator CreateCommandBarSeparator(string name) {
			CommandBarSeparator separator = new CommandBarSeparator();
			separator.Name = name;
			return separator;
		}

		#endregion

		#region Overridables

		/// <summary>
		/// Empty here, so a click opens nothing unless a subclass overrides it; exceptions it
		/// throws are logged and shown by FormLaunch_Click.
		/// </summary>
		protected virtual void LaunchForm(FormProperties property) {
		}

		protected virtual void InitializeToolbars() {
		}

		protected virtual void LoadAdditionalGroupsInPanaorama() {
		}

		protected virtual string GetApplicationName() {
			return Application.ProductName;
		}

		protected virtual Guid GetApplicationId() {
			return Guid.Empty;
		}

		protected virtual string GetApplicationVersion() {
			return Application.ProductVersion;
		}

		protected virtual Icon GetApplicationIcon() {
			return null;
		}

		protected virtual Image GetApplicationImage() {
			return null;
		}

		protected virtual string GetApplicationDescription() {
			return "";
		}

		protected virtual string GetApplicationExe() {
			// The executable's file name without folder or extension, so a path ending in
			// Transfer.exe gives Transfer.
			return System.IO.Path.GetFileNameWithoutExtension(Application.ExecutablePath);
		}

		#endregion

		#region Launching and hosting

		/// <summary>
		/// Click handler of tiles and menu items whose Tag is a FormProperties.
		/// </summary>
		public void FormLaunch_Click(object sender, EventArgs e) {
			RadElement element = sender as RadElement;
			FormProperties p = element != null ? element.Tag as FormProperties : null;
			// Senders that are not RadElements, or that carry no FormProperties, are ignored
			// silently.
			if (p == null) return;
			try {
				LaunchForm(p);
			} catch (Exception ex) {
				Logger.WriteToLog(LogLevel.Error, "An error occurred while launching [" + p.Title + "].", ex);
				ShowMessage(MessageSlot.Notification, new MessageData(this, NotificationIcon.Error, null, p.Title, "An error occurred while opening the screen. " + ex.Message));
			}
		}

		/// <summary>
		/// Hosts a screen in a window of its own, or activates it (or the open screen of the same
		/// kind when only one may be open) instead of opening it twice. Populate runs once, after
		/// the screen's handle exists.
		/// </summary>
		public void LoadForm(FormContainer form) {
			if (form == null) return;
			// Off the UI thread the call is marshalled synchronously with Invoke, so the caller
			// returns only after the screen is hosted; ActivateWindow and TogglePanorama use
			// BeginInvoke instead.
			if (InvokeRequired) {
				Invoke(new Action<FormContainer>(LoadForm), form);
				return;
			}
			FormContainer open = FindOpenForm(form);
			// When the same instance is already hosted it is only activated; when another instance
			// of a single-instance screen is open, the new one is disposed and the open one is
			// activated instead.
			if (open != null) {
				if (open != form) form.Dispose();
				ActivateWindow(open);
				return;
			}
			// The caption is built before the screen joins _Forms, so TitleOnly numbering counts
			// only the instances opened earlier.
			TabPage page = new TabPage(BuildCaption(form));
			page.Name = "tabPage" + form.Name;
			form.Dock = DockStyle.Fill;
			form.Host = this;
			page.Controls.Add(form);
			lock (_Forms) {
				_Forms.Add(form);
			}
			_WindowHost.TabPages.Add(page);
			// Selecting the page and running OnWindowActivated makes this the active screen before
			// Populate runs, so status changes raised during Populate reach the status strip.
			_WindowHost.SelectedTab = page;
			OnWindowActivated();
			// Populate's completion callbacks marshal through the screen's handle, so it must exist.
			if (!form.IsHandleCreated) form.Handle.ToInt64();
			// Populated is set before the call, so a screen whose Populate throws is never
			// populated again; reopening the same instance only activates it.
			if (!form.Populated) {
				form.Populated = true;
				try {
					form.Populate();
				} catch (Exception ex) {
					string title = form.FormProperties != null ? form.FormProperties.Title : form.Name;
					Logger.WriteToLog(LogLevel.Error, "An error occurred while loading [" + title + "].", ex);
					ShowMessage(MessageSlot.Notification, new MessageData(form, NotificationIcon.Error, null, title, "An error occurred while loading the screen. " + ex.Message));
				}
			}
		}

		private FormContainer FindOpenForm(FormContainer form) {
			lock (_Forms) {
				// The very same instance is always found. Otherwise a screen without properties,
				// or one allowing multiple instances, never matches, and a match needs the same
				// OwnerId and Name.
				if (_Forms.Contains(form)) return form;
				FormProperties p = form.FormProperties;
				if (p == null || p.AllowMultipleInstances) return null;
				return _Forms.FirstOrDefault(x => x.FormProperties != null && x.FormProperties.OwnerId == p.OwnerId && x.FormProperties.Name == p.Name);
			}
		}

		/// <summary>
		/// Default: "Title - Application"; FormTitle: "Title", or "Title - Text" when the screen
		/// has its own text; TitleOnly: "Title" (numbered when several are open).
		/// </summary>
		private string BuildCaption(FormContainer form) {
			FormProperties p = form.FormProperties;
			if (p == null) return string.IsNullOrEmpty(form.Text) ? form.Name : form.Text;
			switch (p.TitleDisplayFormat) {
				case TitleDisplayFormat.FormTitle:
					// Text equal to the control's Name counts as unset; Title "Accounts" with Text
					// "Live" gives "Accounts - Live".
					return string.IsNullOrEmpty(form.Text) || form.Text == form.Name ? p.Title : p.Title + " - " + form.Text;
				case TitleDisplayFormat.TitleOnly:
					int count;
					lock (_Forms) {
						count = _Forms.Count(x => x.FormProperties != null && x.FormProperties.OwnerId == p.OwnerId && x.FormProperties.Name == p.Name);
					}
					// The count is taken before the new screen joins _Forms: the first instance
					// gets "Accounts", and with one already open the next gets "Accounts (2)".
					return count == 0 ? p.Title : p.Title + " (" + (count + 1) + ")";
				default:
					return p.Title + " - " + GetApplicationName();
			}
		}

		public void ActivateWindow(FormContainer form) {
			if (form == null) return;
			if (InvokeRequired) {
				BeginInvoke(new Action<FormContainer>(ActivateWindow), form);
				return;
			}
			TabPage page = form.Parent as TabPage;
			// Screens that are not hosted in one of this window's tabs, for example after closing,
			// are ignored.
			if (page == null || !_WindowHost.TabPages.Contains(page)) return;
			_WindowHost.SelectedTab = page;
			OnWindowActivated();
		}

		/// <summary>
		/// true shows the panorama; false shows the last active screen.
		/// </summary>
		public void TogglePanorama(bool visible) {
			if (InvokeRequired) {
				BeginInvoke(new Action<bool>(TogglePanorama), visible);
				return;
			}
			if (visible) {
				_WindowHost.SelectedTab = _HomePage;
			} else {
				FormContainer last = _LastActiveForm;
				if (last != null && last.Parent is TabPage && _WindowHost.TabPages.Contains((TabPage)last.Parent)) {
					_WindowHost.SelectedTab = (TabPage)last.Parent;
				} else if (_WindowHost.TabPages.Count > 1 && _WindowHost.SelectedTab == _HomePage) {
					_WindowHost.SelectedIndex = _WindowHost.TabPages.Count - 1;
				}
			}
			OnWindowActivated();
		}

		/// <summary>
		/// Fills Results with the open screens that match; safe from any thread.
		/// </summary>
		public void FormSearching(FormSearchParams parms) {
			if (parms == null) return;
			FormContainer[] forms;
			lock (_Forms) {
				forms = _Forms.ToArray();
			}
			// Empty criteria, and a Guid.Empty Id, are skipped, so parameters with none set match
			// every open screen; Caption is compared with the tab page's text.
			parms.Results = forms.Where(f => {
				FormProperties p = f.FormProperties;
				if (parms.Id != Guid.Empty && (p == null || p.OwnerId != parms.Id)) return false;
				if (!string.IsNullOrEmpty(parms.Name) && (p == null || p.Name != parms.Name)) return false;
				if (!string.IsNullOrEmpty(parms.Caption) && (f.Parent == null || f.Parent.Text != parms.Caption)) return false;
				return true;
			}).ToArray();
			// Only the first match is activated, asynchronously when this is called off the UI
			// thread.
			if (parms.ActivateFirst && parms.Results.Length > 0) ActivateWindow(parms.Results[0]);
		}

		private void OnWindowActivated() {
			TabPage page = _WindowHost.SelectedTab;
			FormContainer form = null;
			// Home, or no selected tab, leaves no active screen, which collapses every strip in
			// ApplyToolbarState and clears the status texts.
			if (page != null && page != _HomePage) {
				form = page.Controls.OfType<FormContainer>().FirstOrDefault();
			}
			_ActiveForm = form;
			if (form != null) _LastActiveForm = form;
			ApplyToolbarState();
			_StatusText.Text = form != null ? form.GetLastStatusText() : "";
			_CountText.Text = form != null ? form.LastCountText : "";
		}

		#endregion

		#region Closing

		private void CloseActiveForm() {
			FormContainer form = _ActiveForm;
			if (form != null) CloseForm(form);
		}

		/// <summary>
		/// Asks the screen (when it prompts on close) and removes it; false when it stays open.
		/// </summary>
		private bool CloseForm(FormContainer form) {
			// When CancelClose throws, the error is logged and the close goes ahead.
			if (form.PromptOnClose) {
				try {
					if (form.CancelClose()) return false;
				} catch (Exception ex) {
					Logger.WriteToLog(LogLevel.Error, "An error occurred while closing [" + form.Name + "].", ex);
				}
			}
			lock (_Forms) {
				_Forms.Remove(form);
			}
			form.MarkUnloaded();
			// Messages sent by this screen are hidden together with it.
			foreach (MessagePanel panel in _Messages.Values) if (panel.Message != null && panel.Message.Sender == form) panel.Hide();
			if (_LastActiveForm == form) _LastActiveForm = null;
			TabPage page = form.Parent as TabPage;
			if (page != null) {
				// Mono's TabControl fails when the selected page holding the focus is removed.
				if (_WindowHost.SelectedTab == page) _WindowHost.SelectedIndex = Math.Max(0, _WindowHost.TabPages.IndexOf(page) - 1);
				// Closing the selected tab at index 2 selects index 1 first; the lowest it can go
				// is Home at index 0.
				_WindowHost.TabPages.Remove(page);
				// Disposing the page also disposes the screen it contains; a screen without a tab
				// page is disposed directly.
				page.Dispose();
			} else {
				form.Dispose();
			}
			OnWindowActivated();
			return true;
		}

		protected override void OnFormClosing(FormClosingEventArgs e) {
			base.OnFormClosing(e);
			// Nothing happens when the base or a handler already cancelled. Screens close in
			// opening order, and the first one that refuses cancels the whole exit and is brought
			// forward, while the screens before it stay closed.
			if (e.Cancel) return;
			FormContainer[] forms;
			lock (_Forms) {
				forms = _Forms.ToArray();
			}
			foreach (FormContainer form in forms) {
				if (!CloseForm(form)) {
					e.Cancel = true;
					ActivateWindow(form);
					return;
				}
			}
		}

		#endregion

		#region Tool bars

		private void CommandBarButton_Click(object sender, EventArgs e) {
			RadElement button = sender as RadElement;
			FormContainer form = _ActiveForm;
			// With no active screen, as when Home is shown, clicks do nothing.
			if (button == null || form == null) return;
			try {
				form.ExecuteCommand(button.Name, button.Tag as string);
			} catch (Exception ex) {
				Logger.WriteToLog(LogLevel.Error, "An error occurred while running [" + button.Name + "].", ex);
				ShowMessage(MessageSlot.Notification, new MessageData(form, NotificationIcon.Error, null, button.Text, "An error occurred. " + ex.Message));
			}
		}

		internal void FormToolbarChanged(FormContainer form) {
			// Tool bar changes of a screen in the background are ignored here; OnWindowActivated
			// reapplies its state once it becomes active.
			if (form != _ActiveForm) return;
			this.RunOnUI(ApplyToolbarState);
		}

		/// <summary>
		/// Shows the active screen's stored strip and button states; without an active screen the
		/// strips are hidden.
		/// </summary>
		private void ApplyToolbarState() {
			if (!_ToolbarsBuilt) return;
			FormContainer form = _ActiveForm;
			foreach (KeyValuePair<string, CommandBarStripElement> strip in RegisteredToolbars.GetStrips()) {
				if (form == null) {
					strip.Value.Visibility = ElementVisibility.Collapsed;
					continue;
				}
				// A null state means visible and enabled. Strip state is looked up with a null
				// item name, and item state with the item's Name.
				ToolbarState stripState = form.GetToolbarState(strip.Key, null);
				strip.Value.Visibility = stripState == null || stripState.Visible ? ElementVisibility.Visible : ElementVisibility.Collapsed;
				strip.Value.Enabled = stripState == null || stripState.Enabled;
				foreach (RadCommandBarBaseItem item in strip.Value.Items) {
					ToolbarState state = form.GetToolbarState(strip.Key, item.Name);
					item.Visibility = state == null || state.Visible ? ElementVisibility.Visible : ElementVisibility.Collapsed;
					item.Enabled = state == null || state.Enabled;
					// Text is only ever replaced: a missing or empty state text leaves whatever
					// caption the item last showed, even one set for another screen.
					if (state != null && !string.IsNullOrEmpty(state.Text)) item.Text = state.Text;
				}
			}
		}

		#endregion

		#region Messages and status

		/// <summary>
		/// Shows a notification; safe from any thread.
		/// </summary>
		public void NotificationMessageChanging(MessageData data) {
			ShowMessage(MessageSlot.Notification, data);
		}

		internal void ShowMessage(MessageSlot slot, MessageData data) {
			if (data == null) return;
			// A null message is dropped before anything is handed to RunOnUI; the slot lookup and
			// the panel update happen inside the callback.
			this.RunOnUI(() => _Messages[slot].ShowMessage(data));
		}

		internal void CloseMessage(MessageSlot slot) {
			this.RunOnUI(() => _Messages[slot].Hide());
		}

		internal void FormStatusChanged(FormContainer form) {
			this.RunOnUI(() => {
				// The check runs inside the callback, so a screen that stopped being active before
				// it runs does not overwrite the status.
				if (form != _ActiveForm) return;
				_StatusText.Text = form.GetLastStatusText();
				_CountText.Text = form.LastCountText;
			});
		}

		/// <summary>
		/// The visible message of a slot, or null.
		/// </summary>
		internal MessageData GetMessage(MessageSlot slot) {
			MessagePanel panel = _Messages[slot];
			// A hidden panel reports null even when it still holds an earlier message.
			return panel.Visible ? panel.Message : null;
		}

		#endregion
	}
}
