/*
 * Builds a small start-up window in code, with no designer: a zoomed picture at the left, a bold
 * name and a version line beside it, and a status line along the bottom that reads "Starting..."
 * until told otherwise. The content is set only through the explicitly implemented ISplashScreen
 * members, so callers reach them through that interface rather than through the class.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SelneNor.Win.UI.Forms {
	/// <summary>
	/// Start-up window: application image, name and version, and a status line.
	/// </summary>
	public class SplashScreen : Form, ISplashScreen {

		private readonly PictureBox _Picture;

		private readonly Label _Name;

		private readonly Label _Version;

		private readonly Label _Status;

		public SplashScreen() {
			FormBorderStyle = FormBorderStyle.FixedSingle;
			// Without a control box or a taskbar entry, the window offers no close button and does
			// not appear as a task of its own.
			ControlBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
			ClientSize = new Size(420, 180);
			BackColor = Color.White;

			_Picture = new PictureBox();
			_Picture.Location = new Point(16, 16);
			_Picture.Size = new Size(96, 96);
			_Picture.SizeMode = PictureBoxSizeMode.Zoom;

			_Name = new Label();
			_Name.Location = new Point(128, 24);
			_Name.Size = new Size(280, 30);
			_Name.Font = new Font(FontFamily.GenericSansSerif, 14F, FontStyle.Bold);

			_Version = new Label();
			_Version.Location = new Point(128, 60);
			_Version.Size = new Size(280, 20);

			_Status = new Label();
			_Status.Location = new Point(16, 140);
			_Status.Size = new Size(388, 20);
			_Status.Text = "Starting...";

			Controls.Add(_Picture);
			Controls.Add(_Name);
			Controls.Add(_Version);
			Controls.Add(_Status);
		}

		void ISplashScreen.SetApplication(string name, string version, Image image) {
			Text = name;
			_Name.Text = name;
			_Version.Text = "Version " + version;
			_Picture.Image = image;
		}

		void ISplashScreen.SetStatusText(string text) {
			_Status.Text = text;
		}
	}

	/// <summary>
	/// What SplashUtility needs from a splash window.
	/// </summary>
	public interface ISplashScreen {
		void SetApplication(string name, string version, Image image);
		void SetStatusText(string text);
	}
}
