// Stand-in for Telerik UI for WinForms, which can't be had here: data-bound drop-down list and list control
// over a WinForms ComboBox and ListBox.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Telerik.WinControls.UI.Data;

namespace Telerik.WinControls.UI {
	public class RadListDataItem {
		public RadListDataItem() {
		}

		public RadListDataItem(string text) {
			Text = text;
		}

		public RadListDataItem(string text, object value) {
			Text = text;
			Value = value;
		}

		public string Text { get; set; }

		/// <summary>The ValueMember value (or, unbound, the value given).</summary>
		public object Value { get; set; }

		/// <summary>The source object (a DataRowView when bound to a DataView).</summary>
		public object DataBoundItem { get; internal set; }

		public object Tag { get; set; }

		public bool Enabled { get; set; } = true;

		public override string ToString() {
			return Text ?? "";
		}
	}

	/// <summary>The items of a list; changes are passed to the owner so the WinForms control follows.</summary>
	public class RadListDataItemCollection : Collection<RadListDataItem> {
		private readonly Action changed;

		internal RadListDataItemCollection(Action changed) {
			this.changed = changed;
		}

		internal bool Silent { get; set; }

		public void Add(string text) {
			Add(new RadListDataItem(text, text));
		}

		public void AddRange(params RadListDataItem[] items) {
			Silent = true;
			foreach (RadListDataItem item in items) {
				Add(item);
			}
			Silent = false;
			Changed();
		}

		protected override void InsertItem(int index, RadListDataItem item) {
			base.InsertItem(index, item);
			Changed();
		}

		protected override void RemoveItem(int index) {
			base.RemoveItem(index);
			Changed();
		}

		protected override void SetItem(int index, RadListDataItem item) {
			base.SetItem(index, item);
			Changed();
		}

		protected override void ClearItems() {
			base.ClearItems();
			Changed();
		}

		private void Changed() {
			if (!Silent) {
				changed();
			}
		}
	}

	/// <summary>
	/// The binding shared by RadDropDownList and RadListControl: reads a DataView (or list) into items with
	/// DisplayMember/ValueMember, follows the source's changes, applies a RowFilter-syntax FilterExpression and
	/// keeps the selected index; raises SelectedIndexChanged whenever it changes, from code or user. Setting a
	/// DataSource selects its first item.
	/// </summary>
	internal class ListBinding {
		private readonly Control owner;
		private readonly Action<RadListDataItem[]> fill;
		private readonly Action<int> select;
		private readonly Action<int> indexChanged;
		private object dataSource;
		private IBindingList bindingList;
		private string displayMember = "";
		private string valueMember = "";
		private string filterExpression = "";
		private int selectedIndex = -1;
		private bool rebuilding;

		internal ListBinding(Control owner, Action<RadListDataItem[]> fill, Action<int> select, Action<int> indexChanged) {
			this.owner = owner;
			this.fill = fill;
			this.select = select;
			this.indexChanged = indexChanged;
			Items = new RadListDataItemCollection(delegate {
				if (!rebuilding) {
					Refill(SelectedItem);
				}
			});
		}

		internal RadListDataItemCollection Items { get; private set; }

		internal object DataSource {
			get { return dataSource; }
			set {
				if (bindingList != null) {
					bindingList.ListChanged -= Source_ListChanged;
				}
				dataSource = value;
				bindingList = value as IBindingList;
				if (bindingList == null && value is IListSource) {
					bindingList = ((IListSource)value).GetList() as IBindingList;
				}
				if (bindingList != null) {
					bindingList.ListChanged += Source_ListChanged;
				}
				Rebuild(false);
				// Like a currency manager, a new source starts on its first row.
				if (Items.Count > 0 && selectedIndex < 0) {
					SetIndex(0, true);
				}
			}
		}

		internal string DisplayMember {
			get { return displayMember; }
			set { displayMember = value ?? ""; if (dataSource != null) { Rebuild(true); } }
		}

		internal string ValueMember {
			get { return valueMember; }
			set { valueMember = value ?? ""; if (dataSource != null) { Rebuild(true); } }
		}

		internal string FilterExpression {
			get { return filterExpression; }
			set { filterExpression = value ?? ""; if (dataSource != null) { Rebuild(true); } }
		}

		internal int SelectedIndex {
			get { return selectedIndex; }
			set {
				if (value < -1 || value >= Items.Count) {
					value = -1;
				}
				SetIndex(value, true);
			}
		}

		internal RadListDataItem SelectedItem {
			get { return selectedIndex >= 0 && selectedIndex < Items.Count ? Items[selectedIndex] : null; }
		}

		internal object SelectedValue {
			get {
				RadListDataItem item = SelectedItem;
				return item != null ? item.Value : null;
			}
			set { SelectedIndex = IndexOfValue(value); }
		}

		internal int IndexOfValue(object value) {
			if (value == null || value is DBNull) {
				return -1;
			}
			for (int i = 0; i < Items.Count; i++) {
				if (SameValue(Items[i].Value, value)) {
					return i;
				}
			}
			return -1;
		}

		internal int IndexOfText(string text) {
			for (int i = 0; i < Items.Count; i++) {
				if (string.Equals(Items[i].Text, text, StringComparison.Ordinal)) {
					return i;
				}
			}
			for (int i = 0; i < Items.Count; i++) {
				if (string.Equals(Items[i].Text, text, StringComparison.OrdinalIgnoreCase)) {
					return i;
				}
			}
			return -1;
		}

		private static bool SameValue(object a, object b) {
			if (a == null || b == null) {
				return a == b;
			}
			if (a.Equals(b)) {
				return true;
			}
			try {
				if (a is IConvertible && b is IConvertible && !(a is string) && !(b is string)) {
					return Convert.ToDecimal(a, CultureInfo.InvariantCulture) == Convert.ToDecimal(b, CultureInfo.InvariantCulture);
				}
			} catch (Exception) {
				// Not numbers: compare the texts below.
			}
			return string.Equals(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture), StringComparison.Ordinal);
		}

		/// <summary>The user picked an index in the WinForms control.</summary>
		internal void UserSelected(int index) {
			if (!rebuilding) {
				SetIndex(index, false);
			}
		}

		private void SetIndex(int index, bool pushToControl) {
			if (pushToControl) {
				rebuilding = true;
				try {
					select(index);
				} finally {
					rebuilding = false;
				}
			}
			if (index != selectedIndex) {
				selectedIndex = index;
				indexChanged(index);
			}
		}

		private void Source_ListChanged(object sender, ListChangedEventArgs e) {
			if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded || e.ListChangedType == ListChangedType.PropertyDescriptorChanged || e.ListChangedType == ListChangedType.PropertyDescriptorDeleted) {
				return;
			}
			if (owner.InvokeRequired) {
				if (owner.IsHandleCreated) {
					owner.BeginInvoke(new Action(() => Rebuild(true)));
				}
				return;
			}
			Rebuild(true);
		}

		/// <summary>Re-reads the source, keeping the selected row (or value) when it is still there.</summary>
		internal void Rebuild(bool keepSelection) {
			if (dataSource == null) {
				rebuilding = true;
				Items.Clear();
				rebuilding = false;
				Refill(null);
				return;
			}
			RadListDataItem old = keepSelection ? SelectedItem : null;
			List<RadListDataItem> items = new List<RadListDataItem>();
			foreach (object row in SourceRows()) {
				RadListDataItem item = new RadListDataItem();
				item.DataBoundItem = row;
				item.Value = valueMember.Length > 0 ? Member(row, valueMember) : row;
				object display = displayMember.Length > 0 ? Member(row, displayMember) : (valueMember.Length > 0 ? item.Value : row);
				item.Text = display == null || display is DBNull ? "" : Convert.ToString(display, CultureInfo.CurrentCulture);
				items.Add(item);
			}
			rebuilding = true;
			Items.Silent = true;
			Items.Clear();
			foreach (RadListDataItem item in items) {
				Items.Add(item);
			}
			Items.Silent = false;
			rebuilding = false;
			Refill(old);
		}

		private void Refill(RadListDataItem old) {
			int index = -1;
			if (old != null) {
				index = Items.IndexOf(old);
				if (index < 0) {
					for (int i = 0; i < Items.Count && index < 0; i++) {
						DataRowView a = Items[i].DataBoundItem as DataRowView;
						DataRowView b = old.DataBoundItem as DataRowView;
						if (a != null && b != null && a.Row == b.Row) {
							index = i;
						}
					}
				}
				if (index < 0) {
					index = IndexOfValue(old.Value);
				}
			}
			rebuilding = true;
			try {
				RadListDataItem[] all = new RadListDataItem[Items.Count];
				Items.CopyTo(all, 0);
				fill(all);
			} finally {
				rebuilding = false;
			}
			SetIndex(index, true);
		}

		private IEnumerable SourceRows() {
			DataView view = dataSource as DataView;
			if (view == null && dataSource is DataTable) {
				view = ((DataTable)dataSource).DefaultView;
			}
			if (view != null) {
				if (filterExpression.Length == 0 || view.Table == null) {
					return view;
				}
				string filter = string.IsNullOrEmpty(view.RowFilter) ? filterExpression : "(" + view.RowFilter + ") AND (" + filterExpression + ")";
				List<DataRowView> rows = new List<DataRowView>();
				DataView filtered = new DataView(view.Table, filter, view.Sort, view.RowStateFilter);
				HashSet<DataRow> keep = new HashSet<DataRow>();
				foreach (DataRowView r in filtered) {
					keep.Add(r.Row);
				}
				foreach (DataRowView r in view) {
					if (keep.Contains(r.Row)) {
						rows.Add(r);
					}
				}
				return rows;
			}
			if (dataSource is IListSource) {
				return ((IListSource)dataSource).GetList();
			}
			return dataSource as IEnumerable ?? new object[0];
		}

		private static object Member(object row, string member) {
			DataRowView drv = row as DataRowView;
			if (drv != null) {
				return drv.Row.Table.Columns.Contains(member) ? drv[member] : null;
			}
			PropertyDescriptor pd = TypeDescriptor.GetProperties(row).Find(member, true);
			return pd != null ? pd.GetValue(row) : null;
		}
	}

	/// <summary>A drop-down list (WinForms ComboBox) bound to a DataView.</summary>
	public class RadDropDownList : RadControl {
		private readonly ComboBox combo;
		private readonly ListBinding binding;

		public event PositionChangedEventHandler SelectedIndexChanged;

		public RadDropDownList() {
			SetStyle(ControlStyles.Selectable, false);
			combo = new ComboBox();
			combo.Dock = DockStyle.Fill;
			combo.DropDownStyle = ComboBoxStyle.DropDown;
			combo.IntegralHeight = false;
			binding = new ListBinding(this, Fill, delegate (int i) {
				combo.SelectedIndex = i;
				if (i < 0 && combo.DropDownStyle != ComboBoxStyle.DropDownList) {
					combo.Text = "";
				}
			}, delegate (int i) {
				OnSelectedIndexChanged(new PositionChangedEventArgs(i));
			});
			combo.SelectedIndexChanged += delegate { binding.UserSelected(combo.SelectedIndex); };
			combo.TextChanged += delegate (object sender, EventArgs e) { OnTextChanged(e); };
			combo.KeyDown += delegate (object sender, KeyEventArgs e) { OnKeyDown(e); };
			Controls.Add(combo);
			Height = combo.PreferredHeight;
		}

		protected override Size DefaultSize {
			get { return new Size(125, 20); }
		}

		private void Fill(RadListDataItem[] items) {
			combo.BeginUpdate();
			combo.Items.Clear();
			foreach (RadListDataItem item in items) {
				combo.Items.Add(item);
			}
			combo.EndUpdate();
		}

		public RadListDataItemCollection Items {
			get { return binding.Items; }
		}

		public object DataSource {
			get { return binding.DataSource; }
			set { binding.DataSource = value; }
		}

		public string DisplayMember {
			get { return binding.DisplayMember; }
			set { binding.DisplayMember = value; }
		}

		public string ValueMember {
			get { return binding.ValueMember; }
			set { binding.ValueMember = value; }
		}

		/// <summary>A DataView RowFilter expression that limits the items shown.</summary>
		public string FilterExpression {
			get { return binding.FilterExpression; }
			set { binding.FilterExpression = value; }
		}

		public int SelectedIndex {
			get { return binding.SelectedIndex; }
			set { binding.SelectedIndex = value; }
		}

		public object SelectedValue {
			get { return binding.SelectedValue; }
			set { binding.SelectedValue = value; }
		}

		public RadListDataItem SelectedItem {
			get { return binding.SelectedItem; }
			set { binding.SelectedIndex = value != null ? Items.IndexOf(value) : -1; }
		}

		/// <summary>The display text of the selected item (or the typed text when nothing is selected).</summary>
		public override string Text {
			get {
				RadListDataItem item = binding.SelectedItem;
				return item != null ? item.Text : combo.Text;
			}
			set {
				value = value ?? "";
				int index = value.Length > 0 ? binding.IndexOfText(value) : -1;
				if (index >= 0) {
					binding.SelectedIndex = index;
				} else if (combo.DropDownStyle != ComboBoxStyle.DropDownList) {
					if (binding.SelectedIndex >= 0 && value.Length == 0) {
						binding.SelectedIndex = -1;
					}
					combo.Text = value;
				} else if (value.Length == 0) {
					binding.SelectedIndex = -1;
				}
			}
		}

		/// <summary>Re-reads the data source.</summary>
		public void Rebind() {
			binding.Rebuild(true);
		}

		protected virtual void OnSelectedIndexChanged(PositionChangedEventArgs e) {
			SelectedIndexChanged?.Invoke(this, e);
		}

		protected override void SetBoundsCore(int x, int y, int width, int height, BoundsSpecified specified) {
			if (combo != null) {
				height = combo.PreferredHeight;
			}
			base.SetBoundsCore(x, y, width, height, specified);
		}

		protected override void OnGotFocus(EventArgs e) {
			base.OnGotFocus(e);
			combo.Focus();
		}
	}

	/// <summary>A list (WinForms ListBox) bound to a DataView; it follows RowFilter changes of the view.</summary>
	public class RadListControl : RadControl {
		private readonly ListBox list;
		private readonly ListBinding binding;

		public event PositionChangedEventHandler SelectedIndexChanged;

		public RadListControl() {
			SetStyle(ControlStyles.Selectable, false);
			list = new ListBox();
			list.Dock = DockStyle.Fill;
			list.IntegralHeight = false;
			binding = new ListBinding(this, delegate (RadListDataItem[] items) {
				list.BeginUpdate();
				list.Items.Clear();
				foreach (RadListDataItem item in items) {
					list.Items.Add(item);
				}
				list.EndUpdate();
			}, delegate (int i) {
				list.SelectedIndex = i;
			}, delegate (int i) {
				OnSelectedIndexChanged(new PositionChangedEventArgs(i));
			});
			list.SelectedIndexChanged += delegate { binding.UserSelected(list.SelectedIndex); };
			list.DoubleClick += delegate (object sender, EventArgs e) { OnDoubleClick(e); };
			list.Click += delegate (object sender, EventArgs e) { OnClick(e); };
			Controls.Add(list);
		}

		protected override Size DefaultSize {
			get { return new Size(120, 95); }
		}

		public RadListDataItemCollection Items {
			get { return binding.Items; }
		}

		public object DataSource {
			get { return binding.DataSource; }
			set { binding.DataSource = value; }
		}

		public string DisplayMember {
			get { return binding.DisplayMember; }
			set { binding.DisplayMember = value; }
		}

		public string ValueMember {
			get { return binding.ValueMember; }
			set { binding.ValueMember = value; }
		}

		public int SelectedIndex {
			get { return binding.SelectedIndex; }
			set { binding.SelectedIndex = value; }
		}

		public RadListDataItem SelectedItem {
			get { return binding.SelectedItem; }
			set { binding.SelectedIndex = value != null ? Items.IndexOf(value) : -1; }
		}

		protected virtual void OnSelectedIndexChanged(PositionChangedEventArgs e) {
			SelectedIndexChanged?.Invoke(this, e);
		}

		protected override void OnGotFocus(EventArgs e) {
			base.OnGotFocus(e);
			list.Focus();
		}
	}
}
