using System;
using System.Threading;
using System.Windows.Forms;

namespace SelneNor.Win.UI {
	/// <summary>
	/// Common dialogs need a single-threaded apartment and the program's main thread is MTA, so
	/// the dialog runs on a thread of its own; the caller waits for it and then reads the dialog.
	/// </summary>
	public static class STAFileDialog {

		public static DialogResult Show(FileDialog dialog) {
			if (dialog == null) throw new ArgumentNullException("dialog");
			DialogResult result = DialogResult.Cancel;
			Exception error = null;
			Thread thread = new Thread(() => {
				try {
					result = dialog.ShowDialog();
				} catch (Exception ex) {
					error = ex;
				}
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.IsBackground = true;
			thread.Start();
			thread.Join();
			if (error != null) throw new InvalidOperationException("The file dialog could not be shown. " + error.Message, error);
			return result;
		}
	}
}
