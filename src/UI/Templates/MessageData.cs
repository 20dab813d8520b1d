using System.Drawing;

namespace SelneNor.Win.UI.Templates {
	/// <summary>
	/// One message for the notification, validation or help area of the main window.
	/// </summary>
	public class MessageData {

		public object Sender { get; internal set; }

		public NotificationIcon Icon { get; private set; }

		public Image Image { get; private set; }

		public string Title { get; private set; }

		public string Text { get; private set; }

		/// <summary>
		/// Preferred size of the message area; empty means the default.
		/// </summary>
		public Size Size { get; private set; }

		public MessageData(object sender, NotificationIcon icon, Image image, string title, string text) : this(sender, icon, image, title, text, Size.Empty) {
		}

		public MessageData(object sender, NotificationIcon icon, Image image, string title, string text, Size size) {
			Sender = sender;
			Icon = icon;
			Image = image;
			Title = title;
			Text = text;
			Size = size;
		}
	}
}
