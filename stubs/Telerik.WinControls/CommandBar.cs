// Stand-in for Telerik UI for WinForms, which can't be had here: menu bar and command bar over WinForms
// MenuStrip and ToolStrips.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI {
	/// <summary>A menu bar (WinForms MenuStrip); Items["name"] finds an item by Name.</summary>
	public class RadMenu : RadControl {
		private readonly MenuStrip strip;
		private readonly RadItemOwnerCollection items;

		public RadMenu() {
			SetStyle(ControlStyles.Selectable, false);
			// Items are drawn by a WinForms MenuStrip with its own rendering, not by Telerik's
			// themed menu elements.
			strip = new MenuStrip();
			strip.Dock = DockStyle.Fill;
			items = new RadItemOwnerCollection(strip.Items);
			Controls.Add(strip);
			Height = strip.PreferredSize.Height;
		}

		protected override Size DefaultSize {
			get { return new Size(300, 24); }
		}

		public RadItemOwnerCollection Items {
			get { return items; }
		}
	}

	/// <summary>Base of the command bar items (buttons, separators).</summary>
	public abstract class RadCommandBarBaseItem : RadItem {
		public bool VisibleInStrip {
			get { return Visibility == ElementVisibility.Visible; }
			set { Visibility = value ? ElementVisibility.Visible : ElementVisibility.Collapsed; }
		}
	}

	/// <summary>A tool bar button (WinForms ToolStripButton).</summary>
	public class CommandBarButton : RadCommandBarBaseItem {
		private readonly ToolStripButton button;
		private bool drawText;
		private bool drawImage = true;

		public CommandBarButton() {
			button = new ToolStripButton();
			button.Click += delegate { PerformClick(); };
			UpdateDisplayStyle();
		}

		internal override ToolStripItem ToolStripItem {
			get { return button; }
		}

		public bool DrawText {
			get { return drawText; }
			set { drawText = value; UpdateDisplayStyle(); }
		}

		protected override void OnPropertyChanged(string propertyName) {
			base.OnPropertyChanged(propertyName);
			if (propertyName == "Image" || propertyName == "Text") {
				UpdateDisplayStyle();
			}
		}

		private void UpdateDisplayStyle() {
			bool text = drawText || Image == null;
			bool image = drawImage && Image != null;
			button.DisplayStyle = text && image ? ToolStripItemDisplayStyle.ImageAndText : image ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
			button.TextImageRelation = TextImageRelation.ImageBeforeText;
		}
	}

	/// <summary>A tool bar separator.</summary>
	public class CommandBarSeparator : RadCommandBarBaseItem {
		private readonly ToolStripSeparator separator = new ToolStripSeparator();

		internal override ToolStripItem ToolStripItem {
			get { return separator; }
		}
	}

	/// <summary>A tool bar (WinForms ToolStrip) in a command bar row.</summary>
	public class CommandBarStripElement : RadElement {
		private readonly ToolStrip toolStrip;
		private readonly RadItemOwnerCollection items;

		public CommandBarStripElement() {
			toolStrip = new ToolStrip();
			toolStrip.Dock = DockStyle.None;
			// The grip is hidden, so strips can't be dragged within or between rows in this stub,
			// unlike Telerik, whose strips show a grip for moving them.
			toolStrip.GripStyle = ToolStripGripStyle.Hidden;
			toolStrip.AutoSize = true;
			toolStrip.CanOverflow = true;
			toolStrip.Margin = new Padding(0, 0, 4, 0);
			items = new RadItemOwnerCollection(toolStrip.Items);
		}

		public RadItemOwnerCollection Items {
			get { return items; }
		}

		/// <summary>The WinForms tool strip that shows the strip.</summary>
		public ToolStrip ToolStrip {
			get { return toolStrip; }
		}

		public CommandBarRowElement Row { get; internal set; }

		protected override void OnPropertyChanged(string propertyName) {
			switch (propertyName) {
				case "Name":
					toolStrip.Name = Name;
					break;
				case "Enabled":
					toolStrip.Enabled = Enabled;
					break;
				case "Visibility":
					toolStrip.Visible = Visibility == ElementVisibility.Visible;
					break;
			}
		}
	}

	/// <summary>The strips of a row; this[name] finds a strip by Name.</summary>
	public class CommandBarStripElementCollection : Collection<CommandBarStripElement> {
		private readonly CommandBarRowElement owner;

		internal CommandBarStripElementCollection(CommandBarRowElement owner) {
			this.owner = owner;
		}

		public CommandBarStripElement this[string name] {
			get {
				foreach (CommandBarStripElement s in this) {
					if (s.Name == name) {
						return s;
					}
				}
				return null;
			}
		}

		protected override void InsertItem(int index, CommandBarStripElement item) {
			base.InsertItem(index, item);
			item.Row = owner;
			owner.Panel.Controls.Add(item.ToolStrip);
			owner.Panel.Controls.SetChildIndex(item.ToolStrip, index);
		}

		protected override void RemoveItem(int index) {
			CommandBarStripElement item = this[index];
			base.RemoveItem(index);
			item.Row = null;
			owner.Panel.Controls.Remove(item.ToolStrip);
		}

		protected override void SetItem(int index, CommandBarStripElement item) {
			RemoveItem(index);
			InsertItem(index, item);
		}

		protected override void ClearItems() {
			while (Count > 0) {
				RemoveItem(Count - 1);
			}
		}
	}

	/// <summary>A row of strips (a flow panel of tool strips).</summary>
	public class CommandBarRowElement : RadElement {
		private readonly FlowLayoutPanel panel;
		private readonly CommandBarStripElementCollection strips;

		public CommandBarRowElement() {
			panel = new FlowLayoutPanel();
			panel.WrapContents = true;
			panel.AutoSize = true;
			panel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
			panel.Dock = DockStyle.Top;
			panel.Margin = new Padding(0);
			panel.Padding = new Padding(0);
			strips = new CommandBarStripElementCollection(this);
		}

		public CommandBarStripElementCollection Strips {
			get { return strips; }
		}

		internal FlowLayoutPanel Panel {
			get { return panel; }
		}

		protected override void OnPropertyChanged(string propertyName) {
			switch (propertyName) {
				case "Name":
					panel.Name = Name;
					break;
				case "Visibility":
					panel.Visible = Visibility == ElementVisibility.Visible;
					break;
				case "Enabled":
					panel.Enabled = Enabled;
					break;
			}
		}
	}

	public class CommandBarRowElementCollection : Collection<CommandBarRowElement> {
		private readonly RadCommandBar owner;

		internal CommandBarRowElementCollection(RadCommandBar owner) {
			this.owner = owner;
		}

		public CommandBarRowElement this[string name] {
			get {
				foreach (CommandBarRowElement r in this) {
					if (r.Name == name) {
						return r;
					}
				}
				return null;
			}
		}

		protected override void InsertItem(int index, CommandBarRowElement item) {
			base.InsertItem(index, item);
			owner.Controls.Add(item.Panel);
			owner.ArrangeRows();
		}

		protected override void RemoveItem(int index) {
			CommandBarRowElement item = this[index];
			base.RemoveItem(index);
			owner.Controls.Remove(item.Panel);
			owner.ArrangeRows();
		}

		protected override void SetItem(int index, CommandBarRowElement item) {
			RemoveItem(index);
			InsertItem(index, item);
		}

		protected override void ClearItems() {
			while (Count > 0) {
				RemoveItem(Count - 1);
			}
		}
	}

	/// <summary>A command bar: rows of tool strips. Its height follows the rows.</summary>
	public class RadCommandBar : RadControl {
		private readonly CommandBarRowElementCollection rows;

		public RadCommandBar() {
			SetStyle(ControlStyles.Selectable, false);
			rows = new CommandBarRowElementCollection(this);
			Height = 30;
		}

		protected override Size DefaultSize {
			get { return new Size(300, 30); }
		}

		public CommandBarRowElementCollection Rows {
			get { return rows; }
		}

		internal void ArrangeRows() {
			// Docked Top: the last control added docks first, so the first row is brought to the front last.
			for (int i = rows.Count - 1; i >= 0; i--) {
				rows[i].Panel.SendToBack();
			}
			PerformLayout();
		}

		protected override void OnLayout(LayoutEventArgs e) {
			base.OnLayout(e);
			int h = 0;
			foreach (CommandBarRowElement row in rows) {
				if (row.Panel.Visible) {
					h += row.Panel.Height;
				}
			}
			h = Math.Max(h, 4);
			if (Height != h) {
				Height = h;
			}
		}
	}
}
