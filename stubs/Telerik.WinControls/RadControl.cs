// Stand-in for Telerik UI for WinForms, which can't be had here: element tree and control base over System.Windows.Forms.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Primitives;

namespace Telerik.WinControls {
	public enum ElementVisibility {
		Visible,
		Hidden,
		Collapsed
	}

	/// <summary>
	/// Children of an element; adding sets the parent and lets the owner react.
	/// </summary>
	public class RadElementCollection : Collection<RadElement> {
		private readonly RadElement owner;

		public RadElementCollection(RadElement owner) {
			this.owner = owner;
		}

		protected override void InsertItem(int index, RadElement item) {
			base.InsertItem(index, item);
			item.Parent = owner;
			owner.OnChildAdded(item);
		}

		protected override void RemoveItem(int index) {
			RadElement item = this[index];
			base.RemoveItem(index);
			item.Parent = null;
			owner.OnChildRemoved(item);
		}

		protected override void SetItem(int index, RadElement item) {
			RemoveItem(index);
			InsertItem(index, item);
		}

		protected override void ClearItems() {
			while (Count > 0) {
				RemoveItem(Count - 1);
			}
		}

		public void AddRange(params RadElement[] items) {
			foreach (RadElement item in items) {
				Add(item);
			}
		}
	}

	/// <summary>
	/// A light-weight visual element. Style-only properties are stored; subclasses that are backed by
	/// a WinForms control or tool strip item sync through OnPropertyChanged.
	/// </summary>
	public class RadElement {
		private string name = "";
		private string text = "";
		private bool enabled = true;
		private ElementVisibility visibility = ElementVisibility.Visible;
		private Font font;
		private Color backColor = Color.Empty;
		private Color foreColor = Color.Empty;
		private RadElementCollection children;
		private string toolTipText;

		public event EventHandler Click;

		public RadElement Parent { get; internal set; }

		public RadElementCollection Children {
			get {
				if (children == null) {
					children = new RadElementCollection(this);
				}
				return children;
			}
		}

		public virtual string Name {
			get { return name; }
			set { name = value ?? ""; OnPropertyChanged("Name"); }
		}

		public virtual string Text {
			get { return text; }
			set { text = value ?? ""; OnPropertyChanged("Text"); }
		}

		public object Tag { get; set; }

		public virtual string ToolTipText {
			get { return toolTipText; }
			set { toolTipText = value; OnPropertyChanged("ToolTipText"); }
		}

		public virtual bool Enabled {
			get { return enabled; }
			set { enabled = value; OnPropertyChanged("Enabled"); }
		}

		public virtual ElementVisibility Visibility {
			get { return visibility; }
			set { visibility = value; OnPropertyChanged("Visibility"); }
		}

		public virtual Font Font {
			get {
				if (font != null) {
					return font;
				}
				if (Parent != null) {
					return Parent.Font;
				}
				Control c = ElementTree != null ? ElementTree.Control : null;
				return c != null ? c.Font : Control.DefaultFont;
			}
			set { font = value; OnPropertyChanged("Font"); }
		}

		public virtual Color BackColor {
			get { return backColor; }
			set { backColor = value; OnPropertyChanged("BackColor"); }
		}

		public virtual Color ForeColor {
			get { return foreColor; }
			set { foreColor = value; OnPropertyChanged("ForeColor"); }
		}

		public Size MinSize { get; set; }

		public Size MaxSize { get; set; }

		public Padding Padding { get; set; }

		public bool AutoSize { get; set; } = true;

		/// <summary>The tree (and so the control) the element belongs to; set on the root, found through parents.</summary>
		public virtual ComponentThemableElementTree ElementTree {
			get { return Parent != null ? Parent.ElementTree : null; }
		}

		public RadElement GetChildAt(int index) {
			return Children[index];
		}

		/// <summary>Redraws the control that shows the element.</summary>
		public virtual void Invalidate() {
			Control c = ElementTree != null ? ElementTree.Control : null;
			if (c != null) {
				c.Invalidate();
			}
		}

		protected virtual void OnClick(EventArgs e) {
			Click?.Invoke(this, e);
		}

		protected virtual void OnPropertyChanged(string propertyName) {
		}

		internal protected virtual void OnChildAdded(RadElement child) {
		}

		internal protected virtual void OnChildRemoved(RadElement child) {
		}
	}

	/// <summary>
	/// A clickable element: the item type of menus, tool bars and tile groups.
	/// </summary>
	public class RadItem : RadElement {
		private Image image;

		public virtual Image Image {
			get { return image; }
			set { image = value; OnPropertyChanged("Image"); }
		}

		public string AccessibleDescription { get; set; }

		public string AccessibleName { get; set; }

		public ContentAlignment TextAlignment { get; set; } = ContentAlignment.MiddleLeft;

		public ContentAlignment ImageAlignment { get; set; } = ContentAlignment.MiddleLeft;

		public TextImageRelation TextImageRelation { get; set; } = TextImageRelation.Overlay;

		public void PerformClick() {
			OnClick(EventArgs.Empty);
		}

		/// <summary>The tool strip item that shows the item in menus and tool bars (null for other items).</summary>
		internal virtual ToolStripItem ToolStripItem {
			get { return null; }
		}

		protected override void OnPropertyChanged(string propertyName) {
			ToolStripItem tsi = ToolStripItem;
			if (tsi == null) {
				return;
			}
			switch (propertyName) {
				case "Name":
					tsi.Name = Name;
					break;
				case "Text":
					tsi.Text = Text;
					break;
				case "ToolTipText":
					tsi.ToolTipText = ToolTipText;
					break;
				case "Enabled":
					tsi.Enabled = Enabled;
					break;
				case "Visibility":
					tsi.Visible = Visibility == ElementVisibility.Visible;
					break;
				case "Image":
					tsi.Image = Image;
					break;
				case "Font":
					tsi.Font = Font;
					break;
			}
		}
	}

	/// <summary>
	/// The element at the top of a control's tree. Its first child is the control's main element, whose
	/// first child is the control's FillPrimitive.
	/// </summary>
	public class RootRadElement : RadElement {
		private readonly ComponentThemableElementTree tree;

		public RootRadElement(ComponentThemableElementTree tree) {
			this.tree = tree;
		}

		public bool ApplyShapeToControl { get; set; }

		public override ComponentThemableElementTree ElementTree {
			get { return tree; }
		}
	}

	/// <summary>
	/// The element tree of a control; hit-testing goes back to the control.
	/// </summary>
	public class ComponentThemableElementTree {
		private readonly Control control;
		private readonly Func<Point, RadElement> hitTest;
		private RootRadElement root;

		public ComponentThemableElementTree(Control control, Func<Point, RadElement> hitTest) {
			this.control = control;
			this.hitTest = hitTest;
		}

		public Control Control {
			get { return control; }
		}

		public RootRadElement RootElement {
			get {
				if (root == null) {
					root = new RootRadElement(this);
				}
				return root;
			}
		}

		public RadElement GetElementAtPoint(Point point) {
			RadElement hit = hitTest != null ? hitTest(point) : null;
			return hit ?? RootElement;
		}
	}

	/// <summary>
	/// Base of the controls. A real WinForms control that can host child controls; keeps an element tree
	/// (root -> main element -> FillPrimitive) for the styling code of the designers.
	/// </summary>
	public class RadControl : Control, ISupportInitialize {
		private ComponentThemableElementTree elementTree;
		private int initCount;

		public RadControl() {
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
		}

		public ComponentThemableElementTree ElementTree {
			get {
				EnsureElementTree();
				return elementTree;
			}
		}

		public RootRadElement RootElement {
			get { return ElementTree.RootElement; }
		}

		public string ThemeName { get; set; }

		public bool IsInitializing {
			get { return initCount > 0; }
		}

		public RadElement GetChildAt(int index) {
			return RootElement.GetChildAt(index);
		}

		private void EnsureElementTree() {
			if (elementTree == null) {
				elementTree = new ComponentThemableElementTree(this, HitTestElement);
				RadElement main = CreateMainElement();
				if (main.Children.Count == 0) {
					main.Children.Add(new FillPrimitive());
				}
				elementTree.RootElement.Children.Add(main);
			}
		}

		/// <summary>The control's main element (GetChildAt(0)); its first child must be a FillPrimitive.</summary>
		protected virtual RadElement CreateMainElement() {
			return new RadElement();
		}

		/// <summary>The element at a client point, for ElementTree.GetElementAtPoint.</summary>
		protected virtual RadElement HitTestElement(Point point) {
			return null;
		}

		public virtual void BeginInit() {
			initCount++;
		}

		public virtual void EndInit() {
			if (initCount > 0) {
				initCount--;
			}
			if (initCount == 0) {
				OnEndInit();
			}
		}

		protected virtual void OnEndInit() {
		}

		/// <summary>How RadContextMenuManager attaches a menu; the default shows it on right click.</summary>
		internal virtual void AttachContextMenu(ContextMenuStrip strip) {
			ContextMenuStrip = strip;
		}
	}
}
