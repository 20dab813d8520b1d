// Stand-in for Telerik UI for WinForms, which can't be had here: message box, filter descriptors and shared enums.
using System;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace Telerik.WinControls {
	public enum RadMessageIcon {
		None,
		Info,
		Question,
		Exclamation,
		Error
	}

	/// <summary>A modal message box (the WinForms one).</summary>
	public static class RadMessageBox {
		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon) {
			return Show(text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
		}

		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, RadMessageIcon icon, MessageBoxDefaultButton defaultButton) {
			// The standard WinForms MessageBox is shown here, unlike Telerik, whose RadMessageBox
			// opens its own themed dialog.
			return MessageBox.Show(text, caption, buttons, ToIcon(icon), defaultButton);
		}

		private static MessageBoxIcon ToIcon(RadMessageIcon icon) {
			switch (icon) {
				case RadMessageIcon.Info:
					return MessageBoxIcon.Information;
				case RadMessageIcon.Question:
					return MessageBoxIcon.Question;
				case RadMessageIcon.Exclamation:
					return MessageBoxIcon.Exclamation;
				case RadMessageIcon.Error:
					return MessageBoxIcon.Error;
				default:
					return MessageBoxIcon.None;
			}
		}
	}
}

namespace Telerik.WinControls.Data {
	public enum FilterOperator {
		None,
		IsEqualTo,
		IsNotEqualTo,
		IsLike,
		IsNotLike,
		IsLessThan,
		IsLessThanOrEqualTo,
		IsGreaterThan,
		IsGreaterThanOrEqualTo,
		StartsWith,
		EndsWith,
		Contains,
		NotContains,
		IsNull,
		IsNotNull
	}

	public enum NotifyCollectionChangedAction {
		Add,
		Remove,
		Replace,
		Move,
		Reset,
		ItemChanging,
		ItemChanged,
		Batch
	}

	public class FilterDescriptor {
		public FilterDescriptor() {
		}

		public FilterDescriptor(string propertyName, FilterOperator filterOperator, object value) {
			PropertyName = propertyName;
			Operator = filterOperator;
			Value = value;
		}

		public string PropertyName { get; set; }

		public FilterOperator Operator { get; set; }

		public object Value { get; set; }

		/// <summary>Whether a value passes the descriptor (for unbound rows).</summary>
		public virtual bool IsMatch(object cellValue) {
			bool isNull = cellValue == null || cellValue is DBNull;
			switch (Operator) {
				case FilterOperator.None:
					return true;
				case FilterOperator.IsNull:
					return isNull;
				case FilterOperator.IsNotNull:
					return !isNull;
			}
			if (isNull || Value == null) {
				bool equalNull = isNull && Value == null;
				return Operator == FilterOperator.IsNotEqualTo ? !equalNull : equalNull;
			}
			string a = Convert.ToString(cellValue, System.Globalization.CultureInfo.InvariantCulture);
			string b = Convert.ToString(Value, System.Globalization.CultureInfo.InvariantCulture);
			int cmp = Compare(cellValue, Value);
			switch (Operator) {
				case FilterOperator.IsEqualTo:
					return cmp == 0;
				case FilterOperator.IsNotEqualTo:
					return cmp != 0;
				case FilterOperator.IsLessThan:
					return cmp < 0;
				case FilterOperator.IsLessThanOrEqualTo:
					return cmp <= 0;
				case FilterOperator.IsGreaterThan:
					return cmp > 0;
				case FilterOperator.IsGreaterThanOrEqualTo:
					return cmp >= 0;
				case FilterOperator.StartsWith:
					return a.StartsWith(b, StringComparison.OrdinalIgnoreCase);
				case FilterOperator.EndsWith:
					return a.EndsWith(b, StringComparison.OrdinalIgnoreCase);
				case FilterOperator.Contains:
				case FilterOperator.IsLike:
					return a.IndexOf(b.Replace("%", "").Replace("*", ""), StringComparison.OrdinalIgnoreCase) >= 0;
				case FilterOperator.NotContains:
				case FilterOperator.IsNotLike:
					return a.IndexOf(b.Replace("%", "").Replace("*", ""), StringComparison.OrdinalIgnoreCase) < 0;
				default:
					return true;
			}
		}

		private static int Compare(object a, object b) {
			try {
				if (a is IComparable && a.GetType() != typeof(string) && !(b is string && a is Enum)) {
					object converted = b.GetType() == a.GetType() ? b : Convert.ChangeType(b, a.GetType(), System.Globalization.CultureInfo.InvariantCulture);
					return ((IComparable)a).CompareTo(converted);
				}
			} catch (Exception) {
				// Falls back to comparing the texts.
			}
			return string.Compare(Convert.ToString(a, System.Globalization.CultureInfo.InvariantCulture), Convert.ToString(b, System.Globalization.CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase);
		}

	}

	/// <summary>The filters of a grid; CollectionChanged tells the grid to re-filter.</summary>
	public class FilterDescriptorCollection : Collection<FilterDescriptor> {
		public event EventHandler CollectionChanged;

		public void AddRange(params FilterDescriptor[] descriptors) {
			foreach (FilterDescriptor d in descriptors) {
				Add(d);
			}
		}

		protected override void InsertItem(int index, FilterDescriptor item) {
			base.InsertItem(index, item);
			OnCollectionChanged();
		}

		protected override void RemoveItem(int index) {
			base.RemoveItem(index);
			OnCollectionChanged();
		}

		protected override void SetItem(int index, FilterDescriptor item) {
			base.SetItem(index, item);
			OnCollectionChanged();
		}

		protected override void ClearItems() {
			base.ClearItems();
			OnCollectionChanged();
		}

		protected virtual void OnCollectionChanged() {
			// Listeners get EventArgs.Empty here, so no change action or changed items reach them,
			// unlike Telerik, whose filter collection raises NotifyCollectionChangedEventArgs.
			CollectionChanged?.Invoke(this, EventArgs.Empty);
		}
	}
}

namespace Telerik.WinControls.UI.Data {
	public class PositionChangedEventArgs : EventArgs {
		public PositionChangedEventArgs(int position) {
			Position = position;
		}

		public int Position { get; private set; }
	}

	public delegate void PositionChangedEventHandler(object sender, PositionChangedEventArgs e);
}

namespace Telerik.WinControls.UI.Docking {
	public enum SplitPanelSizeMode {
		Auto,
		Absolute,
		Relative,
		Fill
	}
}
