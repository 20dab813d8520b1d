// Stand-in for Telerik UI for WinForms, which can't be had here: RadGridView over a WinForms DataGridView in
// virtual mode. The grid keeps its own rows (bound to a DataView or unbound) with typed values; the
// DataGridView only shows them and hands back the user's edits, clicks and drags.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.UI {
	/// <summary>
	/// Shows a grid of typed rows through an inner DataGridView in virtual mode. The rows live in
	/// allRows and, after filtering, in visibleRows; the view only asks for each cell's value
	/// (CellValueNeeded) and hands back edits (CellValuePushed), which pass through SetCellValue
	/// and raise CellValueChanged. RefreshRows rebuilds both lists whenever the bound DataView, the
	/// filters, the columns or the layout change, reusing the row objects of DataRows that stay,
	/// and it waits while a DeferRefresh token is alive. When the new row is shown it takes view
	/// index 0, so RowAt and DgvIndexOf shift every data row by one. The syncing counter marks
	/// changes the grid makes to the view itself so that its handlers ignore them, and the paint
	/// override raises the formatting events and draws the hints and column group bands.
	/// </summary>
	public class RadGridView : RadControl {
		private const string NewRowHint = "Click here to add a new row";

		private readonly GridHost view;
		private readonly GridViewColumnCollection columns;
		private readonly GridViewRowCollection rows;
		private readonly MasterGridViewTemplate template;
		private readonly GridViewInfo masterView;
		private readonly GridTableElement tableElement;
		private readonly FilterDescriptorCollection filterDescriptors = new FilterDescriptorCollection();
		private readonly GridViewNewRowInfo newRow;
		private readonly GridViewTableHeaderRowInfo headerRow;
		private readonly GridViewRowHeaderColumn rowHeaderColumn = new GridViewRowHeaderColumn();
		private readonly Dictionary<GridViewColumn, GridHeaderCellElement> headerCells = new Dictionary<GridViewColumn, GridHeaderCellElement>();
		private GridTableHeaderCellElement tableHeaderCell;
		private readonly RadDropDownListEditor comboEditor = new RadDropDownListEditor();
		private readonly List<GridViewRowInfo> allRows = new List<GridViewRowInfo>();
		private List<GridViewRowInfo> visibleRows = new List<GridViewRowInfo>();
		private Dictionary<DataRow, GridViewDataRowInfo> rowMap = new Dictionary<DataRow, GridViewDataRowInfo>();
		private object dataSource;
		private DataView boundView;
		private GridViewRowInfo currentRow;
		private bool readOnly;
		private int syncing;
		private int deferCount;
		private bool refreshPending;
		private int columnSyncSuspended;
		private bool columnsDirty;
		private ColumnGroupsViewDefinition viewDefinition;
		private ContextMenuStrip attachedMenu;
		private object editOldValue;
		private bool heightsQueued;
		private int defaultRowHeight;

		public RadGridView() {
			columns = new GridViewColumnCollection(this);
			rows = new GridViewRowCollection(this);
			template = new MasterGridViewTemplate(this);
			masterView = new GridViewInfo(this);
			tableElement = new GridTableElement(this);
			newRow = new GridViewNewRowInfo(this);
			headerRow = new GridViewTableHeaderRowInfo(this);
			filterDescriptors.CollectionChanged += delegate { RefreshRows(NotifyCollectionChangedAction.Reset, false); };

			view = new GridHost(this);
			view.Dock = DockStyle.Fill;
			view.VirtualMode = true;
			view.AllowUserToAddRows = false;
			view.AllowUserToDeleteRows = false;
			view.AllowUserToResizeRows = true;
			// Users can't drag column headers to reorder columns in this stub, whereas Telerik
			// RadGridView lets them do so by default.
			view.AllowUserToOrderColumns = false;
			view.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			view.MultiSelect = false;
			view.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
			view.AutoGenerateColumns = false;
			view.BackgroundColor = SystemColors.Window;
			view.BorderStyle = BorderStyle.None;
			view.RowHeadersWidth = 25;
			view.ShowCellToolTips = true;
			view.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			defaultRowHeight = view.RowTemplate.Height;
			view.CellValueNeeded += View_CellValueNeeded;
			view.CellValuePushed += View_CellValuePushed;
			view.CellFormatting += View_CellFormatting;
			view.CellToolTipTextNeeded += View_CellToolTipTextNeeded;
			view.CurrentCellChanged += View_CurrentCellChanged;
			view.CellBeginEdit += View_CellBeginEdit;
			view.CellValidating += View_CellValidating;
			view.CellEndEdit += View_CellEndEdit;
			view.CellMouseClick += View_CellMouseClick;
			view.CellClick += View_CellClick;
			view.DataError += delegate (object sender, DataGridViewDataErrorEventArgs e) { e.ThrowException = false; };
			Controls.Add(view);
			ApplyLayoutSettings();
		}

		#region Events

		public event CellFormattingEventHandler CellFormatting;
		public event CellFormattingEventHandler ViewCellFormatting;
		public event RowFormattingEventHandler RowFormatting;
		public event CurrentRowChangedEventHandler CurrentRowChanged;
		public event GridViewCellEventHandler CellClick;
		public event CellValidatingEventHandler CellValidating;
		public event GridViewCellEventHandler CellValueChanged;
		public event GridViewCellCancelEventHandler CellBeginEdit;
		public event GridViewCellEventHandler CellEndEdit;
		public event ContextMenuOpeningEventHandler ContextMenuOpening;
		public event GridViewRowCancelEventHandler UserAddingRow;
		public event GridViewRowEventHandler UserAddedRow;
		public event GridViewCollectionChangedEventHandler RowsChanged;
		/// <summary>Raised while the user changes a value in an editor; sender is the editor.</summary>
		public event EventHandler ValueChanged;

		#endregion

		#region Public members

		/// <summary>A DataView (or DataTable) to show; null unbinds (and clears the rows).</summary>
		public object DataSource {
			get { return dataSource; }
			set {
				CancelEditSafe();
				if (boundView != null) {
					boundView.ListChanged -= BoundView_ListChanged;
				}
				dataSource = value;
				boundView = value as DataView;
				if (boundView == null && value is DataTable) {
					boundView = ((DataTable)value).DefaultView;
				}
				foreach (GridViewRowInfo r in allRows) {
					r.Attached = false;
					r.VisibleIndex = -1;
				}
				allRows.Clear();
				rowMap = new Dictionary<DataRow, GridViewDataRowInfo>();
				newRow.Reset();
				if (boundView != null) {
					boundView.ListChanged += BoundView_ListChanged;
					if (template.AutoGenerateColumns && columns.Count == 0) {
						GenerateColumns();
					}
				}
				RefreshRows(NotifyCollectionChangedAction.Reset, true);
			}
		}

		public GridViewRowCollection Rows {
			get { return rows; }
		}

		public GridViewColumnCollection Columns {
			get { return columns; }
		}

		public MasterGridViewTemplate MasterTemplate {
			get { return template; }
		}

		public GridViewInfo MasterView {
			get { return masterView; }
		}

		public GridTableElement TableElement {
			get { return tableElement; }
		}

		public FilterDescriptorCollection FilterDescriptors {
			get { return filterDescriptors; }
		}

		/// <summary>The current row (a data row, the new row, or null). Setting it raises CurrentRowChanged.</summary>
		public GridViewRowInfo CurrentRow {
			get { return currentRow; }
			set {
				if (value == currentRow) {
					return;
				}
				if (value != null && value != newRow && (value.Grid != this || !value.IsVisible)) {
					return;
				}
				EndEditSafe();
				SetCurrentRowCore(value);
				SyncCurrentCell();
			}
		}

		public GridViewColumn CurrentColumn {
			get {
				DataGridViewCell cell = view.CurrentCell;
				return cell != null ? ColumnAt(cell.ColumnIndex) : null;
			}
			set {
				if (value == null || value.ViewColumn == null || currentRow == null) {
					return;
				}
				int r = DgvIndexOf(currentRow);
				if (r >= 0 && value.ViewColumn.Visible) {
					SetDgvCurrentCell(view[value.ViewColumn.Index, r]);
				}
			}
		}

		/// <summary>The current data row (single selection); the new row is never selected.</summary>
		public IList<GridViewRowInfo> SelectedRows {
			// At most the current data row is returned, so the selection always follows the
			// current row; Telerik RadGridView can return several rows here when its MultiSelect
			// property is on.
			get {
				List<GridViewRowInfo> list = new List<GridViewRowInfo>();
				if (currentRow != null && currentRow != newRow && currentRow.IsVisible) {
					list.Add(currentRow);
				}
				return list.AsReadOnly();
			}
		}

		public bool ReadOnly {
			get { return readOnly; }
			set { readOnly = value; OnLayoutSettingChanged(); OnColumnsChanged(); }
		}

		/// <summary>The column-group header layout; columns in no group are hidden.</summary>
		public ColumnGroupsViewDefinition ViewDefinition {
			get { return viewDefinition; }
			set { viewDefinition = value; OnColumnsChanged(); }
		}

		public bool AutoSizeRows {
			get { return view.AutoSizeRowsMode != DataGridViewAutoSizeRowsMode.None; }
			set { view.AutoSizeRowsMode = value ? DataGridViewAutoSizeRowsMode.AllCells : DataGridViewAutoSizeRowsMode.None; }
		}

		/// <summary>
		/// ShowGroupPanel and the three flags after it are only stored in this stub and nothing
		/// here reads them, so they change nothing on screen; in Telerik RadGridView,
		/// ShowGroupPanel shows the panel where column headers are dropped to group rows, and
		/// EnableHotTracking highlights the element under the mouse.
		/// </summary>
		public bool ShowGroupPanel { get; set; } = true;

		public bool ShowCellErrors { get; set; } = true;

		public bool ShowRowErrors { get; set; } = true;

		public bool EnableHotTracking { get; set; } = true;

		/// <summary>Whether rows can be dragged to a new position (unbound grids).</summary>
		public bool AllowRowReorder {
			get { return template.AllowRowReorder; }
			set { template.AllowRowReorder = value; }
		}

		/// <summary>Holds back rebuilding the rows until the result is disposed.</summary>
		public IDisposable DeferRefresh() {
			deferCount++;
			return new DeferToken(this);
		}

		/// <summary>Ends the current cell edit, committing the value.</summary>
		public bool EndEdit() {
			if (ComboEditing) {
				return CommitComboEditor();
			}
			if (!view.IsCurrentCellInEditMode) {
				return true;
			}
			return view.EndEdit();
		}

		public void CancelEdit() {
			CancelEditSafe();
		}

		public bool IsInEditMode {
			get { return view.IsCurrentCellInEditMode || ComboEditing; }
		}

		#endregion

		#region Internal API used by rows, cells, columns and elements

		internal DataView BoundView {
			get { return boundView; }
		}

		internal List<GridViewRowInfo> VisibleRows {
			get { return visibleRows; }
		}

		internal GridViewNewRowInfo NewRowInfo {
			get { return newRow; }
		}

		internal GridViewColumn RowHeaderColumn {
			get { return rowHeaderColumn; }
		}

		internal DataGridView InnerView {
			get { return view; }
		}

		internal int DefaultRowHeight {
			get { return defaultRowHeight; }
			set {
				defaultRowHeight = value;
				view.RowTemplate.Height = value;
				RefreshRows(NotifyCollectionChangedAction.Reset, false);
			}
		}

		internal bool NewRowShown {
			get { return template.AllowAddNewRow && !readOnly; }
		}

		private int RowOffset {
			get { return NewRowShown ? 1 : 0; }
		}

		internal GridViewRowInfo RowAt(int dgvIndex) {
			if (dgvIndex < 0) {
				return null;
			}
			if (NewRowShown) {
				if (dgvIndex == 0) {
					return newRow;
				}
				dgvIndex--;
			}
			return dgvIndex < visibleRows.Count ? visibleRows[dgvIndex] : null;
		}

		internal int DgvIndexOf(GridViewRowInfo row) {
			if (row == null) {
				return -1;
			}
			if (row == newRow) {
				return NewRowShown ? 0 : -1;
			}
			if (row.Grid != this || !row.Attached || row.VisibleIndex < 0) {
				return -1;
			}
			int i = row.VisibleIndex + RowOffset;
			return i < view.RowCount ? i : -1;
		}

		internal GridViewColumn ColumnAt(int dgvColumnIndex) {
			if (dgvColumnIndex < 0 || dgvColumnIndex >= view.Columns.Count) {
				return null;
			}
			return view.Columns[dgvColumnIndex].Tag as GridViewColumn;
		}

		/// <summary>Index reported in events: the row's index in Rows, -1 for the new row.</summary>
		private int EventRowIndex(GridViewRowInfo row) {
			return row == newRow ? -1 : rows.IndexOf(row);
		}

		internal void SetCellValue(GridViewRowInfo row, GridViewColumn column, object value) {
			if (column == null) {
				return;
			}
			object old = row.GetValue(column);
			row.SetValueCore(column, value);
			if (row == newRow) {
				newRow.IsDirty = true;
			} else if (row.Grid != this || !row.Attached) {
				return;
			}
			if (!SameValue(old, value)) {
				InvalidateRowInfo(row, false);
				CellValueChanged?.Invoke(this, new GridViewCellEventArgs(row, column, value, EventRowIndex(row)));
			}
		}

		internal bool BeginEditCell(GridViewRowInfo row, GridViewColumn column) {
			if (column == null || column.ViewColumn == null || !column.ViewColumn.Visible) {
				return false;
			}
			if (row != currentRow) {
				CurrentRow = row;
			}
			int r = DgvIndexOf(row);
			if (r < 0) {
				return false;
			}
			if (!SetDgvCurrentCell(view[column.ViewColumn.Index, r])) {
				return false;
			}
			if (view.CanFocus) {
				view.Focus();
			}
			GridViewComboBoxColumn combo = column as GridViewComboBoxColumn;
			if (combo != null) {
				return ShowComboEditor(row, combo, true);
			}
			EnsureBindingContext();
			return view.BeginEdit(true);
		}

		internal void DeleteRow(GridViewRowInfo row) {
			if (row == null) {
				return;
			}
			if (row == newRow) {
				newRow.Reset();
				InvalidateRowInfo(newRow, false);
				return;
			}
			if (row.Grid != this || !row.Attached) {
				return;
			}
			CancelEditSafe();
			if (row.DataRow != null) {
				row.DataRow.Delete();
				if (deferCount == 0 && row.Attached && row.DataRow.RowState != DataRowState.Detached && boundView != null) {
					// The view may still show a deleted row (RowStateFilter); rebuild anyway.
					RefreshRows(NotifyCollectionChangedAction.Remove, false);
				}
			} else {
				allRows.Remove(row);
				row.Attached = false;
				RefreshRows(NotifyCollectionChangedAction.Remove, false);
			}
		}

		internal void AddUnboundRow(GridViewRowInfo row, int index) {
			if (row == null || row is GridViewNewRowInfo) {
				return;
			}
			if (boundView != null) {
				throw new InvalidOperationException("Rows cannot be added to a bound grid; add them to its data source.");
			}
			if (row.Attached) {
				return;
			}
			if (index < 0 || index >= visibleRows.Count) {
				allRows.Add(row);
			} else {
				allRows.Insert(allRows.IndexOf(visibleRows[index]), row);
			}
			RefreshRows(NotifyCollectionChangedAction.Add, false);
		}

		internal void ClearRows() {
			CancelEditSafe();
			if (boundView != null) {
				DataTable t = boundView.Table;
				if (t != null) {
					t.Rows.Clear();
				}
				return;
			}
			foreach (GridViewRowInfo r in allRows) {
				r.Attached = false;
				r.VisibleIndex = -1;
			}
			allRows.Clear();
			RefreshRows(NotifyCollectionChangedAction.Reset, false);
		}

		internal void MoveRow(int oldIndex, int newIndex) {
			if (boundView != null || oldIndex == newIndex || oldIndex < 0 || newIndex < 0 || oldIndex >= visibleRows.Count || newIndex >= visibleRows.Count) {
				return;
			}
			EndEditSafe();
			GridViewRowInfo moving = visibleRows[oldIndex];
			GridViewRowInfo target = visibleRows[newIndex];
			allRows.Remove(moving);
			int t = allRows.IndexOf(target);
			allRows.Insert(newIndex > oldIndex ? t + 1 : t, moving);
			RefreshRows(NotifyCollectionChangedAction.Move, false, newIndex, oldIndex);
		}

		/// <summary>Redraws a row; when asked, RowFormatting and CellFormatting run for it at once.</summary>
		internal void InvalidateRowInfo(GridViewRowInfo row, bool formatNow) {
			int i = DgvIndexOf(row);
			if (i < 0) {
				return;
			}
			if (formatNow && IsRowDisplayed(i)) {
				FormatRowNow(row);
			}
			view.InvalidateRow(i);
		}

		internal void InvalidateView() {
			view.Invalidate();
		}

		internal void OnRowHeightChanged(GridViewRowInfo row) {
			if (heightsQueued || DgvIndexOf(row) < 0) {
				return;
			}
			heightsQueued = true;
			if (IsHandleCreated) {
				BeginInvoke(new MethodInvoker(ApplyRowHeights));
			} else {
				ApplyRowHeights();
			}
		}

		internal IList<GridRowElement> GetVisualRows() {
			List<GridRowElement> list = new List<GridRowElement>();
			int first = view.FirstDisplayedScrollingRowIndex;
			if (first < 0) {
				return list;
			}
			int count = view.DisplayedRowCount(true);
			for (int i = first; i < first + count && i < view.RowCount; i++) {
				GridViewRowInfo row = RowAt(i);
				if (row != null && row != newRow) {
					list.Add(row.RowElement);
				}
			}
			return list;
		}

		internal void EnsureRowVisible(GridViewRowInfo row) {
			int i = DgvIndexOf(row);
			if (i < 0 || IsRowDisplayed(i)) {
				return;
			}
			try {
				view.FirstDisplayedScrollingRowIndex = i;
			} catch (Exception) {
				// Not possible before the grid has a size.
			}
		}

		internal void OnColumnChanged(GridViewColumn column, bool binding) {
			if (column.ViewColumn != null && column.ViewColumn.DataGridView == view) {
				syncing++;
				try {
					ApplyColumnSettings(column, column.ViewColumn);
				} finally {
					syncing--;
				}
			}
			view.Invalidate();
		}

		internal void OnColumnsChanged() {
			if (columnSyncSuspended > 0) {
				columnsDirty = true;
				return;
			}
			RebuildViewColumns();
		}

		internal void SuspendColumnSync() {
			columnSyncSuspended++;
		}

		internal void ResumeColumnSync() {
			if (columnSyncSuspended > 0) {
				columnSyncSuspended--;
			}
			if (columnSyncSuspended == 0 && columnsDirty) {
				columnsDirty = false;
				RebuildViewColumns();
			}
		}

		internal void OnLayoutSettingChanged() {
			ApplyLayoutSettings();
			RefreshRows(NotifyCollectionChangedAction.Reset, false);
		}

		internal override void AttachContextMenu(ContextMenuStrip strip) {
			attachedMenu = strip;
		}

		#endregion

		#region Rows

		private sealed class DeferToken : IDisposable {
			private RadGridView grid;

			public DeferToken(RadGridView grid) {
				this.grid = grid;
			}

			public void Dispose() {
				if (grid == null) {
					return;
				}
				RadGridView g = grid;
				grid = null;
				g.deferCount--;
				if (g.deferCount == 0 && g.refreshPending) {
					g.RefreshRows(NotifyCollectionChangedAction.Reset, false);
				}
			}
		}

		private void BoundView_ListChanged(object sender, ListChangedEventArgs e) {
			if (sender != boundView) {
				return;
			}
			if (InvokeRequired) {
				if (IsHandleCreated) {
					BeginInvoke(new ListChangedEventHandler(BoundView_ListChanged), sender, e);
				}
				return;
			}
			switch (e.ListChangedType) {
				case ListChangedType.ItemChanged:
					if (deferCount == 0 && !refreshPending && filterDescriptors.Count == 0 && e.NewIndex >= 0 && e.NewIndex < allRows.Count && e.NewIndex < boundView.Count && boundView[e.NewIndex].Row == allRows[e.NewIndex].DataRow) {
						InvalidateRowInfo(allRows[e.NewIndex], false);
					} else {
						RefreshRows(NotifyCollectionChangedAction.ItemChanged, false);
					}
					break;
				case ListChangedType.ItemAdded:
					RefreshRows(NotifyCollectionChangedAction.Add, false, e.NewIndex, -1);
					break;
				case ListChangedType.ItemDeleted:
					RefreshRows(NotifyCollectionChangedAction.Remove, false, -1, e.NewIndex);
					break;
				case ListChangedType.ItemMoved:
					RefreshRows(NotifyCollectionChangedAction.Move, false, e.NewIndex, e.OldIndex);
					break;
				case ListChangedType.Reset:
					RefreshRows(NotifyCollectionChangedAction.Reset, false);
					break;
				default:
					view.Invalidate();
					break;
			}
		}

		private void RefreshRows(NotifyCollectionChangedAction action, bool selectFirst) {
			RefreshRows(action, selectFirst, -1, -1);
		}

		/// <summary>
		/// Rebuilds the rows from the data source (keeping the row objects of rows that stay), applies the
		/// filters, resizes the view and keeps the current row valid; raises RowsChanged.
		/// </summary>
		private void RefreshRows(NotifyCollectionChangedAction action, bool selectFirst, int newIndex, int oldIndex) {
			if (deferCount > 0) {
				refreshPending = true;
				pendingSelectFirst |= selectFirst;
				return;
			}
			selectFirst |= pendingSelectFirst;
			pendingSelectFirst = false;
			refreshPending = false;

			int oldCurrentIndex = currentRow != null && currentRow != newRow ? currentRow.VisibleIndex : -1;

			if (boundView != null) {
				Dictionary<DataRow, GridViewDataRowInfo> map = new Dictionary<DataRow, GridViewDataRowInfo>();
				List<GridViewRowInfo> list = new List<GridViewRowInfo>(boundView.Count);
				foreach (DataRowView drv in boundView) {
					DataRow dr = drv.Row;
					GridViewDataRowInfo info;
					if (!rowMap.TryGetValue(dr, out info) && !map.TryGetValue(dr, out info)) {
						info = new GridViewDataRowInfo(this);
						info.DataRow = dr;
					}
					if (!map.ContainsKey(dr)) {
						map[dr] = info;
						list.Add(info);
					}
				}
				foreach (GridViewRowInfo r in allRows) {
					if (!map.ContainsKey(r.DataRow)) {
						r.Attached = false;
						r.VisibleIndex = -1;
					}
				}
				rowMap = map;
				allRows.Clear();
				allRows.AddRange(list);
			}

			List<GridViewRowInfo> visible = new List<GridViewRowInfo>(allRows.Count);
			foreach (GridViewRowInfo r in allRows) {
				r.Attached = true;
				if (PassesFilters(r)) {
					r.VisibleIndex = visible.Count;
					visible.Add(r);
				} else {
					r.VisibleIndex = -1;
				}
			}
			visibleRows = visible;

			SyncRowCount();

			GridViewRowInfo cur = currentRow;
			if (selectFirst) {
				cur = visibleRows.Count > 0 ? visibleRows[0] : null;
			} else if (cur != null && cur != newRow && !cur.IsVisible) {
				if (visibleRows.Count == 0) {
					cur = null;
				} else {
					cur = visibleRows[Math.Max(0, Math.Min(oldCurrentIndex < 0 ? 0 : oldCurrentIndex, visibleRows.Count - 1))];
				}
			} else if (cur == null && boundView == null && action == NotifyCollectionChangedAction.Add && visibleRows.Count > 0) {
				cur = visibleRows[0];
			} else if (cur == newRow && !NewRowShown) {
				cur = visibleRows.Count > 0 ? visibleRows[0] : null;
			}
			if (cur != currentRow) {
				SetCurrentRowCore(cur);
			}
			SyncCurrentCell();
			view.Invalidate();

			if (action != NotifyCollectionChangedAction.ItemChanged) {
				RowsChanged?.Invoke(this, new GridViewCollectionChangedEventArgs(action, newIndex, oldIndex));
			}
		}

		private bool pendingSelectFirst;

		private bool PassesFilters(GridViewRowInfo row) {
			foreach (FilterDescriptor fd in filterDescriptors) {
				if (fd == null || string.IsNullOrEmpty(fd.PropertyName)) {
					continue;
				}
				object value = null;
				GridViewColumn column = FindColumnForField(fd.PropertyName);
				if (column != null) {
					value = row.GetValue(column);
				} else if (row.DataRow != null && row.DataRow.Table.Columns.Contains(fd.PropertyName) && row.DataRow.RowState != DataRowState.Deleted) {
					value = row.DataRow[fd.PropertyName];
				}
				if (!fd.IsMatch(value)) {
					return false;
				}
			}
			return true;
		}

		private GridViewColumn FindColumnForField(string field) {
			foreach (GridViewDataColumn c in columns) {
				if (string.Equals(c.FieldName, field, StringComparison.OrdinalIgnoreCase)) {
					return c;
				}
			}
			return columns[field];
		}

		private void SyncRowCount() {
			syncing++;
			try {
				int count = visibleRows.Count + RowOffset;
				if (view.Columns.Count == 0) {
					count = 0;
				}
				if (view.RowCount != count) {
					if (view.IsCurrentCellInEditMode) {
						view.CancelEdit();
					}
					if (count < view.RowCount) {
						view.CurrentCell = null;
					}
					view.RowCount = count;
				}
			} catch (Exception) {
				// The view refused (e.g. during its own painting); the next refresh fixes it.
			} finally {
				syncing--;
			}
			ApplyRowHeights();
		}

		private void ApplyRowHeights() {
			heightsQueued = false;
			if (view.AutoSizeRowsMode != DataGridViewAutoSizeRowsMode.None) {
				return;
			}
			bool any = false;
			foreach (GridViewRowInfo r in visibleRows) {
				if (r.Height > 0) {
					any = true;
					break;
				}
			}
			if (!any) {
				return;
			}
			syncing++;
			try {
				for (int i = 0; i < visibleRows.Count; i++) {
					int h = visibleRows[i].Height > 0 ? visibleRows[i].Height : defaultRowHeight;
					int di = i + RowOffset;
					if (di < view.RowCount && view.Rows[di].Height != h) {
						view.Rows[di].Height = h;
					}
				}
			} catch (Exception) {
			} finally {
				syncing--;
			}
		}

		private void GenerateColumns() {
			SuspendColumnSync();
			try {
				foreach (DataColumn dc in boundView.Table.Columns) {
					GridViewDataColumn c;
					if (typeof(Image).IsAssignableFrom(dc.DataType)) {
						c = new GridViewImageColumn(dc.ColumnName, dc.ColumnName);
					} else if (dc.DataType == typeof(bool)) {
						c = new GridViewCheckBoxColumn(dc.ColumnName, dc.ColumnName);
					} else {
						c = new GridViewTextBoxColumn(dc.ColumnName, dc.ColumnName);
					}
					columns.Add(c);
				}
			} finally {
				ResumeColumnSync();
			}
		}

		#endregion

		#region Current row and editing

		private void SetCurrentRowCore(GridViewRowInfo row) {
			GridViewRowInfo old = currentRow;
			currentRow = row;
			if (old != null) {
				InvalidateRowInfo(old, false);
			}
			if (row != null) {
				InvalidateRowInfo(row, false);
			}
			CurrentRowChanged?.Invoke(this, new CurrentRowChangedEventArgs(old, row));
		}

		/// <summary>Moves the view's current cell to the current row (keeping the column when possible).</summary>
		private void SyncCurrentCell() {
			int r = DgvIndexOf(currentRow);
			DataGridViewCell cell = view.CurrentCell;
			if (r < 0) {
				if (cell != null) {
					SetDgvCurrentCell(null);
				}
				return;
			}
			if (cell != null && cell.RowIndex == r) {
				return;
			}
			int c = cell != null && cell.ColumnIndex >= 0 && cell.ColumnIndex < view.Columns.Count && view.Columns[cell.ColumnIndex].Visible ? cell.ColumnIndex : FirstVisibleColumn();
			if (c < 0) {
				return;
			}
			SetDgvCurrentCell(view[c, r]);
		}

		private int FirstVisibleColumn() {
			DataGridViewColumn first = null;
			foreach (DataGridViewColumn c in view.Columns) {
				if (c.Visible && (first == null || c.DisplayIndex < first.DisplayIndex)) {
					first = c;
				}
			}
			return first != null ? first.Index : -1;
		}

		private bool SetDgvCurrentCell(DataGridViewCell cell) {
			if (view.IsCurrentCellInEditMode && (cell == null || view.CurrentCell == null || cell.RowIndex != view.CurrentCell.RowIndex || cell.ColumnIndex != view.CurrentCell.ColumnIndex)) {
				// The edit is committed (CellValidating runs); a refused value is dropped.
				EndEditSafe();
			}
			syncing++;
			try {
				view.CurrentCell = cell;
				if (cell == null) {
					view.ClearSelection();
				} else if (view.SelectionMode == DataGridViewSelectionMode.FullRowSelect && !view.Rows[cell.RowIndex].Selected) {
					view.ClearSelection();
					view.Rows[cell.RowIndex].Selected = true;
				}
				return true;
			} catch (Exception) {
				return false;
			} finally {
				syncing--;
			}
		}

		private void EndEditSafe() {
			if (ComboEditing) {
				CommitComboEditor();
			}
			if (!view.IsCurrentCellInEditMode) {
				return;
			}
			try {
				if (!view.EndEdit()) {
					CancelEditSafe();
				}
			} catch (Exception) {
			}
		}

		private void CancelEditSafe() {
			CloseComboEditor();
			if (!view.IsCurrentCellInEditMode) {
				return;
			}
			syncing++;
			try {
				view.CancelEdit();
				view.EndEdit();
			} catch (Exception) {
			} finally {
				syncing--;
			}
		}

		private bool resyncQueued;

		/// <summary>
		/// The view moved its current cell. Moves made by the user (mouse, keys) change the current row; moves
		/// the view makes by itself (e.g. when it is shown) are undone.
		/// </summary>
		private void View_CurrentCellChanged(object sender, EventArgs e) {
			if (syncing > 0) {
				return;
			}
			DataGridViewCell cell = view.CurrentCell;
			GridViewRowInfo row = cell != null ? RowAt(cell.RowIndex) : null;
			if (row == currentRow) {
				return;
			}
			if (view.InputDepth == 0) {
				if (!resyncQueued && IsHandleCreated) {
					resyncQueued = true;
					BeginInvoke(new MethodInvoker(delegate {
						resyncQueued = false;
						SyncCurrentCell();
					}));
				}
				return;
			}
			if (ComboEditing) {
				CommitComboEditor();
			}
			bool leftNewRow = currentRow == newRow && newRow.IsDirty;
			SetCurrentRowCore(row);
			if (leftNewRow) {
				if (IsHandleCreated) {
					BeginInvoke(new MethodInvoker(CommitNewRow));
				} else {
					CommitNewRow();
				}
			}
		}

		/// <summary>Commits the new row: UserAddingRow (cancelable), the row is added, UserAddedRow.</summary>
		internal void CommitNewRow() {
			if (!newRow.IsDirty) {
				return;
			}
			if (ComboEditing && comboRow == newRow && !CommitComboEditor()) {
				return;
			}
			if (currentRow == newRow && view.IsCurrentCellInEditMode && !view.EndEdit()) {
				return;
			}
			GridViewRowCancelEventArgs adding = new GridViewRowCancelEventArgs(newRow);
			UserAddingRow?.Invoke(this, adding);
			if (adding.Cancel) {
				newRow.Reset();
				InvalidateRowInfo(newRow, false);
				return;
			}
			GridViewRowInfo added = null;
			if (boundView != null) {
				DataTable table = boundView.Table;
				DataRow dr = table.NewRow();
				List<KeyValuePair<GridViewColumn, object>> unbound = new List<KeyValuePair<GridViewColumn, object>>();
				foreach (KeyValuePair<GridViewColumn, object> kv in newRow.StoredValues) {
					string field = kv.Key.FieldName;
					if (!string.IsNullOrEmpty(field) && table.Columns.Contains(field)) {
						dr[field] = GridViewRowInfo.ToDataValue(kv.Value, table.Columns[field].DataType);
					} else {
						unbound.Add(kv);
					}
				}
				try {
					table.Rows.Add(dr);
				} catch (Exception) {
					newRow.Reset();
					InvalidateRowInfo(newRow, false);
					return;
				}
				if (deferCount > 0 || refreshPending || !rowMap.ContainsKey(dr)) {
					if (deferCount == 0) {
						RefreshRows(NotifyCollectionChangedAction.Add, false);
					}
				}
				GridViewDataRowInfo info;
				if (rowMap.TryGetValue(dr, out info)) {
					foreach (KeyValuePair<GridViewColumn, object> kv in unbound) {
						info.SetValueCore(kv.Key, kv.Value);
					}
					added = info;
				}
			} else {
				GridViewDataRowInfo info = new GridViewDataRowInfo(this);
				foreach (KeyValuePair<GridViewColumn, object> kv in newRow.StoredValues) {
					info.SetValueCore(kv.Key, kv.Value);
				}
				allRows.Add(info);
				RefreshRows(NotifyCollectionChangedAction.Add, false, allRows.Count - 1, -1);
				added = info;
			}
			newRow.Reset();
			InvalidateRowInfo(newRow, false);
			if (added != null) {
				if (added.IsVisible) {
					CurrentRow = added;
				}
				UserAddedRow?.Invoke(this, new GridViewRowEventArgs(added));
			}
		}

		/// <summary>Enter: ends the edit; on the new row it also commits the row. True when handled.</summary>
		internal bool HandleEnterKey() {
			if (ComboEditing) {
				GridViewRowInfo row = comboRow;
				if (CommitComboEditor() && row == newRow && currentRow == newRow) {
					CommitNewRow();
				}
				return true;
			}
			bool editing = view.IsCurrentCellInEditMode;
			if (editing && !view.EndEdit()) {
				return true;
			}
			if (currentRow == newRow) {
				CommitNewRow();
				return true;
			}
			return editing;
		}

		internal bool HandleEscapeKey() {
			if (ComboEditing) {
				CloseComboEditor();
				return true;
			}
			if (currentRow == newRow && !view.IsCurrentCellInEditMode && newRow.IsDirty) {
				newRow.Reset();
				InvalidateRowInfo(newRow, false);
				return true;
			}
			return false;
		}

		private bool EditAllowed(GridViewRowInfo row, GridViewColumn column) {
			if (readOnly || column == null || column.ReadOnly || column is GridViewImageColumn) {
				return false;
			}
			if (row == newRow) {
				return template.AllowAddNewRow;
			}
			return template.AllowEditRow;
		}

		/// <summary>
		/// Creates the view's binding context now: Mono creates it lazily when a combo cell opens its editor,
		/// and the rebind that follows would end that edit at once.
		/// </summary>
		private void EnsureBindingContext() {
			if (view.BindingContext == null) {
				view.BindingContext = new BindingContext();
			}
		}

		protected override void OnHandleCreated(EventArgs e) {
			base.OnHandleCreated(e);
			EnsureBindingContext();
		}

		private void View_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e) {
			EnsureBindingContext();
			GridViewRowInfo row = RowAt(e.RowIndex);
			GridViewColumn column = ColumnAt(e.ColumnIndex);
			if (row == null || !EditAllowed(row, column)) {
				e.Cancel = true;
				return;
			}
			GridViewComboBoxColumn combo = column as GridViewComboBoxColumn;
			if (combo != null) {
				// Combo cells use the drop-down editor of the grid, not the view's.
				e.Cancel = true;
				if (IsHandleCreated) {
					BeginInvoke(new MethodInvoker(delegate { ShowComboEditor(row, combo, true); }));
				}
				return;
			}
			GridViewCellCancelEventArgs args = new GridViewCellCancelEventArgs(row, column);
			CellBeginEdit?.Invoke(this, args);
			if (args.Cancel) {
				e.Cancel = true;
				return;
			}
			editOldValue = row.GetValue(column);
		}

		private void View_CellValidating(object sender, DataGridViewCellValidatingEventArgs e) {
			if (syncing > 0 || !view.IsCurrentCellInEditMode || view.CurrentCell == null || view.CurrentCell.RowIndex != e.RowIndex || view.CurrentCell.ColumnIndex != e.ColumnIndex) {
				return;
			}
			GridViewRowInfo row = RowAt(e.RowIndex);
			GridViewColumn column = ColumnAt(e.ColumnIndex);
			if (row == null || column == null) {
				return;
			}
			object value = column.ParseEditorValue(e.FormattedValue is DBNull ? null : e.FormattedValue);
			CellValidatingEventArgs args = new CellValidatingEventArgs(row, column, value, row.GetValue(column), EventRowIndex(row));
			CellValidating?.Invoke(this, args);
			if (args.Cancel) {
				e.Cancel = true;
			}
		}

		private void View_CellValuePushed(object sender, DataGridViewCellValueEventArgs e) {
			GridViewRowInfo row = RowAt(e.RowIndex);
			GridViewColumn column = ColumnAt(e.ColumnIndex);
			if (row == null || column == null) {
				return;
			}
			object value = column.ParseEditorValue(e.Value is DBNull ? null : e.Value);
			if (row == newRow && value == null && row.GetValue(column) == null) {
				return;
			}
			SetCellValue(row, column, value);
		}

		private void View_CellEndEdit(object sender, DataGridViewCellEventArgs e) {
			GridViewRowInfo row = RowAt(e.RowIndex);
			GridViewColumn column = ColumnAt(e.ColumnIndex);
			if (row != null && column != null) {
				CellEndEdit?.Invoke(this, new GridViewCellEventArgs(row, column, row.GetValue(column), EventRowIndex(row)));
			}
		}

		#region Combo editor

		private ComboBox comboBox;
		private GridViewRowInfo comboRow;
		private GridViewComboBoxColumn comboColumn;
		private bool comboClosing;

		private bool ComboEditing {
			get { return comboBox != null && comboBox.Visible && comboRow != null; }
		}

		/// <summary>
		/// Opens the drop-down editor of a combo column over the cell (CellBeginEdit can refuse). While the user
		/// picks, ValueChanged is raised with the RadDropDownListEditor as sender.
		/// </summary>
		private bool ShowComboEditor(GridViewRowInfo row, GridViewComboBoxColumn column, bool raiseBeginEdit) {
			if (ComboEditing) {
				CommitComboEditor();
			}
			int r = DgvIndexOf(row);
			if (r < 0 || column.ViewColumn == null || !column.ViewColumn.Visible || !EditAllowed(row, column)) {
				return false;
			}
			if (raiseBeginEdit) {
				GridViewCellCancelEventArgs args = new GridViewCellCancelEventArgs(row, column);
				CellBeginEdit?.Invoke(this, args);
				if (args.Cancel) {
					return false;
				}
			}
			if (comboBox == null) {
				comboBox = new ComboBox();
				comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
				comboBox.Visible = false;
				comboBox.SelectedIndexChanged += ComboBox_SelectedIndexChanged;
				comboBox.KeyDown += ComboBox_KeyDown;
				comboBox.Leave += delegate { if (ComboEditing && !comboClosing) { CommitComboEditor(); } };
				comboBox.DropDownClosed += delegate { if (ComboEditing && comboBox.Focused == false) { CommitComboEditor(); } };
				view.Controls.Add(comboBox);
			}
			view.FirstDisplayedScrollingRowIndex = IsRowDisplayed(r) ? view.FirstDisplayedScrollingRowIndex : r;
			Rectangle cell = view.GetCellDisplayRectangle(column.ViewColumn.Index, r, false);
			comboRow = row;
			comboColumn = column;
			editOldValue = row.GetValue(column);
			comboClosing = true;
			try {
				comboBox.Items.Clear();
				foreach (ComboItem item in column.Items) {
					comboBox.Items.Add(item);
				}
				ComboItem current = column.FindItem(editOldValue);
				comboBox.SelectedItem = current;
				comboEditor.Value = current != null ? current.Value : null;
				comboEditor.Text = current != null ? current.Display : "";
				comboBox.Bounds = new Rectangle(cell.X, cell.Y, Math.Max(cell.Width, 40), Math.Max(cell.Height, comboBox.PreferredHeight));
				comboBox.Visible = true;
				comboBox.BringToFront();
				comboBox.Focus();
			} finally {
				comboClosing = false;
			}
			return true;
		}

		private void ComboBox_SelectedIndexChanged(object sender, EventArgs e) {
			if (!ComboEditing || comboClosing) {
				return;
			}
			ComboItem item = comboBox.SelectedItem as ComboItem;
			comboEditor.Value = item != null ? item.Value : null;
			comboEditor.Text = item != null ? item.Display : "";
			// Only the combo drop-down raises ValueChanged in this stub, with comboEditor as
			// sender; typing in a text cell never raises it, while Telerik RadGridView raises
			// ValueChanged for changes in its active editor of any kind.
			ValueChanged?.Invoke(comboEditor, EventArgs.Empty);
		}

		private void ComboBox_KeyDown(object sender, KeyEventArgs e) {
			if (e.KeyCode == Keys.Enter) {
				e.Handled = true;
				e.SuppressKeyPress = true;
				GridViewRowInfo row = comboRow;
				if (CommitComboEditor() && row == newRow && currentRow == newRow) {
					CommitNewRow();
				}
			} else if (e.KeyCode == Keys.Escape) {
				e.Handled = true;
				e.SuppressKeyPress = true;
				CloseComboEditor();
			}
		}

		/// <summary>Applies the picked value (CellValidating can refuse it) and closes the editor.</summary>
		private bool CommitComboEditor() {
			if (!ComboEditing) {
				return true;
			}
			GridViewRowInfo row = comboRow;
			GridViewComboBoxColumn column = comboColumn;
			ComboItem item = comboBox.SelectedItem as ComboItem;
			object value = item != null ? item.Value : editOldValue;
			CloseComboEditor();
			if (SameValue(value, row.GetValue(column))) {
				return true;
			}
			CellValidatingEventArgs args = new CellValidatingEventArgs(row, column, value, row.GetValue(column), EventRowIndex(row));
			CellValidating?.Invoke(this, args);
			if (args.Cancel) {
				return false;
			}
			SetCellValue(row, column, value);
			return true;
		}

		private void CloseComboEditor() {
			if (comboBox == null) {
				return;
			}
			comboClosing = true;
			try {
				bool hadFocus = comboBox.Focused;
				comboRow = null;
				comboColumn = null;
				comboBox.Visible = false;
				if (hadFocus && view.CanFocus) {
					view.Focus();
				}
			} finally {
				comboClosing = false;
			}
		}

		#endregion

		/// <summary>
		/// A click on a check box cell (or Space on it) flips its value at once: CellBeginEdit and CellValidating
		/// can refuse it, then the cell gets the new bool value. The view's own check box editing is off.
		/// </summary>
		internal bool ToggleCheckBox(int dgvRow, int dgvColumn) {
			GridViewRowInfo row = RowAt(dgvRow);
			GridViewColumn column = ColumnAt(dgvColumn);
			if (row == null || !(column is GridViewCheckBoxColumn) || !EditAllowed(row, column)) {
				return false;
			}
			GridViewCellCancelEventArgs begin = new GridViewCellCancelEventArgs(row, column);
			CellBeginEdit?.Invoke(this, begin);
			if (begin.Cancel) {
				return true;
			}
			object old = row.GetValue(column);
			bool value = !(old != null && !(old is DBNull) && Convert.ToBoolean(old));
			CellValidatingEventArgs validating = new CellValidatingEventArgs(row, column, value, old, EventRowIndex(row));
			CellValidating?.Invoke(this, validating);
			if (validating.Cancel) {
				return true;
			}
			SetCellValue(row, column, value);
			view.InvalidateCell(dgvColumn, dgvRow);
			return true;
		}

		private void View_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e) {
			if (e.Button == MouseButtons.Left && e.RowIndex >= 0 && e.ColumnIndex >= 0) {
				ToggleCheckBox(e.RowIndex, e.ColumnIndex);
			}
		}

		#endregion

		#region Values and formatting

		private static Image blankImage;

		private static Image BlankImage {
			get {
				if (blankImage == null) {
					Bitmap b = new Bitmap(1, 1);
					b.SetPixel(0, 0, Color.Transparent);
					blankImage = b;
				}
				return blankImage;
			}
		}

		private static bool SameValue(object a, object b) {
			bool an = a == null || a is DBNull;
			bool bn = b == null || b is DBNull;
			if (an || bn) {
				return an && bn;
			}
			return Equals(a, b);
		}

		private void View_CellValueNeeded(object sender, DataGridViewCellValueEventArgs e) {
			GridViewRowInfo row = RowAt(e.RowIndex);
			GridViewColumn column = ColumnAt(e.ColumnIndex);
			if (row == null || column == null) {
				return;
			}
			object value = row.GetValue(column);
			if (value is DBNull) {
				value = null;
			}
			if (column is GridViewCheckBoxColumn) {
				e.Value = value != null && Convert.ToBoolean(value);
			} else if (column is GridViewImageColumn) {
				e.Value = value as Image;
			} else {
				e.Value = value;
			}
		}

		private string CellText(GridViewColumn column, object value) {
			if (value == null || value is DBNull || value is Image) {
				return "";
			}
			GridViewComboBoxColumn combo = column as GridViewComboBoxColumn;
			return combo != null ? combo.GetDisplayText(value) : Convert.ToString(value);
		}

		/// <summary>Runs ViewCellFormatting (and CellFormatting for data rows) for a cell; returns its element.</summary>
		private GridDataCellElement FormatCell(GridViewRowInfo row, GridViewColumn column) {
			GridDataCellElement cell = row.RowElement.GetCell(column);
			object value = row.GetValue(column);
			cell.BeginFormatting(value, CellText(column, value));
			CellFormattingEventArgs args = new CellFormattingEventArgs(cell, column, row);
			try {
				ViewCellFormatting?.Invoke(this, args);
				if (row != newRow) {
					CellFormatting?.Invoke(this, args);
				}
			} catch (Exception) {
				// A handler failure must not break painting.
			}
			return cell;
		}

		private void FormatRowElement(GridViewRowInfo row) {
			if (row == null || row == newRow) {
				return;
			}
			try {
				RowFormatting?.Invoke(this, new RowFormattingEventArgs(row.RowElement));
			} catch (Exception) {
				// A handler failure must not break painting.
			}
		}

		private void FormatRowNow(GridViewRowInfo row) {
			FormatRowElement(row);
			foreach (GridViewDataColumn c in columns) {
				if (c.ViewColumn != null && c.ViewColumn.Visible) {
					FormatCell(row, c);
				}
			}
		}

		private bool IsRowDisplayed(int dgvIndex) {
			int first = view.FirstDisplayedScrollingRowIndex;
			if (first < 0 || !view.Visible) {
				return false;
			}
			return dgvIndex >= first && dgvIndex < first + view.DisplayedRowCount(true);
		}

		private void View_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e) {
			GridViewRowInfo row = RowAt(e.RowIndex);
			GridViewColumn column = ColumnAt(e.ColumnIndex);
			if (row == null || column == null) {
				return;
			}
			GridDataCellElement cell = FormatCell(row, column);
			if (column is GridViewImageColumn) {
				Image image = e.Value as Image;
				if (cell.ValueOverridden || cell.TextOverridden) {
					image = cell.TextOverridden && !cell.ValueOverridden ? null : cell.Value as Image;
				}
				// A cell without an image stays blank (no "missing image" mark).
				e.Value = image ?? BlankImage;
				e.FormattingApplied = true;
			} else if (column is GridViewCheckBoxColumn) {
				// Check boxes show the value.
			} else if (cell.TextOverridden) {
				e.Value = cell.Text;
				e.FormattingApplied = true;
			} else if (cell.ValueOverridden || column is GridViewComboBoxColumn) {
				e.Value = CellText(column, cell.Value);
				e.FormattingApplied = true;
			}
			ApplyStyle(row.RowElement.BackColor, row.RowElement.ForeColor, row.RowElement.HasFont ? row.RowElement.Font : null, e.CellStyle);
			ApplyStyle(cell.BackColor, cell.ForeColor, cell.HasFont ? cell.Font : null, e.CellStyle);
		}

		private static void ApplyStyle(Color back, Color fore, Font font, DataGridViewCellStyle style) {
			if (!back.IsEmpty && back.A > 0) {
				style.BackColor = back;
			}
			if (!fore.IsEmpty) {
				style.ForeColor = fore;
			}
			if (font != null) {
				style.Font = font;
			}
		}

		private void View_CellToolTipTextNeeded(object sender, DataGridViewCellToolTipTextNeededEventArgs e) {
			GridViewRowInfo row = RowAt(e.RowIndex);
			GridViewColumn column = ColumnAt(e.ColumnIndex);
			if (row == null || column == null) {
				return;
			}
			string tip = row.RowElement.GetCell(column).ToolTipText;
			if (!string.IsNullOrEmpty(tip)) {
				e.ToolTipText = tip;
			}
		}

		/// <summary>Before the view paints: RowFormatting for the rows on screen and ViewCellFormatting for the headers.</summary>
		internal void BeforePaint() {
			FormatHeaders();
			int first = view.FirstDisplayedScrollingRowIndex;
			if (first < 0) {
				return;
			}
			int count = view.DisplayedRowCount(true);
			for (int i = first; i < first + count && i < view.RowCount; i++) {
				FormatRowElement(RowAt(i));
			}
		}

		private GridRowElement headerRowElement;

		private void FormatHeaders() {
			if (ViewCellFormatting == null) {
				return;
			}
			if (headerRowElement == null) {
				headerRowElement = headerRow.RowElement;
			}
			syncing++;
			try {
				foreach (GridViewDataColumn c in columns) {
					if (c.ViewColumn == null || !c.ViewColumn.Visible) {
						continue;
					}
					GridHeaderCellElement hc;
					if (!headerCells.TryGetValue(c, out hc)) {
						hc = new GridHeaderCellElement(c, headerRowElement);
						headerCells[c] = hc;
					}
					hc.BeginFormatting(c.HeaderText, c.HeaderText);
					try {
						ViewCellFormatting(this, new CellFormattingEventArgs(hc, c, headerRow));
					} catch (Exception) {
					}
					DataGridViewCellStyle style = c.ViewColumn.HeaderCell.Style;
					if (hc.HasFont && style.Font != hc.Font) {
						style.Font = hc.Font;
					}
					if (!hc.ForeColor.IsEmpty && style.ForeColor != hc.ForeColor) {
						style.ForeColor = hc.ForeColor;
					}
				}
			} finally {
				syncing--;
			}
		}

		/// <summary>After the view paints: the empty-grid text, the new-row hint and the column group bands.</summary>
		internal void AfterPaint(Graphics g) {
			if (NewRowShown && !newRow.IsDirty && !(currentRow == newRow && view.IsCurrentCellInEditMode) && view.RowCount > 0 && view.Columns.Count > 0) {
				Rectangle r = view.GetRowDisplayRectangle(0, true);
				if (r.Height > 0) {
					int left = view.RowHeadersVisible ? view.RowHeadersWidth : 0;
					Rectangle tr = new Rectangle(r.Left + left + 4, r.Top, Math.Max(0, r.Width - left - 4), r.Height);
					TextRenderer.DrawText(g, NewRowHint, view.Font, tr, SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
				}
			}
			if (visibleRows.Count == 0 && !string.IsNullOrEmpty(tableElement.Text)) {
				int top = view.ColumnHeadersVisible ? view.ColumnHeadersHeight : 0;
				if (view.RowCount > 0) {
					Rectangle r = view.GetRowDisplayRectangle(view.RowCount - 1, true);
					top = Math.Max(top, r.Bottom);
				}
				Rectangle tr = new Rectangle(8, top + 8, Math.Max(0, view.ClientSize.Width - 16), Math.Max(0, view.ClientSize.Height - top - 16));
				TextRenderer.DrawText(g, tableElement.Text, view.Font, tr, SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.Top | TextFormatFlags.WordBreak);
			}
			if (viewDefinition != null && view.ColumnHeadersVisible) {
				PaintColumnGroups(g);
			}
			if (dragRow >= 0 && dragging && dropLine >= 0) {
				using (Pen pen = new Pen(SystemColors.Highlight, 2)) {
					g.DrawLine(pen, 0, dropLine, view.ClientSize.Width, dropLine);
				}
			}
		}

		private void PaintColumnGroups(Graphics g) {
			int band = view.ColumnHeadersHeight / 2;
			Color headerBack = view.ColumnHeadersDefaultCellStyle.BackColor.IsEmpty ? SystemColors.Control : view.ColumnHeadersDefaultCellStyle.BackColor;
			foreach (DataGridViewColumn dc in view.Columns) {
				if (!dc.Visible) {
					continue;
				}
				Rectangle cr = view.GetCellDisplayRectangle(dc.Index, -1, false);
				if (cr.Width <= 0) {
					continue;
				}
				Rectangle lower = new Rectangle(cr.Left, cr.Top + band, cr.Width, cr.Height - band);
				using (SolidBrush b = new SolidBrush(headerBack)) {
					g.FillRectangle(b, lower);
				}
				g.DrawRectangle(SystemPens.ControlDark, lower.Left, lower.Top, lower.Width - 1, lower.Height - 1);
				Font font = dc.HeaderCell.Style.Font ?? view.ColumnHeadersDefaultCellStyle.Font ?? view.Font;
				TextRenderer.DrawText(g, dc.HeaderText, font, lower, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine);
			}
			foreach (GridViewColumnGroup group in viewDefinition.ColumnGroups) {
				Rectangle bounds = Rectangle.Empty;
				foreach (GridViewColumnGroupRow gr in group.Rows) {
					foreach (GridViewColumn c in gr.Columns) {
						if (c == null || c.ViewColumn == null || !c.ViewColumn.Visible || c.ViewColumn.DataGridView != view) {
							continue;
						}
						Rectangle cr = view.GetCellDisplayRectangle(c.ViewColumn.Index, -1, false);
						if (cr.Width <= 0) {
							continue;
						}
						bounds = bounds.IsEmpty ? cr : Rectangle.Union(bounds, cr);
					}
				}
				if (bounds.IsEmpty) {
					continue;
				}
				Rectangle top = new Rectangle(bounds.Left, bounds.Top, bounds.Width, group.ShowHeader ? band : view.ColumnHeadersHeight - 1);
				using (SolidBrush b = new SolidBrush(headerBack)) {
					g.FillRectangle(b, top);
				}
				g.DrawRectangle(SystemPens.ControlDark, top.Left, top.Top, top.Width - 1, top.Height - 1);
				if (group.ShowHeader) {
					TextRenderer.DrawText(g, group.Text, view.ColumnHeadersDefaultCellStyle.Font ?? view.Font, top, SystemColors.ControlText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
				}
			}
		}

		#endregion

		#region Columns and layout

		private void ApplyLayoutSettings() {
			view.RowHeadersVisible = template.ShowRowHeaderColumn;
			view.ReadOnly = false;
			view.AllowUserToResizeRows = template.AllowRowResize;
		}

		private void RebuildViewColumns() {
			CancelEditSafe();
			syncing++;
			try {
				view.CurrentCell = null;
			} catch (Exception) {
			}
			try {
				view.RowCount = 0;
			} catch (Exception) {
			}
			try {
				view.Columns.Clear();
				HashSet<GridViewColumn> grouped = null;
				List<GridViewColumn> order = new List<GridViewColumn>();
				if (viewDefinition != null) {
					grouped = new HashSet<GridViewColumn>();
					foreach (GridViewColumnGroup group in viewDefinition.ColumnGroups) {
						// The columns of all rows of a group are placed side by side on one line
						// here, while Telerik's ColumnGroupsViewDefinition stacks a group's rows
						// one under another.
						foreach (GridViewColumnGroupRow gr in group.Rows) {
							foreach (GridViewColumn c in gr.Columns) {
								if (c != null && grouped.Add(c)) {
									order.Add(c);
								}
							}
						}
					}
				}
				// With column groups the view columns follow the groups' order; the rest come after (hidden).
				List<GridViewDataColumn> ordered = new List<GridViewDataColumn>();
				foreach (GridViewColumn c in order) {
					GridViewDataColumn dcol = c as GridViewDataColumn;
					if (dcol != null && columns.Contains(dcol)) {
						ordered.Add(dcol);
					}
				}
				foreach (GridViewDataColumn c in columns) {
					if (!ordered.Contains(c)) {
						ordered.Add(c);
					}
				}
				foreach (GridViewDataColumn c in ordered) {
					DataGridViewColumn dc = CreateViewColumn(c);
					c.ViewColumn = dc;
					ApplyColumnSettings(c, dc);
					view.Columns.Add(dc);
				}
				int headerHeight = Math.Max(view.Font.Height + 9, 25);
				view.ColumnHeadersHeight = viewDefinition != null ? headerHeight * 2 : headerHeight;
			} finally {
				syncing--;
			}
			RefreshRows(NotifyCollectionChangedAction.Reset, false);
		}

		private DataGridViewColumn CreateViewColumn(GridViewColumn c) {
			DataGridViewColumn dc;
			GridViewComboBoxColumn combo = c as GridViewComboBoxColumn;
			if (combo != null) {
				// Shows the display text; editing opens the grid's drop-down editor.
				dc = new DataGridViewTextBoxColumn();
			} else if (c is GridViewImageColumn) {
				DataGridViewImageColumn ic = new DataGridViewImageColumn();
				ic.DefaultCellStyle.NullValue = null;
				ic.ImageLayout = DataGridViewImageCellLayout.Normal;
				dc = ic;
			} else if (c is GridViewCheckBoxColumn) {
				dc = new DataGridViewCheckBoxColumn();
			} else {
				DataGridViewCell template = c.CreateCellTemplate();
				if (template == null || template.GetType() == typeof(DataGridViewTextBoxCell)) {
					dc = new DataGridViewTextBoxColumn();
				} else {
					dc = new DataGridViewColumn(template);
				}
			}
			dc.Tag = c;
			return dc;
		}

		private void ApplyColumnSettings(GridViewColumn c, DataGridViewColumn dc) {
			dc.Name = c.Name;
			dc.HeaderText = c.HeaderText;
			// Every column is made unsortable, so a header click never sorts the rows here; in
			// Telerik RadGridView a header click sorts the rows when sorting is enabled.
			dc.SortMode = DataGridViewColumnSortMode.NotSortable;
			dc.MinimumWidth = Math.Max(2, c.MinWidth);
			bool fixedWidth = c.MaxWidth > 0 && c.MaxWidth <= Math.Max(c.MinWidth, 2);
			if (template.AutoSizeColumnsMode == GridViewAutoSizeColumnsMode.Fill && !fixedWidth) {
				dc.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
				dc.FillWeight = Math.Max(1, Math.Min(c.Width, 10000));
			} else {
				dc.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
				int w = c.Width;
				if (c.MaxWidth > 0) {
					w = Math.Min(w, c.MaxWidth);
				}
				dc.Width = Math.Max(dc.MinimumWidth, w);
			}
			dc.Resizable = fixedWidth || !c.AllowResize ? DataGridViewTriState.False : DataGridViewTriState.True;
			bool hiddenByGroups = false;
			if (viewDefinition != null) {
				hiddenByGroups = true;
				foreach (GridViewColumnGroup group in viewDefinition.ColumnGroups) {
					foreach (GridViewColumnGroupRow gr in group.Rows) {
						if (gr.Columns.Contains(c)) {
							hiddenByGroups = false;
						}
					}
				}
			}
			dc.Visible = c.IsVisible && !hiddenByGroups;
			dc.ReadOnly = readOnly || c.ReadOnly || c is GridViewImageColumn || c is GridViewCheckBoxColumn;
			dc.DefaultCellStyle.Alignment = ToCellAlignment(c.TextAlignment);
			dc.DefaultCellStyle.WrapMode = c.WrapText ? DataGridViewTriState.True : DataGridViewTriState.False;
			if (viewDefinition != null) {
				dc.HeaderCell.Style.Alignment = DataGridViewContentAlignment.BottomCenter;
			}
		}

		private static DataGridViewContentAlignment ToCellAlignment(ContentAlignment a) {
			switch (a) {
				case ContentAlignment.TopLeft: return DataGridViewContentAlignment.TopLeft;
				case ContentAlignment.TopCenter: return DataGridViewContentAlignment.TopCenter;
				case ContentAlignment.TopRight: return DataGridViewContentAlignment.TopRight;
				case ContentAlignment.MiddleCenter: return DataGridViewContentAlignment.MiddleCenter;
				case ContentAlignment.MiddleRight: return DataGridViewContentAlignment.MiddleRight;
				case ContentAlignment.BottomLeft: return DataGridViewContentAlignment.BottomLeft;
				case ContentAlignment.BottomCenter: return DataGridViewContentAlignment.BottomCenter;
				case ContentAlignment.BottomRight: return DataGridViewContentAlignment.BottomRight;
				default: return DataGridViewContentAlignment.MiddleLeft;
			}
		}

		protected override void OnEndInit() {
			base.OnEndInit();
			if (columnsDirty && columnSyncSuspended == 0) {
				columnsDirty = false;
				RebuildViewColumns();
			}
		}

		#endregion

		#region Mouse: clicks, context menu, row drag

		private int dragRow = -1;
		private Point dragStart;
		private bool dragging;
		private int dropLine = -1;

		private void View_CellClick(object sender, DataGridViewCellEventArgs e) {
			GridViewRowInfo row = RowAt(e.RowIndex);
			if (row == null) {
				return;
			}
			object element;
			GridViewColumn column;
			if (e.ColumnIndex < 0) {
				column = rowHeaderColumn;
				element = row.RowElement.RowHeaderCell;
			} else {
				column = ColumnAt(e.ColumnIndex);
				if (column == null) {
					return;
				}
				element = row.RowElement.GetCell(column);
			}
			bool wasCurrentCell = clickOnCurrentCell;
			clickOnCurrentCell = false;
			CellClick?.Invoke(element, new GridViewCellEventArgs(row, column, column == rowHeaderColumn ? null : row.GetValue(column), EventRowIndex(row)));
			// A click on the current cell, or on a cell of the new row, opens the editor.
			if (e.ColumnIndex >= 0 && !view.IsCurrentCellInEditMode && (wasCurrentCell || row == newRow) && !(column is GridViewCheckBoxColumn) && EditAllowed(row, column)
				&& view.CurrentCell != null && view.CurrentCell.RowIndex == e.RowIndex && view.CurrentCell.ColumnIndex == e.ColumnIndex) {
				GridViewComboBoxColumn combo = column as GridViewComboBoxColumn;
				if (combo != null) {
					ShowComboEditor(row, combo, true);
				} else {
					EnsureBindingContext();
					view.BeginEdit(true);
				}
			}
		}

		private bool clickOnCurrentCell;



		internal void OnViewMouseDown(MouseEventArgs e) {
			dragRow = -1;
			dragging = false;
			DataGridViewCell current = view.CurrentCell;
			DataGridView.HitTestInfo at = view.HitTest(e.X, e.Y);
			clickOnCurrentCell = e.Button == MouseButtons.Left && current != null && at.Type == DataGridViewHitTestType.Cell && current.RowIndex == at.RowIndex && current.ColumnIndex == at.ColumnIndex;
			if (e.Button != MouseButtons.Left || boundView != null || readOnly || !CanReorderRows) {
				return;
			}
			DataGridView.HitTestInfo hit = view.HitTest(e.X, e.Y);
			GridViewRowInfo row = RowAt(hit.RowIndex);
			if (row == null || row == newRow) {
				return;
			}
			bool handle = hit.Type == DataGridViewHitTestType.RowHeader || (hit.Type == DataGridViewHitTestType.Cell && ColumnAt(hit.ColumnIndex) is GridViewImageColumn);
			if (handle) {
				dragRow = hit.RowIndex;
				dragStart = e.Location;
			}
		}

		private bool CanReorderRows {
			// In this stub, rows of an unbound grid can be dragged even with AllowRowReorder off,
			// as long as AllowEditRow is on, and a drag can also start on an image cell as well as
			// on the row header; Telerik RadGridView needs AllowRowReorder for row dragging.
			get { return template.AllowRowReorder || (template.AllowEditRow && boundView == null); }
		}

		internal void OnViewMouseMove(MouseEventArgs e) {
			if (dragRow < 0 || (e.Button & MouseButtons.Left) == 0) {
				return;
			}
			if (!dragging) {
				Size d = SystemInformation.DragSize;
				if (Math.Abs(e.X - dragStart.X) < d.Width && Math.Abs(e.Y - dragStart.Y) < d.Height) {
					return;
				}
				dragging = true;
				view.Cursor = Cursors.SizeNS;
			}
			int target = DropTarget(e.Y);
			int line = -1;
			if (target >= 0) {
				Rectangle r = view.GetRowDisplayRectangle(target, true);
				line = target > dragRow ? r.Bottom : r.Top;
			}
			if (line != dropLine) {
				dropLine = line;
				view.Invalidate();
			}
		}

		internal void OnViewMouseUp(MouseEventArgs e) {
			if (e.Button == MouseButtons.Right) {
				ShowContextMenu(e.Location);
				return;
			}
			if (dragRow < 0) {
				return;
			}
			int from = dragRow;
			bool wasDragging = dragging;
			dragRow = -1;
			dragging = false;
			dropLine = -1;
			view.Cursor = Cursors.Default;
			view.Invalidate();
			if (!wasDragging) {
				return;
			}
			int target = DropTarget(e.Y);
			GridViewRowInfo moving = RowAt(from);
			GridViewRowInfo onto = RowAt(target);
			if (moving == null || onto == null || onto == newRow || moving == onto) {
				return;
			}
			MoveRow(moving.VisibleIndex, onto.VisibleIndex);
		}

		private int DropTarget(int y) {
			int x = view.RowHeadersVisible ? 2 : Math.Max(2, view.ClientSize.Width / 2);
			DataGridView.HitTestInfo hit = view.HitTest(x, y);
			GridViewRowInfo row = RowAt(hit.RowIndex);
			if (row != null && row != newRow) {
				return hit.RowIndex;
			}
			if (visibleRows.Count > 0 && y > view.ColumnHeadersHeight) {
				int last = visibleRows.Count - 1 + RowOffset;
				Rectangle r = view.GetRowDisplayRectangle(last, true);
				if (r.Height > 0 && y >= r.Bottom) {
					return last;
				}
			}
			return -1;
		}

		internal void ShowContextMenu(Point p) {
			DataGridView.HitTestInfo hit = view.HitTest(p.X, p.Y);
			object provider;
			GridViewRowInfo row = null;
			bool cellMenu = false;
			switch (hit.Type) {
				case DataGridViewHitTestType.Cell:
				case DataGridViewHitTestType.RowHeader:
					row = RowAt(hit.RowIndex);
					if (row == null) {
						return;
					}
					if (row != currentRow) {
						CurrentRow = row;
					}
					if (hit.Type == DataGridViewHitTestType.RowHeader) {
						provider = row.RowElement.RowHeaderCell;
					} else {
						GridViewColumn column = ColumnAt(hit.ColumnIndex);
						if (column == null) {
							return;
						}
						if (view.CurrentCell == null || view.CurrentCell.ColumnIndex != hit.ColumnIndex) {
							SetDgvCurrentCell(view[hit.ColumnIndex, hit.RowIndex]);
						}
						provider = row.RowElement.GetCell(column);
						cellMenu = true;
					}
					break;
				// A column header gets no menu from this stub: row stays null, so the menu passed
				// to ContextMenuOpening is null unless a handler sets one. Telerik RadGridView
				// offers a built-in header menu with items such as sorting and hiding the column.
				case DataGridViewHitTestType.ColumnHeader: {
						GridViewColumn column = ColumnAt(hit.ColumnIndex);
						if (column == null) {
							return;
						}
						GridHeaderCellElement hc;
						if (!headerCells.TryGetValue(column, out hc)) {
							hc = new GridHeaderCellElement(column, headerRow.RowElement);
							headerCells[column] = hc;
						}
						provider = hc;
						break;
					}
				case DataGridViewHitTestType.TopLeftHeader:
					if (tableHeaderCell == null) {
						tableHeaderCell = new GridTableHeaderCellElement(null, headerRow.RowElement);
					}
					provider = tableHeaderCell;
					break;
				default:
					return;
			}
			if (attachedMenu != null) {
				attachedMenu.Show(view, p);
				return;
			}
			RadDropDownMenu menu = null;
			if (row != null && row != newRow && (cellMenu ? template.AllowCellContextMenu : template.AllowRowHeaderContextMenu)) {
				menu = CreateDefaultRowMenu(row);
			}
			ContextMenuOpeningEventArgs args = new ContextMenuOpeningEventArgs(provider, menu);
			ContextMenuOpening?.Invoke(this, args);
			if (args.Cancel || args.ContextMenu == null) {
				return;
			}
			bool anyVisible = false;
			foreach (RadItem item in args.ContextMenu.Items) {
				if (item.Visibility == ElementVisibility.Visible && !(item is RadMenuSeparatorItem)) {
					anyVisible = true;
				}
			}
			if (anyVisible) {
				args.ContextMenu.Show(view, p);
			}
		}

		/// <summary>The default menu of a data row: "Delete Row" deletes the row.</summary>
		private RadDropDownMenu CreateDefaultRowMenu(GridViewRowInfo row) {
			RadDropDownMenu menu = new RadDropDownMenu();
			// The default row menu holds only Delete Row here; Telerik RadGridView's default cell
			// menu also has items such as copy, paste and edit.
			RadMenuItem delete = new RadMenuItem("Delete Row");
			delete.Enabled = template.AllowDeleteRow && !readOnly;
			delete.Click += delegate { DeleteRow(row); };
			menu.Items.Add(delete);
			return menu;
		}

		#endregion

		/// <summary>The DataGridView that shows the grid.</summary>
		private sealed class GridHost : DataGridView {
			private readonly RadGridView owner;

			public GridHost(RadGridView owner) {
				this.owner = owner;
				DoubleBuffered = true;
			}

			protected override void OnPaint(PaintEventArgs e) {
				owner.BeforePaint();
				base.OnPaint(e);
				owner.AfterPaint(e.Graphics);
			}

			/// <summary>Above zero while a mouse or key event of the user is being handled.</summary>
			internal int InputDepth { get; private set; }

			protected override bool ProcessDialogKey(Keys keyData) {
				InputDepth++;
				try {
					Keys key = keyData & Keys.KeyCode;
					if (key == Keys.Enter && (keyData & (Keys.Shift | Keys.Control | Keys.Alt)) == 0 && owner.HandleEnterKey()) {
						return true;
					}
					if (key == Keys.Escape && owner.HandleEscapeKey()) {
						return true;
					}
					return base.ProcessDialogKey(keyData);
				} finally {
					InputDepth--;
				}
			}

			protected override bool ProcessDataGridViewKey(KeyEventArgs e) {
				InputDepth++;
				try {
					if (e.KeyCode == Keys.Enter && e.Modifiers == Keys.None && owner.HandleEnterKey()) {
						return true;
					}
					if (e.KeyCode == Keys.Space && e.Modifiers == Keys.None && CurrentCell != null && owner.ToggleCheckBox(CurrentCell.RowIndex, CurrentCell.ColumnIndex)) {
						return true;
					}
					return base.ProcessDataGridViewKey(e);
				} finally {
					InputDepth--;
				}
			}

			protected override void OnKeyDown(KeyEventArgs e) {
				InputDepth++;
				try {
					base.OnKeyDown(e);
				} finally {
					InputDepth--;
				}
			}

			protected override void OnMouseDown(MouseEventArgs e) {
				InputDepth++;
				try {
					owner.OnViewMouseDown(e);
					base.OnMouseDown(e);
				} finally {
					InputDepth--;
				}
			}

			protected override void OnMouseMove(MouseEventArgs e) {
				owner.OnViewMouseMove(e);
				base.OnMouseMove(e);
			}

			protected override void OnMouseUp(MouseEventArgs e) {
				InputDepth++;
				try {
					base.OnMouseUp(e);
					owner.OnViewMouseUp(e);
				} finally {
					InputDepth--;
				}
			}
		}
	}
}
