// Stand-in for Telerik UI for WinForms, which can't be had here: menu items and popup menus over WinForms tool strips.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Enumerations;

namespace Telerik.WinControls.Enumerations {
	public enum ToggleState {
		Off,
		On,
		Indeterminate
	}
}

namespace Telerik.WinControls.UI {
	public class StateChangedEventArgs : EventArgs {
		public StateChangedEventArgs(ToggleState toggleState) {
			ToggleState = toggleState;
		}

		public ToggleState ToggleState { get; private set; }
	}

	public delegate void StateChangedEventHandler(object sender, StateChangedEventArgs args);

	/// <summary>
	/// Items of a menu or tool bar strip; each item's tool strip item is kept in the matching WinForms collection.
	/// </summary>
	public class RadItemOwnerCollection : Collection<RadItem> {
		private readonly ToolStripItemCollection target;

		internal RadItemOwnerCollection(ToolStripItemCollection target) {
			this.target = target;
		}

		public RadItem this[string name] {
			get {
				foreach (RadItem item in this) {
					if (item.Name == name) {
						return item;
					}
				}
				return null;
			}
		}

		public void AddRange(params RadItem[] items) {
			foreach (RadItem item in items) {
				Add(item);
			}
		}

		protected override void InsertItem(int index, RadItem item) {
			base.InsertItem(index, item);
			ToolStripItem tsi = item.ToolStripItem;
			if (target != null && tsi != null) {
				target.Insert(Math.Min(index, target.Count), tsi);
			}
		}

		protected override void RemoveItem(int index) {
			RadItem item = this[index];
			base.RemoveItem(index);
			ToolStripItem tsi = item.ToolStripItem;
			if (target != null && tsi != null) {
				target.Remove(tsi);
			}
		}

		protected override void SetItem(int index, RadItem item) {
			RemoveItem(index);
			InsertItem(index, item);
		}

		protected override void ClearItems() {
			while (Count > 0) {
				RemoveItem(Count - 1);
			}
		}
	}

	/// <summary>Base of items that live in menus; each owns one WinForms tool strip item.</summary>
	public abstract class RadMenuItemBase : RadItem {
	}

	public class RadMenuItem : RadMenuItemBase {
		private readonly ToolStripMenuItem menuItem;
		private readonly RadItemOwnerCollection items;
		private ToggleState toggleState = ToggleState.Off;

		public event StateChangedEventHandler ToggleStateChanged;

		public RadMenuItem() {
			menuItem = new ToolStripMenuItem();
			menuItem.Click += delegate {
				if (CheckOnClick) {
					IsChecked = !IsChecked;
				}
				PerformClick();
			};
			items = new RadItemOwnerCollection(menuItem.DropDownItems);
		}

		public RadMenuItem(string text) : this() {
			Text = text;
		}

		public RadMenuItem(string text, object tag) : this(text) {
			Tag = tag;
		}

		internal override ToolStripItem ToolStripItem {
			get { return menuItem; }
		}

		public RadItemOwnerCollection Items {
			get { return items; }
		}

		public bool CheckOnClick { get; set; }

		/// <summary>
		/// This stub raises only ToggleStateChanged when the state is set, unlike Telerik, whose
		/// RadMenuItem also raises a cancelable ToggleStateChanging event first.
		/// </summary>
		public ToggleState ToggleState {
			get { return toggleState; }
			set {
				if (toggleState == value) {
					return;
				}
				toggleState = value;
				menuItem.Checked = value == ToggleState.On;
				OnToggleStateChanged(new StateChangedEventArgs(value));
			}
		}

		public bool IsChecked {
			get { return toggleState == ToggleState.On; }
			set { ToggleState = value ? ToggleState.On : ToggleState.Off; }
		}

		protected virtual void OnToggleStateChanged(StateChangedEventArgs args) {
			ToggleStateChanged?.Invoke(this, args);
		}
	}

	public class RadMenuSeparatorItem : RadMenuItemBase {
		private readonly ToolStripSeparator separator = new ToolStripSeparator();

		internal override ToolStripItem ToolStripItem {
			get { return separator; }
		}
	}

	/// <summary>A popup menu, shown as a WinForms context menu strip.</summary>
	public class RadDropDownMenu : IDisposable {
		private readonly ContextMenuStrip strip;
		private readonly RadItemOwnerCollection items;

		public RadDropDownMenu() {
			strip = new ContextMenuStrip();
			items = new RadItemOwnerCollection(strip.Items);
		}

		public RadItemOwnerCollection Items {
			get { return items; }
		}

		/// <summary>The WinForms strip that shows the menu.</summary>
		public ContextMenuStrip Strip {
			get { return strip; }
		}

		public void Show(Control control, Point location) {
			strip.Show(control, location);
		}

		public void Dispose() {
			strip.Dispose();
		}
	}

	/// <summary>A context menu component that RadContextMenuManager attaches to controls.</summary>
	public class RadContextMenu : Component {
		private readonly RadDropDownMenu dropDown = new RadDropDownMenu();

		public RadContextMenu() {
		}

		public RadContextMenu(IContainer container) : this() {
			if (container != null) {
				container.Add(this);
			}
		}

		public RadItemOwnerCollection Items {
			get { return dropDown.Items; }
		}

		public RadDropDownMenu DropDown {
			get { return dropDown; }
		}

		protected override void Dispose(bool disposing) {
			if (disposing) {
				dropDown.Dispose();
			}
			base.Dispose(disposing);
		}
	}

	/// <summary>Attaches RadContextMenus to controls: they open on right click.</summary>
	public class RadContextMenuManager : Component {

		public void SetRadContextMenu(Control control, RadContextMenu menu) {
			ContextMenuStrip strip = menu != null ? menu.DropDown.Strip : null;
			RadControl rc = control as RadControl;
			if (rc != null) {
				rc.AttachContextMenu(strip);
			} else {
				control.ContextMenuStrip = strip;
			}
		}
	}
}
