// Stand-in for Telerik UI for WinForms, which can't be had here: rows, cells and the row collection of RadGridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace Telerik.WinControls.UI {
	/// <summary>
	/// A row of the grid. A bound row reads and writes its DataRow (columns whose FieldName is a column of
	/// the table); other cells keep their own values. Values are the raw objects, never their texts.
	/// </summary>
	public class GridViewRowInfo {
		private readonly Dictionary<GridViewColumn, object> values = new Dictionary<GridViewColumn, object>();
		private GridViewCellInfoCollection cells;
		private GridRowElement rowElement;
		private int height = -1;

		internal GridViewRowInfo(RadGridView grid) {
			Grid = grid;
			VisibleIndex = -1;
		}

		internal RadGridView Grid { get; private set; }

		/// <summary>The DataRow of a bound row; null for unbound rows.</summary>
		internal DataRow DataRow { get; set; }

		/// <summary>Whether the row is in the grid's rows (filtered or not).</summary>
		internal bool Attached { get; set; }

		/// <summary>Position in the grid's Rows (visible rows); -1 when hidden or not in the grid.</summary>
		internal int VisibleIndex { get; set; }

		public GridViewCellInfoCollection Cells {
			get {
				if (cells == null) {
					cells = new GridViewCellInfoCollection(this);
				}
				return cells;
			}
		}

		/// <summary>The bound item (DataRowView) of a bound row.</summary>
		public object DataBoundItem {
			get {
				if (DataRow == null || Grid == null || Grid.BoundView == null) {
					return null;
				}
				foreach (DataRowView drv in Grid.BoundView) {
					if (drv.Row == DataRow) {
						return drv;
					}
				}
				return null;
			}
		}

		/// <summary>Index in Rows; -1 for the new row or a row not shown.</summary>
		public int Index {
			get { return Attached ? VisibleIndex : -1; }
		}

		public bool IsCurrent {
			get { return Grid != null && Grid.CurrentRow == this; }
			set {
				if (Grid == null) {
					return;
				}
				if (value) {
					Grid.CurrentRow = this;
				} else if (Grid.CurrentRow == this) {
					Grid.CurrentRow = null;
				}
			}
		}

		public bool IsSelected {
			get { return IsCurrent; }
		}

		public bool IsVisible {
			get { return Attached && VisibleIndex >= 0; }
		}

		/// <summary>Row height in pixels; -1 = the grid's default.</summary>
		public int Height {
			get { return height; }
			set {
				if (height == value) {
					return;
				}
				height = value;
				if (Grid != null) {
					Grid.OnRowHeightChanged(this);
				}
			}
		}

		public object Tag { get; set; }

		/// <summary>The row's visual element (its styles persist between formatting passes).</summary>
		internal GridRowElement RowElement {
			get {
				if (rowElement == null) {
					rowElement = new GridRowElement(this);
				}
				return rowElement;
			}
		}

		/// <summary>Removes the row from the grid (a bound row deletes its DataRow).</summary>
		public void Delete() {
			if (Grid != null) {
				Grid.DeleteRow(this);
			}
		}

		/// <summary>Redraws the row; RowFormatting and CellFormatting run again for it.</summary>
		public void InvalidateRow() {
			if (Grid != null) {
				Grid.InvalidateRowInfo(this, true);
			}
		}

		internal object GetValue(GridViewColumn column) {
			if (column == null) {
				return null;
			}
			DataColumn dc = BoundColumn(column);
			if (dc != null) {
				if (DataRow.RowState == DataRowState.Deleted) {
					return DataRow.HasVersion(DataRowVersion.Original) ? DataRow[dc, DataRowVersion.Original] : null;
				}
				return DataRow[dc];
			}
			object v;
			return values.TryGetValue(column, out v) ? v : null;
		}

		/// <summary>Stores a value without events (the grid raises them).</summary>
		internal void SetValueCore(GridViewColumn column, object value) {
			DataColumn dc = BoundColumn(column);
			if (dc != null) {
				DataRow[dc] = ToDataValue(value, dc.DataType);
			} else {
				values[column] = value;
			}
		}

		internal void ClearValues() {
			values.Clear();
		}

		internal IEnumerable<KeyValuePair<GridViewColumn, object>> StoredValues {
			get { return values; }
		}

		private DataColumn BoundColumn(GridViewColumn column) {
			if (DataRow == null || string.IsNullOrEmpty(column.FieldName)) {
				return null;
			}
			DataTable table = DataRow.Table;
			return table != null && table.Columns.Contains(column.FieldName) ? table.Columns[column.FieldName] : null;
		}

		/// <summary>Turns a cell value into a value of a data column's type (null gives DBNull).</summary>
		internal static object ToDataValue(object value, Type type) {
			if (value == null || value is DBNull) {
				return DBNull.Value;
			}
			if (type == typeof(object) || type.IsInstanceOfType(value)) {
				return value;
			}
			try {
				if (type == typeof(Guid)) {
					return new Guid(value.ToString());
				}
				if (type.IsEnum) {
					return Enum.Parse(type, value.ToString(), true);
				}
				if (type == typeof(string)) {
					return value.ToString();
				}
				return Convert.ChangeType(value, type, System.Globalization.CultureInfo.CurrentCulture);
			} catch (Exception) {
				return value;
			}
		}
	}

	/// <summary>A normal data row.</summary>
	public class GridViewDataRowInfo : GridViewRowInfo {
		internal GridViewDataRowInfo(RadGridView grid) : base(grid) {
		}
	}

	/// <summary>The "click here to add a new row" line; its values become a data row on commit.</summary>
	public class GridViewNewRowInfo : GridViewRowInfo {
		internal GridViewNewRowInfo(RadGridView grid) : base(grid) {
		}

		/// <summary>Whether the user or code gave the new row a value since the last commit.</summary>
		internal bool IsDirty { get; set; }

		internal void Reset() {
			ClearValues();
			IsDirty = false;
		}
	}

	/// <summary>The column header row (row of the header cells in formatting events).</summary>
	internal class GridViewTableHeaderRowInfo : GridViewRowInfo {
		internal GridViewTableHeaderRowInfo(RadGridView grid) : base(grid) {
		}
	}

	/// <summary>A cell of a row: Value is the typed value (DataRow value or unbound object).</summary>
	public class GridViewCellInfo {
		internal GridViewCellInfo(GridViewRowInfo row, GridViewColumn column) {
			RowInfo = row;
			ColumnInfo = column;
		}

		public GridViewRowInfo RowInfo { get; private set; }

		public GridViewColumn ColumnInfo { get; private set; }

		public object Value {
			get { return RowInfo.GetValue(ColumnInfo); }
			set {
				if (RowInfo.Grid != null) {
					RowInfo.Grid.SetCellValue(RowInfo, ColumnInfo, value);
				} else {
					RowInfo.SetValueCore(ColumnInfo, value);
				}
			}
		}

		/// <summary>Makes the cell current and opens its editor.</summary>
		public bool BeginEdit() {
			return RowInfo.Grid != null && RowInfo.Grid.BeginEditCell(RowInfo, ColumnInfo);
		}

		public void EndEdit() {
			if (RowInfo.Grid != null) {
				RowInfo.Grid.EndEdit();
			}
		}
	}

	public class GridViewCellInfoCollection : IEnumerable<GridViewCellInfo> {
		private readonly GridViewRowInfo row;
		private readonly Dictionary<GridViewColumn, GridViewCellInfo> cells = new Dictionary<GridViewColumn, GridViewCellInfo>();

		internal GridViewCellInfoCollection(GridViewRowInfo row) {
			this.row = row;
		}

		/// <summary>The cell of the column with that Name; null when the grid has no such column.</summary>
		public GridViewCellInfo this[string columnName] {
			get {
				GridViewColumn column = row.Grid != null ? row.Grid.Columns[columnName] : null;
				return column != null ? Get(column) : null;
			}
		}

		public GridViewCellInfo this[int index] {
			get { return Get(row.Grid.Columns[index]); }
		}

		public GridViewCellInfo this[GridViewColumn column] {
			get { return Get(column); }
		}

		public int Count {
			get { return row.Grid != null ? row.Grid.Columns.Count : 0; }
		}

		private GridViewCellInfo Get(GridViewColumn column) {
			GridViewCellInfo cell;
			if (!cells.TryGetValue(column, out cell)) {
				cell = new GridViewCellInfo(row, column);
				cells[column] = cell;
			}
			return cell;
		}

		public IEnumerator<GridViewCellInfo> GetEnumerator() {
			if (row.Grid == null) {
				yield break;
			}
			foreach (GridViewDataColumn c in row.Grid.Columns) {
				yield return Get(c);
			}
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}
	}

	/// <summary>
	/// The grid's rows: only the rows that pass the filters, in display order; the new row is not included.
	/// </summary>
	public class GridViewRowCollection : IEnumerable<GridViewRowInfo> {
		private readonly RadGridView grid;

		internal GridViewRowCollection(RadGridView grid) {
			this.grid = grid;
		}

		public int Count {
			get { return grid.VisibleRows.Count; }
		}

		public GridViewRowInfo this[int index] {
			get { return grid.VisibleRows[index]; }
		}

		public int IndexOf(GridViewRowInfo row) {
			return row != null && row.Grid == grid && row.Attached ? row.VisibleIndex : -1;
		}

		public bool Contains(GridViewRowInfo row) {
			return IndexOf(row) >= 0;
		}

		/// <summary>A new detached data row with this grid's columns; fill its cells, then Add it.</summary>
		public GridViewDataRowInfo NewRow() {
			return new GridViewDataRowInfo(grid);
		}

		public void Add(GridViewRowInfo row) {
			grid.AddUnboundRow(row, -1);
		}

		/// <summary>Adds a row with the values in column order; missing values stay null.</summary>
		public GridViewRowInfo Add(params object[] values) {
			GridViewDataRowInfo row = NewRow();
			int n = Math.Min(values != null ? values.Length : 0, grid.Columns.Count);
			for (int i = 0; i < n; i++) {
				row.SetValueCore(grid.Columns[i], values[i]);
			}
			grid.AddUnboundRow(row, -1);
			return row;
		}

		public GridViewRowInfo AddNew() {
			GridViewDataRowInfo row = NewRow();
			grid.AddUnboundRow(row, -1);
			return row;
		}

		public void Insert(int index, GridViewRowInfo row) {
			grid.AddUnboundRow(row, index);
		}

		public bool Remove(GridViewRowInfo row) {
			if (!Contains(row)) {
				return false;
			}
			grid.DeleteRow(row);
			return true;
		}

		public void RemoveAt(int index) {
			grid.DeleteRow(this[index]);
		}

		public void Clear() {
			grid.ClearRows();
		}

		/// <summary>Moves a row to another position (unbound grids); raises RowsChanged with Move.</summary>
		public void Move(int oldIndex, int newIndex) {
			grid.MoveRow(oldIndex, newIndex);
		}

		public IEnumerator<GridViewRowInfo> GetEnumerator() {
			return ((IEnumerable<GridViewRowInfo>)grid.VisibleRows.ToArray()).GetEnumerator();
		}

		IEnumerator IEnumerable.GetEnumerator() {
			return GetEnumerator();
		}
	}

	/// <summary>The view of the master table (RadGridView.MasterView).</summary>
	public class GridViewInfo {
		private readonly RadGridView grid;

		internal GridViewInfo(RadGridView grid) {
			this.grid = grid;
		}

		/// <summary>The new-row line; can be made CurrentRow.</summary>
		public GridViewNewRowInfo TableAddNewRow {
			get { return grid.NewRowInfo; }
		}

		public GridViewRowCollection Rows {
			get { return grid.Rows; }
		}

		public GridViewRowInfo CurrentRow {
			get { return grid.CurrentRow; }
		}
	}

	/// <summary>The settings of the grid's table (RadGridView.MasterTemplate).</summary>
	public class MasterGridViewTemplate : ISupportInitialize {
		private readonly RadGridView grid;
		private bool allowAddNewRow = true;
		private bool allowEditRow = true;
		private bool showRowHeaderColumn = true;
		private bool allowRowResize = true;
		private GridViewAutoSizeColumnsMode autoSizeColumnsMode = GridViewAutoSizeColumnsMode.None;

		internal MasterGridViewTemplate(RadGridView grid) {
			this.grid = grid;
		}

		public GridViewColumnCollection Columns {
			get { return grid.Columns; }
		}

		public GridViewRowCollection Rows {
			get { return grid.Rows; }
		}

		/// <summary>Whether the new-row line is shown.</summary>
		public bool AllowAddNewRow {
			get { return allowAddNewRow; }
			set { allowAddNewRow = value; grid.OnLayoutSettingChanged(); }
		}

		public bool AllowEditRow {
			get { return allowEditRow; }
			set { allowEditRow = value; grid.OnLayoutSettingChanged(); }
		}

		public bool AllowDeleteRow { get; set; } = true;

		public bool AllowCellContextMenu { get; set; } = true;

		public bool AllowColumnHeaderContextMenu { get; set; } = true;

		public bool AllowRowHeaderContextMenu { get; set; } = true;

		public bool AllowColumnChooser { get; set; } = true;

		public bool AllowColumnReorder { get; set; } = true;

		public bool AllowColumnResize { get; set; } = true;

		public bool AllowDragToGroup { get; set; } = true;

		/// <summary>Whether rows can be dragged to a new position (unbound grids).</summary>
		public bool AllowRowReorder { get; set; }

		public bool AllowRowResize {
			get { return allowRowResize; }
			set { allowRowResize = value; grid.OnLayoutSettingChanged(); }
		}

		public bool AutoGenerateColumns { get; set; } = true;

		public GridViewAutoSizeColumnsMode AutoSizeColumnsMode {
			get { return autoSizeColumnsMode; }
			set { autoSizeColumnsMode = value; grid.OnColumnsChanged(); }
		}

		public bool EnableGrouping { get; set; } = true;

		public bool EnableSorting { get; set; } = true;

		public bool EnableFiltering { get; set; }

		public bool ShowFilteringRow { get; set; } = true;

		public bool ShowRowHeaderColumn {
			get { return showRowHeaderColumn; }
			set { showRowHeaderColumn = value; grid.OnLayoutSettingChanged(); }
		}

		public bool ReadOnly {
			get { return grid.ReadOnly; }
			set { grid.ReadOnly = value; }
		}

		public void BeginInit() {
			grid.SuspendColumnSync();
		}

		public void EndInit() {
			grid.ResumeColumnSync();
		}
	}
}
