// Stand-in for Telerik UI for WinForms, which can't be had here: the columns of RadGridView.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI {
	public enum GridViewAutoSizeColumnsMode {
		None,
		Fill
	}

	/// <summary>
	/// Base of the grid's columns. Each column is shown by one DataGridView column of the grid; changes made
	/// at run time (IsVisible, Width, HeaderText) go straight to it.
	/// </summary>
	public abstract class GridViewColumn {
		private string name = "";
		private string fieldName = "";
		private string headerText = "";
		private bool isVisible = true;
		private int width = 100;
		private int minWidth;
		private int maxWidth;
		private bool readOnly;
		private ContentAlignment textAlignment = ContentAlignment.MiddleLeft;
		private bool wrapText;

		internal RadGridView Owner { get; set; }

		public string Name {
			get { return name; }
			set { name = value ?? ""; Changed(); }
		}

		/// <summary>The data column the column shows (bound grids).</summary>
		public string FieldName {
			get { return fieldName; }
			set { fieldName = value ?? ""; Changed(true); }
		}

		public string HeaderText {
			get { return headerText; }
			set { headerText = value ?? ""; Changed(); }
		}

		public bool IsVisible {
			get { return isVisible; }
			set { isVisible = value; Changed(); }
		}

		public int Width {
			get { return width; }
			set { width = value; Changed(); }
		}

		public int MinWidth {
			get { return minWidth; }
			set { minWidth = value; Changed(); }
		}

		public int MaxWidth {
			get { return maxWidth; }
			set { maxWidth = value; Changed(); }
		}

		public bool ReadOnly {
			get { return readOnly; }
			set { readOnly = value; Changed(); }
		}

		public ContentAlignment TextAlignment {
			get { return textAlignment; }
			set { textAlignment = value; Changed(); }
		}

		public bool WrapText {
			get { return wrapText; }
			set { wrapText = value; Changed(); }
		}

		public bool AllowReorder { get; set; } = true;

		public bool AllowFiltering { get; set; } = true;

		public bool AllowHide { get; set; } = true;

		public bool AllowResize { get; set; } = true;

		public bool AllowSort { get; set; } = true;

		public object Tag { get; set; }

		/// <summary>Position in the grid's Columns; -1 when the column is in no grid.</summary>
		public int Index {
			get { return Owner != null ? Owner.Columns.IndexOf(this as GridViewDataColumn) : -1; }
		}

		/// <summary>The DataGridView column that shows this column.</summary>
		internal DataGridViewColumn ViewColumn { get; set; }

		internal void Changed(bool binding = false) {
			if (Owner != null) {
				Owner.OnColumnChanged(this, binding);
			}
		}

		/// <summary>The cell the DataGridView column uses; columns with their own look return their own cell.</summary>
		protected internal virtual DataGridViewCell CreateCellTemplate() {
			return new DataGridViewTextBoxCell();
		}

		/// <summary>Turns the text typed into the cell's editor into the cell value (empty text gives null).</summary>
		internal virtual object ParseEditorValue(object formattedValue) {
			string s = formattedValue as string;
			if (formattedValue == null || (s != null && s.Length == 0)) {
				return null;
			}
			return formattedValue;
		}

		public override string ToString() {
			return Name;
		}
	}

	/// <summary>The row header column; the column of row header cells (not part of Columns).</summary>
	internal class GridViewRowHeaderColumn : GridViewColumn {
	}

	public class GridViewDataColumn : GridViewColumn {
		public GridViewDataColumn() {
		}

		public GridViewDataColumn(string fieldName) : this(fieldName, fieldName) {
		}

		public GridViewDataColumn(string uniqueName, string fieldName) {
			Name = uniqueName;
			FieldName = fieldName;
			HeaderText = uniqueName;
		}
	}

	public class GridViewTextBoxColumn : GridViewDataColumn {
		public GridViewTextBoxColumn() {
		}

		public GridViewTextBoxColumn(string fieldName) : base(fieldName) {
		}

		public GridViewTextBoxColumn(string uniqueName, string fieldName) : base(uniqueName, fieldName) {
		}

		public bool Multiline { get; set; }

		public int MaxLength { get; set; }
	}

	/// <summary>Shows an Image cell value; other values show nothing.</summary>
	public class GridViewImageColumn : GridViewDataColumn {
		public GridViewImageColumn() {
		}

		public GridViewImageColumn(string uniqueName, string fieldName) : base(uniqueName, fieldName) {
		}

		protected internal override DataGridViewCell CreateCellTemplate() {
			DataGridViewImageCell cell = new DataGridViewImageCell();
			cell.Style.NullValue = null;
			return cell;
		}
	}

	/// <summary>A bool column shown as a check box; editing gives bool values.</summary>
	public class GridViewCheckBoxColumn : GridViewDataColumn {
		public GridViewCheckBoxColumn() {
		}

		public GridViewCheckBoxColumn(string uniqueName, string fieldName) : base(uniqueName, fieldName) {
		}

		protected internal override DataGridViewCell CreateCellTemplate() {
			return new DataGridViewCheckBoxCell();
		}

		internal override object ParseEditorValue(object formattedValue) {
			if (formattedValue is CheckState) {
				return (CheckState)formattedValue == CheckState.Checked;
			}
			if (formattedValue is bool) {
				return formattedValue;
			}
			return formattedValue != null && Convert.ToBoolean(formattedValue);
		}
	}

	/// <summary>
	/// A column whose cells pick a value from a list (DataSource with ValueMember/DisplayMember); the cell
	/// keeps the value and shows the display text. The editor is a RadDropDownListEditor.
	/// </summary>
	public class GridViewComboBoxColumn : GridViewDataColumn {
		private object dataSource;
		private string valueMember = "";
		private string displayMember = "";
		private List<ComboItem> items = new List<ComboItem>();

		public GridViewComboBoxColumn() {
		}

		public GridViewComboBoxColumn(string uniqueName, string fieldName) : base(uniqueName, fieldName) {
		}

		public object DataSource {
			get { return dataSource; }
			set { dataSource = value; RebuildItems(); }
		}

		public string ValueMember {
			get { return valueMember; }
			set { valueMember = value ?? ""; RebuildItems(); }
		}

		public string DisplayMember {
			get { return displayMember; }
			set { displayMember = value ?? ""; RebuildItems(); }
		}

		internal List<ComboItem> Items {
			get { return items; }
		}

		private void RebuildItems() {
			List<ComboItem> list = new List<ComboItem>();
			DataView view = dataSource as DataView;
			if (view == null && dataSource is DataTable) {
				view = ((DataTable)dataSource).DefaultView;
			}
			if (view != null) {
				foreach (DataRowView drv in view) {
					object v = valueMember.Length > 0 && view.Table.Columns.Contains(valueMember) ? drv[valueMember] : drv.Row[0];
					object d = displayMember.Length > 0 && view.Table.Columns.Contains(displayMember) ? drv[displayMember] : v;
					list.Add(new ComboItem(v is DBNull ? null : v, Convert.ToString(d)));
				}
			} else if (dataSource is System.Collections.IEnumerable) {
				foreach (object o in (System.Collections.IEnumerable)dataSource) {
					object v = Member(o, valueMember);
					list.Add(new ComboItem(v, Convert.ToString(Member(o, displayMember))));
				}
			}
			items = list;
			Changed();
		}

		private static object Member(object o, string member) {
			if (o == null || string.IsNullOrEmpty(member)) {
				return o;
			}
			PropertyDescriptor pd = TypeDescriptor.GetProperties(o).Find(member, true);
			return pd != null ? pd.GetValue(o) : o;
		}

		/// <summary>The list item for a cell value (matched by value, then by text); null when none.</summary>
		internal ComboItem FindItem(object value) {
			if (value == null || value is DBNull) {
				return null;
			}
			foreach (ComboItem item in items) {
				if (Equals(item.Value, value)) {
					return item;
				}
			}
			string s = Convert.ToString(value);
			foreach (ComboItem item in items) {
				if (Convert.ToString(item.Value) == s) {
					return item;
				}
			}
			foreach (ComboItem item in items) {
				if (item.Display == s) {
					return item;
				}
			}
			return null;
		}

		internal string GetDisplayText(object value) {
			ComboItem item = FindItem(value);
			return item != null ? item.Display : Convert.ToString(value is DBNull ? null : value);
		}

		internal override object ParseEditorValue(object formattedValue) {
			ComboItem ci = formattedValue as ComboItem;
			if (ci != null) {
				return ci.Value;
			}
			if (formattedValue == null || (formattedValue is string && ((string)formattedValue).Length == 0)) {
				return null;
			}
			ComboItem item = FindItem(formattedValue);
			return item != null ? item.Value : formattedValue;
		}
	}

	/// <summary>A value and its display text in a combo column's list.</summary>
	internal class ComboItem {
		public ComboItem(object value, string display) {
			Value = value;
			Display = display ?? "";
		}

		public object Value { get; private set; }

		public string Display { get; private set; }

		public override string ToString() {
			return Display;
		}
	}

	/// <summary>The columns of a grid; looked up by Name (exact first, then ignoring case).</summary>
	public class GridViewColumnCollection : Collection<GridViewDataColumn> {
		private readonly RadGridView owner;

		internal GridViewColumnCollection(RadGridView owner) {
			this.owner = owner;
		}

		public GridViewDataColumn this[string name] {
			get {
				foreach (GridViewDataColumn c in this) {
					if (c.Name == name) {
						return c;
					}
				}
				foreach (GridViewDataColumn c in this) {
					if (string.Equals(c.Name, name, StringComparison.OrdinalIgnoreCase)) {
						return c;
					}
				}
				return null;
			}
		}

		public bool Contains(string name) {
			return this[name] != null;
		}

		public void AddRange(params GridViewDataColumn[] columns) {
			owner.SuspendColumnSync();
			try {
				foreach (GridViewDataColumn c in columns) {
					Add(c);
				}
			} finally {
				owner.ResumeColumnSync();
			}
		}

		protected override void InsertItem(int index, GridViewDataColumn item) {
			base.InsertItem(index, item);
			item.Owner = owner;
			owner.OnColumnsChanged();
		}

		protected override void RemoveItem(int index) {
			GridViewDataColumn item = this[index];
			base.RemoveItem(index);
			item.Owner = null;
			owner.OnColumnsChanged();
		}

		protected override void SetItem(int index, GridViewDataColumn item) {
			this[index].Owner = null;
			base.SetItem(index, item);
			item.Owner = owner;
			owner.OnColumnsChanged();
		}

		protected override void ClearItems() {
			foreach (GridViewDataColumn c in this) {
				c.Owner = null;
			}
			base.ClearItems();
			owner.OnColumnsChanged();
		}
	}

	/// <summary>A header layout with column groups: each group gets a header band over its columns.</summary>
	public class ColumnGroupsViewDefinition {
		public ColumnGroupsViewDefinition() {
			ColumnGroups = new Collection<GridViewColumnGroup>();
		}

		public Collection<GridViewColumnGroup> ColumnGroups { get; private set; }
	}

	public class GridViewColumnGroup {
		public GridViewColumnGroup() : this("") {
		}

		public GridViewColumnGroup(string text) {
			Text = text ?? "";
			Rows = new Collection<GridViewColumnGroupRow>();
			ShowHeader = true;
		}

		public string Text { get; set; }

		public string Name { get; set; }

		public bool ShowHeader { get; set; }

		public Collection<GridViewColumnGroupRow> Rows { get; private set; }
	}

	public class GridViewColumnGroupRow {
		public GridViewColumnGroupRow() {
			Columns = new Collection<GridViewColumn>();
		}

		public Collection<GridViewColumn> Columns { get; private set; }
	}
}
