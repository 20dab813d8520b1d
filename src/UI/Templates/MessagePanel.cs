/*
 * Shows one MessageData at a time in a docked, initially hidden strip with an icon, bold title,
 * body text and a close button that only hides it. ShowMessage stores the data, picks the icon and
 * background colour from its NotificationIcon, strips simple HTML from the body, then grows the
 * strip to fit the wrapped text before showing it.
 */
using System;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace SelneNor.Win.UI.Templates {
	internal enum MessageSlot {
		Notification,
		Validation,
		Help
	}

	/// <summary>
	/// A non-modal message strip of the main window: icon, title, text and a close button.
	/// </summary>
	internal class MessagePanel : Panel {

		private const int DefaultHeight = 56;

		private readonly PictureBox _Icon;

		private readonly Label _Title;

		private readonly Label _Text;

		private readonly Button _Close;

		public MessagePanel(string name) {
			Name = name;
			Dock = DockStyle.Top;
			Height = DefaultHeight;
			Padding = new Padding(4);
			BorderStyle = BorderStyle.FixedSingle;
			Visible = false;

			_Icon = new PictureBox();
			_Icon.Dock = DockStyle.Left;
			_Icon.Width = 40;
			_Icon.SizeMode = PictureBoxSizeMode.CenterImage;

			_Close = new Button();
			_Close.Dock = DockStyle.Right;
			_Close.Width = 24;
			_Close.Text = "x";
			_Close.FlatStyle = FlatStyle.Flat;
			_Close.Click += (s, e) => Hide();

			_Title = new Label();
			_Title.Dock = DockStyle.Top;
			_Title.Height = 18;
			_Title.Font = new Font(Font, FontStyle.Bold);

			_Text = new Label();
			_Text.Dock = DockStyle.Fill;

			// Docked controls are laid out from the last added to the first, so the icon and close
			// button take the sides, the title takes the top and the text fills the rest.
			Controls.Add(_Text);
			Controls.Add(_Title);
			Controls.Add(_Close);
			Controls.Add(_Icon);
		}

		public MessageData Message { get; private set; }

		public string MessageText {
			get { return _Text.Text; }
		}

		public void ShowMessage(MessageData data) {
			Message = data;
			_Icon.Image = data.Image ?? GetIconImage(data.Icon);
			_Title.Text = data.Title ?? "";
			_Text.Text = PlainText(data.Text);
			BackColor = GetBackColor(data.Icon);
			// The text is measured at the panel width less icon, close button and 12 px, but at
			// least 200; e.g. Width 500 wraps at 424 px, and a 30 px text height gives 18 + 8 + 6
			// + 30 = 62.
			int fit = _Title.Height + Padding.Vertical + 6 + TextRenderer.MeasureText(_Text.Text, _Text.Font, new Size(Math.Max(200, Width - _Icon.Width - _Close.Width - 12), 0), TextFormatFlags.WordBreak).Height;
			// Never below 56 or the requested height, but grows past both to fit; e.g. fit 62 with
			// requested 40 gives max(62, max(56, 40)) = 62.
			Height = Math.Max(fit, data.Size.IsEmpty ? DefaultHeight : Math.Max(DefaultHeight, data.Size.Height));
			Visible = true;
		}

		/// <summary>
		/// Messages may carry simple HTML markup; line breaks are kept and other tags dropped.
		/// </summary>
		private static string PlainText(string text) {
			if (string.IsNullOrEmpty(text)) return "";
			// As in the label markup it stands in for, only text that starts with <html> is markup.
			if (!text.TrimStart().StartsWith("<html>", StringComparison.OrdinalIgnoreCase)) return text;
			// &amp; is decoded last, so "&amp;lt;" ends as the literal "&lt;" rather than "<".
			string s = Regex.Replace(text, @"<br\s*/?>", Environment.NewLine, RegexOptions.IgnoreCase);
			s = Regex.Replace(s, "<[^>]+>", "");
			return s.Replace("&nbsp;", " ").Replace("&lt;", "<").Replace("&gt;", ">").Replace("&amp;", "&");
		}

		internal static Image GetIconImage(NotificationIcon icon) {
			Icon ico;
			switch (icon) {
				case NotificationIcon.Error:
					ico = SystemIcons.Error;
					break;
				case NotificationIcon.Warning:
				case NotificationIcon.Exclamation:
					ico = SystemIcons.Warning;
					break;
				case NotificationIcon.Notice:
					ico = SystemIcons.Question;
					break;
				default:
					ico = SystemIcons.Information;
					break;
			}
			return ico.ToBitmap();
		}

		/// <summary>
		/// Follows the icon grouping, except Success gets its own tint and Notice falls to the
		/// default.
		/// </summary>
		private static Color GetBackColor(NotificationIcon icon) {
			switch (icon) {
				case NotificationIcon.Error:
					return Color.MistyRose;
				case NotificationIcon.Warning:
				case NotificationIcon.Exclamation:
					return Color.LightYellow;
				case NotificationIcon.Success:
					return Color.Honeydew;
				default:
					return Color.AliceBlue;
			}
		}
	}
}
