// Stand-in for Telerik UI for WinForms, which can't be had here: event args and delegates of RadGridView.
using System;
using System.ComponentModel;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.UI {
	/// <summary>
	/// Defines the handler delegates and argument classes that RadGridView raises. Each argument
	/// class only carries the values passed to its constructor. The cancelable ones derive from
	/// CancelEventArgs, so a handler can set Cancel. ColumnIndex is taken from the column's Index,
	/// or is -1 when the column is null.
	/// </summary>
	public delegate void CellFormattingEventHandler(object sender, CellFormattingEventArgs e);
	public delegate void RowFormattingEventHandler(object sender, RowFormattingEventArgs e);
	public delegate void CurrentRowChangedEventHandler(object sender, CurrentRowChangedEventArgs e);
	public delegate void GridViewCellEventHandler(object sender, GridViewCellEventArgs e);
	public delegate void GridViewCellCancelEventHandler(object sender, GridViewCellCancelEventArgs e);
	public delegate void CellValidatingEventHandler(object sender, CellValidatingEventArgs e);
	public delegate void ContextMenuOpeningEventHandler(object sender, ContextMenuOpeningEventArgs e);
	public delegate void GridViewRowEventHandler(object sender, GridViewRowEventArgs e);
	public delegate void GridViewRowCancelEventHandler(object sender, GridViewRowCancelEventArgs e);
	public delegate void GridViewCollectionChangedEventHandler(object sender, GridViewCollectionChangedEventArgs e);

	public class CellFormattingEventArgs : EventArgs {
		public CellFormattingEventArgs(GridCellElement cellElement, GridViewColumn column, GridViewRowInfo row) {
			CellElement = cellElement;
			Column = column;
			Row = row;
		}

		public GridCellElement CellElement { get; private set; }

		public GridViewColumn Column { get; private set; }

		public GridViewRowInfo Row { get; private set; }
	}

	public class RowFormattingEventArgs : EventArgs {
		public RowFormattingEventArgs(GridRowElement rowElement) {
			RowElement = rowElement;
		}

		public GridRowElement RowElement { get; private set; }
	}

	public class CurrentRowChangedEventArgs : EventArgs {
		public CurrentRowChangedEventArgs(GridViewRowInfo oldRow, GridViewRowInfo currentRow) {
			OldRow = oldRow;
			CurrentRow = currentRow;
		}

		public GridViewRowInfo OldRow { get; private set; }

		public GridViewRowInfo CurrentRow { get; private set; }
	}

	public class GridViewCellEventArgs : EventArgs {
		public GridViewCellEventArgs(GridViewRowInfo row, GridViewColumn column, object value, int rowIndex) {
			Row = row;
			Column = column;
			Value = value;
			RowIndex = rowIndex;
			ColumnIndex = column != null ? column.Index : -1;
		}

		public GridViewRowInfo Row { get; private set; }

		public GridViewColumn Column { get; private set; }

		/// <summary>The cell's value (after the change, for CellValueChanged).</summary>
		public object Value { get; private set; }

		/// <summary>Index of the row in Rows; -1 for the new row.</summary>
		public int RowIndex { get; private set; }

		public int ColumnIndex { get; private set; }
	}

	public class GridViewCellCancelEventArgs : CancelEventArgs {
		public GridViewCellCancelEventArgs(GridViewRowInfo row, GridViewColumn column) {
			Row = row;
			Column = column;
		}

		public GridViewRowInfo Row { get; private set; }

		public GridViewColumn Column { get; private set; }
	}

	public class CellValidatingEventArgs : CancelEventArgs {
		public CellValidatingEventArgs(GridViewRowInfo row, GridViewColumn column, object value, object oldValue, int rowIndex) {
			Row = row;
			Column = column;
			Value = value;
			OldValue = oldValue;
			RowIndex = rowIndex;
			ColumnIndex = column != null ? column.Index : -1;
		}

		public GridViewRowInfo Row { get; private set; }

		public GridViewColumn Column { get; private set; }

		/// <summary>The proposed value; null for an empty entry.</summary>
		public object Value { get; private set; }

		public object OldValue { get; private set; }

		/// <summary>Index of the row in Rows; -1 for the new row.</summary>
		public int RowIndex { get; private set; }

		public int ColumnIndex { get; private set; }
	}

	public class ContextMenuOpeningEventArgs : CancelEventArgs {
		public ContextMenuOpeningEventArgs(object contextMenuProvider, RadDropDownMenu contextMenu) {
			ContextMenuProvider = contextMenuProvider;
			ContextMenu = contextMenu;
		}

		/// <summary>The menu to show; set another menu or null (no menu).</summary>
		public RadDropDownMenu ContextMenu { get; set; }

		/// <summary>The element that was right-clicked.</summary>
		public object ContextMenuProvider { get; private set; }
	}

	public class GridViewRowEventArgs : EventArgs {
		public GridViewRowEventArgs(GridViewRowInfo row) {
			Row = row;
		}

		public GridViewRowInfo Row { get; private set; }
	}

	public class GridViewRowCancelEventArgs : CancelEventArgs {
		public GridViewRowCancelEventArgs(params GridViewRowInfo[] rows) {
			Rows = rows;
		}

		public GridViewRowInfo[] Rows { get; private set; }
	}

	public class GridViewCollectionChangedEventArgs : EventArgs {
		public GridViewCollectionChangedEventArgs(NotifyCollectionChangedAction action, int newStartingIndex, int oldStartingIndex) {
			Action = action;
			NewStartingIndex = newStartingIndex;
			OldStartingIndex = oldStartingIndex;
		}

		public NotifyCollectionChangedAction Action { get; private set; }

		public int NewStartingIndex { get; private set; }

		public int OldStartingIndex { get; private set; }
	}
}
