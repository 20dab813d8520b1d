/*
 * Kinds of notification; MessagePanel maps them to a system icon and a background colour.
 */
namespace SelneNor.Win.UI.Templates {
	public enum NotificationIcon {
		Error,
		Warning,
		Information,
		Success,
		Exclamation,
		Notice,
		Busy,
		Waiting,
		Connection
	}
}
