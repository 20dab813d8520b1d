using System.Windows.Forms;

namespace SelneNor.Win.UI {
	/// <summary>
	/// A folder picker; callers show it from an STA thread they create themselves.
	/// </summary>
	public class FolderBrowserDialogEx {

		public string Description { get; set; }

		public bool ShowNewFolderButton { get; set; }

		/// <summary>
		/// Kept for callers; the underlying picker lists local folders only.
		/// </summary>
		public bool DontIncludeNetworkFoldersBelowDomainLevel { get; set; }

		public string SelectedPath { get; set; }

		public FolderBrowserDialogEx() {
			Description = "";
			ShowNewFolderButton = true;
			SelectedPath = "";
		}

		public DialogResult ShowDialog() {
			using (FolderBrowserDialog dialog = new FolderBrowserDialog()) {
				dialog.Description = Description ?? "";
				dialog.ShowNewFolderButton = ShowNewFolderButton;
				dialog.SelectedPath = SelectedPath ?? "";
				DialogResult result = dialog.ShowDialog();
				if (result == DialogResult.OK) {
					SelectedPath = dialog.SelectedPath;
				}
				return result;
			}
		}
	}
}
