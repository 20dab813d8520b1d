// Stand-in for Telerik UI for WinForms, which can't be had here: the visual elements of RadGridView (rows, cells,
// table) that the formatting and menu events hand out. Their style properties are applied when the grid paints.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Telerik.WinControls.UI {
	/// <summary>The visual of a row. Styles set on it (BackColor, ForeColor, Font) stay until changed.</summary>
	public class GridRowElement : RadElement {
		private readonly Dictionary<GridViewColumn, GridDataCellElement> cells = new Dictionary<GridViewColumn, GridDataCellElement>();
		private GridRowHeaderCellElement rowHeaderCell;
		private Font font;

		internal GridRowElement(GridViewRowInfo rowInfo) {
			RowInfo = rowInfo;
		}

		public GridViewRowInfo RowInfo { get; private set; }

		public bool IsCurrent {
			get { return RowInfo.IsCurrent; }
		}

		public bool IsSelected {
			get { return RowInfo.IsCurrent; }
		}

		/// <summary>The row's font; the grid's font until one is set (null resets it).</summary>
		public override Font Font {
			get {
				if (font != null) {
					return font;
				}
				return RowInfo.Grid != null ? RowInfo.Grid.Font : Control.DefaultFont;
			}
			set { font = value; }
		}

		internal bool HasFont {
			get { return font != null; }
		}

		public bool DrawFill { get; set; }

		public int NumberOfColors { get; set; } = 1;

		public Color BorderColor { get; set; }

		/// <summary>Runs RowFormatting and CellFormatting for the row again and redraws it.</summary>
		public override void Invalidate() {
			if (RowInfo.Grid != null) {
				RowInfo.Grid.InvalidateRowInfo(RowInfo, true);
			}
		}

		internal GridDataCellElement GetCell(GridViewColumn column) {
			GridDataCellElement cell;
			if (!cells.TryGetValue(column, out cell)) {
				cell = new GridDataCellElement(column, this);
				cells[column] = cell;
			}
			return cell;
		}

		internal GridRowHeaderCellElement RowHeaderCell {
			get {
				if (rowHeaderCell == null) {
					rowHeaderCell = new GridRowHeaderCellElement(RowInfo.Grid != null ? RowInfo.Grid.RowHeaderColumn : null, this);
				}
				return rowHeaderCell;
			}
		}
	}

	/// <summary>
	/// A cell's visual. Value and Text start as the cell's value and text on every formatting pass; changing
	/// them changes only what is shown. Style properties stay until changed.
	/// </summary>
	public class GridCellElement : RadElement {
		private object value;
		private string text = "";
		private Font font;

		internal GridCellElement(GridViewColumn column, GridRowElement rowElement) {
			ColumnInfo = column;
			RowElement = rowElement;
		}

		public GridViewColumn ColumnInfo { get; private set; }

		public GridRowElement RowElement { get; private set; }

		public GridViewRowInfo RowInfo {
			get { return RowElement != null ? RowElement.RowInfo : null; }
		}

		public int ColumnIndex {
			get { return ColumnInfo != null ? ColumnInfo.Index : -1; }
		}

		public int RowIndex {
			get { return RowInfo != null ? RowInfo.Index : -1; }
		}

		public object Value {
			get { return value; }
			set { this.value = value; ValueOverridden = true; }
		}

		public override string Text {
			get { return text; }
			set { text = value ?? ""; TextOverridden = true; }
		}

		public override Font Font {
			get {
				if (font != null) {
					return font;
				}
				return RowElement != null ? RowElement.Font : Control.DefaultFont;
			}
			set { font = value; }
		}

		internal bool HasFont {
			get { return font != null; }
		}

		public bool DrawFill { get; set; }

		public bool DrawBorder { get; set; } = true;

		public int NumberOfColors { get; set; } = 1;

		public Color BorderColor { get; set; }

		public Color BorderTopColor { get; set; }

		public Color BorderBottomColor { get; set; }

		public Color BorderLeftColor { get; set; }

		public Color BorderRightColor { get; set; }

		public float BorderWidth { get; set; } = 1;

		public float BorderTopWidth { get; set; } = 1;

		public float BorderBottomWidth { get; set; } = 1;

		public float BorderLeftWidth { get; set; } = 1;

		public float BorderRightWidth { get; set; } = 1;

		public bool IsCurrent {
			get { return RowInfo != null && RowInfo.IsCurrent; }
		}

		internal bool ValueOverridden { get; private set; }

		internal bool TextOverridden { get; private set; }

		/// <summary>Starts a formatting pass: Value and Text show the cell's own value again.</summary>
		internal void BeginFormatting(object cellValue, string cellText) {
			value = cellValue;
			text = cellText ?? "";
			ValueOverridden = false;
			TextOverridden = false;
		}

		public override void Invalidate() {
			if (RowElement != null) {
				RowElement.Invalidate();
			}
		}
	}

	/// <summary>A data cell.</summary>
	public class GridDataCellElement : GridCellElement {
		internal GridDataCellElement(GridViewColumn column, GridRowElement rowElement) : base(column, rowElement) {
		}
	}

	/// <summary>A column header cell.</summary>
	public class GridHeaderCellElement : GridCellElement {
		internal GridHeaderCellElement(GridViewColumn column, GridRowElement rowElement) : base(column, rowElement) {
		}
	}

	/// <summary>A row header cell (the cell left of a row).</summary>
	public class GridRowHeaderCellElement : GridCellElement {
		internal GridRowHeaderCellElement(GridViewColumn column, GridRowElement rowElement) : base(column, rowElement) {
		}
	}

	/// <summary>The top-left corner cell.</summary>
	public class GridTableHeaderCellElement : GridCellElement {
		internal GridTableHeaderCellElement(GridViewColumn column, GridRowElement rowElement) : base(column, rowElement) {
		}
	}

	/// <summary>The table part of the grid: the hint text of an empty grid and the rows on screen.</summary>
	public class GridTableElement : RadElement {
		private readonly RadGridView grid;

		internal GridTableElement(RadGridView grid) {
			this.grid = grid;
		}

		/// <summary>Text shown in the table area when it has no rows.</summary>
		public override string Text {
			get { return base.Text; }
			set {
				base.Text = value;
				grid.InvalidateView();
			}
		}

		/// <summary>The elements of the data rows now on screen.</summary>
		public IList<GridRowElement> VisualRows {
			get { return grid.GetVisualRows(); }
		}

		public int RowHeight {
			get { return grid.DefaultRowHeight; }
			set { grid.DefaultRowHeight = value; }
		}

		/// <summary>Scrolls the row into view.</summary>
		public void EnsureRowVisible(GridViewRowInfo row) {
			grid.EnsureRowVisible(row);
		}

		public GridViewRowInfo CurrentRow {
			get { return grid.CurrentRow; }
		}
	}

	/// <summary>The editor of a combo-box column while the user picks a value; sender of RadGridView.ValueChanged.</summary>
	public class RadDropDownListEditor {
		internal RadDropDownListEditor() {
		}

		/// <summary>The value (ValueMember) of the item now picked.</summary>
		public object Value { get; internal set; }

		/// <summary>The text of the item now picked.</summary>
		public string Text { get; internal set; }
	}
}
