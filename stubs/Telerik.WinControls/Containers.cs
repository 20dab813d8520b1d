// Stand-in for Telerik UI for WinForms, which can't be had here: panels, group box, scrollable panel and split container.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.UI.Docking;

namespace Telerik.WinControls.UI {
	/// <summary>A plain container panel.</summary>
	public class RadPanel : RadControl {
		/// <summary>
		/// borderStyle is always None in this stub, so no border is ever drawn, unlike a Telerik
		/// RadPanel, which draws a themed border by default.
		/// </summary>
		private BorderStyle borderStyle = BorderStyle.None;

		public RadPanel() {
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
			SetStyle(ControlStyles.Selectable, false);
		}

		protected override Size DefaultSize {
			get { return new Size(200, 100); }
		}

		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			if (borderStyle != BorderStyle.None) {
				ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
			}
			if (!string.IsNullOrEmpty(Text)) {
				TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.WordBreak);
			}
		}

		protected override void OnTextChanged(EventArgs e) {
			base.OnTextChanged(e);
			Invalidate();
		}
	}

	/// <summary>A container with a frame and a header text; children sit inside the frame.</summary>
	public class RadGroupBox : RadControl {
		public RadGroupBox() {
			SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.SupportsTransparentBackColor, true);
			SetStyle(ControlStyles.Selectable, false);
			Padding = new Padding(2, 18, 2, 2);
		}

		protected override Size DefaultSize {
			get { return new Size(200, 100); }
		}

		public string HeaderText {
			get { return Text; }
			set { Text = value; }
		}

		public override Rectangle DisplayRectangle {
			get {
				Rectangle r = ClientRectangle;
				int top = Math.Max(Padding.Top, Font.Height + 4);
				return new Rectangle(r.Left + Padding.Left, r.Top + top, Math.Max(0, r.Width - Padding.Horizontal), Math.Max(0, r.Height - top - Padding.Bottom));
			}
		}

		protected override void OnTextChanged(EventArgs e) {
			base.OnTextChanged(e);
			Invalidate();
		}

		protected override void OnFontChanged(EventArgs e) {
			base.OnFontChanged(e);
			PerformLayout();
		}

		protected override void OnPaint(PaintEventArgs e) {
			base.OnPaint(e);
			string text = Text ?? "";
			Size ts = TextRenderer.MeasureText(e.Graphics, text, Font);
			int mid = Font.Height / 2;
			Rectangle frame = new Rectangle(0, mid, Width - 1, Height - mid - 1);
			using (Pen pen = new Pen(SystemColors.ControlDark)) {
				if (text.Length == 0) {
					e.Graphics.DrawRectangle(pen, frame);
				} else {
					int gapStart = 6, gapEnd = 8 + ts.Width;
					e.Graphics.DrawLine(pen, frame.Left, frame.Top, gapStart, frame.Top);
					e.Graphics.DrawLine(pen, gapEnd, frame.Top, frame.Right, frame.Top);
					e.Graphics.DrawLine(pen, frame.Left, frame.Top, frame.Left, frame.Bottom);
					e.Graphics.DrawLine(pen, frame.Right, frame.Top, frame.Right, frame.Bottom);
					e.Graphics.DrawLine(pen, frame.Left, frame.Bottom, frame.Right, frame.Bottom);
				}
			}
			if (text.Length > 0) {
				TextRenderer.DrawText(e.Graphics, text, Font, new Point(7, 0), Enabled ? ForeColor : SystemColors.GrayText);
			}
		}
	}

	/// <summary>The scrolling content panel of a RadScrollablePanel.</summary>
	public class RadScrollablePanelContainer : Panel {
		public RadScrollablePanelContainer() {
			AutoScroll = true;
		}
	}

	/// <summary>A panel whose content (PanelContainer) scrolls.</summary>
	public class RadScrollablePanel : RadControl {
		private readonly RadScrollablePanelContainer container;

		public RadScrollablePanel() {
			SetStyle(ControlStyles.Selectable, false);
			container = new RadScrollablePanelContainer();
			container.Dock = DockStyle.Fill;
			Controls.Add(container);
		}

		protected override Size DefaultSize {
			get { return new Size(200, 100); }
		}

		public RadScrollablePanelContainer PanelContainer {
			get { return container; }
		}
	}

	/// <summary>How a SplitPanel is sized inside its RadSplitContainer.</summary>
	public class SplitPanelSizeInfo {
		private readonly SplitPanel owner;
		private SplitPanelSizeMode sizeMode = SplitPanelSizeMode.Auto;
		private SizeF autoSizeScale;
		private Size splitterCorrection;
		private Size absoluteSize = new Size(200, 200);

		internal SplitPanelSizeInfo(SplitPanel owner) {
			this.owner = owner;
		}

		public SplitPanelSizeMode SizeMode {
			get { return sizeMode; }
			set { sizeMode = value; owner.RelayoutParent(); }
		}

		/// <summary>Extra share of the free space, relative to the other auto-sized panels.</summary>
		public SizeF AutoSizeScale {
			get { return autoSizeScale; }
			set { autoSizeScale = value; owner.RelayoutParent(); }
		}

		/// <summary>Pixels added by splitter drags.</summary>
		public Size SplitterCorrection {
			get { return splitterCorrection; }
			set { splitterCorrection = value; owner.RelayoutParent(); }
		}

		public Size AbsoluteSize {
			get { return absoluteSize; }
			set { absoluteSize = value; owner.RelayoutParent(); }
		}
	}

	/// <summary>A panel of a RadSplitContainer; Collapsed hides it and its siblings take the space.</summary>
	public class SplitPanel : RadControl {
		private readonly SplitPanelSizeInfo sizeInfo;
		private bool collapsed;

		public SplitPanel() {
			SetStyle(ControlStyles.Selectable, false);
			sizeInfo = new SplitPanelSizeInfo(this);
		}

		protected override Size DefaultSize {
			get { return new Size(200, 200); }
		}

		public SplitPanelSizeInfo SizeInfo {
			get { return sizeInfo; }
		}

		public bool Collapsed {
			get { return collapsed; }
			set {
				if (collapsed == value) {
					return;
				}
				collapsed = value;
				Visible = !value;
				RelayoutParent();
			}
		}

		internal void RelayoutParent() {
			if (Parent != null) {
				Parent.PerformLayout();
			}
		}
	}

	/// <summary>
	/// Lays out its SplitPanels side by side (Vertical) or stacked (Horizontal) with draggable splitters
	/// between them. Absolute panels keep their size; the others share the rest.
	/// </summary>
	public class RadSplitContainer : RadControl {
		private Orientation orientation = Orientation.Vertical;
		private const int splitterWidth = 4;
		private int dragIndex = -1;
		private int dragStart;
		private readonly List<Rectangle> splitters = new List<Rectangle>();

		public RadSplitContainer() {
			SetStyle(ControlStyles.Selectable, false);
			SetStyle(ControlStyles.ResizeRedraw, true);
		}

		protected override Size DefaultSize {
			get { return new Size(200, 200); }
		}

		public Orientation Orientation {
			get { return orientation; }
			set { orientation = value; PerformLayout(); }
		}

		private List<SplitPanel> SplitPanels {
			get {
				List<SplitPanel> panels = new List<SplitPanel>();
				foreach (Control c in Controls) {
					SplitPanel p = c as SplitPanel;
					if (p != null) {
						panels.Add(p);
					}
				}
				return panels;
			}
		}

		private List<SplitPanel> ShownPanels() {
			List<SplitPanel> panels = SplitPanels;
			panels.RemoveAll(p => p.Collapsed);
			return panels;
		}

		protected override void OnControlAdded(ControlEventArgs e) {
			base.OnControlAdded(e);
			if (e.Control is SplitPanel) {
				e.Control.Dock = DockStyle.None;
			}
			PerformLayout();
		}

		protected override void OnControlRemoved(ControlEventArgs e) {
			base.OnControlRemoved(e);
			PerformLayout();
		}

		private int Along(Size s) {
			return orientation == Orientation.Vertical ? s.Width : s.Height;
		}

		private float Along(SizeF s) {
			return orientation == Orientation.Vertical ? s.Width : s.Height;
		}

		protected override void OnLayout(LayoutEventArgs e) {
			base.OnLayout(e);
			List<SplitPanel> panels = ShownPanels();
			splitters.Clear();
			if (panels.Count == 0) {
				return;
			}
			Rectangle area = DisplayRectangle;
			int total = Along(area.Size) - splitterWidth * (panels.Count - 1);
			int[] sizes = new int[panels.Count];
			int used = 0;
			float weights = 0;
			for (int i = 0; i < panels.Count; i++) {
				SplitPanelSizeInfo info = panels[i].SizeInfo;
				// Relative and Fill panels fall into the same branch as Auto ones here and share
				// the free space by AutoSizeScale, unlike Telerik, where a Relative panel follows
				// its RelativeRatio and a Fill panel takes the space left over.
				if (info.SizeMode == SplitPanelSizeMode.Absolute) {
					sizes[i] = Math.Max(0, Along(info.AbsoluteSize) + Along(info.SplitterCorrection));
					used += sizes[i];
				} else {
					weights += Math.Max(0.01f, 1 + Along(info.AutoSizeScale));
				}
			}
			int free = Math.Max(0, total - used);
			if (weights > 0) {
				int given = 0, lastAuto = -1;
				for (int i = 0; i < panels.Count; i++) {
					SplitPanelSizeInfo info = panels[i].SizeInfo;
					if (info.SizeMode != SplitPanelSizeMode.Absolute) {
						sizes[i] = Math.Max(0, (int)(free * Math.Max(0.01f, 1 + Along(info.AutoSizeScale)) / weights) + Along(info.SplitterCorrection));
						given += sizes[i];
						lastAuto = i;
					}
				}
				if (lastAuto >= 0) {
					sizes[lastAuto] = Math.Max(0, sizes[lastAuto] + free - given);
				}
			} else {
				// Only fixed-size panels: the last one takes what is left.
				sizes[panels.Count - 1] = Math.Max(0, sizes[panels.Count - 1] + total - used);
			}
			int pos = orientation == Orientation.Vertical ? area.Left : area.Top;
			for (int i = 0; i < panels.Count; i++) {
				if (orientation == Orientation.Vertical) {
					panels[i].SetBounds(pos, area.Top, sizes[i], area.Height);
				} else {
					panels[i].SetBounds(area.Left, pos, area.Width, sizes[i]);
				}
				pos += sizes[i];
				if (i < panels.Count - 1) {
					splitters.Add(orientation == Orientation.Vertical ? new Rectangle(pos, area.Top, splitterWidth, area.Height) : new Rectangle(area.Left, pos, area.Width, splitterWidth));
					pos += splitterWidth;
				}
			}
			Invalidate();
		}

		private int SplitterAt(Point p) {
			for (int i = 0; i < splitters.Count; i++) {
				if (splitters[i].Contains(p)) {
					return i;
				}
			}
			return -1;
		}

		protected override void OnMouseDown(MouseEventArgs e) {
			base.OnMouseDown(e);
			dragIndex = e.Button == MouseButtons.Left ? SplitterAt(e.Location) : -1;
			dragStart = orientation == Orientation.Vertical ? e.X : e.Y;
			if (dragIndex >= 0) {
				Capture = true;
			}
		}

		protected override void OnMouseMove(MouseEventArgs e) {
			base.OnMouseMove(e);
			if (dragIndex >= 0) {
				int now = orientation == Orientation.Vertical ? e.X : e.Y;
				int delta = now - dragStart;
				if (delta != 0) {
					MoveSplitter(dragIndex, delta);
					dragStart = now;
				}
			} else {
				Cursor = SplitterAt(e.Location) >= 0 ? (orientation == Orientation.Vertical ? Cursors.VSplit : Cursors.HSplit) : Cursors.Default;
			}
		}

		protected override void OnMouseUp(MouseEventArgs e) {
			base.OnMouseUp(e);
			dragIndex = -1;
			Capture = false;
		}

		private void MoveSplitter(int index, int delta) {
			List<SplitPanel> panels = ShownPanels();
			if (index + 1 >= panels.Count) {
				return;
			}
			SplitPanelSizeInfo a = panels[index].SizeInfo, b = panels[index + 1].SizeInfo;
			Size d = orientation == Orientation.Vertical ? new Size(delta, 0) : new Size(0, delta);
			if (a.SizeMode == SplitPanelSizeMode.Absolute) {
				a.SplitterCorrection = a.SplitterCorrection + d;
			} else if (b.SizeMode == SplitPanelSizeMode.Absolute) {
				b.SplitterCorrection = b.SplitterCorrection - d;
			} else {
				a.SplitterCorrection = a.SplitterCorrection + d;
				b.SplitterCorrection = b.SplitterCorrection - d;
			}
		}
	}
}
