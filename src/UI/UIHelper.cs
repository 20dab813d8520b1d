using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Telerik.WinControls.UI;

namespace SelneNor.Win.UI {
	/// <summary>
	/// Helpers for the screens: text box buttons, grid row styles and error messages.
	/// </summary>
	public static class UIHelper {

		/// <summary>
		/// Runs the action on the control's UI thread: at once when already there, else posted.
		/// A closed control is skipped.
		/// </summary>
		internal static void RunOnUI(this Control control, Action action) {
			if (control.IsDisposed) return;
			try {
				if (control.InvokeRequired) {
					control.BeginInvoke(action);
				} else {
					action();
				}
			} catch (ObjectDisposedException) {
			} catch (InvalidOperationException) {
			}
		}

		private static readonly Color WarningBackColor = Color.FromArgb(255, 236, 179);

		private static readonly Color ModifiedForeColor = Color.FromArgb(0, 70, 190);

		/// <summary>
		/// Shows a button (e.g. "Browse") at the right end of the text box.
		/// </summary>
		public static void InitializeTextBoxButtonLayout(this RadTextBox textBox, RadButtonElement button) {
			textBox.TextBoxElement.Children.Add(button);
		}

		/// <summary>
		/// The exception's message followed by the messages of its inner exceptions.
		/// </summary>
		public static string FormatErrorMessage(Exception ex) {
			if (ex == null) return "";
			AggregateException aggregate = ex as AggregateException;
			if (aggregate != null) ex = aggregate.Flatten();
			StringBuilder sb = new StringBuilder();
			Exception current = ex;
			while (current != null) {
				if (!(current is AggregateException) && current.Message.Length > 0) {
					if (sb.Length > 0) sb.Append(" ");
					sb.Append(current.Message);
				}
				current = current.InnerException;
			}
			return sb.Length > 0 ? sb.ToString() : ex.Message;
		}

		/// <summary>
		/// Marks a row that has a validation message (back colour).
		/// </summary>
		public static void FormatWarningRowElement(GridRowElement element) {
			if (element != null && element.BackColor != WarningBackColor) element.BackColor = WarningBackColor;
		}

		/// <summary>
		/// Clears the warning style only.
		/// </summary>
		public static void ResetRowElement(GridRowElement element) {
			if (element != null && !element.BackColor.IsEmpty) element.BackColor = Color.Empty;
		}

		/// <summary>
		/// Marks a row with unsaved changes (text colour).
		/// </summary>
		public static void FormatModifiedRowElement(GridRowElement element) {
			if (element != null && element.ForeColor != ModifiedForeColor) element.ForeColor = ModifiedForeColor;
		}

		/// <summary>
		/// Clears the modified style only.
		/// </summary>
		public static void ResetModifiedRowElement(GridRowElement element) {
			if (element != null && !element.ForeColor.IsEmpty) element.ForeColor = Color.Empty;
		}
	}
}
